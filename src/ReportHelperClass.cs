/*
 * Holds the settings of a report, namely its filter, print, scheduler and layout settings, as
 * public fields that XmlSerializer can write out and read back. The same settings are also turned
 * into sort and row-filter expression strings and into per-column hide decisions. A ReportConfig
 * is loaded through GetReportConfig, which deserializes it and then rewrites legacy column names
 * in all five of its column lists. SetCompatibleColumnNames can then adapt data, sort and filter
 * names to the columns a DataTable really has, before GetSortString and GetRowFilterString build
 * their strings from those lists. ReportConfig creates one ReportData on the first read of
 * ActualReportData and keeps it, and the report-form properties and the sort logic read from that
 * kept object. HideColumns reads its flags once, from MekmAutoSums validity flags and
 * MekmDsysConfig parameters, and then answers hide queries by table name and short column name.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;

using MEKM3;
using MekmTranslator;
using MekmReportCommonSettings;
using MekmDB;

namespace SolleFen
{ //---------------------------------------------------------------------
    /// <summary>
    /// Filterspalten-Properties für Serialisierung
    /// </summary>
    [Serializable]
    public class FilterColumnType
    {
        public string            TableName; 
        public string            ColumnName; 
        /// <summary>
        /// The runtime type of Value picks its formatting in ReportConfig.GetRowFilterString: a
        /// DateTime becomes a quoted yyyy-MM-dd date, an int stays unquoted, and anything else
        /// becomes quoted text.
        /// </summary>
        public object            Value;
        /// <summary>
        /// When true, GetRowFilterString also lets rows through whose column is NULL, by wrapping
        /// the comparison as (Col IS NULL OR Col op value).
        /// </summary>
        public bool              ShowNullValue;
        /// <summary>
        /// Ignored for the first filter in the list. For later filters, 'and' continues the current
        /// bracket group with AND, and any other value closes the group and opens a new one after
        /// OR.
        /// </summary>
        public ctrlFilter.FilterAndOr    AndOr;
        /// <summary>
        /// Comparison operator for GetRowFilterString; a mode outside the six handled ones falls
        /// back to '='.
        /// </summary>
        public ctrlFilter.FilterMode     Mode;

        internal FilterColumnType() { }
        public FilterColumnType(string TableName,
                                string ColumnName,
                                object Value,
                                bool   ShowNullValue,
                                ctrlFilter.FilterAndOr AndOr,
                                ctrlFilter.FilterMode Mode) { 
            
            this.TableName = TableName;
            this.ColumnName = ColumnName; 
            this.Value = Value;
            this.ShowNullValue = ShowNullValue;
            this.AndOr = AndOr;
            this.Mode = Mode;
        }        
        /// <summary>
        /// Drops a two-character prefix when the second character is an underscore, then drops a
        /// trailing _R, each at most once: m_Lastname_R becomes Lastname_R, then Lastname. A name
        /// such as Ab_Cd keeps its start, since only index 1 is tested.
        /// </summary>
        public string ColumnNameShort {
            get {
                string strReturn = ColumnName;
                // Suffixe _# entfernen
                if (strReturn.Length >= 2 && strReturn.Substring(1,1)=="_")
                  { strReturn = strReturn.Substring(2); }
                // Suffixe _R entfernen
                if (strReturn.EndsWith("_R"))
                  { strReturn = strReturn.Substring(0, strReturn.Length - 2); }                
                return strReturn;
            }
        }
        /// <summary>
        /// Passes the table name and the shortened name to TransReport.Translate, so prefixed and
        /// _R variants of one column are translated with the same arguments.
        /// </summary>
        public string ColumnHead { get { return TransReport.Translate(TableName, ColumnNameShort); } }

        /// <summary>
        /// Konvertiert einen Filter auf alte Spaltennamen in einen Filter auf 
        /// neue Spaltennamen: FirstnameLastname -> User_FirstnameLastname
        /// </summary>
        public string NewCompatibleColumnName {
            // Splits off a two-character prefix with an underscore at index 1, maps the listed
            // legacy names to their new forms and puts the prefix back, so m_Lastname gives
            // m_User_Lastname. The default case returns ColumnName unchanged, prefix included. A
            // trailing _R is not removed, so Lastname_R matches no case and is returned as it is.
            get {
                // Suffixe _# entfernen
                string strColumn = ColumnName;
                string strSufix = "";
                if (strColumn.Length >= 2 && strColumn.Substring(1, 1) == "_")
                {
                    strSufix = strColumn.Substring(0, 2);
                    strColumn = strColumn.Substring(2);
                }
                switch (strColumn)
                {
                    case "LastnameFirstname" :   return strSufix + "User_LastnameFirstname";
                    case "FirstnameLastname" :   return strSufix + "User_FirstnameLastname";
                    case "Firstname" :           return strSufix + "User_Firstname";
                    case "Lastname"  :           return strSufix + "User_Lastname";
                    case "IsUser"    :           return strSufix + "User_IsUser";
                    case "IsMaster"  :           return strSufix + "User_IsMaster";
                    case "IsGarage"  :           return strSufix + "User_IsGarage";
                    case "IsLowSpeed":           return strSufix + "User_IsLowSpeed";
                    case "Language"  :           return strSufix + "User_Language";

                    // Maps to the name with suffix _2. Like the cases above, it keeps a leading
                    // prefix such as m_.
                    case "ProfileConfigLogin_UseBatteryLog": return strSufix + "ProfileConfigLogin_UseBatteryLog_2";
                    
                    default: return ColumnName;
                }        
            }
        }        
    } // FilterColumnType
    
    //--------------------------------------------------------
    /// <summary>
    /// Konfiguration für das print des Reports
    /// </summary>
    [Serializable]
    public class PrintConfigType
    {
        /// <summary>
        /// pdf, doc and xls carry the same values 1 to 3 as in ShedulerConfigType.RptExportType, so
        /// an integer cast between the two enums keeps those three formats. design and preview use
        /// -1 and 0.
        /// </summary>
        public enum RptExportType
        {
            design = -1,
            preview = 0,
            pdf = 1,
            doc = 2,
            xls = 3
        }

        public string            ConnectionString; 
        public string            HeadLine;
        public string            FootLine;
        public RptExportType     ExportType;
        /// <summary>
        /// These two start as empty strings rather than null, both for new instances and for XML
        /// that leaves them out, because XmlSerializer runs the parameterless constructor and the
        /// field initializers first.
        /// </summary>
        public string            PdfTitle = "";
        public string            ExportFileName = "";
        public bool              SaveFile;
        public bool              SendMail;
        public bool              SendMailDoReturnReceipt;
        public byte[]            Key1;
        public string            EmailAddresses;
        public string            EmailSubject;

        public List<Guid> Elements;
        public bool HasElements2;
        public List<Guid> Elements2;

        public bool HasParams;
        public List<object> Parameters;

        public PrintConfigType() {}

    } // PrintConfigType
    
    //--------------------------------------------------------
    /// <summary>
    /// Konfiguration für den Report-Scheduler
    /// </summary>
    [Serializable]
    public class ShedulerConfigType
    {
        /// <summary>
        /// This enum has no design or preview members; pdf is the default that ExportType gets
        /// below.
        /// </summary>
        public enum RptExportType
        {
            pdf = 1,
            doc = 2,
            xls = 3
        }

        public Guid              ReportID = Guid.Empty;  /// Nur für den lokalen Gebrauch
        public ReportTypes       ReportType;
        public RptExportType     ExportType = RptExportType.pdf;
        public string            HeadLine;
        public string            FootLine;
        public string            Directory;                  /// Verzeichnis wo die Datei abgelegt werden soll
        public string            FileName = "";              /// Dateiname des Reports (ohne Verzeichnis, ohne Typ)
        public bool              SendMail;
        public bool              SendMailDoReturnReceipt;
        public byte[]            Key1;
        /// <summary>
        /// These defaults, together with pdf as export type, also apply whenever ReadFromXml falls
        /// back to a fresh instance.
        /// </summary>
        public int               LastXDays = 7;              /// Zeitraum des Reports
        public int               TillDayY = 1;               /// Zeitraum bis ausgwertet wird
        public string            EmailAddresses;
        public string            EmailSubject;

        public ShedulerConfigType() {}

        /// <summary>
        /// Any exception while deserializing, such as malformed XML or a different root element, is
        /// swallowed and a default instance is returned, so a failed read looks like stored
        /// defaults. The StringReader is created outside the try, so a null xmlString throws
        /// ArgumentNullException to the caller instead.
        /// </summary>
        public static ShedulerConfigType ReadFromXml(string xmlString)
        {
            using (System.IO.StringReader TextReader = new System.IO.StringReader(xmlString))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(ShedulerConfigType));
                    return (ShedulerConfigType)x.Deserialize(TextReader);
                }
                catch
                {
                    return new ShedulerConfigType();
                }
            }
        } // ReadFromXml

        /// <summary>
        /// Writes through a StringWriter, so XmlSerializer declares utf-16 in the XML header.
        /// ReadFromXml reads the string back through a StringReader, where the declared encoding
        /// plays no part.
        /// </summary>
        public string GetXmlString()
        {
            System.Xml.Serialization.XmlSerializer Serializer = null;
            Serializer = new System.Xml.Serialization.XmlSerializer(typeof(ShedulerConfigType)); 
            using (StringWriter TextWriter = new StringWriter())
            {
                Serializer.Serialize(TextWriter, this);
                return TextWriter.ToString();
            }
        } // GetXmlString
    } // ShedulerConfigType

    //--------------------------------------------------------
    /// <summary>
    /// Konfiguration für eine allgemeine Reportliste
    /// </summary>
    public class ReportConfig
    {
        //--------------------------------------------------------    
        public string SqlConnectionString = "";
        public bool   AdminMode;
        public string DeCryptToken;

        //--------------------------------------------------------    
        public string        ReportName = "";
        public ReportTypes   ReportType;
        public System.Guid   TaskID = System.Guid.Empty;
        /// <summary>Report Überschrift</summary>
        public string        Headline = "";
        /// <summary>Report Überschrift einstellbar?</summary>
        public bool          HeadlineAllowChange = true;
        /// <summary>Report Fusszeile</summary>
        public string        Footline = "";
        /// <summary> Report Fusszeile einstellbar?</summary>
        public bool          FootlineAllowChange = true;

        // Fonts serlialisierbar
        public string       Hostname;
        public string       ServerDatabaseName;
        /// <summary>
        /// Font and colour defaults are stored as SerFont and SerColor values so that XmlSerializer
        /// can write them; ToFont and ToColor turn them back into drawing objects.
        /// </summary>
        public SerFont      HeadFont = new SerFont("Arial", 11f, FontStyle.Bold);
        public SerFont      GroupHeadFont = new SerFont("Arial", 11f, FontStyle.Bold);
        public SerFont      GroupHead2Font = new SerFont("Arial", 11f, FontStyle.Regular);
        public SerColor     GroupHeadColor = new SerColor(Color.Black);  
        public SerColor     GroupHead2Color = new SerColor(Color.Black);
        public SerColor     GroupHeadBackColor = new SerColor(Color.MediumTurquoise);
        public SerColor     GroupHead2BackColor = new SerColor(Color.PaleTurquoise);

        public SerFont      DataHeadFont = new SerFont("Arial", 10f, FontStyle.Bold);
        public SerFont      DataFont = new SerFont("Arial", 10f, FontStyle.Regular);
        public SerFont      NotesFont = new SerFont("Courier New", 10f, FontStyle.Regular);
        public SerFont      FootFont = new SerFont("Arial", 11f, FontStyle.Bold);
        public decimal      LinePitch = 1.0m;
        public bool         GrowIconWithLinePitch = true;
        
        // Abstände vom Blattrand in 1/100 mm 
        public int BorderLeft = 15000;    /// Abstand des Blattrandes von links zum Text
        public int BorderRight = 15000;   /// Abstand des Blattrandes von rechts zum Text
        public int BorderTop = 15000;     /// Abstand des Blattrandes von oben zum Kopfbereich
        public int BorderBottom = 15000;  /// Abstand des Blattrandes von unten zum Fußbereich
        
        // Nur bei reportHeadColumns verwendet (AutoShrink wird für diese Spalten deaktiviert)
        public bool AutoShrinkHeader = true;
        public bool AutoShrinkFooter = true;
        public bool AutoShrinkNotes = true;

        public bool WarpNotes = true;

        /// <summary>
        /// All five lists start out null. HeaderColumnsContains, DataColumnsContains,
        /// DataPartsContains and DataPartsGet treat null as empty. UpdateCompatibillity,
        /// SetCompatibleColumnNames, the sort and filter lookups and the two string builders
        /// enumerate their lists directly, so those lists must be set, if only to empty lists.
        /// </summary>
        public List<DataColumnType> HeaderColumns;
        public List<DataColumnType> DataColumns;
        public List<DataPartType>      DataParts;
        public List<SortColumnType>    SortColumns;
        public List<FilterColumnType>  FilterColumns;
        public SerializableStringDictionary  ExtraData;  /// Zusätzliche Daten als key, value

        // Pdf Reports
        public byte[]                 PdfFormTemplate;   /// byte[] aus form-Datei mit Feldobjekten wie %%GGG_NNN%%
        public int                    PdfFormMode;       /// 1 = local file; 2 = Ressource aus Exe
        public PaperOrientation       Orientation;

        // Print Config
        public PrintConfigType PrintConfig;

        //--------------------------------------------------------    
        public ReportConfig()
        {
        }

        //--------------------------------------------------------    
        public ReportConfig(ReportTypes ReportType, string SqlConnectionString)
        {
            // Both values are assigned before IsDetailedReport is read. That read is the first
            // access to ActualReportData, so the ReportData created there is built from this
            // config as it stands at that point and then kept.
            this.ReportType = ReportType;
            this.SqlConnectionString = SqlConnectionString;
            if (IsDetailedReport)
            {
                DataHeadFont = new SerFont("Arial", 10f, FontStyle.Regular); //Fett hat eher einen Trennstrich-Effekt;
            }
            // Headline, footline and their change flags come from ReportCommonSettings and
            // override the field initializers. The parameterless constructor, which XmlSerializer
            // uses, keeps the initializer values instead.
            Headline = ReportCommonSettings.HeadLine;
            HeadlineAllowChange = ReportCommonSettings.HeadLineAllowChange;
            Footline = ReportCommonSettings.FootLine;
            FootlineAllowChange = ReportCommonSettings.FootLineAllowChange;

            // Maintenance-Brief
            if (ReportType == ReportTypes.WrittenAssignment)
            {
                // Only the WrittenAssignment type gets ExtraData; for every other type it stays
                // null here. The first three entries start as translated default texts, and
                // AddDate starts as the string "0".
                ExtraData = new SerializableStringDictionary();
                ExtraData["Company"] = MekmReportCommonTranslations.WrittenAssignment_EnterCompanyHint;
                ExtraData["Paragraph1"] = MekmReportCommonTranslations.WrittenAssignment_Paragraph1;
                ExtraData["Paragraph2"] = MekmReportCommonTranslations.WrittenAssignment_Paragraph2;
                ExtraData["AddDate"] = "0";
            }
        } // ReportConfig

        //--------------------------------------------------------    
        private ReportData actualReportData;
        /// <summary>
        /// Creates the ReportData on the first read and returns that same instance afterwards.
        /// Nothing resets actualReportData, so ReportForm, GroupBy and PrimaryIDColumn, as used by
        /// the members below, reflect the config at that first read even if ReportType changes
        /// later.
        /// </summary>
        public ReportData ActualReportData
        {
            get
            {  if (actualReportData == null) { actualReportData = ReportData.CreateReportData(this); }
                return actualReportData;
            }
        } // ActualReportData

        //--------------------------------------------------------    
        private static void UpdateCompatibillity(ref string column) {
            // Aktuelle Spaltennamen holen, erst in v6.1.59 von MEKM-Sys hinzugefügt
            if (column.StartsWith("m_Modul_ShiftModel_") || column.StartsWith("m_Modul_Class_") || column.StartsWith("m_Modul_ServicePartner_"))
                column = "m_" + column.Substring(8); // Entfernt Präfix "Modul"
            else if (column.StartsWith("Modul_ShiftModel_") || column.StartsWith("Modul_Class_") || column.StartsWith("Modul_ServicePartner_"))
                column = column.Substring(6); // Entfernt Präfix "Modul"
            
            // MEKM-Sys Version 6 sind tauscht Spalten 
            switch (column)
            {
                // By this point, the prefix step above has already turned m_Modul_ShiftModel_,
                // m_Modul_Class_ and m_Modul_ServicePartner_ names into m_ShiftModel_ and similar
                // names, and the unprefixed forms into ShiftModel_ and similar. These cases insert
                // data after Modul: Substring(8) cuts exactly m_Modul_, so m_Modul_Model becomes
                // m_Moduldata_Model.
                case "m_Modul_Manufacturer":
                case "m_Modul_Model":
                case "m_Modul_LiftPole":
                case "m_Modul_ForkRake":
                case "m_Modul_TireRear":
                case "m_Modul_AccessoryEquipment":
                case "m_Modul_TireFront":
                    column = "m_Moduldata_" + column.Substring(8); // Entfernt Präfix "Modul"
                    break;

                // Same rewrite without the m_ prefix: Substring(6) cuts Modul_, so Modul_TireFront
                // becomes Moduldata_TireFront. Names outside these cases pass through unchanged. A
                // rewritten name matches none of the patterns again, so a second pass gives the
                // same result.
                case "Modul_Manufacturer":
                case "Modul_Model":
                case "Modul_LiftPole":
                case "Modul_ForkRake":
                case "Modul_TireRear":
                case "Modul_AccessoryEquipment":
                case "Modul_TireFront":
                    column = "Moduldata_" + column.Substring(6); // Entfernt Präfix "Modul"
                    break;

                // The one rename into another family: HW_SmartLockV2Snr becomes
                // Modul_SmartLockV2Snr, which none of the checks above match on a later pass.
                case "HW_SmartLockV2Snr":
                    column = "Modul_" + "SmartLockV2Snr";
                    break;
            }
        } // UpdateCompatibillity

        //--------------------------------------------------------    
        private static void UpdateCompatibillity(ReportConfig ReportConfig)
        {
            // Rewrites ColumnName in place, by ref on each item's field, across all five lists:
            // header, data, data part, sort and filter columns. Each list must be non-null,
            // because foreach throws on a null collection.
            foreach (DataColumnType dataColumn in ReportConfig.HeaderColumns)
            {
                UpdateCompatibillity(ref dataColumn.ColumnName);
            }

            foreach (DataColumnType dataColumn in ReportConfig.DataColumns)
            {
                UpdateCompatibillity(ref dataColumn.ColumnName);
            }

            foreach (DataPartType dataPart in ReportConfig.DataParts)
            {
                UpdateCompatibillity(ref dataPart.ColumnName);
            }

            foreach (SortColumnType sortColumnType in ReportConfig.SortColumns)
            {
                UpdateCompatibillity(ref sortColumnType.ColumnName);
            }

            foreach (FilterColumnType filterColumnType in ReportConfig.FilterColumns)
            {
                UpdateCompatibillity(ref filterColumnType.ColumnName);
            }
        } // UpdateCompatibillity

        //--------------------------------------------------------    
        public static ReportConfig GetReportConfig(TextReader ReportConfigXmlStream)
        {
            ReportConfig config;

            // Deserializes the config and then applies the legacy column-name rewrite. Any
            // exception, whether from the XML or from the rewrite, is shown through frmErrorBox
            // with ErrorNums.ReportConfigError, and the method returns null, so callers must check
            // for null.
            try
            {
                System.Xml.Serialization.XmlSerializer Serializer = null;
                Serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReportConfig)); 
                config = (ReportConfig)Serializer.Deserialize(ReportConfigXmlStream);
                UpdateCompatibillity(config);
                return config;
            }
            catch (Exception ex)
            {
                frmErrorBox.ShowDialog(null, ErrorNums.ReportConfigError, MekmReportCommonTranslations.ReportTitle, ex);
            }
            return null;
        } // GetReportConfig

        //--------------------------------------------------------    
        public static ReportConfig GetReportConfig(string ReportConfigXmlString)
        {
            // Wraps the string in a StringReader and hands it to the TextReader overload, which
            // has already run UpdateCompatibillity. The extra pass on a non-null result leaves the
            // names as they are, because the rewrite maps no output back onto one of its inputs.
            using (System.IO.StringReader TextReader = new System.IO.StringReader(ReportConfigXmlString))
            {
                ReportConfig config = GetReportConfig(TextReader);
                if (config != null)
                    UpdateCompatibillity(config);
                return config;
            }
        } // GetReportConfig

        //--------------------------------------------------------    
        /// <summary>
        /// Alle Rows gruppieren
        /// </summary>
        public bool GroupAll(string invisibleColumnName, ref string partID)
        {
            // Only the two ModulListByClients report types group all rows: __ModulID maps to the
            // part Modul and __UserID to the part User. In every other case the method returns
            // false, and partID keeps the caller's value.
            switch (ReportType)
            {
                case ReportTypes.ModulListByClients:
                case ReportTypes.ModulListByClientsTeam:
                    switch (invisibleColumnName)
                    {
                        case "__ModulID":
                            partID = "Modul";
                            return true;

                        case "__UserID":
                            partID = "User";
                            return true;

                        default:
                            return false;
                    }

                default:
                    return false;
            }
        } // GroupAll

        //--------------------------------------------------------    
        /// <summary>
        /// Icon GUID für DataGridView-Icon
        /// </summary>
        public static System.Guid ReportIconGuid(ReportTypes ReportType)
        {
            // An undefined enum value, such as an arbitrary number cast to ReportTypes, returns
            // Guid.Empty before ReportData.GetReportForm sees it. A defined type maps by its
            // report form to one of five icon GUIDs, and a form outside those five also gives
            // Guid.Empty.
            if (!Enum.IsDefined(typeof(ReportTypes), ReportType))
                return Guid.Empty;

            switch (ReportData.GetReportForm(ReportType))
            {
                case ReportFormTypes.List:
                    return MekmGuids.GuidReportTableIcon;

                case ReportFormTypes.ListWith:
                    return MekmGuids.GuidReportDetailedTableIcon;

                case ReportFormTypes.Detailed:
                    return MekmGuids.GuidReportDetailIcon;

                case ReportFormTypes.Special:
                    return MekmGuids.GuidReportSpecialIcon;

                case ReportFormTypes.Pdf:
                    return MekmGuids.GuidReportPdfIcon;

                default:
                    return Guid.Empty;
            }
        } // ReportIconGuid

        //--------------------------------------------------------    
        public static System.Guid ReportNewIconGuid(ReportTypes ReportType)
        {
            // Same check and mapping as ReportIconGuid, but with the icon GUIDs for new reports.
            if (!Enum.IsDefined(typeof(ReportTypes), ReportType))
                return Guid.Empty;

            switch (ReportData.GetReportForm(ReportType))
            {
                case ReportFormTypes.List:
                    return MekmGuids.GuidReportNewTableIcon;

                case ReportFormTypes.ListWith:
                    return MekmGuids.GuidReportNewDetailedTableIcon;

                case ReportFormTypes.Detailed:
                    return MekmGuids.GuidReportNewDetailIcon;

                case ReportFormTypes.Special:
                    return MekmGuids.GuidReportNewSpecialIcon;

                case ReportFormTypes.Pdf:
                    return MekmGuids.GuidReportNewPdfIcon;

                default:
                    return Guid.Empty;
            }
        } // ReportNewIconGuid

        //--------------------------------------------------------    
        public static System.Guid ReportChangedIconGuid(ReportTypes ReportType)
        {
            // Same check and mapping as ReportIconGuid, but with the icon GUIDs for changed
            // reports.
            if (!Enum.IsDefined(typeof(ReportTypes), ReportType))
                return Guid.Empty;

            switch (ReportData.GetReportForm(ReportType))
            {
                case ReportFormTypes.List:
                    return MekmGuids.GuidReportChangedTableIcon;

                case ReportFormTypes.ListWith:
                    return MekmGuids.GuidReportChangedDetailedTableIcon;

                case ReportFormTypes.Detailed:
                    return MekmGuids.GuidReportChangedDetailIcon;

                case ReportFormTypes.Special:
                    return MekmGuids.GuidReportChangedSpecialIcon;

                case ReportFormTypes.Pdf:
                    return MekmGuids.GuidReportChangedPdfIcon;

                default:
                    return Guid.Empty;
            }
        } // ReportChangedIconGuid

        //--------------------------------------------------------    
        public Icon ReportIcon
        {
            get
            {
                // Unlike the static GUID lookups, this reads the form from this config's kept
                // ActualReportData. It returns null for a form outside the five handled ones.
                switch (ActualReportData.ReportForm)
                {
                    case ReportFormTypes.List:
                        return ReportIcons.ReportTable;

                    case ReportFormTypes.ListWith:
                        return ReportIcons.ReportDetailedTable;

                    case ReportFormTypes.Detailed:
                        return ReportIcons.ReportDetail;

                    case ReportFormTypes.Special:
                        return ReportIcons.ReportSpecial;

                    case ReportFormTypes.Pdf:
                        return ReportIcons.ReportPdf;

                    default:
                        return null;
                }
            }
        } // ReportIcon

        //--------------------------------------------------------    
        public bool HasGroupHeader
        {
            get
            {
                // Only the List and Pdf forms report no group header; any other value, including
                // one not listed here, counts as having one.
                switch (ActualReportData.ReportForm)
                {
                    case ReportFormTypes.List:
                        return false;

                    case ReportFormTypes.ListWith:
                        return true;

                    case ReportFormTypes.Detailed:
                        return true;

                    case ReportFormTypes.Special:
                        return true;

                    case ReportFormTypes.Pdf:
                        return false;

                    default:
                        return true;
                }
            }
        } // HasGroupHeader

        //--------------------------------------------------------    
        public bool IsDetailedReport
        {
            get
            {
                // This and IsPdfReport both read ActualReportData, so whichever runs first creates
                // and keeps the ReportData.
                return ActualReportData.ReportForm == ReportFormTypes.Detailed;
            }
        } // IsDetailedReport

        //--------------------------------------------------------    
        public bool IsPdfReport
        {
            get
            {
                return ActualReportData.ReportForm == ReportFormTypes.Pdf;
            }
        } // IsPdfReport

        //--------------------------------------------------------    
        public bool HeaderColumnsContains(string ColumnName)
        {
            // Exact, case-sensitive match on the full ColumnName; a null list counts as empty.
            // GetSortString uses this to tell grouping header columns from the other sort columns.
            if (HeaderColumns == null)
                return false;

            foreach (DataColumnType HeadColumn in HeaderColumns)
            {
                if (HeadColumn.ColumnName == ColumnName)
                    return true;
            }
            
            return false;
        } // HeaderColumnsContains

        //--------------------------------------------------------    
        public bool HeaderColumnsContainsShort(string ColumnNameShort)
        {
            // Matches on ColumnNameShort instead of the full name, so prefixed and _R variants of
            // one column are found by their short name.
            if (HeaderColumns == null)
                return false;

            foreach (DataColumnType HeadColumn in HeaderColumns)
            {
                if (HeadColumn.ColumnNameShort == ColumnNameShort)
                    return true;
            }
            return false;
        } // HeaderColumnsContainsShort

        //--------------------------------------------------------    
        public bool DataColumnsContains(string ColumnName)
        {
            // Same exact full-name test as HeaderColumnsContains, applied to DataColumns.
            if (DataColumns == null)
                return false;

            foreach (DataColumnType DataColumn in DataColumns)
            {
                if (DataColumn.ColumnName == ColumnName)
                    return true;
            }
            return false;
        } // DataColumnsContains
    
        //--------------------------------------------------------    
        public bool DataColumnsContainsShort(string ColumnNameShort)
        {
            if (DataColumns == null)
                return false;

            foreach (DataColumnType DataColumn in DataColumns)
            {
                if (DataColumn.ColumnNameShort == ColumnNameShort)
                    return true;
            }
            return false;
        } // DataColumnsContainsShort
    
        //--------------------------------------------------------    
        public bool DataPartsContains(string ColumnNameShort)
        {
            // DataPartsGet below applies the same short-name test but returns the first matching
            // part, or null when none matches or when DataParts is null.
            if (DataParts == null)
                return false;

            foreach (DataPartType DataPart in DataParts)
            {
                if (DataPart.ColumnNameShort == ColumnNameShort)
                    return true;
            }
            return false;
        } // DataPartsContains

        //--------------------------------------------------------    
        public DataPartType DataPartsGet(string ColumnNameShort)
        {
            if (DataParts == null)
                return null;

            foreach (DataPartType DataPart in DataParts)
            {
                if (DataPart.ColumnNameShort == ColumnNameShort)
                    return DataPart;
            }
            return null;
        } // DataPartsGet

        //--------------------------------------------------------    
        public bool SortColumnsContainsShort(string ColumnNameShort)
        {
            // Matches on the short name like the other Short lookups; SortColumns must be set,
            // since there is no null check here.
            foreach (SortColumnType SortColumn in SortColumns)
            {
                if (SortColumn.ColumnNameShort == ColumnNameShort)
                    return true;
            }
            return false;
        } // SortColumnsContainsShort

        //--------------------------------------------------------    
        public bool FilterColumnsContainsShort(string ColumnNameShort)
        {
            foreach (FilterColumnType filterColumn in FilterColumns)
            {
                if (filterColumn.ColumnNameShort == ColumnNameShort)
                    return true;
            }
            return false;
        } // FilterColumnsContainsShort

        //--------------------------------------------------------    
        /// <summary>Bestimmte Daten- und Sortierspalten aus alten Reports anpassen, damit der makeData() 
        /// nicht abstürzt</summary>
        public void SetCompatibleColumnNames(DataTable dt)
        {
            // Datenspalten 
            foreach (DataColumnType dataColumn in DataColumns)
            {
                // A name is replaced only when dt lacks the current name but has the mapped one.
                // Configs already using new names, and columns missing under both names, stay as
                // they are. Example: a data column Lastname becomes User_Lastname when dt has only
                // User_Lastname, but stays Lastname when dt has Lastname. Header columns and data
                // parts are not changed here.
                if (!dt.Columns.Contains(dataColumn.ColumnName) && dt.Columns.Contains(dataColumn.NewCompatibleColumnName))
                    dataColumn.ColumnName = dataColumn.NewCompatibleColumnName;
            }

            // Sortierspalten 
            foreach (SortColumnType sortColumn in SortColumns)
            {
                if (!dt.Columns.Contains(sortColumn.ColumnName) && dt.Columns.Contains(sortColumn.NewCompatibleColumnName))
                    sortColumn.ColumnName = sortColumn.NewCompatibleColumnName;
            }

            // Filterspalten 
            foreach (FilterColumnType filterColumn in FilterColumns)
            {
                if (!dt.Columns.Contains(filterColumn.ColumnName) && dt.Columns.Contains(filterColumn.NewCompatibleColumnName))
                    filterColumn.ColumnName = filterColumn.NewCompatibleColumnName;
            }
        } // SetCompatibleColumnNames

            //--------------------------------------------------------    
        public string GetSortString(Control parent, DataTable dt)
        {
            // Builds a comma-separated sort expression from SortColumns in list order, appending
            // DESC for descending columns. A column missing from dt is reported in a warning
            // dialog and skipped. firstColumn tracks whether anything has been written yet, so a
            // skipped column leaves no stray comma. An empty list, or a list where every column is
            // skipped, gives an empty string.
            bool first = true;
            bool firstColumn = true;
            StringBuilder strSortBuilder = new StringBuilder();
            foreach (SortColumnType SortColumn in SortColumns)
            {
                if (!dt.Columns.Contains(SortColumn.ColumnName))
                {
                    frmInfoBoxRtf.ShowDialog(parent, ReportName, string.Format(MekmTranslator.CommonTranslations.ReportModulColumnObsoleteSort, SortColumn.ColumnName), frmInfoBoxRtf.InfoIcons.Warning);
                    continue;
                }

                if (firstColumn)
                    firstColumn = false;
                else
                    strSortBuilder.Append(", ");

                // Bei Gruppierung Primärschlüssel der Haupttabelle voranstellen, damit diese sortiert ist
                if (first)
                {
                    // When the report groups (GroupBy is not empty), the primary ID column is
                    // inserted once, right before the first written sort column that is not a
                    // header column. Example: sort columns H1 (a header column), D1 and D2
                    // descending, with PrimaryIDColumn ID, give H1, ID, D1, D2 DESC. 'first' stays
                    // true across header columns and becomes false at the insertion.
                    if ((ActualReportData.GroupBy ?? "") != "")
                        if (!HeaderColumnsContains(SortColumn.ColumnName))
                        {
                            first = false;
                            // An empty PrimaryIDColumn inserts nothing, but first is already false
                            // at this point, so no later column triggers the insertion either.
                            string PrimaryIDColumn = ActualReportData.PrimaryIDColumn;
                            if (PrimaryIDColumn != "")
                            {
                                strSortBuilder.Append(PrimaryIDColumn);
                                strSortBuilder.Append(", ");
                            }
                        }
                }

                strSortBuilder.Append(SortColumn.ColumnName);
                if (SortColumn.Descending)
                    strSortBuilder.Append(" DESC");
            }
            return strSortBuilder.ToString();

        }

        //--------------------------------------------------------    
        public string GetRowFilterString()
        {
            // An empty filter list gives an empty string. Filters are chained in list order: the
            // first one opens a bracket, AND continues the current bracket, and any other AndOr
            // closes it and opens a new one after OR, so AND binds tighter than OR. Example: A=1,
            // then (and) B>x, then (or) C=y give (A=1 AND B>'x') OR (C='y'), with the int 1
            // unquoted.
            if (FilterColumns.Count == 0)
                return "";
            
            bool first = true;
            StringBuilder sf = new StringBuilder();
            foreach (FilterColumnType FilterColumn in FilterColumns)
            {
                if (first)
                {
                    first = false;
                    sf.Append("(");
                }
                else if (FilterColumn.AndOr == ctrlFilter.FilterAndOr.and)
                    sf.Append(" AND ");
                else
                    sf.Append(") OR (");

                // Wraps this filter as (Col IS NULL OR Col op value); the matching closing bracket
                // is added after the value below.
                if (FilterColumn.ShowNullValue)
                {
                    sf.Append("(");
                    sf.Append(FilterColumn.ColumnName);
                    sf.Append(" IS NULL OR ");
                }

                sf.Append(FilterColumn.ColumnName);

                // Mode picks the operator. The value then follows by its runtime type: a DateTime
                // as 'yyyy-MM-dd' with the time dropped, an int unquoted, and anything else
                // through ToString in quotes with each single quote doubled, so O'Neil becomes
                // 'O''Neil'. A long or a decimal is therefore quoted like text.
                switch (FilterColumn.Mode)
                {
                    case ctrlFilter.FilterMode.Equal:            sf.Append("="); break;
                    case ctrlFilter.FilterMode.Greater:          sf.Append(">"); break;
                    case ctrlFilter.FilterMode.GreaterOrEqual:   sf.Append(">="); break;
                    case ctrlFilter.FilterMode.Lesser:           sf.Append("<"); break;
                    case ctrlFilter.FilterMode.LesserOrEqual:    sf.Append("<="); break;
                    case ctrlFilter.FilterMode.NotEqual:         sf.Append("<>"); break;
                    default:                                     sf.Append("="); break;
                }

                // Typ beachten
                if (FilterColumn.Value.GetType() == typeof(System.DateTime))
                    sf.Append("'" + ((System.DateTime)FilterColumn.Value).ToString("yyyy-MM-dd") + "'");
                else if (FilterColumn.Value.GetType() == typeof(int))
                    sf.Append(FilterColumn.Value.ToString());
                else
                    sf.Append("'" + FilterColumn.Value.ToString().Replace("'", "''") + "'");

                if (FilterColumn.ShowNullValue) { sf.Append(")"); }
            }
            // Closes the last open bracket; every group opened by '(' or ') OR (' is closed
            // exactly once.
            sf.Append(")");

            return sf.ToString();
        } // GetRowFilterString

        //--------------------------------------------------------    
        public string GetReportConfigXmlString()
        {
            // Serializes the whole config, including fonts, colours and column lists, to a string
            // declared as utf-16, which GetReportConfig(string) reads back. XmlSerializer writes
            // only public read-write members, so the kept ReportData and the get-only properties
            // are not stored.
            XmlSerializer Serializer = null;
            Serializer = new XmlSerializer(typeof(ReportConfig)); 
            using (StringWriter TextWriter = new StringWriter())
            {
                Serializer.Serialize(TextWriter, this);
                return TextWriter.ToString();
            }
        } // GetReportConfigXmlString

        //--------------------------------------------------------    
        public void SaveToFile(string Filename)
        {
            XmlSerializer Serializer = null;
            Serializer = new XmlSerializer(typeof(ReportConfig)); 
            // StreamWriter(Filename) creates the file or overwrites an existing one, writing
            // UTF-8. The using block closes the file even if Serialize throws.
            using (StreamWriter TextWriter = new StreamWriter(Filename))
            {
                Serializer.Serialize(TextWriter, this);
            }
        } // SaveToFile

        //--------------------------------------------------------    
        [Serializable]
        public class SerFont
        {
            /// <summary>
            /// Stores a font as name, size and style so that XmlSerializer can write it. ToFont
            /// creates a new Font on each call, and that Font belongs to the caller.
            /// </summary>
            public string Name = "Arial";
            public float Size = 10.0f;
            public System.Drawing.FontStyle Style;

            internal SerFont() { }
            public SerFont(string Name, float Size, System.Drawing.FontStyle Style)
            {
                this.Name = Name;
                this.Size = Size;
                this.Style = Style;
            } // SerFont

            public SerFont(System.Drawing.Font font)
            {
                this.Name = font.Name;
                // Rounds the size to a whole number using Math.Round's default midpoint-to-even
                // rule: 10.4 gives 10, 10.6 gives 11, 10.5 gives 10 and 11.5 gives 12.
                this.Size = (float)Math.Round(font.Size, 0); ; // Nachkommastellen abschneiden
                this.Style = font.Style;
            } // SerFont

            public System.Drawing.Font ToFont()
            {
                return new System.Drawing.Font(this.Name, this.Size, this.Style);
            } // ToFont
        } // SerFont

        //--------------------------------------------------------    
        [Serializable]
        public class SerColor
        {
            /// <summary>
            /// Stores a colour as one int, with red in the low byte, green in the next byte and
            /// blue in the third. Alpha is not stored, so ToColor always returns an opaque colour.
            /// Black, the default, is 0.
            /// </summary>
            public int ColorNum = 0;

            internal SerColor() { } // SerColor

            public SerColor(System.Drawing.Color color)
            {
                // Example: R 0x12, G 0x34 and B 0x56 pack to 0x563412. r starts as B, is shifted
                // left by 8 and gets G added, then is shifted again and gets R added.
                int r = color.B;
                r <<= 8;
                r += color.G;
                r <<= 8;
                r += color.R;
                ColorNum = r;
            } // SerColor


            public System.Drawing.Color ToColor()
            {
                int col = ColorNum;
                // Reverses the packing by masking the low byte for R, then shifting right by 8 for
                // G and by 16 for B; bits above the third byte are ignored.
                int R = (col & 0x000000FF);
                int temp = (col >> 8);
                int G = (temp & 0x000000FF);
                int B = ((temp >> 8) & 0x000000FF);
                return System.Drawing.Color.FromArgb(R, G, B);
            } // ToColor
        } // SerColor
    } // ReportConfig

    /// <summary>
    /// Decides by table name and short column name whether a report column is hidden, from flags
    /// that are fixed once the constructor has run.
    /// </summary>
    public class HideColumns
    {
        /// <summary>
        /// Both arguments may be null. Without autoSums, MaintenanceValid and FinanceValid stay
        /// false, so the fields that ReportGlobals marks as maintenance-alarm or finance fields are
        /// hidden. Without dsysConfig, the field initializers apply and all user columns are shown.
        /// With dsysConfig, values come from GetParamValueBool, whose second argument is false for
        /// phone, mobile phone and email and true for the rest.
        /// </summary>
        public HideColumns(MekmAutoSums autoSums, MekmDsysConfig dsysConfig)
        {
            this.autoSums = autoSums;
          
            if (autoSums != null)
            {
                MaintenanceValid = autoSums.Maintenance.Valid;
                FinanceValid = autoSums.Finance.Valid;
            }

            if (dsysConfig != null)
            {
                ViewPkNumber = dsysConfig.GetParamValueBool("chkViewUserPkNumber", true);
                ViewDescription = dsysConfig.GetParamValueBool("chkViewUserDescription", true);
                ViewCompany = dsysConfig.GetParamValueBool("chkViewUserCompany", true);
                ViewDepartment = dsysConfig.GetParamValueBool("chkViewUserDepartment", true);
                ViewPhone = dsysConfig.GetParamValueBool("chkViewUserPhone", false);
                ViewMobilePhone = dsysConfig.GetParamValueBool("chkViewUserMobilePhone", false);
                ViewEmail = dsysConfig.GetParamValueBool("chkViewUserEMail", false);
                ViewDescription2 = dsysConfig.GetParamValueBool("chkViewUserDescription2", true);

                // Battery flags. BatViewPhone, BatViewMobilePhone and BatViewEmail are not set
                // here and keep their initial false, so those three columns are hidden in every
                // battery table.
                BatViewPkNumber = dsysConfig.GetParamValueBool("chkViewBatIdNumber", true);
                BatViewDescription = dsysConfig.GetParamValueBool("chkViewBatDescription", true);
                BatViewCompany = dsysConfig.GetParamValueBool("chkViewBatCompany", true);
                BatViewDepartment = dsysConfig.GetParamValueBool("chkViewBatDepartment", true);
                BatViewDescription2 = dsysConfig.GetParamValueBool("chkViewBatDescription2", true);
            }
        }

        //--------------------------------------------------------
        public bool HideDetailedField(string TableName, string ColumnNameShort)
        {
            // Detailed reports use exactly the same rules as HideField.
            return HideField(TableName, ColumnNameShort); 
        } // HideDetailedField

        //--------------------------------------------------------
        public bool HideField(string TableName, string ColumnNameShort)
        {
            // Batterieprotokolle
            if (TableName.StartsWith("Dr2Batter") || TableName.Contains("WithBatter"))
            {
                // A table whose name starts with Dr2Batter or contains WithBatter uses the Bat
                // flags; all other tables use the user flags. UserBtr_BTime is hidden in both. A
                // listed user column returns from the switch at once, so the maintenance and
                // finance checks below never apply to it.
                switch (ColumnNameShort)
                {
                    case "UserBtr_BTime":       return true;
                    case "User_PkNumber":      return !BatViewPkNumber;
                    case "User_Description":   return !BatViewDescription;
                    case "User_Department":    return !BatViewDepartment;
                    case "User_Company":       return !BatViewCompany;
                    case "User_Phone":         return !BatViewPhone;
                    case "User_MobilePhone":   return !BatViewMobilePhone;
                    case "User_Email":         return !BatViewEmail;
                    case "User_Description2":  return !BatViewDescription2;
                }
            }
            // Andere Berichte
            else
            { 
                switch (ColumnNameShort)
                {
                    case "UserBtr_BTime":       return true;
                    case "User_PkNumber":      return !ViewPkNumber;
                    case "User_Description":   return !ViewDescription;
                    case "User_Department":    return !ViewDepartment;
                    case "User_Company":       return !ViewCompany;
                    case "User_Phone":         return !ViewPhone;
                    case "User_MobilePhone":   return !ViewMobilePhone;
                    case "User_Email":         return !ViewEmail;
                    case "User_Description2":  return !ViewDescription2;
                 }
            }

            // ------------------------------------
            // MEKM-Maintenance
            //
            if (!MaintenanceValid)
            {
                // Reached only for columns not listed above. Without a valid maintenance flag,
                // every column that ReportGlobals.IsBtrUvvAlarmField accepts is hidden.
                if (ReportGlobals.IsBtrUvvAlarmField(ColumnNameShort))
                    return true;
            }

            // ------------------------------------
            // MEKM-Finance
            //
            if (!FinanceValid)
            {
                // Same rule for finance: when FinanceValid is false, every column that
                // ReportGlobals.IsFinanceField accepts is hidden.
                if (ReportGlobals.IsFinanceField(ColumnNameShort))
                    return true;

            }

            // Every column that no rule above hides is shown.
            return false;
        } // HideField

        // ---------------------------------------------------------------
        private MekmAutoSums autoSums;
        private bool MaintenanceValid = false;
        private bool FinanceValid = false;

        /// <summary>
        /// Initial values, used as they stand when the constructor gets no dsysConfig: all user
        /// columns are shown.
        /// </summary>
        private bool ViewPkNumber = true;
        private bool ViewDescription = true;
        private bool ViewCompany = true;
        private bool ViewDepartment = true;
        private bool ViewPhone = true;
        private bool ViewMobilePhone = true;
        private bool ViewEmail = true;
        private bool ViewDescription2 = true;

        private bool BatViewPkNumber = true;
        private bool BatViewDescription = true;
        private bool BatViewCompany = true;
        private bool BatViewDepartment = true;
        private bool BatViewPhone = false;
        private bool BatViewMobilePhone = false;
        private bool BatViewEmail = false;
        private bool BatViewDescription2 = true;

    } // HideColumns
} // SolleFen
