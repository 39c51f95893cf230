/*
 * Builds the data table for a report that lists users together with their non-deleted modules.
 * GetData picks the user IDs: every user from GetUsers when no elements are given, otherwise the
 * given ones. It runs the same parameterized query once per ID through a single ReportAdapter,
 * passing the same table each time, and moves ProgressbarValue from 25 toward 50. After the rows
 * are loaded it calls DeCryp_ModulServicePartners and DeCryp_Users on the table. It then renames
 * the columns by their prefixes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using MekmToolIcons;

namespace SolleFen
{
    public class ReportData_UsersWithModules_List : ReportData
    {
        #region zusätzliche SQL-Statements

        /// <summary>
        /// The module side is an inner join nested inside a LEFT OUTER JOIN, so a user with no
        /// modules still gives one row with NULL module columns. AND binds tighter than OR, so each
        /// branch pairs the user filter with one deleted test. The IS NULL branch keeps those
        /// module-less rows.
        /// </summary>
        private string selectByElement =
"SELECT Dr3UsersList.*, Dr3ModulesList.*\r\n" +
"FROM Dr3UsersList LEFT OUTER JOIN Dr3ModulesList INNER JOIN nmModulUserView ON Dr3ModulesList.__ModulID = nmModulUserView.ModulID ON Dr3UsersList.__UserID = nmModulUserView.UserID\r\n" +
"WHERE (Dr3UsersList.__UserID = @UserID) AND (Dr3ModulesList.__Modul_IsDeleted = 'false') OR\r\n" +
"      (Dr3UsersList.__UserID = @UserID) AND (Dr3ModulesList.__Modul_IsDeleted IS NULL)";

        #endregion

        #region Construktor

        public ReportData_UsersWithModules_List(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        {
        }
        #endregion

        #region Properties

        public override Icon ToolIcon => ToolIcons.User;

        public override string PrimaryIDColumn => "__UserID";

        #endregion

        #region Methoden

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable dt = new DataTable();
            dt.TableName = "Dr2UsersWithModules_List";
            int i = 0;

            // An empty list means all users returned by GetUsers.
            if (Elements.Count == 0) // Alle
            {
                DataSetReportDataTemp.UsersDataTable users = GetUsers(Connection);
                using (ReportAdapter ad = new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    foreach (DataSetReportDataTemp.UsersRow row in users)
                    {
                        ad.FillByElement(dt, row.UserID);
                        i++;
                        // Multiplying before dividing keeps integer precision. With 4 users the
                        // values are 31, 37, 43 and 50. When there are no users the loop body
                        // never runs, so there is no division by zero.
                        ProgressbarValue = 25 + i * 25 / users.Count;
                    }
                }
            }
            else // nur selectierte Elemente
            {
                // A single ID skips the progress updates.
                if (Elements.Count == 1)
                {
                    using (ReportAdapter ad = new ReportAdapter(selectByElement, Connection, "@UserID"))
                        ad.FillByElement(dt, Elements[0]);
                }
                else
                {
                    using (ReportAdapter ad = new ReportAdapter(selectByElement, Connection, "@UserID"))
                    {
                        foreach (Guid UserID in Elements)
                        {
                            ad.FillByElement(dt, UserID);
                            i++;
                            ProgressbarValue = 25 + i * 25 / Elements.Count;
                        }
                    }
                }
            }

            // Both calls run before any renaming, so they see the column names exactly as the
            // query returns them.
            DeCryp_ModulServicePartners(Connection, dt);
            DeCryp_Users(Connection, dt);

            // The six crash value columns get a "__" prefix only when neither setting is on. When
            // either is on, they fall through to the generic loop below, where
            // "m_CrashValues_CrashValue1" simply becomes "CrashValues_CrashValue1".
            if (!(MekmTranslator.MekmLanguages.PreTranslateAll || MekmDB.MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds))
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    switch (dc.ColumnName)
                    {
                        case "m_CrashValues_CrashValue1":
                            dc.ColumnName = "__CrashValues_CrashValue1";
                            break;
                        case "m_CrashValues_CrashValue2":
                            dc.ColumnName = "__CrashValues_CrashValue2";
                            break;
                        case "m_CrashValues_CrashValue3":
                            dc.ColumnName = "__CrashValues_CrashValue3";
                            break;
                        case "m_CrashValues_CrashMicValue1":
                            dc.ColumnName = "__CrashValues_CrashMicValue1";
                            break;
                        case "m_CrashValues_CrashMicValue2":
                            dc.ColumnName = "__CrashValues_CrashMicValue2";
                            break;
                        case "m_CrashValues_CrashMicValue3":
                            dc.ColumnName = "__CrashValues_CrashMicValue3";
                            break;
                    }
                }
            }

            // Both notes columns get distinct names because stripping the prefix would turn each
            // into "Notes". DataTable rejects a duplicate column name with a
            // DuplicateNameException.
            foreach (DataColumn dc in dt.Columns)
            {
                switch (dc.ColumnName)
                {
                    case "m_Notes":
                        dc.ColumnName = "__mNotes";
                        break;
                    case "u_Notes":
                        dc.ColumnName = "__uNotes";
                        break;
                    default:
                        // Upper-case prefixes become "S_" and lower-case prefixes are dropped. For
                        // example, "U_Name" becomes "S_Name" and "u_Name" becomes "Name". Other
                        // prefixes such as "__" stay unchanged. A column name shorter than two
                        // characters makes Substring throw.
                        switch (dc.ColumnName.Substring(0, 2))
                        {
                            case "U_":
                                dc.ColumnName = "S_" + dc.ColumnName.Substring(2);
                                break;
                            case "u_":
                                dc.ColumnName = dc.ColumnName.Substring(2);
                                break;
                            case "M_":
                                dc.ColumnName = "S_" + dc.ColumnName.Substring(2);
                                break;
                            case "m_":
                                dc.ColumnName = dc.ColumnName.Substring(2);
                                break;
                        }
                        break;
                }
            }
            return dt;
        }



        #endregion
    }
}
