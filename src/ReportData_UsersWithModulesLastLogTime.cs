/*
 * Builds the data table for a report of users, each module they last logged on, the time of that
 * last log and the transponder attached at that time. GetData runs the per-user query for every
 * user from GetUsers, for the single given ID or for each given ID. Any query exception is written
 * to the console before it is rethrown. Afterwards GetData decrypts service-partner and user data
 * and renames crash and prefixed columns for the layout. It also sets a null __ModulID to the
 * empty GUID, so noDataCondition can match users without a module.
 */
namespace SolleFen
{
    using MekmDB;
    using MekmToolIcons;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using MekmTranslator;
   
    public class ReportData_UsersWithModulesLastLogTime : ReportData
    { 
        private string tableName = "Dr2UsersWithModulesLastLogTime";
        /// <summary>
        /// UserMaxLogTimeTable holds the latest DxLog time per user and module; the inner join
        /// keeps only modules with a log entry, and the right outer join keeps users without any.
        /// The DATEDIFF columns count day and month boundaries from that time to the current UTC
        /// time. A DuTransponderHist entry joins when attached at or before that time and still
        /// attached or detached later. S_FormerTransponderIsCurrent_2 is 1 when its TransponderID
        /// equals the rightmost 10 characters of u_User_Transponder converted to hexadecimal text.
        /// FormerTransponderUnattached reads 9999-01-01 for entries still attached.
        /// </summary>
        private string selectByElement = @"SELECT Dr3UsersList.*,  
Dr3ModulesList.*,
UserMaxLogTimeTable.MaxLogTime AS S_MaxLogTime, 
DATEDIFF(day, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeDays, 
DATEDIFF(month, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeMonth, 
CAST(CASE WHEN DuTransponderHist.TransponderID = RIGHT(CONVERT(varchar(32), CONVERT(varbinary(16), Dr3UsersList.u_User_Transponder),2),10) THEN 1 ELSE 0 END AS bit) AS S_FormerTransponderIsCurrent_2, 
DuTransponderHist.TransponderID AS S_FormerTransponder, 
DuTransponderHist.Attached AS FormerTransponderAttached, 
CASE WHEN Attached IS NOT NULL AND Unattached IS NULL THEN '9999-01-01' ELSE Unattached END AS FormerTransponderUnattached

FROM Dr3ModulesList INNER JOIN (SELECT UserID, ModulID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID, ModulID) AS UserMaxLogTimeTable ON Dr3ModulesList.__ModulID = UserMaxLogTimeTable.ModulID RIGHT OUTER JOIN
     Dr3UsersList ON UserMaxLogTimeTable.UserID = Dr3UsersList.__UserID LEFT OUTER JOIN DuTransponderHist ON UserMaxLogTimeTable.UserID = DuTransponderHist.UserID AND DuTransponderHist.Attached <= UserMaxLogTimeTable.MaxLogTime AND DuTransponderHist.Unattached IS NULL OR 
     UserMaxLogTimeTable.UserID = DuTransponderHist.UserID AND DuTransponderHist.Attached <= UserMaxLogTimeTable.MaxLogTime AND DuTransponderHist.Unattached > UserMaxLogTimeTable.MaxLogTime
WHERE (Dr3UsersList.__UserID = @UserID)";

        public ReportData_UsersWithModulesLastLogTime(frmRpt frmRpt, ReportConfig ActualReport) :
        base(frmRpt, ActualReport)
        {
            groupBy = tableName + ".__UserID";
            // Compares __ModulID with the empty GUID as text, which is the value GetData writes
            // into rows without a module.
            noDataCondition = tableName + ".__ModulID = '" + Guid.Empty.ToString() + "'";
            noDataContent = MekmReportCommonTranslations.NoModulesAssigned;
        }

        public override System.Drawing.Icon ToolIcon { get { return ToolIcons.User; } }

        public override string PrimaryIDColumn { get { return "__UserID"; } }


        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;
            // Drives ProgressbarValue from 25 up to 50. With 5 IDs, it reads 30, 35, 40, 45 and
            // 50.
            int counter = 0;
            DataSetReportDataTemp.UsersDataTable users;

            if (Elements.Count == 0)
            {
                // With no IDs given, every user from GetUsers is queried separately, with one
                // FillByElement call each.
                users = GetUsers(Connection);

                using (ReportAdapter reportAdapter =
                    new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    foreach (DataSetReportDataTemp.UsersRow user in users)
                    {
                        // The catch prints the full exception and rethrows it with throw;, so one
                        // failing user stops the whole fill.
                        try
                        {
                            reportAdapter.FillByElement(result, user.UserID);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                            throw;
                        }
                        counter++;
                        ProgressbarValue = 25 + counter * 25 / users.Count;
                    }
                }

            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter reportAdapter =
                    new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    // The single-ID case logs the same way: the exception is printed, then passed
                    // on.
                    try
                    {
                        reportAdapter.FillByElement(result, Elements[0]);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        throw;
                    }
                }
            }
            else
            {
                using (ReportAdapter reportAdapter =
                       new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    foreach (System.Guid guid in Elements)
                    {
                        try
                        {
                            reportAdapter.FillByElement(result, guid);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                            throw;
                        }
                        counter++;
                        ProgressbarValue = 25 + counter * 25 / Elements.Count;
                    }
                }
            }

            // Decryption runs before the renaming loops, while the query's column names are still
            // in place.
            DeCryp_ModulServicePartners(Connection, result);
            DeCryp_Users(Connection, result);
            // The crash columns receive the double-underscore prefix first, because the generic
            // pass below would otherwise strip their m_.
            if (!MekmLanguages.PreTranslateAll && !MekmDB.MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds)
            {
                foreach (DataColumn dc in result.Columns)
                {
                    //Label abkapseln, falls keine individuellen Crashschwellen verwendet werden
                    //Notwendig, damit Crashwerte 2,3 und MIC-Werte im layout versteckt werden können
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
                        default:
                            //tue nichts
                            break;
                    }
                }
            }
            foreach (DataColumn dc in result.Columns)
            {
                // Besides the name cases, here __Modul_IsDeleted becomes S_Modul_IsDeleted, and
                // m_Notes becomes Modul_Notes rather than __mNotes.
                switch (dc.ColumnName)
                {
                    case "u_User_FirstnameLastname":
                        dc.ColumnName = "H_User_FirstnameLastname";
                        break;
                    case "u_User_Firstname":
                        dc.ColumnName = "H_User_Firstname";
                        break;
                    case "u_User_Lastname":
                        dc.ColumnName = "H_User_Lastname";
                        break;
                    case "__Modul_IsDeleted":
                        dc.ColumnName = "S_Modul_IsDeleted";
                        break;
                    case "m_Notes":
                        dc.ColumnName = "Modul_Notes";
                        break;
                    case "u_Notes":
                        dc.ColumnName = "__uNotes";
                        break;
                    default:
                        // The prefix is taken with Substring(0,2), which throws for a column name
                        // shorter than two characters. Names with other prefixes, such as
                        // MaxLogTimeDays or S_MaxLogTime, stay as they are.
                        switch(dc.ColumnName.Substring(0,2))
                        {
                            case "U_":
                                dc.ColumnName = "H_" + dc.ColumnName.Substring(2);
                                break;
                            case "u_":
                                dc.ColumnName = "h_" + dc.ColumnName.Substring(2);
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

            foreach (DataRow row in result.Rows)
            {
                // A user without a logged module gets a null __ModulID from the outer join, and
                // that is replaced by the empty GUID.
                if (row.IsNull("__ModulID"))
                {
                    row["__ModulID"] = System.Guid.Empty;
                }
            }

            return result;
        }
    }
} 
