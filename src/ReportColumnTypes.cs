using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolleFen
{
    /// <summary>
    /// Spalten-Properties für Serialisierung; der Kurzname wie in den Steuerelementen (MekmDr2.ShortName),
    /// die Umbenennung alter Spaltennamen wie bei FilterColumnType
    /// </summary>
    [Serializable]
    public abstract class ColumnType
    {
        public string ColumnName;

        public string ColumnNameShort { get { return MekmDr2.ShortName(ColumnName); } }
        public string NewCompatibleColumnName { get { return new FilterColumnType { ColumnName = ColumnName }.NewCompatibleColumnName; } }
    } // ColumnType

    /// <summary>
    /// Datenspalte eines Reports. ColumnHead ist die Überschrift, bei PDF-Formularen der Name des Formularfelds.
    /// </summary>
    [Serializable]
    public class DataColumnType : ColumnType
    {
        public string TableName;
        public string ColumnHead;
        public bool   Rotate;

        internal DataColumnType() { }
        public DataColumnType(string TableName, string ColumnName, string ColumnHead, bool Rotate)
        {
            this.TableName = TableName;
            this.ColumnName = ColumnName;
            this.ColumnHead = ColumnHead;
            this.Rotate = Rotate;
        }
    } // DataColumnType

    /// <summary>
    /// Zeile eines Detail-Reports. Eine Spalte, die mit "=" beginnt, ist die Überschrift des Abschnitts PartID.
    /// </summary>
    [Serializable]
    public class DataPartType : ColumnType
    {
        public string ColumnHead;
        public string PartID;
        public string PartHead;
        public bool   NewPage;

        public bool IsHeadline { get { return ColumnName.StartsWith("="); } }
    } // DataPartType

    /// <summary>
    /// Sortierspalte; ColumnHead ist der angezeigte Name.
    /// </summary>
    [Serializable]
    public class SortColumnType : ColumnType
    {
        public string TableName;
        public string ColumnHead;
        public bool   Descending;

        internal SortColumnType() { }
        public SortColumnType(string TableName, string ColumnName, string ColumnHead, bool Descending)
        {
            this.TableName = TableName;
            this.ColumnName = ColumnName;
            this.ColumnHead = ColumnHead;
            this.Descending = Descending;
        }
    } // SortColumnType

    /// <summary>
    /// String-Dictionary, das XmlSerializer schreiben und lesen kann: &lt;Item Key="…"&gt;Wert&lt;/Item&gt;
    /// </summary>
    public class SerializableStringDictionary : Dictionary<string, string>, IXmlSerializable
    {
        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty) return;
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string key = reader.GetAttribute("Key");
                this[key] = reader.ReadElementContentAsString();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (KeyValuePair<string, string> item in this)
            {
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("Key", item.Key);
                writer.WriteString(item.Value);
                writer.WriteEndElement();
            }
        }
    } // SerializableStringDictionary
}
