/*
 * Loads crash-profile rows from the Dr2Profiles table into the typed Dr2CrashProfilesList table of
 * DataSetReport, using one of three SELECT commands: by a pair of profile types, by profile ID, or
 * by session ID. The adapter, connection and command array are built lazily on first access, and
 * every command is bound to the one shared connection. Each Fill/GetData call points the shared
 * SqlDataAdapter's SelectCommand at the chosen command, writes its parameter values, then runs the
 * adapter, so an instance serves one caller at a time. Connection, Transaction and Timeout push
 * their values down to every command already built.
 */
namespace SolleFen.DataSetReportTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class Dr2CrashProfilesListTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on first read of Adapter by InitAdapter; it carries only the table mapping, and
        /// each fill method swaps its SelectCommand in just before running.
        /// </summary>
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        /// <summary>
        /// Null until the Connection getter or the setter fills it; InitConnection builds it from
        /// the mekmDbConnectionString setting.
        /// </summary>
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        /// <summary>
        /// Remembered here so the Transaction getter can return it; the setter also copies it onto
        /// each command.
        /// </summary>
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// Holds three SELECT commands in a fixed order that the fill methods rely on: 0 filters by
        /// two profile types, 1 by profile ID, 2 by session ID.
        /// </summary>
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        /// <summary>
        /// When true, the Fill methods empty the target table before loading rows; the GetData
        /// methods always build a new table and ignore it.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Dr2CrashProfilesListTableAdapter() {
            // Starts with clearing on, so repeated Fill calls replace rows instead of piling them
            // up.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // Lazy creation means no adapter or table mapping exists until the first fill or
                // property access that needs one.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                // The first read creates a connection from the application settings; the fill
                // methods reach this through InitCommandCollection.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Stored before any command is touched: if CommandCollection is still unbuilt, the
                // loop below triggers InitCommandCollection, which reads this.Connection and so
                // picks up the new value.
                this._connection = value;
                // InitAdapter never creates insert, delete or update commands, so these branches
                // act only if other code has assigned them to the adapter.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection here forces the commands to be created, so assigning a
                // connection always leaves all three SELECT commands bound to it.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                // The stored transaction is copied onto each command; a command used under a
                // transaction must share that transaction's connection, so set Connection first.
                this._transaction = value;
                // No null check is needed: InitCommandCollection fills all three slots before this
                // loop can see the array.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // The Adapter getter never returns null because it builds the adapter on demand,
                // so these checks only guard the optional insert, delete and update commands.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                // The commands are built once and reused, so parameter values written by one fill
                // call stay on the command until the next call overwrites them.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            // The adapter starts with no commands; the fill methods assign SelectCommand on every
            // call.
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // The adapter names the first result set "Table", and this mapping sends it into the
            // DataSetReport table named Dr2CrashProfilesList instead of a new table.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Dr2CrashProfilesList";
            // Each mapping pairs a SELECT alias with the typed table column of the same name, so
            // renaming an alias in any of the three queries needs a matching change here and in
            // the typed table.
            tableMapping.ColumnMappings.Add("__ProfileID", "__ProfileID");
            tableMapping.ColumnMappings.Add("S_Profile_Icon", "S_Profile_Icon");
            tableMapping.ColumnMappings.Add("S_Profile_Name", "S_Profile_Name");
            tableMapping.ColumnMappings.Add("Profile_ProfileTypeIconx", "Profile_ProfileTypeIconx");
            tableMapping.ColumnMappings.Add("Profile_ProfileType", "Profile_ProfileType");
            tableMapping.ColumnMappings.Add("Profile_Description", "Profile_Description");
            tableMapping.ColumnMappings.Add("Profile_IsValid", "Profile_IsValid");
            tableMapping.ColumnMappings.Add("Profile_CreationTime", "Profile_CreationTime");
            tableMapping.ColumnMappings.Add("Profile_LastChangeTime", "Profile_LastChangeTime");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2PassiveCrash_2", "ProfileConfigR2_R2PassiveCrash_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2PassiveFlash_2", "ProfileConfigR2_R2PassiveFlash_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2PassiveRelais_2", "ProfileConfigR2_R2PassiveRelais_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2ActiveFlash_2", "ProfileConfigR2_R2ActiveFlash_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2ActiveRelais_2", "ProfileConfigR2_R2ActiveRelais_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_R2DM2OffAfterFlash_R", "ProfileConfigR2_R2DM2OffAfterFlash_R");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2", "ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2", "ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2", "ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2", "ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2", "ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2", "ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2", "ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2", "ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2", "ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2", "ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2", "ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2", "ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2", "ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2", "ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2", "ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2", "ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2", "ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2", "ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigR3_R3DM2OffAfterFlash_R", "ProfileConfigR3_R3DM2OffAfterFlash_R");
            tableMapping.ColumnMappings.Add("__ProfileConfig_DM3ResetAfterCrash_R", "__ProfileConfig_DM3ResetAfterCrash_R");
            tableMapping.ColumnMappings.Add("__ProfileConfigCS_SetText", "__ProfileConfigCS_SetText");
            tableMapping.ColumnMappings.Add("__ProfileConfigCS_Para1", "__ProfileConfigCS_Para1");
            tableMapping.ColumnMappings.Add("__ProfileConfigCS_Para2", "__ProfileConfigCS_Para2");
            tableMapping.ColumnMappings.Add("__ProfileConfigCS_MaxValues", "__ProfileConfigCS_MaxValues");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_SetTextDescription", "ProfileConfigCS_SetTextDescription");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_Trigger", "ProfileConfigCS_Trigger");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_XAxis_V", "ProfileConfigCS_XAxis_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_YAxis_V", "ProfileConfigCS_YAxis_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_ZAxis_V", "ProfileConfigCS_ZAxis_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_Mic_V", "ProfileConfigCS_Mic_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_Vib_V", "ProfileConfigCS_Vib_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_ThresholdAxis", "ProfileConfigCS_ThresholdAxis");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C123", "ProfileConfigCS_C123");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C1_V", "ProfileConfigCS_C1_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C2_V", "ProfileConfigCS_C2_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C3_V", "ProfileConfigCS_C3_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_ThresholdMic", "ProfileConfigCS_ThresholdMic");
            tableMapping.ColumnMappings.Add("ProfileConfigR2_Level_V_2", "ProfileConfigR2_Level_V_2");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_MicGain", "ProfileConfigCS_MicGain");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C123Mic", "ProfileConfigCS_C123Mic");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C1Mic_V", "ProfileConfigCS_C1Mic_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C2Mic_V", "ProfileConfigCS_C2Mic_V");
            tableMapping.ColumnMappings.Add("ProfileConfigCS_C3Mic_V", "ProfileConfigCS_C3Mic_V");
            // Registering the mapping on the adapter is what lets Fill(dataTable) route the
            // unnamed result set to the typed table.
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            // The connection is only created and given its string here; Adapter.Fill opens it when
            // it is closed and closes it again after loading.
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::SolleFen.Properties.Settings.Default.mekmDbConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // The array size must match the three commands assigned below, because Connection,
            // Transaction and Timeout loop over every slot.
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[3];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            // Going through the Connection property triggers the lazy connection setup if no
            // connection exists yet.
            this._commandCollection[0].Connection = this.Connection;
            // Every output column uses an alias from InitAdapter's mapping. R2 columns are NULL
            // whenever UseR2 = 0 and otherwise cascade: R2PassiveFlash_2 is forced to 0 when
            // PassiveCrash is 0, R2PassiveRelais_2 is forced to 0 when PassiveCrash or
            // R2PassiveFlash is 0, and R2ActiveRelais_2 is forced to 0 when R2ActiveFlash is 0.
            // R2DM2OffAfterFlash_R yields DM_T2 only when UseR2, R2ActiveFlash and R2ActiveRelais
            // are all nonzero. Example: UseR2 = 1, PassiveCrash = 0, R2PassiveFlash = 1 gives 0
            // for both PassiveCrash_2 and PassiveFlash_2.
            this._commandCollection[0].CommandText = "SELECT        ProfileID AS __ProfileID, Icon AS S_Profile_Icon, Name AS S_Prof" +
                "ile_Name, ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_Profi" +
                "leType, Description AS Profile_Description, IsValid AS Profile_IsValid, \r\n       " +
                "                  CreationTime AS Profile_CreationTime, LastChangeTime AS Pro" +
                "file_LastChangeTime, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE PassiveCrash END A" +
                "S bit) AS ProfileConfigR2_R2PassiveCrash_2, \r\n                         CAST(CASE" +
                " WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN PassiveCrash = 0 THEN 0 ELSE R2Passive" +
                "Flash END) END AS bit) AS ProfileConfigR2_R2PassiveFlash_2, CAST(CASE WHEN UseR2" +
                " = 0 THEN NULL \r\n                         ELSE (CASE WHEN PassiveCrash = 0 OR\r\n     " +
                "                    R2PassiveFlash = 0 THEN 0 ELSE R2PassiveRelais END) END AS" +
                " bit) AS ProfileConfigR2_R2PassiveRelais_2, CAST(CASE WHEN UseR2 = 0 THEN NULL E" +
                "LSE R2ActiveFlash END AS bit) AS ProfileConfigR2_R2ActiveFlash_2, \r\n              " +
                "           CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN R2ActiveFlash = 0" +
                " THEN 0 ELSE R2ActiveRelais END) END AS bit) AS ProfileConfigR2_R2ActiveRelais_2" +
                ", CASE WHEN UseR2 = 0 OR\r\n                         R2ActiveFlash = 0 OR\r\n            " +
                "             R2ActiveRelais = 0 THEN NULL ELSE DM_T2 END AS ProfileConfigR2_R2DM2Of" +
                "fAfterFlash_R, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Pro" +
                "fileConfigR2_Level_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELS" +
                "E CAST(CrashCV1 & 1 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2, CAS" +
                "E WHEN UseR3 = 0 THEN NULL ELSE (CrashCV1 & 7) \r\n                         + DM_T7 *" +
                " 8 END AS ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN N" +
                "ULL ELSE CAST(CrashCV1 & 8 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveCras" +
                "h_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 16" +
                " AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, CASE WHEN UseR3 = 0 THE" +
                "N NULL ELSE (CrashCV1 & 112) \r\n                         / 16 + DM_T7 * 8 END AS Pro" +
                "fileConfigR3_CrashCV1_CV1ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(" +
                "CrashCV1 & 128 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, \r\n     " +
                "                    CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 1 AS BIT) E" +
                "ND AS ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELS" +
                "E (CrashCV2 & 7) \r\n                         + DM_T8 * 8 END AS ProfileConfigR3_Cras" +
                "hCV2_CV2PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 8 AS " +
                "BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, \r\n                         " +
                "CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 16 AS BIT) END AS ProfileConfigR" +
                "3_CrashCV2_CV2ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV2 & 112) " +
                "\r\n                         / 16 + DM_T8 * 8 END AS ProfileConfigR3_CrashCV2_CV2Active" +
                "Flash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 128 AS BIT) END AS P" +
                "rofileConfigR3_CrashCV2_CV2ActiveCrash_V_2, \r\n                         CASE WHEN Us" +
                "eR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 1 AS BIT) END AS ProfileConfigR3_CrashCV3_C" +
                "V3PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 7) \r\n              " +
                "           + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, CASE WH" +
                "EN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 8 AS BIT) END AS ProfileConfigR3_Crash" +
                "CV3_CV3PassiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL EL" +
                "SE CAST(CrashCV3 & 16 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, CA" +
                "SE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 112) \r\n                         / 16 + DM" +
                "_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, CASE WHEN UseR3 = 0 TH" +
                "EN NULL ELSE CAST(CrashCV3 & 128 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3Active" +
                "Crash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE DM_T2 END AS" +
                " ProfileConfigR3_R3DM2OffAfterFlash_R, DM_T3 AS __ProfileConfig_DM3ResetAfterCrash" +
                "_R, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE CS_SetText END" +
                " AS __ProfileConfigCS_SetText, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_Para1 END" +
                " AS __ProfileConfigCS_Para1, CASE WHEN UseCSIII = 0 THEN NULL \r\n                     " +
                "    ELSE CS_Para2 END AS __ProfileConfigCS_Para2, CASE WHEN UseCSIII = 0 THEN NULL" +
                " ELSE CS_MaxValues END AS __ProfileConfigCS_MaxValues, CASE WHEN UseCSIII = 0 THEN" +
                " NULL \r\n                         ELSE Profiles.CS_SetTextDescription END AS ProfileCon" +
                "figCS_SetTextDescription, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 " +
                "END AS ProfileConfigCS_Trigger, CASE WHEN UseCSIII = 0 THEN NULL \r\n                 " +
                "        ELSE Profiles.CS_Para1 END AS ProfileConfigCS_XAxis_V, CASE WHEN UseCSIII = " +
                "0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_YAxis_V, CASE WHEN UseCS" +
                "III = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfi" +
                "gCS_ZAxis_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Profile" +
                "ConfigCS_Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profile" +
                "s.CS_Para1 END AS ProfileConfigCS_Vib_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Pro" +
                "files.CS_Para2 END AS ProfileConfigCS_ThresholdAxis, CASE WHEN UseCSIII = 0 THEN N" +
                "ULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123, CAS" +
                "E WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1_V, " +
                "CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 EN" +
                "D AS ProfileConfigCS_C2_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1" +
                " END AS ProfileConfigCS_C3_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                    " +
                "     ELSE Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdMic, CASE WHEN UseCSIII =" +
                " 0 THEN NULL ELSE Profiles.CS_Para2 END AS ProfileConfigCS_MicGain, CASE WHEN UseCS" +
                "III = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileCo" +
                "nfigCS_C123Mic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Prof" +
                "ileConfigCS_C1Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE P" +
                "rofiles.CS_Para1 END AS ProfileConfigCS_C2Mic_V, CASE WHEN UseCSIII = 0 THEN NULL E" +
                "LSE Profiles.CS_Para1 END AS ProfileConfigCS_C3Mic_V\r\nFROM            Dr2Profiles AS " +
                "Profiles\r\nWHERE        (ProfileType = @ProfileType1) OR\r\n                         (Pro" +
                "fileType = @ProfileType2)";
            // The WHERE keeps rows matching either type, so passing the same value for both
            // parameters selects a single profile type.
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            // Both type parameters are 4-byte ints; the source column only matters when the
            // adapter pulls values from rows, and Fill and GetData set Value directly by position
            // (0 is @ProfileType1, 1 is @ProfileType2).
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileType1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "Profile_ProfileTypeIconx", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileType2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "Profile_ProfileTypeIconx", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // This command reuses the same connection and the same column list as command 0 and
            // differs only in its WHERE clause.
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            // R3 columns are NULL when UseR3 = 0; otherwise each CrashCVn byte is unpacked. Bit 1
            // gives PassiveLog, bit 8 PassiveCrash, bit 16 ActiveLog and bit 128 ActiveCrash.
            // PassiveFlash is the low three bits plus DM_Tn * 8, and ActiveFlash is the bits under
            // mask 112 integer-divided by 16 plus DM_Tn * 8, using DM_T7, DM_T8 and DM_T9 for CV1,
            // CV2 and CV3. Example: CrashCV1 = 181 with DM_T7 = 1 gives PassiveLog 1, PassiveFlash
            // 5 + 8 = 13, PassiveCrash 0, ActiveLog 1, ActiveFlash 48 / 16 + 8 = 11, ActiveCrash
            // 1.
            this._commandCollection[1].CommandText = "SELECT ProfileID AS __ProfileID, Icon AS S_Profile_Icon, Name AS S_Profile_" +
                "Name, ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_ProfileTyp" +
                "e, Description AS Profile_Description, IsValid AS Profile_IsValid, \r\n             " +
                "            CreationTime AS Profile_CreationTime, LastChangeTime AS Profile_Last" +
                "ChangeTime, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE PassiveCrash END AS bit) AS Pr" +
                "ofileConfigR2_R2PassiveCrash_2, \r\n                         CAST(CASE WHEN UseR2 = 0 T" +
                "HEN NULL ELSE (CASE WHEN PassiveCrash = 0 THEN 0 ELSE R2PassiveFlash END) END AS bi" +
                "t) AS ProfileConfigR2_R2PassiveFlash_2, CAST(CASE WHEN UseR2 = 0 THEN NULL \r\n       " +
                "                  ELSE (CASE WHEN PassiveCrash = 0 OR\r\n                         R2Pas" +
                "siveFlash = 0 THEN 0 ELSE R2PassiveRelais END) END AS bit) AS ProfileConfigR2_R2Pas" +
                "siveRelais_2, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE R2ActiveFlash END AS bit) AS" +
                " ProfileConfigR2_R2ActiveFlash_2, \r\n                         CAST(CASE WHEN UseR2 = 0" +
                " THEN NULL ELSE (CASE WHEN R2ActiveFlash = 0 THEN 0 ELSE R2ActiveRelais END) END A" +
                "S bit) AS ProfileConfigR2_R2ActiveRelais_2, CASE WHEN UseR2 = 0 OR\r\n               " +
                "          R2ActiveFlash = 0 OR\r\n                         R2ActiveRelais = 0 THEN NU" +
                "LL ELSE DM_T2 END AS ProfileConfigR2_R2DM2OffAfterFlash_R, CASE WHEN UseCSIII = 0 T" +
                "HEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigR2_Level_V_2, \r\n                 " +
                "        CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 1 AS BIT) END AS ProfileC" +
                "onfigR3_CrashCV1_CV1PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV1 & " +
                "7) \r\n                         + DM_T7 * 8 END AS ProfileConfigR3_CrashCV1_CV1PassiveFla" +
                "sh_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 8 AS BIT) END AS Profile" +
                "ConfigR3_CrashCV1_CV1PassiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0" +
                " THEN NULL ELSE CAST(CrashCV1 & 16 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1Acti" +
                "veLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV1 & 112) \r\n                    " +
                "     / 16 + DM_T7 * 8 END AS ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2, CASE WHEN " +
                "UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 128 AS BIT) END AS ProfileConfigR3_CrashCV" +
                "1_CV1ActiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CA" +
                "ST(CrashCV2 & 1 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, CASE WHE" +
                "N UseR3 = 0 THEN NULL ELSE (CrashCV2 & 7) \r\n                         + DM_T8 * 8 END " +
                "AS ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE " +
                "CAST(CrashCV2 & 8 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, \r\n  " +
                "                       CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 16 AS BIT) " +
                "END AS ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELS" +
                "E (CrashCV2 & 112) \r\n                         / 16 + DM_T8 * 8 END AS ProfileConfigR3" +
                "_CrashCV2_CV2ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 12" +
                "8 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, \r\n                      " +
                "   CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 1 AS BIT) END AS ProfileConfigR" +
                "3_CrashCV3_CV3PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 7) \r\n  " +
                "                       + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3PassiveFlash_V" +
                "_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 8 AS BIT) END AS ProfileConfi" +
                "gR3_CrashCV3_CV3PassiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN" +
                " NULL ELSE CAST(CrashCV3 & 16 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveLog_" +
                "V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 112) \r\n                         / " +
                "16 + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, CASE WHEN UseR3 =" +
                " 0 THEN NULL ELSE CAST(CrashCV3 & 128 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3Ac" +
                "tiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE DM_T2 END" +
                " AS ProfileConfigR3_R3DM2OffAfterFlash_R, DM_T3 AS __ProfileConfig_DM3ResetAfterCra" +
                "sh_R, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE CS_SetText END A" +
                "S __ProfileConfigCS_SetText, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_Para1 END AS" +
                " __ProfileConfigCS_Para1, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         E" +
                "LSE CS_Para2 END AS __ProfileConfigCS_Para2, CASE WHEN UseCSIII = 0 THEN NULL ELSE C" +
                "S_MaxValues END AS __ProfileConfigCS_MaxValues, CASE WHEN UseCSIII = 0 THEN NULL \r\n" +
                "                         ELSE Profiles.CS_SetTextDescription END AS ProfileConfigCS_S" +
                "etTextDescription, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS P" +
                "rofileConfigCS_Trigger, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELS" +
                "E Profiles.CS_Para1 END AS ProfileConfigCS_XAxis_V, CASE WHEN UseCSIII = 0 THEN NULL" +
                " ELSE Profiles.CS_Para1 END AS ProfileConfigCS_YAxis_V, CASE WHEN UseCSIII = 0 THEN " +
                "NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_ZAxis_V, " +
                "CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_Mic_V" +
                ", CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 " +
                "END AS ProfileConfigCS_Vib_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Par" +
                "a2 END AS ProfileConfigCS_ThresholdAxis, CASE WHEN UseCSIII = 0 THEN NULL \r\n         " +
                "                ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123, CASE WHEN UseCSII" +
                "I = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1_V, CASE WHEN UseCSI" +
                "II = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfig" +
                "CS_C2_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfi" +
                "gCS_C3_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_" +
                "Para2 END AS ProfileConfigCS_ThresholdMic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Pro" +
                "files.CS_Para2 END AS ProfileConfigCS_MicGain, CASE WHEN UseCSIII = 0 THEN NULL \r\n  " +
                "                       ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123Mic, CASE WHE" +
                "N UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1Mic_V, CAS" +
                "E WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS" +
                " ProfileConfigCS_C2Mic_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 EN" +
                "D AS ProfileConfigCS_C3Mic_V\r\n FROM Dr2Profiles AS Profiles WHERE (ProfileID = @Profi" +
                "leID)";
            // Rows are kept when ProfileID equals the one GUID parameter, so the result holds
            // whatever rows share that ID.
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            // A 16-byte uniqueidentifier parameter; FillByProfileID and GetDataByProfileID write
            // the Guid into slot 0.
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "__ProfileID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Same columns again. CSIII columns are NULL when UseCSIII = 0; otherwise several
            // aliases copy one source. R2_Level_V_2, Trigger, the axis, Mic, Vib and C-columns all
            // take CS_Para1, while ThresholdAxis, ThresholdMic and MicGain take CS_Para2, so these
            // columns match within a row. DM_T3 is returned whatever the Use flags are. The inner
            // join on ModulID = ProfileID gives one row for each DxNmSession row with the given
            // SessionID that has a matching profile. A profile therefore repeats once per such
            // session row, and session rows without a profile drop out.
            this._commandCollection[2].CommandText = @"SELECT ProfileID AS __ProfileID, Icon AS S_Profile_Icon, Name AS S_Profile_Name, ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_ProfileType, Description AS Profile_Description, IsValid AS Profile_IsValid, 
                         CreationTime AS Profile_CreationTime, LastChangeTime AS Profile_LastChangeTime, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE PassiveCrash END AS bit) AS ProfileConfigR2_R2PassiveCrash_2, 
                         CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN PassiveCrash = 0 THEN 0 ELSE R2PassiveFlash END) END AS bit) AS ProfileConfigR2_R2PassiveFlash_2, CAST(CASE WHEN UseR2 = 0 THEN NULL 
                         ELSE (CASE WHEN PassiveCrash = 0 OR
                         R2PassiveFlash = 0 THEN 0 ELSE R2PassiveRelais END) END AS bit) AS ProfileConfigR2_R2PassiveRelais_2, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE R2ActiveFlash END AS bit) AS ProfileConfigR2_R2ActiveFlash_2, 
                         CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN R2ActiveFlash = 0 THEN 0 ELSE R2ActiveRelais END) END AS bit) AS ProfileConfigR2_R2ActiveRelais_2, CASE WHEN UseR2 = 0 OR
                         R2ActiveFlash = 0 OR
                         R2ActiveRelais = 0 THEN NULL ELSE DM_T2 END AS ProfileConfigR2_R2DM2OffAfterFlash_R, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigR2_Level_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 1 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV1 & 7) 
                         + DM_T7 * 8 END AS ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 8 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 16 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV1 & 112) 
                         / 16 + DM_T7 * 8 END AS ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 128 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 1 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV2 & 7) 
                         + DM_T8 * 8 END AS ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 8 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 16 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV2 & 112) 
                         / 16 + DM_T8 * 8 END AS ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 128 AS BIT) END AS ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 1 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 7) 
                         + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 8 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 16 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 112) 
                         / 16 + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 128 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2, 
                         CASE WHEN UseR3 = 0 THEN NULL ELSE DM_T2 END AS ProfileConfigR3_R3DM2OffAfterFlash_R, DM_T3 AS __ProfileConfig_DM3ResetAfterCrash_R, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE CS_SetText END AS __ProfileConfigCS_SetText, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_Para1 END AS __ProfileConfigCS_Para1, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE CS_Para2 END AS __ProfileConfigCS_Para2, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_MaxValues END AS __ProfileConfigCS_MaxValues, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_SetTextDescription END AS ProfileConfigCS_SetTextDescription, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_Trigger, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_XAxis_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_YAxis_V, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_ZAxis_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_Mic_V, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_Vib_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdAxis, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1_V, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C2_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C3_V, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdMic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para2 END AS ProfileConfigCS_MicGain, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123Mic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1Mic_V, CASE WHEN UseCSIII = 0 THEN NULL 
                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C2Mic_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C3Mic_V
 FROM DxNmSession INNER JOIN Dr2Profiles AS Profiles ON DxNmSession.ModulID = Profiles.ProfileID WHERE (DxNmSession.SessionID = @" +
                "SessionID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            // The GUID goes into slot 0 at call time from FillBySessionID or GetDataBySessionID.
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "SessionID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetReport.Dr2CrashProfilesListDataTable dataTable, int ProfileType1, int ProfileType2) {
            // Each call repoints the shared adapter, so the command chosen here determines which
            // query the Fill below runs.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Parameters are addressed by position, so their order in InitCommandCollection must
            // stay @ProfileType1 then @ProfileType2.
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(ProfileType1));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(ProfileType2));
            // With clearing off, loaded rows are added to the existing contents, and where the
            // table defines a primary key, rows with matching keys are refreshed instead of
            // duplicated.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the number of rows the adapter added or refreshed; an empty match returns 0
            // and leaves the table cleared if ClearBeforeFill is on.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSetReport.Dr2CrashProfilesListDataTable GetData(int ProfileType1, int ProfileType2) {
            // Same query and parameter setup as Fill, but the rows go into a fresh table, so
            // ClearBeforeFill has no effect here.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(ProfileType1));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(ProfileType2));
            // A new table is returned on every call and the row count is discarded; an empty match
            // yields an empty table, not null.
            DataSetReport.Dr2CrashProfilesListDataTable dataTable = new DataSetReport.Dr2CrashProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByProfileID(DataSetReport.Dr2CrashProfilesListDataTable dataTable, System.Guid ProfileID) {
            // Selects command 1, so only rows whose ProfileID equals the given Guid are loaded.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(ProfileID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual DataSetReport.Dr2CrashProfilesListDataTable GetDataByProfileID(System.Guid ProfileID) {
            // Leaves SelectCommand pointing at command 1 after returning, as every fill method
            // leaves it at its own command.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(ProfileID));
            DataSetReport.Dr2CrashProfilesListDataTable dataTable = new DataSetReport.Dr2CrashProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBySessionID(DataSetReport.Dr2CrashProfilesListDataTable dataTable, System.Guid SessionID) {
            // Selects the join query; the result can hold several rows, one for each matching
            // session row.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(SessionID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual DataSetReport.Dr2CrashProfilesListDataTable GetDataBySessionID(System.Guid SessionID) {
            // Returns a new table each call, so rows from earlier session lookups never mix in.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(SessionID));
            DataSetReport.Dr2CrashProfilesListDataTable dataTable = new DataSetReport.Dr2CrashProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// The getter reports only command 0's timeout, which matches the others once the setter
        /// has run, since the setter writes the same value to every command.
        /// </summary>
        public int Timeout
        {
            // Reading the timeout builds the command array if needed, and a fresh SqlCommand
            // reports its default timeout.
            get { return this.CommandCollection[0].CommandTimeout; }
            set
            {
                // Touching CommandCollection creates the commands first, so a timeout set before
                // any fill still applies when a later fill picks one of them as SelectCommand.
                foreach (var command in this.CommandCollection)
                    command.CommandTimeout= value;

                // Checking the field instead of the Adapter property avoids building an adapter
                // just to set timeouts; once it exists, its own command slots are updated too.
                if (_adapter != null)
                {
                    if (Adapter.DeleteCommand != null) this.Adapter.DeleteCommand.CommandTimeout = value; 
                    if (Adapter.InsertCommand != null) this.Adapter.InsertCommand.CommandTimeout= value; 
                    // SelectCommand is normally one of the three commands already updated above,
                    // so this reassignment writes the same value again.
                    if (Adapter.SelectCommand != null) this.Adapter.SelectCommand.CommandTimeout= value; 
                    if (Adapter.UpdateCommand != null) this.Adapter.UpdateCommand.CommandTimeout = value;
                }
            }
        }
    }
}
