#pragma warning disable 1591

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
    public class Dr2CrashProfilesDetailsTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Dr2CrashProfilesDetailsTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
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
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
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
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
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
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Dr2CrashProfilesDetails";
            tableMapping.ColumnMappings.Add("__ProfileID", "__ProfileID");
            tableMapping.ColumnMappings.Add("H_Profile_Icon", "H_Profile_Icon");
            tableMapping.ColumnMappings.Add("H_Profile_Name", "H_Profile_Name");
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
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::SolleFen.Properties.Settings.Default.mekmDbConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[3];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = @"SELECT        ProfileID AS __ProfileID, Icon AS H_Profile_Icon, Name AS H_Profile_Name, ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_ProfileType, Description AS Profile_Description, IsValid AS Profile_IsValid, 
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
FROM            Dr2Profiles AS Profiles
WHERE        (ProfileType = @ProfileType1) OR
                         (ProfileType = @ProfileType2)";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileType1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "Profile_ProfileTypeIconx", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileType2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "Profile_ProfileTypeIconx", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT ProfileID AS __ProfileID, Icon AS H_Profile_Icon, Name AS H_Profile_Name, " +
                "ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_ProfileType, De" +
                "scription AS Profile_Description, IsValid AS Profile_IsValid, \r\n                " +
                "         CreationTime AS Profile_CreationTime, LastChangeTime AS Profile_LastCh" +
                "angeTime, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE PassiveCrash END AS bit) AS Pr" +
                "ofileConfigR2_R2PassiveCrash_2, \r\n                         CAST(CASE WHEN UseR2 =" +
                " 0 THEN NULL ELSE (CASE WHEN PassiveCrash = 0 THEN 0 ELSE R2PassiveFlash END) E" +
                "ND AS bit) AS ProfileConfigR2_R2PassiveFlash_2, CAST(CASE WHEN UseR2 = 0 THEN N" +
                "ULL \r\n                         ELSE (CASE WHEN PassiveCrash = 0 OR\r\n                " +
                "         R2PassiveFlash = 0 THEN 0 ELSE R2PassiveRelais END) END AS bit) AS Pro" +
                "fileConfigR2_R2PassiveRelais_2, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE R2Active" +
                "Flash END AS bit) AS ProfileConfigR2_R2ActiveFlash_2, \r\n                        " +
                " CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN R2ActiveFlash = 0 THEN 0 ELSE" +
                " R2ActiveRelais END) END AS bit) AS ProfileConfigR2_R2ActiveRelais_2, CASE WHEN " +
                "UseR2 = 0 OR\r\n                         R2ActiveFlash = 0 OR\r\n                    " +
                "     R2ActiveRelais = 0 THEN NULL ELSE DM_T2 END AS ProfileConfigR2_R2DM2OffAfterF" +
                "lash_R, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileCon" +
                "figR2_Level_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAS" +
                "T(CrashCV1 & 1 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2, CASE WHE" +
                "N UseR3 = 0 THEN NULL ELSE (CrashCV1 & 7) \r\n                         + DM_T7 * 8" +
                " END AS ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NUL" +
                "L ELSE CAST(CrashCV1 & 8 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveCrash_V" +
                "_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 1" +
                "6 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, CASE WHEN UseR3 = 0 TH" +
                "EN NULL ELSE (CrashCV1 & 112) \r\n                         / 16 + DM_T7 * 8 END AS P" +
                "rofileConfigR3_CrashCV1_CV1ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST" +
                "(CrashCV1 & 128 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, \r\n    " +
                "                     CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 1 AS BIT) E" +
                "ND AS ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELS" +
                "E (CrashCV2 & 7) \r\n                         + DM_T8 * 8 END AS ProfileConfigR3_Cra" +
                "shCV2_CV2PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 8 AS" +
                " BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, \r\n                    " +
                "     CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 16 AS BIT) END AS ProfileCon" +
                "figR3_CrashCV2_CV2ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV2 & 11" +
                "2) \r\n                         / 16 + DM_T8 * 8 END AS ProfileConfigR3_CrashCV2_CV2Acti" +
                "veFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 128 AS BIT) END AS" +
                " ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, \r\n                         CASE WHEN U" +
                "seR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 1 AS BIT) END AS ProfileConfigR3_CrashCV3_" +
                "CV3PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 7) \r\n               " +
                "          + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, CASE WHEN" +
                " UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 8 AS BIT) END AS ProfileConfigR3_CrashCV3" +
                "_CV3PassiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE" +
                " CAST(CrashCV3 & 16 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, CASE " +
                "WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 112) \r\n                         / 16 + DM" +
                "_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, CASE WHEN UseR3 = 0 TH" +
                "EN NULL ELSE CAST(CrashCV3 & 128 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3Active" +
                "Crash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE DM_T2 END " +
                "AS ProfileConfigR3_R3DM2OffAfterFlash_R, DM_T3 AS __ProfileConfig_DM3ResetAfterCra" +
                "sh_R, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE CS_SetText E" +
                "ND AS __ProfileConfigCS_SetText, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_Para1 END" +
                " AS __ProfileConfigCS_Para1, CASE WHEN UseCSIII = 0 THEN NULL \r\n                   " +
                "      ELSE CS_Para2 END AS __ProfileConfigCS_Para2, CASE WHEN UseCSIII = 0 THEN NUL" +
                "L ELSE CS_MaxValues END AS __ProfileConfigCS_MaxValues, CASE WHEN UseCSIII = 0 THEN" +
                " NULL \r\n                         ELSE Profiles.CS_SetTextDescription END AS ProfileC" +
                "onfigCS_SetTextDescription, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1" +
                " END AS ProfileConfigCS_Trigger, CASE WHEN UseCSIII = 0 THEN NULL \r\n                " +
                "         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_XAxis_V, CASE WHEN UseCSIII =" +
                " 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_YAxis_V, CASE WHEN UseCS" +
                "III = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileCon" +
                "figCS_ZAxis_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Profil" +
                "eConfigCS_Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Pr" +
                "ofiles.CS_Para1 END AS ProfileConfigCS_Vib_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE" +
                " Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdAxis, CASE WHEN UseCSIII = 0 THE" +
                "N NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123" +
                ", CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1_" +
                "V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Par" +
                "a1 END AS ProfileConfigCS_C2_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Pa" +
                "ra1 END AS ProfileConfigCS_C3_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                " +
                "         ELSE Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdMic, CASE WHEN UseCSI" +
                "II = 0 THEN NULL ELSE Profiles.CS_Para2 END AS ProfileConfigCS_MicGain, CASE WHEN Us" +
                "eCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS Profi" +
                "leConfigCS_C123Mic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Pr" +
                "ofileConfigCS_C1Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         E" +
                "LSE Profiles.CS_Para1 END AS ProfileConfigCS_C2Mic_V, CASE WHEN UseCSIII = 0 THEN NU" +
                "LL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C3Mic_V FROM Dr2Profiles AS Profil" +
                "es WHERE (ProfileID = @ProfileID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "__ProfileID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "SELECT ProfileID AS __ProfileID, Icon AS H_Profile_Icon, Name AS H_Profile_Name, " +
                "ProfileType AS Profile_ProfileTypeIconx, ProfileType AS Profile_ProfileType, De" +
                "scription AS Profile_Description, IsValid AS Profile_IsValid, \r\n                " +
                "         CreationTime AS Profile_CreationTime, LastChangeTime AS Profile_LastCh" +
                "angeTime, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE PassiveCrash END AS bit) AS Pr" +
                "ofileConfigR2_R2PassiveCrash_2, \r\n                         CAST(CASE WHEN UseR2 =" +
                " 0 THEN NULL ELSE (CASE WHEN PassiveCrash = 0 THEN 0 ELSE R2PassiveFlash END) E" +
                "ND AS bit) AS ProfileConfigR2_R2PassiveFlash_2, CAST(CASE WHEN UseR2 = 0 THEN N" +
                "ULL \r\n                         ELSE (CASE WHEN PassiveCrash = 0 OR\r\n                " +
                "         R2PassiveFlash = 0 THEN 0 ELSE R2PassiveRelais END) END AS bit) AS Pro" +
                "fileConfigR2_R2PassiveRelais_2, CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE R2Active" +
                "Flash END AS bit) AS ProfileConfigR2_R2ActiveFlash_2, \r\n                        " +
                " CAST(CASE WHEN UseR2 = 0 THEN NULL ELSE (CASE WHEN R2ActiveFlash = 0 THEN 0 ELSE" +
                " R2ActiveRelais END) END AS bit) AS ProfileConfigR2_R2ActiveRelais_2, CASE WHEN " +
                "UseR2 = 0 OR\r\n                         R2ActiveFlash = 0 OR\r\n                    " +
                "     R2ActiveRelais = 0 THEN NULL ELSE DM_T2 END AS ProfileConfigR2_R2DM2OffAfterF" +
                "lash_R, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileCon" +
                "figR2_Level_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAS" +
                "T(CrashCV1 & 1 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2, CASE WHE" +
                "N UseR3 = 0 THEN NULL ELSE (CrashCV1 & 7) \r\n                         + DM_T7 * 8" +
                " END AS ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NUL" +
                "L ELSE CAST(CrashCV1 & 8 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1PassiveCrash_V" +
                "_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV1 & 1" +
                "6 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, CASE WHEN UseR3 = 0 TH" +
                "EN NULL ELSE (CrashCV1 & 112) \r\n                         / 16 + DM_T7 * 8 END AS P" +
                "rofileConfigR3_CrashCV1_CV1ActiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST" +
                "(CrashCV1 & 128 AS BIT) END AS ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, \r\n    " +
                "                     CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 1 AS BIT) E" +
                "ND AS ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELS" +
                "E (CrashCV2 & 7) \r\n                         + DM_T8 * 8 END AS ProfileConfigR3_Cra" +
                "shCV2_CV2PassiveFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 8 AS" +
                " BIT) END AS ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, \r\n                    " +
                "     CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 16 AS BIT) END AS ProfileCon" +
                "figR3_CrashCV2_CV2ActiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV2 & 11" +
                "2) \r\n                         / 16 + DM_T8 * 8 END AS ProfileConfigR3_CrashCV2_CV2Acti" +
                "veFlash_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE CAST(CrashCV2 & 128 AS BIT) END AS" +
                " ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, \r\n                         CASE WHEN U" +
                "seR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 1 AS BIT) END AS ProfileConfigR3_CrashCV3_" +
                "CV3PassiveLog_V_2, CASE WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 7) \r\n               " +
                "          + DM_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, CASE WHEN" +
                " UseR3 = 0 THEN NULL ELSE CAST(CrashCV3 & 8 AS BIT) END AS ProfileConfigR3_CrashCV3" +
                "_CV3PassiveCrash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE" +
                " CAST(CrashCV3 & 16 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, CASE " +
                "WHEN UseR3 = 0 THEN NULL ELSE (CrashCV3 & 112) \r\n                         / 16 + DM" +
                "_T9 * 8 END AS ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, CASE WHEN UseR3 = 0 TH" +
                "EN NULL ELSE CAST(CrashCV3 & 128 AS BIT) END AS ProfileConfigR3_CrashCV3_CV3Active" +
                "Crash_V_2, \r\n                         CASE WHEN UseR3 = 0 THEN NULL ELSE DM_T2 END " +
                "AS ProfileConfigR3_R3DM2OffAfterFlash_R, DM_T3 AS __ProfileConfig_DM3ResetAfterCra" +
                "sh_R, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE CS_SetText E" +
                "ND AS __ProfileConfigCS_SetText, CASE WHEN UseCSIII = 0 THEN NULL ELSE CS_Para1 END" +
                " AS __ProfileConfigCS_Para1, CASE WHEN UseCSIII = 0 THEN NULL \r\n                   " +
                "      ELSE CS_Para2 END AS __ProfileConfigCS_Para2, CASE WHEN UseCSIII = 0 THEN NUL" +
                "L ELSE CS_MaxValues END AS __ProfileConfigCS_MaxValues, CASE WHEN UseCSIII = 0 THEN" +
                " NULL \r\n                         ELSE Profiles.CS_SetTextDescription END AS ProfileC" +
                "onfigCS_SetTextDescription, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1" +
                " END AS ProfileConfigCS_Trigger, CASE WHEN UseCSIII = 0 THEN NULL \r\n                " +
                "         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_XAxis_V, CASE WHEN UseCSIII =" +
                " 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_YAxis_V, CASE WHEN UseCS" +
                "III = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileCon" +
                "figCS_ZAxis_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Profil" +
                "eConfigCS_Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Pr" +
                "ofiles.CS_Para1 END AS ProfileConfigCS_Vib_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE" +
                " Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdAxis, CASE WHEN UseCSIII = 0 THE" +
                "N NULL \r\n                         ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C123" +
                ", CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C1_" +
                "V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Par" +
                "a1 END AS ProfileConfigCS_C2_V, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Pa" +
                "ra1 END AS ProfileConfigCS_C3_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                " +
                "         ELSE Profiles.CS_Para2 END AS ProfileConfigCS_ThresholdMic, CASE WHEN UseCSI" +
                "II = 0 THEN NULL ELSE Profiles.CS_Para2 END AS ProfileConfigCS_MicGain, CASE WHEN Us" +
                "eCSIII = 0 THEN NULL \r\n                         ELSE Profiles.CS_Para1 END AS Profi" +
                "leConfigCS_C123Mic, CASE WHEN UseCSIII = 0 THEN NULL ELSE Profiles.CS_Para1 END AS Pr" +
                "ofileConfigCS_C1Mic_V, CASE WHEN UseCSIII = 0 THEN NULL \r\n                         E" +
                "LSE Profiles.CS_Para1 END AS ProfileConfigCS_C2Mic_V, CASE WHEN UseCSIII = 0 THEN NU" +
                "LL ELSE Profiles.CS_Para1 END AS ProfileConfigCS_C3Mic_V FROM DxNmSession INNER JOI" +
                "N Dr2Profiles AS Profiles ON DxNmSession.ModulID = Profiles.ProfileID WHERE (DxNmSe" +
                "ssion.SessionID = @SessionID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "SessionID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable, int ProfileType1, int ProfileType2) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(ProfileType1));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(ProfileType2));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSetReport.Dr2CrashProfilesDetailsDataTable GetData(int ProfileType1, int ProfileType2) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(ProfileType1));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(ProfileType2));
            DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable = new DataSetReport.Dr2CrashProfilesDetailsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByProfileID(DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable, System.Guid ProfileID) {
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
        public virtual DataSetReport.Dr2CrashProfilesDetailsDataTable GetDataByProfileID(System.Guid ProfileID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(ProfileID));
            DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable = new DataSetReport.Dr2CrashProfilesDetailsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBySessionID(DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable, System.Guid SessionID) {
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
        public virtual DataSetReport.Dr2CrashProfilesDetailsDataTable GetDataBySessionID(System.Guid SessionID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(SessionID));
            DataSetReport.Dr2CrashProfilesDetailsDataTable dataTable = new DataSetReport.Dr2CrashProfilesDetailsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        public int Timeout {
            get {
                return this.CommandCollection[0].CommandTimeout;
            }
            set {
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].CommandTimeout = value;
                }
                if ((this._adapter != null)) {
                    if ((this.Adapter.DeleteCommand != null)) {
                        this.Adapter.DeleteCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.InsertCommand != null)) {
                        this.Adapter.InsertCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.SelectCommand != null)) {
                        this.Adapter.SelectCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.UpdateCommand != null)) {
                        this.Adapter.UpdateCommand.CommandTimeout = value;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
