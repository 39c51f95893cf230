/*
 * Provides the shared base for report data sources. A factory picks the concrete report class for
 * a configured report type, and each subclass loads a DataTable for a list of element IDs through
 * GetData. The protected helpers then replace encrypted or key-bound cells with readable text or
 * marker texts. The constructor fixes the report form kind from the report type, so a type that
 * GetReportForm does not list cannot be constructed. The progress property writes into the
 * optional frmRpt window and pumps the message loop, and does nothing without a window. The
 * decryption helpers read the global MekmCrypt.K and ServiceMode.Active state.
 */
using MekmAes;
using MekmDB;
using MekmTranslator;
using MEKM3;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using MekmToolIcons;
using MekmSession;

namespace SolleFen
{
    /// <summary>
    /// Subclasses supply an icon, the name of their primary ID column and a GetData that fills a
    /// table for the requested IDs. The base holds the report configuration, the optional form, and
    /// the loading and decryption helpers that those GetData methods call.
    /// </summary>
    public abstract class ReportData
    {
 


        /// <summary>
        /// Fixed Guid that DummyTable passes as the only element, so GetData takes its single-ID
        /// path.
        /// </summary>
        protected readonly System.Guid DummyGuid = new Guid("{0313F9A0-D23B-4AAE-A6BE-D4C8D16BFC09}");


        /// <summary>
        /// Configuration of the report being built. Its ReportType picks the form kind, the
        /// progress title reads ReportName, and DummyTable reads SqlConnectionString.
        /// </summary>
        protected ReportConfig ActualReport;
        /// <summary>
        /// May be null, as CreateReportData passes it; within this class only ProgressbarValue
        /// reads it, and it checks for null first.
        /// </summary>
        public frmRpt frmRpt;
        /// <summary>
        /// Set once in the constructor from GetReportForm and not changeable afterwards.
        /// </summary>
        public readonly ReportFormTypes ReportForm;

        #region Properties

        public abstract Icon ToolIcon { get; }
        public abstract string PrimaryIDColumn { get; }
        /// <summary>
        /// These three fields are never assigned in this class, so the matching properties return
        /// null unless a subclass sets them.
        /// </summary>
        protected string groupBy;
        protected string noDataCondition;
        protected string noDataContent;
        public string GroupBy { get { return groupBy; } }
        public string NoDataCondition { get { return noDataCondition; } }
        public string NoDataContent { get { return noDataContent; } }
        /// <summary>
        /// Progress shared by the loading helpers; setting it updates the bar, rewrites the window
        /// title and repaints at once.
        /// </summary>
        protected int ProgressbarValue
        {
            // Reads 0 when there is no form or no progress bar.
            get { return frmRpt?.progressBar1?.Value ?? 0; }
            set
            {
                // Without a form, as with objects made through CreateReportData, the setter does
                // nothing.
                if (frmRpt == null) return;
                // ProgressBar.Value throws ArgumentOutOfRangeException for values outside the
                // bar's Minimum to Maximum range, so callers must stay inside it.
                frmRpt.progressBar1.Value = value;
                frmRpt.progressBar1.Refresh();
                // The title shows half the bar value with integer division: after GetModules sets
                // 25, the title reads "12% " followed by the report name.
                frmRpt.Text = (frmRpt.progressBar1.Value / 2).ToString("0") + "% " + ActualReport.ReportName;
                frmRpt.Refresh();
                // Pumps pending window messages so the bar and title repaint while loading runs on
                // the UI thread.
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Cache for DummyTable; it is filled on the first read and then kept.
        /// </summary>
        private System.Data.DataTable dummyTable;
        /// <summary>
        /// Loads the table once through the subclass's GetData, with a list that holds only
        /// DummyGuid. It uses a new connection built from the report's connection string, and later
        /// reads return the same table object.
        /// </summary>
        public System.Data.DataTable DummyTable 
        {
            get
            {
                if (dummyTable == null)
                {
                    List<Guid> Elemens = new List<Guid>();
                    Elemens.Add(DummyGuid);
                    dummyTable = GetData(SqlEx.NewSqlConnection(ActualReport.SqlConnectionString), Elemens);
                }
                return dummyTable;
            }
        }

        /// <summary>
        /// Starts false and is only ever set to true, by DeCryp_Users and DeCryp_TrainingEvents
        /// when a row is really decrypted; nothing here resets it.
        /// </summary>
        public bool IsDeCrypted { get; private set; }

        #endregion Properties

        #region Abstracts

        /// <summary>
        /// Loads the report rows for the given IDs. In the shown subclasses, an empty list means
        /// all rows, one ID means a direct lookup, and more IDs mean a temporary session filter.
        /// </summary>
        public abstract DataTable GetData(SqlConnection Connection, List<Guid> Elemens);

        #endregion Abstracts

        /// <summary>
        /// ReportForm is derived through GetReportForm, so construction throws for any report type
        /// that method does not list.
        /// </summary>
        public ReportData(frmRpt frmRpt, ReportConfig ActualReport)
        {
            this.frmRpt = frmRpt;
            this.ActualReport = ActualReport;
            ReportForm = GetReportForm(ActualReport.ReportType);
        }

        /// <summary>
        /// Factory that maps each supported ReportType to its concrete subclass. Objects built here
        /// have no form, so their progress updates have no effect.
        /// </summary>
        public static ReportData CreateReportData(ReportConfig ActualReport)
        {
            frmRpt tempFrm = null; // CreateReportData wird nur genutzt, wenn keine Berichte erstellt werden, das frmRpt wird dann nicht benötigt!!!!

            switch (ActualReport.ReportType)
            {
                case ReportTypes.AlarmProfiles:                         return new ReportData_AlarmProfiles(tempFrm, ActualReport);
                case ReportTypes.AlarmProfilesDetailed:                 return new ReportData_AlarmProfilesDetailed(tempFrm, ActualReport);
                case ReportTypes.Batteries:                             return new ReportData_Batteries(tempFrm, ActualReport);
                case ReportTypes.BatteriesDetailed:                     return new ReportData_BatteriesDetailed(tempFrm, ActualReport);
                case ReportTypes.BatteriesPdfForm:                      return new ReportData_BatteriesPdf(tempFrm, ActualReport);
                case ReportTypes.BatteriesLastLogTime:                  return new ReportData_BatteriesLastLogTime(tempFrm, ActualReport);
                case ReportTypes.BatteriesWithModules:                  return new ReportData_BatteriesWithModules(tempFrm, ActualReport);
                case ReportTypes.BatteriesWithModulesLastLogTime:       return new ReportData_BatteriesWithModulesLastLogTime(tempFrm, ActualReport);
                case ReportTypes.BatteryGroups:                         return new ReportData_BatteryGroups(tempFrm, ActualReport);
                case ReportTypes.BatteryLinks:                          return new ReportData_BatteryLinks(tempFrm, ActualReport);
                case ReportTypes.FiProfiles:                            return new ReportData_FiProfiles(tempFrm, ActualReport);
                case ReportTypes.FiProfilesDetailed:                    return new ReportData_FiProfilesDetailed(tempFrm, ActualReport);
                case ReportTypes.HolidayList:                           return new ReportData_HolidayList(tempFrm, ActualReport);
                case ReportTypes.HolidayListWithHolidays:               return new ReportData_HolidayListWithHolidays(tempFrm, ActualReport);
                case ReportTypes.ModulGroups:                           return new ReportData_ModulGroups(tempFrm, ActualReport);
                case ReportTypes.ModulLinks:                            return new ReportData_ModulLinks(tempFrm, ActualReport);
                case ReportTypes.Modules:                               return new ReportData_Modules(tempFrm, ActualReport);
                case ReportTypes.ModulesAndInvoicesList:                return new ReportData_ModulesAndInvoicesList(tempFrm, ActualReport);
                case ReportTypes.ModulesDetailed:                       return new ReportData_ModulesDetailed(tempFrm, ActualReport);
                case ReportTypes.ModulesPdfForm:                        return new ReportData_ModulesPdf(tempFrm, ActualReport);
                case ReportTypes.ModulesWithInvoices:                   return new ReportData_ModulesWithInvoices(tempFrm, ActualReport);
                case ReportTypes.ModulesWithUsers:                      return new ReportData_ModulesWithUsers(tempFrm, ActualReport);
                case ReportTypes.ModulesWithUsers_List:                 return new ReportData_ModulesWithUsers_List(tempFrm, ActualReport);
                case ReportTypes.NmGroupsByModulGroups:                 return new ReportData_NmGroupsByModulGroups(tempFrm, ActualReport);
                case ReportTypes.NmGroupsByUserGroups:                  return new ReportData_NmGroupsByUserGroups(tempFrm, ActualReport);
                case ReportTypes.Profiles:                              return new ReportData_Profiles(tempFrm, ActualReport);
                case ReportTypes.ProfilesDetailed:                      return new ReportData_ProfilesDetailed(tempFrm, ActualReport);
                case ReportTypes.CrashProfiles:                         return new ReportData_CrashProfiles(tempFrm, ActualReport);
                case ReportTypes.CrashProfilesDetailed:                 return new ReportData_CrashProfilesDetailed(tempFrm, ActualReport);
                case ReportTypes.KpiProfiles:                           return new ReportData_KpiProfiles(tempFrm, ActualReport);
                case ReportTypes.KpiProfilesDetailed:                   return new ReportData_KpiProfilesDetailed(tempFrm, ActualReport);
                case ReportTypes.ShiftDetails:                          return new ReportData_ShiftDetails(tempFrm, ActualReport);
                case ReportTypes.Shifts:                                return new ReportData_Shifts(tempFrm, ActualReport);
                case ReportTypes.UserGroups:                            return new ReportData_UserGroups(tempFrm, ActualReport);
                case ReportTypes.UserLinks:                             return new ReportData_UserLinks(tempFrm, ActualReport);
                case ReportTypes.Users:                                 return new ReportData_Users(tempFrm, ActualReport);
                case ReportTypes.UsersDetailed:                         return new ReportData_UsersDetailed(tempFrm, ActualReport);
                case ReportTypes.UsersLastLogTime:                      return new ReportData_UsersLastLogTime(tempFrm, ActualReport);
                case ReportTypes.UsersPdfForm:                          return new ReportData_UsersPdf(tempFrm, ActualReport);
                case ReportTypes.UsersWithModulClasses:                 return new ReportData_UsersWithModulClasses(tempFrm, ActualReport);
                case ReportTypes.UsersWithModulClasses_List:            return new ReportData_UsersWithModulClasses_List(tempFrm, ActualReport);
                case ReportTypes.Users_ModulClassesWithUsers:           return new ReportData_Users_ModulClassesWithUsers(tempFrm, ActualReport);
                case ReportTypes.Users_ModulClassesWithUsers_List:      return new ReportData_Users_ModulClassesWithUsers_List(tempFrm, ActualReport);
                case ReportTypes.UsersDoubleLogin:                      return new ReportData_UsersWithDoubleLogin(tempFrm, ActualReport);
                case ReportTypes.UsersDoubleLogin_List:                 return new ReportData_UsersWithDoubleLogin_List(tempFrm, ActualReport);
                case ReportTypes.UsersWithModules:                      return new ReportData_UsersWithModules(tempFrm, ActualReport);
                case ReportTypes.UsersWithModulesLastLogTime:           return new ReportData_UsersWithModulesLastLogTime(tempFrm, ActualReport);
                case ReportTypes.UsersWithModules_List:                 return new ReportData_UsersWithModules_List(tempFrm, ActualReport);
                case ReportTypes.WrittenAssignment:                     return new ReportData_WrittenAssignment(tempFrm, ActualReport);
                case ReportTypes.TrainingEvents:                        return new ReportData_TrainingEvents(tempFrm, ActualReport);
                case ReportTypes.TrainingEventsWithParticipants:        return new ReportData_TrainingEventsWithParticipants(tempFrm, ActualReport);
                case ReportTypes.TrainingEventsDetailed:                return new ReportData_TrainingEventsDetailed(tempFrm, ActualReport);
                // Any report type without a case here makes the factory throw.
                default:
                    throw new Exception("Unknown ReportType " + ActualReport.ReportType.ToString());
            }
        }

        /// <summary>
        /// Groups report types into form kinds: plain lists, lists with sub-items, detailed views,
        /// PDF forms, and the written assignment as the only special kind. The constructor relies
        /// on this method, so a new report type must be added here as well as in CreateReportData.
        /// </summary>
        public static ReportFormTypes GetReportForm(ReportTypes ReportType)
        {
            switch (ReportType)
            {
                case ReportTypes.Modules:
                case ReportTypes.Users:
                case ReportTypes.Profiles:
                case ReportTypes.AlarmProfiles:
                case ReportTypes.ModulGroups:
                case ReportTypes.UserGroups:
                case ReportTypes.NmGroupsByModulGroups:
                case ReportTypes.NmGroupsByUserGroups:
                case ReportTypes.ModulLinks:
                case ReportTypes.UserLinks:
                case ReportTypes.UsersLastLogTime:
                case ReportTypes.BatteryGroups:
                case ReportTypes.Batteries:
                case ReportTypes.BatteriesLastLogTime:
                case ReportTypes.BatteryLinks:
                case ReportTypes.Shifts:
                case ReportTypes.HolidayList:
                case ReportTypes.FiProfiles:
                case ReportTypes.ModulesAndInvoicesList:
                case ReportTypes.ModulesWithUsers_List:
                case ReportTypes.UsersWithModules_List:
                case ReportTypes.CrashProfiles:
                case ReportTypes.TrainingEvents:
                case ReportTypes.KpiProfiles:
                case ReportTypes.UsersDoubleLogin_List:
                case ReportTypes.UsersWithModulClasses_List:
                case ReportTypes.Users_ModulClassesWithUsers_List:
                    return ReportFormTypes.List;

                case ReportTypes.ModulesWithUsers:
                case ReportTypes.UsersWithModules:
                case ReportTypes.UsersWithModulesLastLogTime:
                case ReportTypes.BatteriesWithModules:
                case ReportTypes.BatteriesWithModulesLastLogTime:
                case ReportTypes.UsersWithModulClasses:
                case ReportTypes.HolidayListWithHolidays:
                case ReportTypes.ModulesWithInvoices:
                case ReportTypes.TrainingEventsWithParticipants:
                case ReportTypes.UsersDoubleLogin:
                case ReportTypes.Users_ModulClassesWithUsers:
                    return ReportFormTypes.ListWith;

                case ReportTypes.ModulesDetailed:
                case ReportTypes.UsersDetailed:
                case ReportTypes.ProfilesDetailed:
                case ReportTypes.AlarmProfilesDetailed:
                case ReportTypes.BatteriesDetailed:
                case ReportTypes.ShiftDetails:
                case ReportTypes.FiProfilesDetailed:
                case ReportTypes.CrashProfilesDetailed:
                case ReportTypes.TrainingEventsDetailed:
                case ReportTypes.KpiProfilesDetailed:
                    return ReportFormTypes.Detailed;

                case ReportTypes.UsersPdfForm:
                case ReportTypes.ModulesPdfForm:
                case ReportTypes.BatteriesPdfForm:
                    return ReportFormTypes.Pdf;

                case ReportTypes.WrittenAssignment:
                    return ReportFormTypes.Special;
            }
            // Reached only for types not matched above, since every case returns.
            throw new Exception("Unknown ReportType " + ReportType.ToString());
        }


        /// <summary>
        /// Fills the service-partner name and description of module rows from the partner ID,
        /// including deleted partners. The table must contain __ModulID, __Modul_ServicepartnerID,
        /// m_ServicePartner_Name and m_ServicePartner_Description, because DataRow.IsNull and the
        /// row indexer throw for unknown column names.
        /// </summary>
        protected void DeCryp_ModulServicePartners(SqlConnection Connection, DataTable table)
        {
            // One config helper serves every row of the table and is disposed after the loop.
            using (MekmDsysConfig Helper = new MekmDsysConfig(100000, Connection))
            {
                foreach (DataRow row in table.Rows)
                {
                    // Rows without a module ID are left untouched.
                    if (!row.IsNull("__ModulID"))
                    {
                        if (!row.IsNull("__Modul_ServicepartnerID"))
                        {
                            var guid = (Guid) row["__Modul_ServicepartnerID"];
                            // Searches the list that also holds deleted partners, so a row that
                            // refers to a removed partner still gets a name.
                            var servicepartner = Helper.ServicePartners_WithDeleted.FindByID(guid);
                            // A deleted partner named North becomes "North (" plus the translated
                            // Deleted word and ")"; an ID that is not found gives an empty name.
                            if (servicepartner?.Deleted == true)  row["m_ServicePartner_Name"] = servicepartner?.XName + " (" + CommonTranslations.Deleted + ")";
                                                             else row["m_ServicePartner_Name"] = servicepartner?.XName ?? "";
                            row["m_ServicePartner_Description"] = servicepartner?.XDescription;
                        }


                    }
                }
            }
        }

        #region Users_Key2CryptedColumns
        /// <summary>
        /// Columns encrypted with the second per-user key. DeCryp_Users decrypts only those of them
        /// present in a table, but its marker branches write into all of them.
        /// </summary>
        public static string[] Users_Key2CryptedColumns = new string[]
        {
            "u_User_PkNumber",
            "u_User_Department",
            "u_User_Company",
            "u_User_Phone",
            "u_User_MobilePhone",
            "u_User_Email",
            "u_User_Description1",
            "u_User_Description2",
            "u_Notes",
            "u_Userdata_U0",
            "u_Userdata_U1",
            "u_Userdata_U2",
            "u_Userdata_U3",
            "u_Userdata_U4",
            "u_Userdata_U5",
            "u_Userdata_U6",
            "u_Userdata_U7",
            "u_Userdata_U8",
            "u_Userdata_U9",
            "u_Userdata_U10",
            "u_Userdata_U11",
            "u_Userdata_U12",
            "u_Userdata_U13",
            "u_Userdata_U14",
            "u_Userdata_U15",
            "u_Userdata_U16",
            "u_Userdata_U17",
            "u_Userdata_U18",
            "u_Userdata_U19",
            "u_Userdata_U20",
            "u_Userdata_U21",
            "u_Userdata_U22",
            "u_Userdata_U23",
            "u_Userdata_U24",
            "u_Userdata_U25",
            "u_Userdata_U26",
            "u_Userdata_U27",
            "u_Userdata_U28",
            "u_Userdata_U29"
        };
        #endregion Users_Key2CryptedColumns

        #region AlarmProfiles
        /// <summary>
        /// Alarm e-mail columns that DeCryp_AlarmProfiles decrypts with the global key; each one
        /// must exist in the table it is given.
        /// </summary>
        public static string[] AlarmProfiles_CryptedColumns = new string[] 
        {
            "LevelAlarm_AlarmEmail",
            "LevelWarning_AlarmEmail",
            "LevelOverdue_AlarmEmail",
            "LevelReset_AlarmEmail",
            "LevelChangeLimit_AlarmEmail",
            "CrashRemote_LevelPassiveCrash1_AlarmEmail",
            "CrashRemote_LevelPassiveCrash2_AlarmEmail",
            "CrashRemote_LevelPassiveCrash3_AlarmEmail",
            "CrashRemote_LevelActiveCrash1_AlarmEmail",
            "CrashRemote_LevelActiveCrash2_AlarmEmail",
            "CrashRemote_LevelActiveCrash3_AlarmEmail"
        };
        #endregion AlarmProfiles

        #region TrainingEvents
        /// <summary>
        /// Trainer and note columns that DeCryp_TrainingEvents handles; each one must exist in the
        /// table.
        /// </summary>
        public static string[] TrainingEvents_CryptedColumns = new string[]
        {
            "t_Trainer_Name",
            "t_Trainer_Title",
            "t_Trainer_Phone",
            "t_Trainer_Mail",
            "t_Notes"
        };
        #endregion TrainingEvents

        /// <summary>
        /// Turns the encrypted user columns of each row into readable text or into marker texts,
        /// and fills the user's service-partner columns. The names use the per-row key in __key1,
        /// and the other personal columns use the key in __key2.
        /// </summary>
        protected void DeCryp_Users(SqlConnection Connection, DataTable table)
        {
            // Collected once so the decrypt loop skips columns the table does not have.
            List<string> PresentKey2CryptedColumns = new List<string>();
            foreach (string col in Users_Key2CryptedColumns)
            {
                if (table.Columns.Contains(col)) PresentKey2CryptedColumns.Add(col);
            }

            // Service-partner columns are optional for user tables, unlike in
            // DeCryp_ModulServicePartners.
            bool HasServicepartner = table.Columns.Contains("__User_ServicepartnerID");

            using(MekmDsysConfig Helper = new MekmDsysConfig(100000, Connection))
            {

                foreach (DataRow row in table.Rows)
                {
                    // Rows without a user ID are skipped entirely.
                    if (!row.IsNull("__UserID"))
                    {
                        if (HasServicepartner && !row.IsNull("__User_ServicepartnerID"))
                        {
                            var guid = (Guid)row["__User_ServicepartnerID"];
                            var servicepartner = Helper.ServicePartners_WithDeleted.FindByID(guid);
                            if (servicepartner?.Deleted == true)
                                row["u_User_ServicePartner_Name"] = servicepartner?.XName + " (" + CommonTranslations.Deleted + ")";
                            else
                                row["u_User_ServicePartner_Name"] = servicepartner?.XName ?? "";

                            row["u_User_ServicePartner_Description"] = servicepartner?.XDescription;
                        }

                        // Names stay hidden when the global key is not loaded, when service mode
                        // is on, or when the row has no first key. All four name columns then get
                        // a marker such as "[User 12]", built from __UserNr and the translated
                        // User word.
                        if ((MekmCrypt.K == null) || ServiceMode.Active || row.IsNull("__key1"))
                        {
                            string DisplayName = "[" + CommonTranslations.User + " " + row["__UserNr"].ToString() + "]";
                            // Only a null first key adds the Deleted suffix, so in service mode a
                            // user with a key shows "[User 12]" and one without shows "[User 12]
                            // (Deleted)" in translated words.
                            if (row.IsNull("__key1")) 
                            {
                                DisplayName = DisplayName + " (" + CommonTranslations.Deleted + ")";
                            }
                            row["U_User_LastnameFirstname"] = DisplayName;
                            row["u_User_FirstnameLastname"] = DisplayName;
                            row["u_User_Firstname"] = DisplayName;
                            row["u_User_Lastname"] = DisplayName;
                        }
                        else
                        {
                            // Set as soon as one row's names are decrypted.
                            IsDeCrypted = true;
                            // The key bytes come from the row itself, and the crypt object is
                            // disposed once the four name columns are written.
                            using (var crypt = new MekmCrypt((byte[])row["__key1"]))
                            {
                                var Firstname = crypt.Decrypt(row["u_User_Firstname"].ToString(), false);
                                var Lastname = crypt.Decrypt(row["u_User_Lastname"].ToString(), false);
                                // If either part is blank, the parts are simply joined: first name
                                // F with an empty last name gives F in both combined columns, with
                                // no stray comma.
                                if (string.IsNullOrWhiteSpace(Firstname) || string.IsNullOrWhiteSpace(Lastname))
                                {
                                    row["U_User_LastnameFirstname"] = Firstname + Lastname;
                                    row["u_User_FirstnameLastname"] = Firstname + Lastname;
                                }
                                else
                                {
                                    // With both parts present, first name F and last name L give
                                    // "L, F" and "F L".
                                    row["U_User_LastnameFirstname"] = Lastname + ", " + Firstname;
                                    row["u_User_FirstnameLastname"] = Firstname + " " + Lastname;
                                }
                                row["u_User_Firstname"] = Firstname;
                                row["u_User_Lastname"] = Lastname;
                            }
                        }

                        // The personal columns are decided apart from the names, so a row can show
                        // decrypted names but marker text here when __key2 is null.
                        if ((MekmCrypt.K == null) || row.IsNull("__key2"))
                        {
                            foreach (string col in Users_Key2CryptedColumns)
                            {
                                row[col] = CommonTranslations.Crypted;
                            }
                        }
                        else
                        {
                            // Service mode hides these columns even when the key is there.
                            if (MEKM3.ServiceMode.Active)
                            {
                                foreach (string col in Users_Key2CryptedColumns)
                                {
                                    row[col] = CommonTranslations.ServiceMode;
                                }
                            }
                            else
                            {
                                IsDeCrypted = true;
                                // The second key comes from the same row, and each present column
                                // is decrypted in place with it.
                                using (var crypt = new MekmCrypt((byte[])row["__key2"]))
                                {
                                    foreach (string col in PresentKey2CryptedColumns)
                                    {
                                        row[col] = crypt.Decrypt(row[col].ToString(), false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts the alarm e-mail columns of every profile row with the global key. When the key
        /// is not loaded or service mode is on, it replaces them with a marker instead.
        /// </summary>
        protected void DeCryp_AlarmProfiles(DataTable table)
        {
            // table.Columns[col] returns null for an unknown name, so each listed column must
            // exist before its read-only flag can be cleared for the writes below.
            foreach (string col in AlarmProfiles_CryptedColumns)
            {
                table.Columns[col].ReadOnly = false;
            }

            if (MekmAes.MekmCrypt.K == null)
            {
                // Die Schlüssel zur Decodierung wurden noch nicht eingelesen somit ist key=Nothing
                foreach (DataRow row in table.Rows)
                {
                    // Only rows with a profile ID are changed, and only their non-empty cells, so
                    // blank addresses stay blank instead of showing the marker.
                    if (!row.IsNull("__AlarmProfieID"))
                    {
                        foreach (string col in AlarmProfiles_CryptedColumns)
                        {
                            if ((!row.IsNull(col)) && (!string.IsNullOrWhiteSpace(row[col].ToString())))
                            {
                                row[col] = CommonTranslations.Crypted;
                            }
                        }
                    }
                }
            }
            else
            {
                // Even with the key loaded, service mode replaces every non-empty address with the
                // service-mode marker.
                if (MEKM3.ServiceMode.Active)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (!row.IsNull("__AlarmProfieID"))
                        {
                            foreach (string col in AlarmProfiles_CryptedColumns)
                            {
                                if ((!row.IsNull(col)) && (!string.IsNullOrWhiteSpace(row[col].ToString())))
                                {
                                    row[col] = CommonTranslations.ServiceMode;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // One crypt instance on the global key serves all rows and columns.
                    using (MekmCrypt crypt = new MekmCrypt(false))
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if (!row.IsNull("__AlarmProfieID"))
                            {
                                foreach (string col in AlarmProfiles_CryptedColumns)
                                {
                                    if ((!row.IsNull(col)) && (!string.IsNullOrWhiteSpace(row[col].ToString())))
                                    {
                                        // ServiceMode.Active is false in this branch, so false is
                                        // what gets passed.
                                        row[col] = crypt.DecryptEmail(row[col].ToString(), MEKM3.ServiceMode.Active);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts the trainer columns of each training-event row, or writes a marker into them.
        /// Unlike the alarm-profile version, empty cells are overwritten too.
        /// </summary>
        protected void DeCryp_TrainingEvents(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (!row.IsNull("__TrainingEventID"))
                {
                    // The key and service-mode state are checked per row, although they are the
                    // same for the whole table.
                    if (MekmCrypt.K == null)
                    {
                        // Die Schlüssel zur Decodierung wurden noch nicht eingelesen somit ist key=Nothing
                        foreach (string col in TrainingEvents_CryptedColumns)
                        {
                            row[col] = CommonTranslations.Crypted;
                        }
                    }
                    else
                    {
                        if (MEKM3.ServiceMode.Active)
                        {
                            foreach (string col in TrainingEvents_CryptedColumns)
                            {
                                row[col] = CommonTranslations.ServiceMode;
                            }
                        }
                        else
                        {
                            IsDeCrypted = true;
                            // A new crypt object on the global key is created and disposed for
                            // each row.
                            using (MekmCrypt crypt = new MekmCrypt(false))
                            {
                                foreach (string col in TrainingEvents_CryptedColumns)
                                {
                                    row[col] = crypt.Decrypt(row[col].ToString(), false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads all module rows through the typed adapter on the caller's connection and moves the
        /// progress to 25.
        /// </summary>
        protected DataSetReportDataTemp.ModulesDataTable GetModules(SqlConnection Connection)
        {
            DataSetReportDataTemp.ModulesDataTable DtModules;
            using (var ta = new DataSetReportDataTempTableAdapters.ModulesTableAdapter())
            {
                ta.Connection = Connection;
                DtModules = ta.GetData();
                // Progress is set while the adapter is still open; without a form this has no
                // effect.
                ProgressbarValue = 25;
            }
            return DtModules;
        }

        /// <summary>
        /// Users and batteries share one adapter and one table type; the only difference is the
        /// argument given to GetData, 0 here and 1 in GetBatteries.
        /// </summary>
        protected DataSetReportDataTemp.UsersDataTable GetUsers(SqlConnection Connection)
        {
            DataSetReportDataTemp.UsersDataTable DtUsers;
            using (var ta = new DataSetReportDataTempTableAdapters.UsersTableAdapter())
            {
                ta.Connection = Connection;
                DtUsers = ta.GetData(0);
                ProgressbarValue = 25;
            }
            return DtUsers;
        }

        /// <summary>
        /// Returns a UsersDataTable because battery rows come from the same users adapter, called
        /// with 1 instead of 0.
        /// </summary>
        protected DataSetReportDataTemp.UsersDataTable GetBatteries(SqlConnection Connection)
        {
            DataSetReportDataTemp.UsersDataTable DtBatteries;
            using (var ta = new DataSetReportDataTempTableAdapters.UsersTableAdapter())
            {
                ta.Connection = Connection;
                DtBatteries = ta.GetData(1);
                ProgressbarValue = 25;
            }
            return DtBatteries;
        }

        /// <summary>
        /// Loads training events through their typed adapter and moves the progress to 25.
        /// </summary>
        protected DataSetReportDataTemp.TrainingEventsDataTable GetTrainingEvents(SqlConnection Connection)
        {
            DataSetReportDataTemp.TrainingEventsDataTable DtTrainingEvents;
            using (var ta = new DataSetReportDataTempTableAdapters.TrainingEventsTableAdapter())
            {
                ta.Connection = Connection;
                DtTrainingEvents = ta.GetData();
                ProgressbarValue = 25;
            }
            return DtTrainingEvents;
        }

        /// <summary>
        /// These optional overloads return null unless a subclass overrides them. A call with only
        /// a connection and a list binds to the abstract GetData, because C# prefers the candidate
        /// that needs no default arguments.
        /// </summary>
        public virtual DataTable GetData(SqlConnection Connection, List<Guid> Elemens, List<Guid> Elements2 = null) { return null; }

        /// <summary>
        /// A literal null as the third argument matches both optional overloads and does not
        /// compile; pass a typed List&lt;Guid&gt; or List&lt;object&gt; instead.
        /// </summary>
        public virtual DataTable GetData(SqlConnection Connection, List<Guid> Elemens, List<object> Parameters = null) { return null; }
    }
}
