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
    public class Dr2AlarmProfilesListTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Dr2AlarmProfilesListTableAdapter() {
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
            tableMapping.DataSetTable = "Dr2AlarmProfilesList";
            tableMapping.ColumnMappings.Add("__AlarmProfieID", "__AlarmProfieID");
            tableMapping.ColumnMappings.Add("S_AlarmProfile_Icon", "S_AlarmProfile_Icon");
            tableMapping.ColumnMappings.Add("S_AlarmProfile_Name", "S_AlarmProfile_Name");
            tableMapping.ColumnMappings.Add("AlarmProfile_AlarmSortIconx", "AlarmProfile_AlarmSortIconx");
            tableMapping.ColumnMappings.Add("AlarmProfile_AlarmSort", "AlarmProfile_AlarmSort");
            tableMapping.ColumnMappings.Add("AlarmProfile_Description", "AlarmProfile_Description");
            tableMapping.ColumnMappings.Add("AlarmProfile_Param_R", "AlarmProfile_Param_R");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall1_Name", "Intervalls_Intervall1_Name");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall1_Value_R", "Intervalls_Intervall1_Value_R");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall1_Unit", "Intervalls_Intervall1_Unit");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall2_Name", "Intervalls_Intervall2_Name");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall2_Value_R", "Intervalls_Intervall2_Value_R");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall2_Unit", "Intervalls_Intervall2_Unit");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall3_Name", "Intervalls_Intervall3_Name");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall3_Value_R", "Intervalls_Intervall3_Value_R");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall3_Unit", "Intervalls_Intervall3_Unit");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall4_Name", "Intervalls_Intervall4_Name");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall4_Value_R", "Intervalls_Intervall4_Value_R");
            tableMapping.ColumnMappings.Add("Intervalls_Intervall4_Unit", "Intervalls_Intervall4_Unit");
            tableMapping.ColumnMappings.Add("Intervalls_AllowIndividualInterval", "Intervalls_AllowIndividualInterval");
            tableMapping.ColumnMappings.Add("Intervalls_AllowDisable", "Intervalls_AllowDisable");
            tableMapping.ColumnMappings.Add("LevelExpirationAlarm_SuspendDrivingLicence_2", "LevelExpirationAlarm_SuspendDrivingLicence_2");
            tableMapping.ColumnMappings.Add("LevelExpirationAlarm_AlarmValidForUsers_2", "LevelExpirationAlarm_AlarmValidForUsers_2");
            tableMapping.ColumnMappings.Add("LevelExpirationAlarm_AlarmValidForMasters_2", "LevelExpirationAlarm_AlarmValidForMasters_2");
            tableMapping.ColumnMappings.Add("LevelAlarm_Param_R", "LevelAlarm_Param_R");
            tableMapping.ColumnMappings.Add("LevelAlarm_UsePopup", "LevelAlarm_UsePopup");
            tableMapping.ColumnMappings.Add("LevelAlarm_UseAlarmInHW", "LevelAlarm_UseAlarmInHW");
            tableMapping.ColumnMappings.Add("LevelAlarm_UseEmail", "LevelAlarm_UseEmail");
            tableMapping.ColumnMappings.Add("LevelAlarm_UseEmailReadConfirmation", "LevelAlarm_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("LevelAlarm_AlarmText", "LevelAlarm_AlarmText");
            tableMapping.ColumnMappings.Add("LevelAlarm_AlarmEmail", "LevelAlarm_AlarmEmail");
            tableMapping.ColumnMappings.Add("LevelWarning_Param_R", "LevelWarning_Param_R");
            tableMapping.ColumnMappings.Add("LevelWarning_UsePopup", "LevelWarning_UsePopup");
            tableMapping.ColumnMappings.Add("LevelWarning_UseWarningInHW", "LevelWarning_UseWarningInHW");
            tableMapping.ColumnMappings.Add("LevelWarning_UseEmail", "LevelWarning_UseEmail");
            tableMapping.ColumnMappings.Add("LevelWarning_UseEmailReadConfirmation", "LevelWarning_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("LevelWarning_AlarmText", "LevelWarning_AlarmText");
            tableMapping.ColumnMappings.Add("LevelWarning_AlarmEmail", "LevelWarning_AlarmEmail");
            tableMapping.ColumnMappings.Add("LevelOverdue_Param_R", "LevelOverdue_Param_R");
            tableMapping.ColumnMappings.Add("LevelOverdue_UsePopup", "LevelOverdue_UsePopup");
            tableMapping.ColumnMappings.Add("LevelOverdue_UseOverdueInHW", "LevelOverdue_UseOverdueInHW");
            tableMapping.ColumnMappings.Add("LevelOverdue_UseEmail", "LevelOverdue_UseEmail");
            tableMapping.ColumnMappings.Add("LevelOverdue_UseEmailReadConfirmation", "LevelOverdue_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("LevelOverdue_AlarmText", "LevelOverdue_AlarmText");
            tableMapping.ColumnMappings.Add("LevelOverdue_AlarmEmail", "LevelOverdue_AlarmEmail");
            tableMapping.ColumnMappings.Add("LevelReset_UsePopup", "LevelReset_UsePopup");
            tableMapping.ColumnMappings.Add("LevelReset_UseEmail", "LevelReset_UseEmail");
            tableMapping.ColumnMappings.Add("LevelReset_UseEmailReadConfirmation", "LevelReset_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("LevelReset_AlarmText", "LevelReset_AlarmText");
            tableMapping.ColumnMappings.Add("LevelReset_AlarmEmail", "LevelReset_AlarmEmail");
            tableMapping.ColumnMappings.Add("LevelChangeLimit_UsePopup", "LevelChangeLimit_UsePopup");
            tableMapping.ColumnMappings.Add("LevelChangeLimit_UseEmail", "LevelChangeLimit_UseEmail");
            tableMapping.ColumnMappings.Add("LevelChangeLimit_UseEmailReadConfirmation", "LevelChangeLimit_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("LevelChangeLimit_AlarmText", "LevelChangeLimit_AlarmText");
            tableMapping.ColumnMappings.Add("LevelChangeLimit_AlarmEmail", "LevelChangeLimit_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash1_UsePopup", "CrashRemote_LevelPassiveCrash1_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash1_UseEmail", "CrashRemote_LevelPassiveCrash1_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation", "CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash1_AlarmText", "CrashRemote_LevelPassiveCrash1_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash1_AlarmEmail", "CrashRemote_LevelPassiveCrash1_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash2_UsePopup", "CrashRemote_LevelPassiveCrash2_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash2_UseEmail", "CrashRemote_LevelPassiveCrash2_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation", "CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash2_AlarmText", "CrashRemote_LevelPassiveCrash2_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash2_AlarmEmail", "CrashRemote_LevelPassiveCrash2_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash3_UsePopup", "CrashRemote_LevelPassiveCrash3_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash3_UseEmail", "CrashRemote_LevelPassiveCrash3_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation", "CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash3_AlarmText", "CrashRemote_LevelPassiveCrash3_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelPassiveCrash3_AlarmEmail", "CrashRemote_LevelPassiveCrash3_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash1_UsePopup", "CrashRemote_LevelActiveCrash1_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash1_UseEmail", "CrashRemote_LevelActiveCrash1_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation", "CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash1_AlarmText", "CrashRemote_LevelActiveCrash1_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash1_AlarmEmail", "CrashRemote_LevelActiveCrash1_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash2_UsePopup", "CrashRemote_LevelActiveCrash2_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash2_UseEmail", "CrashRemote_LevelActiveCrash2_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation", "CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash2_AlarmText", "CrashRemote_LevelActiveCrash2_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash2_AlarmEmail", "CrashRemote_LevelActiveCrash2_AlarmEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash3_UsePopup", "CrashRemote_LevelActiveCrash3_UsePopup");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash3_UseEmail", "CrashRemote_LevelActiveCrash3_UseEmail");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation", "CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash3_AlarmText", "CrashRemote_LevelActiveCrash3_AlarmText");
            tableMapping.ColumnMappings.Add("CrashRemote_LevelActiveCrash3_AlarmEmail", "CrashRemote_LevelActiveCrash3_AlarmEmail");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = SolleFen.Properties.Settings.Default.mekmDbConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[3];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = @"SELECT        AlarmProfileID AS __AlarmProfieID, Icon AS S_AlarmProfile_Icon, Name AS S_AlarmProfile_Name, AlarmSort AS AlarmProfile_AlarmSortIconx, AlarmSort AS AlarmProfile_AlarmSort, Description AS AlarmProfile_Description, 
                         RptParam AS AlarmProfile_Param_R, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall1Use = 0) THEN '' ELSE Intervall1Name END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall2Use = 0) THEN '' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall2_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall3Use = 0) THEN '' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Intervall3_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall3_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall4Use = 0) THEN '' ELSE Intervall4Name END AS Intervalls_Intervall4_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall4 END AS Intervalls_Intervall4_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowIndividual END AS bit) 
                         AS Intervalls_AllowIndividualInterval, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowDisable END AS bit) AS Intervalls_AllowDisable, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_SuspendDrivingLicence_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForUsers_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForMasters_2, 
                         CASE WHEN RptUseAlarms = 1 THEN RptAlarmParam ELSE '' END AS LevelAlarm_Param_R, CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS LevelAlarm_UsePopup, 
                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUseInHW ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseAlarms = 1 THEN AlarmText ELSE '' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlarms = 1 THEN AlarmEmail ELSE '' END AS LevelAlarm_AlarmEmail, 
                         CASE WHEN RptUseWarnings = 1 THEN RptWarningParam ELSE '' END AS LevelWarning_Param_R, CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUsePopup ELSE NULL END AS bit) AS LevelWarning_UsePopup, 
                         CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUseInHW ELSE NULL END AS bit) AS LevelWarning_UseWarningInHW, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelWarning_UseEmail, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelWarning_UseEmailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningText ELSE '' END AS LevelWarning_AlarmText, 
                         CASE WHEN RptUseWarnings = 1 THEN WarningEmail ELSE '' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOverdues = 1 THEN RptOverdueParam ELSE '' END AS LevelOverdue_Param_R, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit) AS LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW ELSE NULL END AS bit) 
                         AS LevelOverdue_UseOverdueInHW, CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmail, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmailReadConfirmation, 
                         CASE WHEN RptUseOverdues = 1 THEN OverdueText ELSE '' END AS LevelOverdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN OverdueEmail ELSE '' END AS LevelOverdue_AlarmEmail, 
                         ResetUsePopup AS LevelReset_UsePopup, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0 END AS bit) AS LevelReset_UseEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) THEN 1 ELSE 0 END AS bit) 
                         AS LevelReset_UseEmailReadConfirmation, ResetText AS LevelReset_AlarmText, ResetEmail AS LevelReset_AlarmEmail, CAST(CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitUsePopup ELSE NULL END AS bit) 
                         AS LevelChangeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEmail, 
                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEmailReadConfirmation, 
                         CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitText ELSE '' END AS LevelChangeLimit_AlarmText, CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE '' END AS LevelChangeLimit_AlarmEmail, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UsePopup, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) 
                         AS CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Text ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmText, 
                         CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Email ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Text ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmText, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Email ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Text ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmText, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Email ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmText, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Email ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Text ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmText, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Email ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmText, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Email ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmEmail
FROM            Dr2AlarmProfiles";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = @"SELECT        AlarmProfileID AS __AlarmProfieID, Icon AS S_AlarmProfile_Icon, Name AS S_AlarmProfile_Name, AlarmSort AS AlarmProfile_AlarmSortIconx, AlarmSort AS AlarmProfile_AlarmSort, Description AS AlarmProfile_Description, 
                         RptParam AS AlarmProfile_Param_R, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall1Use = 0) THEN '' ELSE Intervall1Name END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall2Use = 0) THEN '' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall2_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall3Use = 0) THEN '' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Intervall3_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall3_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall4Use = 0) THEN '' ELSE Intervall4Name END AS Intervalls_Intervall4_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall4 END AS Intervalls_Intervall4_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowIndividual END AS bit) 
                         AS Intervalls_AllowIndividualInterval, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowDisable END AS bit) AS Intervalls_AllowDisable, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_SuspendDrivingLicence_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForUsers_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForMasters_2, 
                         CASE WHEN RptUseAlarms = 1 THEN RptAlarmParam ELSE '' END AS LevelAlarm_Param_R, CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS LevelAlarm_UsePopup, 
                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUseInHW ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseAlarms = 1 THEN AlarmText ELSE '' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlarms = 1 THEN AlarmEmail ELSE '' END AS LevelAlarm_AlarmEmail, 
                         CASE WHEN RptUseWarnings = 1 THEN RptWarningParam ELSE '' END AS LevelWarning_Param_R, CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUsePopup ELSE NULL END AS bit) AS LevelWarning_UsePopup, 
                         CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUseInHW ELSE NULL END AS bit) AS LevelWarning_UseWarningInHW, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelWarning_UseEmail, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelWarning_UseEmailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningText ELSE '' END AS LevelWarning_AlarmText, 
                         CASE WHEN RptUseWarnings = 1 THEN WarningEmail ELSE '' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOverdues = 1 THEN RptOverdueParam ELSE '' END AS LevelOverdue_Param_R, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit) AS LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW ELSE NULL END AS bit) 
                         AS LevelOverdue_UseOverdueInHW, CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmail, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmailReadConfirmation, 
                         CASE WHEN RptUseOverdues = 1 THEN OverdueText ELSE '' END AS LevelOverdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN OverdueEmail ELSE '' END AS LevelOverdue_AlarmEmail, 
                         ResetUsePopup AS LevelReset_UsePopup, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0 END AS bit) AS LevelReset_UseEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) THEN 1 ELSE 0 END AS bit) 
                         AS LevelReset_UseEmailReadConfirmation, ResetText AS LevelReset_AlarmText, ResetEmail AS LevelReset_AlarmEmail, CAST(CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitUsePopup ELSE NULL END AS bit) 
                         AS LevelChangeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEmail, 
                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEmailReadConfirmation, 
                         CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitText ELSE '' END AS LevelChangeLimit_AlarmText, CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE '' END AS LevelChangeLimit_AlarmEmail, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UsePopup, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, 
                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) 
                         AS CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Text ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmText, 
                         CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Email ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Text ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmText, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Email ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Text ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmText, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Email ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmText, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Email ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Text ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmText, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Email ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmText, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Email ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmEmail
FROM            Dr2AlarmProfiles
WHERE        (AlarmProfileID = @AlarmProfileID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@AlarmProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "__AlarmProfieID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = @"SELECT        Dr2AlarmProfiles.AlarmProfileID AS __AlarmProfieID, Dr2AlarmProfiles.Icon AS S_AlarmProfile_Icon, Dr2AlarmProfiles.Name AS S_AlarmProfile_Name, Dr2AlarmProfiles.AlarmSort AS AlarmProfile_AlarmSortIconx, 
                         Dr2AlarmProfiles.AlarmSort AS AlarmProfile_AlarmSort, Dr2AlarmProfiles.Description AS AlarmProfile_Description, Dr2AlarmProfiles.RptParam AS AlarmProfile_Param_R, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall1Use = 0) THEN '' ELSE Intervall1Name END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall2Use = 0) THEN '' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall2_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall3Use = 0) THEN '' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Intervall3_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall3_Unit, CASE WHEN (RptUseIntervalls = 0) OR
                         (Intervall4Use = 0) THEN '' ELSE Intervall4Name END AS Intervalls_Intervall4_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall4 END AS Intervalls_Intervall4_Value_R, CASE WHEN (RptUseIntervalls = 0) 
                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowIndividual END AS bit) 
                         AS Intervalls_AllowIndividualInterval, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowDisable END AS bit) AS Intervalls_AllowDisable, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_SuspendDrivingLicence_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForUsers_2, 
                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForMasters_2, 
                         CASE WHEN RptUseAlarms = 1 THEN RptAlarmParam ELSE '' END AS LevelAlarm_Param_R, CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS LevelAlarm_UsePopup, 
                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUseInHW ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseAlarms = 1 THEN AlarmText ELSE '' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlarms = 1 THEN AlarmEmail ELSE '' END AS LevelAlarm_AlarmEmail, 
                         CASE WHEN RptUseWarnings = 1 THEN RptWarningParam ELSE '' END AS LevelWarning_Param_R, CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUsePopup ELSE NULL END AS bit) AS LevelWarning_UsePopup, 
                         CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUseInHW ELSE NULL END AS bit) AS LevelWarning_UseWarningInHW, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 1 = 1) 
                         THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelWarning_UseEmail, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelWarning_UseEmailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningText ELSE '' END AS LevelWarning_AlarmText, 
                         CASE WHEN RptUseWarnings = 1 THEN WarningEmail ELSE '' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOverdues = 1 THEN RptOverdueParam ELSE '' END AS LevelOverdue_Param_R, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit) AS LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW ELSE NULL END AS bit) 
                         AS LevelOverdue_UseOverdueInHW, CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmail, 
                         CAST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmailReadConfirmation, 
                         CASE WHEN RptUseOverdues = 1 THEN OverdueText ELSE '' END AS LevelOverdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN OverdueEmail ELSE '' END AS LevelOverdue_AlarmEmail, 
                         Dr2AlarmProfiles.ResetUsePopup AS LevelReset_UsePopup, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0 END AS bit) AS LevelReset_UseEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) 
                         THEN 1 ELSE 0 END AS bit) AS LevelReset_UseEmailReadConfirmation, Dr2AlarmProfiles.ResetText AS LevelReset_AlarmText, Dr2AlarmProfiles.ResetEmail AS LevelReset_AlarmEmail, 
                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitUsePopup ELSE NULL END AS bit) AS LevelChangeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 1 = 1)
                          THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEmail, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) 
                         AS LevelChangeLimit_UseEmailReadConfirmation, CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitText ELSE '' END AS LevelChangeLimit_AlarmText, 
                         CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE '' END AS LevelChangeLimit_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Text ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmText, 
                         CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Email ELSE '' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Text ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmText, 
                         CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Email ELSE '' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Text ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmText, 
                         CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Email ELSE '' END AS CrashRemote_LevelPassiveCrash3_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmText, 
                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Email ELSE '' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Text ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmText, 
                         CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Email ELSE '' END AS CrashRemote_LevelActiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL 
                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmText, 
                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Email ELSE '' END AS CrashRemote_LevelActiveCrash3_AlarmEmail
FROM            Dr2AlarmProfiles INNER JOIN
                         DxNmSession ON Dr2AlarmProfiles.AlarmProfileID = DxNmSession.ModulID
WHERE        (DxNmSession.SessionID = @SessionID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "SessionID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetReport.Dr2AlarmProfilesListDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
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
        public virtual DataSetReport.Dr2AlarmProfilesListDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSetReport.Dr2AlarmProfilesListDataTable dataTable = new DataSetReport.Dr2AlarmProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByAlarmProfileID(DataSetReport.Dr2AlarmProfilesListDataTable dataTable, System.Guid AlarmProfileID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(AlarmProfileID));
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
        public virtual DataSetReport.Dr2AlarmProfilesListDataTable GetDataByAlarmProfileID(System.Guid AlarmProfileID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(AlarmProfileID));
            DataSetReport.Dr2AlarmProfilesListDataTable dataTable = new DataSetReport.Dr2AlarmProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBySessionID(DataSetReport.Dr2AlarmProfilesListDataTable dataTable, System.Guid SessionID) {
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
        public virtual DataSetReport.Dr2AlarmProfilesListDataTable GetDataBySessionID(System.Guid SessionID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(SessionID));
            DataSetReport.Dr2AlarmProfilesListDataTable dataTable = new DataSetReport.Dr2AlarmProfilesListDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        public int Timeout
        {
            get { return this.CommandCollection[0].CommandTimeout; }
            set
            {
                foreach (System.Data.SqlClient.SqlCommand item in this.CommandCollection)
                {
                    item.CommandTimeout = value;
                }
                if (this._adapter != null) {
                    if ((this.Adapter.DeleteCommand != null))
                    {
                        Adapter.DeleteCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.InsertCommand != null))
                    {
                        Adapter.InsertCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.SelectCommand != null))
                    {
                        Adapter.SelectCommand.CommandTimeout = value;
                    }
                    if ((this.Adapter.UpdateCommand != null))
                    {
                        Adapter.UpdateCommand.CommandTimeout = value;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
