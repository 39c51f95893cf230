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
    public class Dr2AlarmProfilesDetailsTableAdapter : global::System.ComponentModel.Component {
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;

        private global::System.Data.SqlClient.SqlConnection _connection;

        private global::System.Data.SqlClient.SqlTransaction _transaction;

        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Dr2AlarmProfilesDetailsTableAdapter() {
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((_adapter == null)) {
                    this.InitAdapter();
                }
                return _adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((_connection == null)) {
                    this.InitConnection();
                }
                return _connection;
            }
            set {
                _connection = value;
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
                return _transaction;
            }
            set {
                _transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = _transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = _transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((_commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return _clearBeforeFill;
            }
            set {
                _clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Dr2AlarmProfilesDetails";
            tableMapping.ColumnMappings.Add("__AlarmProfieID", "__AlarmProfieID");
            tableMapping.ColumnMappings.Add("H_AlarmProfile_Icon", "H_AlarmProfile_Icon");
            tableMapping.ColumnMappings.Add("H_AlarmProfile_Name", "H_AlarmProfile_Name");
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
            this._commandCollection[0].CommandText = "SELECT        AlarmProfileID AS __AlarmProfieID, Icon AS H_AlarmProfile_Icon, Na" +
                "me AS H_AlarmProfile_Name, AlarmSort AS AlarmProfile_AlarmSortIconx, AlarmSort A" +
                "S AlarmProfile_AlarmSort, Description AS AlarmProfile_Description, \r\n         " +
                "                RptParam AS AlarmProfile_Param_R, CASE WHEN (RptUseIntervalls = " +
                "0) OR\r\n                         (Intervall1Use = 0) THEN \'\' ELSE Intervall1N" +
                "ame END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseIntervalls = 0) THEN NUL" +
                "L ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WHEN (RptUseInterva" +
                "lls = 0) \r\n                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) T" +
                "HEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1_Unit, CAS" +
                "E WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall2Use = 0) " +
                "THEN \'\' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUse" +
                "Intervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, C" +
                "ASE WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WH" +
                "EN (RptUseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_" +
                "Intervall2_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n                         (In" +
                "tervall3Use = 0) THEN \'\' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, C" +
                "ASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Interva" +
                "ll3_Value_R, CASE WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL" +
                " ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END " +
                "AS Intervalls_Intervall3_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n               " +
                "          (Intervall4Use = 0) THEN \'\' ELSE Intervall4Name END AS Intervalls_Interv" +
                "all4_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall4 END AS Interv" +
                "alls_Intervall4_Value_R, CASE WHEN (RptUseIntervalls = 0) \r\n                       " +
                "  THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUni" +
                "t END END AS Intervalls_Intervall4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THE" +
                "N NULL ELSE IntervallAllowIndividual END AS bit) \r\n                         AS Int" +
                "ervalls_AllowIndividualInterval, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL E" +
                "LSE IntervallAllowDisable END AS bit) AS Intervalls_AllowDisable, \r\n             " +
                "            CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 1 = 1) TH" +
                "EN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_SuspendDrivingLicenc" +
                "e_2, \r\n                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (Al" +
                "armParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm" +
                "_AlarmValidForUsers_2, \r\n                         CAST(CASE WHEN AlarmSort = 129" +
                " THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS L" +
                "evelExpirationAlarm_AlarmValidForMasters_2, \r\n                         CASE WHEN" +
                " RptUseAlarms = 1 THEN RptAlarmParam ELSE \'\' END AS LevelAlarm_Param_R, CAST(CASE" +
                " WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS LevelAlarm_Use" +
                "Popup, \r\n                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUseInH" +
                "W ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = " +
                "1 THEN CASE WHEN (AlarmUseEmail & 1 = 1) \r\n                         THEN 1 ELSE 0" +
                " END ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1" +
                " THEN CASE WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) \r" +
                "\n                         AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseA" +
                "larms = 1 THEN AlarmText ELSE \'\' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlar" +
                "ms = 1 THEN AlarmEmail ELSE \'\' END AS LevelAlarm_AlarmEmail, \r\n                   " +
                "      CASE WHEN RptUseWarnings = 1 THEN RptWarningParam ELSE \'\' END AS LevelWarning_" +
                "Param_R, CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUsePopup ELSE NULL END AS bi" +
                "t) AS LevelWarning_UsePopup, \r\n                         CAST(CASE WHEN RptUseWarnin" +
                "gs = 1 THEN WarningUseInHW ELSE NULL END AS bit) AS LevelWarning_UseWarningInHW, C" +
                "AST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 1 = 1) \r\n       " +
                "                  THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelWarning_UseEmail" +
                ", CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 3 = 3) THEN 1" +
                " ELSE 0 END ELSE NULL END AS bit) \r\n                         AS LevelWarning_UseE" +
                "mailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningText ELSE \'\' END AS" +
                " LevelWarning_AlarmText, \r\n                         CASE WHEN RptUseWarnings = 1 T" +
                "HEN WarningEmail ELSE \'\' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOverdues " +
                "= 1 THEN RptOverdueParam ELSE \'\' END AS LevelOverdue_Param_R, \r\n                 " +
                "        CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit" +
                ") AS LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW " +
                "ELSE NULL END AS bit) \r\n                         AS LevelOverdue_UseOverdueInHW, CA" +
                "ST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELS" +
                "E 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmail, \r\n                         C" +
                "AST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 EL" +
                "SE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmailReadConfirmation, \r\n        " +
                "                 CASE WHEN RptUseOverdues = 1 THEN OverdueText ELSE \'\' END AS LevelO" +
                "verdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN OverdueEmail ELSE \'\' END AS Leve" +
                "lOverdue_AlarmEmail, \r\n                         ResetUsePopup AS LevelReset_UsePopu" +
                "p, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0 END AS bit) AS LevelReset_Us" +
                "eEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) THEN 1 ELSE 0 END AS bit) \r\n         " +
                "                AS LevelReset_UseEmailReadConfirmation, ResetText AS LevelReset_Alar" +
                "mText, ResetEmail AS LevelReset_AlarmEmail, CAST(CASE WHEN RptUseChangeLimits = 1 TH" +
                "EN ChangeLimitUsePopup ELSE NULL END AS bit) \r\n                         AS LevelCha" +
                "ngeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimit" +
                "UseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEma" +
                "il, \r\n                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN " +
                "(ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChange" +
                "Limit_UseEmailReadConfirmation, \r\n                         CASE WHEN RptUseChangeLi" +
                "mits = 1 THEN ChangeLimitText ELSE \'\' END AS LevelChangeLimit_AlarmText, CASE WHEN " +
                "RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE \'\' END AS LevelChangeLimit_AlarmE" +
                "mail, \r\n                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE W" +
                "HEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashR" +
                "emote_LevelPassiveCrash1_UsePopup, \r\n                         CAST(CASE WHEN Alarm" +
                "Sort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail &" +
                " 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, \r\n" +
                "                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN Passi" +
                "veCrash1Use = 1 AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) \r\n" +
                "                         AS CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, " +
                "CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Text ELSE \'\' END AS CrashRemote_Le" +
                "velPassiveCrash1_AlarmText, \r\n                         CASE WHEN PassiveCrash1Use = " +
                "1 THEN PassiveCrash1Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, " +
                "CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN Pa" +
                "ssiveCrash2Use = 1 THEN PassiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_" +
                "LevelPassiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n              " +
                "           ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 1 = 1) TH" +
                "EN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmail, CAST(CASE WHEN" +
                " AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash2Use " +
                "= 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_" +
                "LevelPassiveCrash2_UseEmailReadConfirmation, \r\n                         CASE WHEN P" +
                "assiveCrash2Use = 1 THEN PassiveCrash2Text ELSE \'\' END AS CrashRemote_LevelPassiveCr" +
                "ash2_AlarmText, \r\n                         CASE WHEN PassiveCrash2Use = 1 THEN Passi" +
                "veCrash2Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN" +
                " AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash3Use =" +
                " 1 THEN PassiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash" +
                "3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CAS" +
                "E WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END" +
                " AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN " +
                "NULL \r\n                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3Us" +
                "eEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail" +
                "ReadConfirmation, \r\n                         CASE WHEN PassiveCrash3Use = 1 THEN Passi" +
                "veCrash3Text ELSE \'\' END AS CrashRemote_LevelPassiveCrash3_AlarmText, \r\n              " +
                "           CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Email ELSE \'\' END AS CrashRe" +
                "mote_LevelPassiveCrash3_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n        " +
                "                 ELSE CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 EN" +
                "D END AS bit) AS CrashRemote_LevelActiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 " +
                "THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCras" +
                "h1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_Use" +
                "Email, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WH" +
                "EN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS" +
                " CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, \r\n                         CASE WH" +
                "EN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE \'\' END AS CrashRemote_LevelActiveCrash" +
                "1_AlarmText, \r\n                         CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Email E" +
                "LSE \'\' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THE" +
                "N NULL \r\n                         ELSE CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2UsePopup" +
                " ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <>" +
                " 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2Us" +
                "eEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmail, C" +
                "AST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCra" +
                "sh2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_Leve" +
                "lActiveCrash2_UseEmailReadConfirmation, \r\n                         CASE WHEN ActiveCrash2Use = " +
                "1 THEN ActiveCrash2Text ELSE \'\' END AS CrashRemote_LevelActiveCrash2_AlarmText, \r\n      " +
                "                   CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Email ELSE \'\' END AS Cr" +
                "ashRemote_LevelActiveCrash2_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n       " +
                "                  ELSE CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3UsePopup ELSE 0 END" +
                " END AS bit) AS CrashRemote_LevelActiveCrash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN N" +
                "ULL \r\n                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail &" +
                " 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmail, CAST(CASE WHEN" +
                " AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash3Use = 1 A" +
                "ND (ActiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmail" +
                "ReadConfirmation, \r\n                         CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text E" +
                "LSE \'\' END AS CrashRemote_LevelActiveCrash3_AlarmText, \r\n                         CASE WHEN Activ" +
                "eCrash3Use = 1 THEN ActiveCrash3Email ELSE \'\' END AS CrashRemote_LevelActiveCrash3_AlarmEm" +
                "ail\r\nFROM            Dr2AlarmProfiles";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT        AlarmProfileID AS __AlarmProfieID, Icon AS H_AlarmProfile_Icon, Na" +
                "me AS H_AlarmProfile_Name, AlarmSort AS AlarmProfile_AlarmSortIconx, AlarmSort A" +
                "S AlarmProfile_AlarmSort, Description AS AlarmProfile_Description, \r\n         " +
                "                RptParam AS AlarmProfile_Param_R, CASE WHEN (RptUseIntervalls = " +
                "0) OR\r\n                         (Intervall1Use = 0) THEN \'\' ELSE Intervall1N" +
                "ame END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseIntervalls = 0) THEN NUL" +
                "L ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WHEN (RptUseInterva" +
                "lls = 0) \r\n                         THEN NULL ELSE CASE WHEN (RptUseUnits = 1) T" +
                "HEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1_Unit, CAS" +
                "E WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall2Use = 0) " +
                "THEN \'\' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUse" +
                "Intervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, C" +
                "ASE WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WH" +
                "EN (RptUseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_" +
                "Intervall2_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n                         (In" +
                "tervall3Use = 0) THEN \'\' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, C" +
                "ASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Interva" +
                "ll3_Value_R, CASE WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL" +
                " ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END " +
                "AS Intervalls_Intervall3_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n               " +
                "          (Intervall4Use = 0) THEN \'\' ELSE Intervall4Name END AS Intervalls_Interv" +
                "all4_Name, CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE Intervall4 END AS Interv" +
                "alls_Intervall4_Value_R, CASE WHEN (RptUseIntervalls = 0) \r\n                       " +
                "  THEN NULL ELSE CASE WHEN (RptUseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUni" +
                "t END END AS Intervalls_Intervall4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THE" +
                "N NULL ELSE IntervallAllowIndividual END AS bit) \r\n                         AS Int" +
                "ervalls_AllowIndividualInterval, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL E" +
                "LSE IntervallAllowDisable END AS bit) AS Intervalls_AllowDisable, \r\n             " +
                "            CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 1 = 1) TH" +
                "EN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm_SuspendDrivingLicenc" +
                "e_2, \r\n                         CAST(CASE WHEN AlarmSort = 129 THEN CASE WHEN (Al" +
                "armParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelExpirationAlarm" +
                "_AlarmValidForUsers_2, \r\n                         CAST(CASE WHEN AlarmSort = 129" +
                " THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS L" +
                "evelExpirationAlarm_AlarmValidForMasters_2, \r\n                         CASE WHEN" +
                " RptUseAlarms = 1 THEN RptAlarmParam ELSE \'\' END AS LevelAlarm_Param_R, CAST(CASE" +
                " WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS LevelAlarm_Use" +
                "Popup, \r\n                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUseInH" +
                "W ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = " +
                "1 THEN CASE WHEN (AlarmUseEmail & 1 = 1) \r\n                         THEN 1 ELSE 0" +
                " END ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1" +
                " THEN CASE WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) \r" +
                "\n                         AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseA" +
                "larms = 1 THEN AlarmText ELSE \'\' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlar" +
                "ms = 1 THEN AlarmEmail ELSE \'\' END AS LevelAlarm_AlarmEmail, \r\n                   " +
                "      CASE WHEN RptUseWarnings = 1 THEN RptWarningParam ELSE \'\' END AS LevelWarning_" +
                "Param_R, CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUsePopup ELSE NULL END AS bi" +
                "t) AS LevelWarning_UsePopup, \r\n                         CAST(CASE WHEN RptUseWarnin" +
                "gs = 1 THEN WarningUseInHW ELSE NULL END AS bit) AS LevelWarning_UseWarningInHW, C" +
                "AST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 1 = 1) \r\n       " +
                "                  THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelWarning_UseEmail" +
                ", CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (WarningUseEmail & 3 = 3) THEN 1" +
                " ELSE 0 END ELSE NULL END AS bit) \r\n                         AS LevelWarning_UseE" +
                "mailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningText ELSE \'\' END AS" +
                " LevelWarning_AlarmText, \r\n                         CASE WHEN RptUseWarnings = 1 T" +
                "HEN WarningEmail ELSE \'\' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOverdues " +
                "= 1 THEN RptOverdueParam ELSE \'\' END AS LevelOverdue_Param_R, \r\n                 " +
                "        CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit" +
                ") AS LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW " +
                "ELSE NULL END AS bit) \r\n                         AS LevelOverdue_UseOverdueInHW, CA" +
                "ST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELS" +
                "E 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmail, \r\n                         C" +
                "AST(CASE WHEN RptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 EL" +
                "SE 0 END ELSE NULL END AS bit) AS LevelOverdue_UseEmailReadConfirmation, \r\n        " +
                "                 CASE WHEN RptUseOverdues = 1 THEN OverdueText ELSE \'\' END AS LevelO" +
                "verdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN OverdueEmail ELSE \'\' END AS Leve" +
                "lOverdue_AlarmEmail, \r\n                         ResetUsePopup AS LevelReset_UsePopu" +
                "p, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0 END AS bit) AS LevelReset_Us" +
                "eEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) THEN 1 ELSE 0 END AS bit) \r\n         " +
                "                AS LevelReset_UseEmailReadConfirmation, ResetText AS LevelReset_Alar" +
                "mText, ResetEmail AS LevelReset_AlarmEmail, CAST(CASE WHEN RptUseChangeLimits = 1 TH" +
                "EN ChangeLimitUsePopup ELSE NULL END AS bit) \r\n                         AS LevelCha" +
                "ngeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN (ChangeLimit" +
                "UseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChangeLimit_UseEma" +
                "il, \r\n                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN " +
                "(ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelChange" +
                "Limit_UseEmailReadConfirmation, \r\n                         CASE WHEN RptUseChangeLi" +
                "mits = 1 THEN ChangeLimitText ELSE \'\' END AS LevelChangeLimit_AlarmText, CASE WHEN " +
                "RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE \'\' END AS LevelChangeLimit_AlarmE" +
                "mail, \r\n                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE W" +
                "HEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashR" +
                "emote_LevelPassiveCrash1_UsePopup, \r\n                         CAST(CASE WHEN Alarm" +
                "Sort <> 1 THEN NULL ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail &" +
                " 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, \r\n" +
                "                         CAST(CASE WHEN AlarmSort <> 1 THEN NULL ELSE CASE WHEN Passi" +
                "veCrash1Use = 1 AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) \r\n" +
                "                         AS CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, " +
                "CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Text ELSE \'\' END AS CrashRemote_Le" +
                "velPassiveCrash1_AlarmText, \r\n                         CASE WHEN PassiveCrash1Use = " +
                "1 THEN PassiveCrash1Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, " +
                "CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN Pa" +
                "ssiveCrash2Use = 1 THEN PassiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_" +
                "LevelPassiveCrash2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n              " +
                "           ELSE CASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 1 = 1) TH" +
                "EN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UseEmail, CAST(CASE WHEN" +
                " AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash2Use " +
                "= 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_" +
                "LevelPassiveCrash2_UseEmailReadConfirmation, \r\n                         CASE WHEN P" +
                "assiveCrash2Use = 1 THEN PassiveCrash2Text ELSE \'\' END AS CrashRemote_LevelPassiveCr" +
                "ash2_AlarmText, \r\n                         CASE WHEN PassiveCrash2Use = 1 THEN Passi" +
                "veCrash2Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN" +
                " AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash3Use =" +
                " 1 THEN PassiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash" +
                "3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CAS" +
                "E WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END" +
                " AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN " +
                "NULL \r\n                         ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3Us" +
                "eEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmail" +
                "ReadConfirmation, \r\n                         CASE WHEN PassiveCrash3Use = 1 THEN Passi" +
                "veCrash3Text ELSE \'\' END AS CrashRemote_LevelPassiveCrash3_AlarmText, \r\n              " +
                "           CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Email ELSE \'\' END AS CrashRe" +
                "mote_LevelPassiveCrash3_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n        " +
                "                 ELSE CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 EN" +
                "D END AS bit) AS CrashRemote_LevelActiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 " +
                "THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCras" +
                "h1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_Use" +
                "Email, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WH" +
                "EN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS" +
                " bit) AS CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, \r\n                   " +
                "      CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE \'\' END AS CrashRemote_Lev" +
                "elActiveCrash1_AlarmText, \r\n                         CASE WHEN ActiveCrash1Use = 1 T" +
                "HEN ActiveCrash1Email ELSE \'\' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(C" +
                "ASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash" +
                "2Use = 1 THEN ActiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash" +
                "2_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE" +
                " WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit)" +
                " AS CrashRemote_LevelActiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n       " +
                "                  ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) TH" +
                "EN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, \r\n    " +
                "                     CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Text ELSE \'\' END AS Crash" +
                "Remote_LevelActiveCrash2_AlarmText, \r\n                         CASE WHEN ActiveCrash2Use" +
                " = 1 THEN ActiveCrash2Email ELSE \'\' END AS CrashRemote_LevelActiveCrash2_AlarmEmail, C" +
                "AST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN Active" +
                "Crash3Use = 1 THEN ActiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActive" +
                "Crash3_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE " +
                "CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END A" +
                "S bit) AS CrashRemote_LevelActiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL " +
                "\r\n                         ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail &" +
                " 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, \r\n   " +
                "                      CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text ELSE \'\' END AS CrashRe" +
                "mote_LevelActiveCrash3_AlarmText, \r\n                         CASE WHEN ActiveCrash3Use = " +
                "1 THEN ActiveCrash3Email ELSE \'\' END AS CrashRemote_LevelActiveCrash3_AlarmEmail\r\nFROM     " +
                "       Dr2AlarmProfiles\r\nWHERE        (AlarmProfileID = @AlarmProfileID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@AlarmProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "__AlarmProfieID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "SELECT        Dr2AlarmProfiles.AlarmProfileID AS __AlarmProfieID, Dr2AlarmProfile" +
                "s.Icon AS H_AlarmProfile_Icon, Dr2AlarmProfiles.Name AS H_AlarmProfile_Name, Dr2A" +
                "larmProfiles.AlarmSort AS AlarmProfile_AlarmSortIconx, \r\n                         " +
                "Dr2AlarmProfiles.AlarmSort AS AlarmProfile_AlarmSort, Dr2AlarmProfiles.Description" +
                " AS AlarmProfile_Description, Dr2AlarmProfiles.RptParam AS AlarmProfile_Param_R, CA" +
                "SE WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall1Use = 0) T" +
                "HEN \'\' ELSE Intervall1Name END AS Intervalls_Intervall1_Name, CASE WHEN (RptUseInte" +
                "rvalls = 0) THEN NULL ELSE Intervall1 END AS Intervalls_Intervall1_Value_R, CASE WH" +
                "EN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WHEN (RptUs" +
                "eUnits = 1) THEN Intervall1Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall1" +
                "_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall2Use =" +
                " 0) THEN \'\' ELSE Intervall2Name END AS Intervalls_Intervall2_Name, CASE WHEN (RptUseIn" +
                "tervalls = 0) THEN NULL ELSE Intervall2 END AS Intervalls_Intervall2_Value_R, CASE " +
                "WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WHEN (Rpt" +
                "UseUnits = 1) THEN Intervall2Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall" +
                "2_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall3Use" +
                " = 0) THEN \'\' ELSE Intervall3Name END AS Intervalls_Intervall3_Name, CASE WHEN (RptUseI" +
                "ntervalls = 0) THEN NULL ELSE Intervall3 END AS Intervalls_Intervall3_Value_R, CAS" +
                "E WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WHEN (R" +
                "ptUseUnits = 1) THEN Intervall3Unit ELSE RptDefaultUnit END END AS Intervalls_Interval" +
                "l3_Unit, CASE WHEN (RptUseIntervalls = 0) OR\r\n                         (Intervall4Use =" +
                " 0) THEN \'\' ELSE Intervall4Name END AS Intervalls_Intervall4_Name, CASE WHEN (RptUseIn" +
                "tervalls = 0) THEN NULL ELSE Intervall4 END AS Intervalls_Intervall4_Value_R, CASE " +
                "WHEN (RptUseIntervalls = 0) \r\n                         THEN NULL ELSE CASE WHEN (Rpt" +
                "UseUnits = 1) THEN Intervall4Unit ELSE RptDefaultUnit END END AS Intervalls_Intervall" +
                "4_Unit, CAST(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowIndividu" +
                "al END AS bit) \r\n                         AS Intervalls_AllowIndividualInterval, CAS" +
                "T(CASE WHEN (RptUseIntervalls = 0) THEN NULL ELSE IntervallAllowDisable END AS bit) AS " +
                "Intervalls_AllowDisable, \r\n                         CAST(CASE WHEN AlarmSort = 129 " +
                "THEN CASE WHEN (AlarmParam2 & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS Level" +
                "ExpirationAlarm_SuspendDrivingLicence_2, \r\n                         CAST(CASE WHEN " +
                "AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 2 = 2) THEN 1 ELSE 0 END ELSE NULL END" +
                " AS bit) AS LevelExpirationAlarm_AlarmValidForUsers_2, \r\n                         CAST(" +
                "CASE WHEN AlarmSort = 129 THEN CASE WHEN (AlarmParam2 & 4 = 4) THEN 1 ELSE 0 END ELSE" +
                " NULL END AS bit) AS LevelExpirationAlarm_AlarmValidForMasters_2, \r\n                 " +
                "        CASE WHEN RptUseAlarms = 1 THEN RptAlarmParam ELSE \'\' END AS LevelAlarm_Param" +
                "_R, CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUsePopup ELSE NULL END AS bit) AS Level" +
                "Alarm_UsePopup, \r\n                         CAST(CASE WHEN RptUseAlarms = 1 THEN AlarmUse" +
                "InHW ELSE NULL END AS bit) AS LevelAlarm_UseAlarmInHW, CAST(CASE WHEN RptUseAlarms = 1 " +
                "THEN CASE WHEN (AlarmUseEmail & 1 = 1) \r\n                         THEN 1 ELSE 0 END " +
                "ELSE NULL END AS bit) AS LevelAlarm_UseEmail, CAST(CASE WHEN RptUseAlarms = 1 THEN CASE " +
                "WHEN (AlarmUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) \r\n                  " +
                "       AS LevelAlarm_UseEmailReadConfirmation, CASE WHEN RptUseAlarms = 1 THEN AlarmText" +
                " ELSE \'\' END AS LevelAlarm_AlarmText, CASE WHEN RptUseAlarms = 1 THEN AlarmEmail ELSE \'" +
                "\' END AS LevelAlarm_AlarmEmail, \r\n                         CASE WHEN RptUseWarnings = " +
                "1 THEN RptWarningParam ELSE \'\' END AS LevelWarning_Param_R, CAST(CASE WHEN RptUseWarni" +
                "ngs = 1 THEN WarningUsePopup ELSE NULL END AS bit) AS LevelWarning_UsePopup, \r\n       " +
                "                  CAST(CASE WHEN RptUseWarnings = 1 THEN WarningUseInHW ELSE NULL EN" +
                "D AS bit) AS LevelWarning_UseWarningInHW, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE W" +
                "HEN (WarningUseEmail & 1 = 1) \r\n                         THEN 1 ELSE 0 END ELSE NULL " +
                "END AS bit) AS LevelWarning_UseEmail, CAST(CASE WHEN RptUseWarnings = 1 THEN CASE WHEN (Wa" +
                "rningUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) \r\n                      " +
                "   AS LevelWarning_UseEmailReadConfirmation, CASE WHEN RptUseWarnings = 1 THEN WarningTe" +
                "xt ELSE \'\' END AS LevelWarning_AlarmText, \r\n                         CASE WHEN RptUseW" +
                "arnings = 1 THEN WarningEmail ELSE \'\' END AS LevelWarning_AlarmEmail, CASE WHEN RptUseOv" +
                "erdues = 1 THEN RptOverdueParam ELSE \'\' END AS LevelOverdue_Param_R, \r\n                " +
                "         CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUsePopup ELSE NULL END AS bit) AS " +
                "LevelOverdue_UsePopup, CAST(CASE WHEN RptUseOverdues = 1 THEN OverdueUseInHW ELSE NULL " +
                "END AS bit) \r\n                         AS LevelOverdue_UseOverdueInHW, CAST(CASE WHEN R" +
                "ptUseOverdues = 1 THEN CASE WHEN (OverdueUseEmail & 1 = 1) THEN 1 ELSE 0 END ELSE NULL END AS" +
                " bit) AS LevelOverdue_UseEmail, \r\n                         CAST(CASE WHEN RptUseOverdues = 1 " +
                "THEN CASE WHEN (OverdueUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) AS LevelOverdue" +
                "_UseEmailReadConfirmation, \r\n                         CASE WHEN RptUseOverdues = 1 THEN " +
                "OverdueText ELSE \'\' END AS LevelOverdue_AlarmText, CASE WHEN RptUseOverdues = 1 THEN Overdu" +
                "eEmail ELSE \'\' END AS LevelOverdue_AlarmEmail, \r\n                         Dr2AlarmProfiles.R" +
                "esetUsePopup AS LevelReset_UsePopup, CAST(CASE WHEN (ResetUseEmail & 1 = 1) THEN 1 ELSE 0" +
                " END AS bit) AS LevelReset_UseEmail, CAST(CASE WHEN (ResetUseEmail & 3 = 3) \r\n         " +
                "                THEN 1 ELSE 0 END AS bit) AS LevelReset_UseEmailReadConfirmation, Dr2Ala" +
                "rmProfiles.ResetText AS LevelReset_AlarmText, Dr2AlarmProfiles.ResetEmail AS LevelRes" +
                "et_AlarmEmail, \r\n                         CAST(CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitUsePopup ELSE NULL END" +
                " AS bit) AS LevelChangeLimit_UsePopup, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN " +
                "(ChangeLimitUseEmail & 1 = 1)\r\n                          THEN 1 ELSE 0 END ELSE NULL EN" +
                "D AS bit) AS LevelChangeLimit_UseEmail, CAST(CASE WHEN RptUseChangeLimits = 1 THEN CASE WHEN " +
                "(ChangeLimitUseEmail & 3 = 3) THEN 1 ELSE 0 END ELSE NULL END AS bit) \r\n                  " +
                "       AS LevelChangeLimit_UseEmailReadConfirmation, CASE WHEN RptUseChangeLimits = 1 T" +
                "HEN ChangeLimitText ELSE \'\' END AS LevelChangeLimit_AlarmText, \r\n                     " +
                "    CASE WHEN RptUseChangeLimits = 1 THEN ChangeLimitEmail ELSE \'\' END AS LevelChangeLim" +
                "it_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE " +
                "CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1UsePopup ELSE 0 END END AS bit) AS Cras" +
                "hRemote_LevelPassiveCrash1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n          " +
                "               ELSE CASE WHEN PassiveCrash1Use = 1 AND (PassiveCrash1UseEmail & 1 = 1)" +
                " THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash1_UseEmail, CAST(CASE WHEN " +
                "AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash1Use = 1" +
                " AND (PassiveCrash1UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPa" +
                "ssiveCrash1_UseEmailReadConfirmation, \r\n                         CASE WHEN PassiveCrash" +
                "1Use = 1 THEN PassiveCrash1Text ELSE \'\' END AS CrashRemote_LevelPassiveCrash1_AlarmText" +
                ", \r\n                         CASE WHEN PassiveCrash1Use = 1 THEN PassiveCrash1Email ELSE " +
                "\'\' END AS CrashRemote_LevelPassiveCrash1_AlarmEmail, CAST(CASE WHEN AlarmSort <> 1 THEN N" +
                "ULL \r\n                         ELSE CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2UsePo" +
                "pup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash2_UsePopup, CAST(CASE WHEN Alarm" +
                "Sort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash2Use = 1 AND (" +
                "PassiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveC" +
                "rash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE C" +
                "ASE WHEN PassiveCrash2Use = 1 AND (PassiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END END AS bi" +
                "t) AS CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation, \r\n                       " +
                "  CASE WHEN PassiveCrash2Use = 1 THEN PassiveCrash2Text ELSE \'\' END AS CrashRemote_LevelP" +
                "assiveCrash2_AlarmText, \r\n                         CASE WHEN PassiveCrash2Use = 1 THEN Pas" +
                "siveCrash2Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash2_AlarmEmail, CAST(CASE WHEN A" +
                "larmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash3Use = 1 THEN P" +
                "assiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelPassiveCrash3_UsePopup, CAST(CA" +
                "SE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN PassiveCrash3Us" +
                "e = 1 AND (PassiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_Leve" +
                "lPassiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                        " +
                " ELSE CASE WHEN PassiveCrash3Use = 1 AND (PassiveCrash3UseEmail & 3 = 3) THEN 1 ELSE 0 END" +
                " END AS bit) AS CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation, \r\n             " +
                "            CASE WHEN PassiveCrash3Use = 1 THEN PassiveCrash3Text ELSE \'\' END AS CrashRemo" +
                "te_LevelPassiveCrash3_AlarmText, \r\n                         CASE WHEN PassiveCrash3Use " +
                "= 1 THEN PassiveCrash3Email ELSE \'\' END AS CrashRemote_LevelPassiveCrash3_AlarmEmail, CAST" +
                "(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCra" +
                "sh1Use = 1 THEN ActiveCrash1UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash" +
                "1_UsePopup, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE W" +
                "HEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS" +
                " CrashRemote_LevelActiveCrash1_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n        " +
                "                 ELSE CASE WHEN ActiveCrash1Use = 1 AND (ActiveCrash1UseEmail & 3 = 3) THEN" +
                " 1 ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, \r\n        " +
                "                 CASE WHEN ActiveCrash1Use = 1 THEN ActiveCrash1Text ELSE \'\' END AS Crash" +
                "Remote_LevelActiveCrash1_AlarmText, \r\n                         CASE WHEN ActiveCrash1Use =" +
                " 1 THEN ActiveCrash1Email ELSE \'\' END AS CrashRemote_LevelActiveCrash1_AlarmEmail, CAST(CASE WH" +
                "EN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash2Use = 1 THEN" +
                " ActiveCrash2UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash2_UsePopup, CAST(CA" +
                "SE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash2Us" +
                "e = 1 AND (ActiveCrash2UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemote_Leve" +
                "lActiveCrash2_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                        " +
                " ELSE CASE WHEN ActiveCrash2Use = 1 AND (ActiveCrash2UseEmail & 3 = 3) THEN 1 ELSE 0 END" +
                " END AS bit) AS CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, \r\n               " +
                "          CASE WHEN ActiveCrash2Use = 1 THEN ActiveCrash2Text ELSE \'\' END AS CrashRemote" +
                "_LevelActiveCrash2_AlarmText, \r\n                         CASE WHEN ActiveCrash2Use = 1 " +
                "THEN ActiveCrash2Email ELSE \'\' END AS CrashRemote_LevelActiveCrash2_AlarmEmail, CAST(CASE WH" +
                "EN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN ActiveCrash3Use = 1" +
                " THEN ActiveCrash3UsePopup ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UsePopup, " +
                "CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                         ELSE CASE WHEN Activ" +
                "eCrash3Use = 1 AND (ActiveCrash3UseEmail & 1 = 1) THEN 1 ELSE 0 END END AS bit) AS CrashRemo" +
                "te_LevelActiveCrash3_UseEmail, CAST(CASE WHEN AlarmSort <> 1 THEN NULL \r\n                 " +
                "        ELSE CASE WHEN ActiveCrash3Use = 1 AND (ActiveCrash3UseEmail & 3 = 3) THEN 1 " +
                "ELSE 0 END END AS bit) AS CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, \r\n             " +
                "            CASE WHEN ActiveCrash3Use = 1 THEN ActiveCrash3Text ELSE \'\' END AS CrashRemote" +
                "_LevelActiveCrash3_AlarmText, \r\n                         CASE WHEN ActiveCrash3Use = 1 " +
                "THEN ActiveCrash3Email ELSE \'\' END AS CrashRemote_LevelActiveCrash3_AlarmEmail\r\nFROM        " +
                "    Dr2AlarmProfiles INNER JOIN\r\n                         DxNmSession ON Dr2AlarmProfile" +
                "s.AlarmProfileID = DxNmSession.ModulID\r\nWHERE        (DxNmSession.SessionID = @SessionI" +
                "D)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, 0, 0, "SessionID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable) {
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
        public virtual DataSetReport.Dr2AlarmProfilesDetailsDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable = new DataSetReport.Dr2AlarmProfilesDetailsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByAlarmProfileID(DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable, System.Guid AlarmProfileID) {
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
        public virtual DataSetReport.Dr2AlarmProfilesDetailsDataTable GetDataByAlarmProfileID(System.Guid AlarmProfileID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(AlarmProfileID));
            DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable = new DataSetReport.Dr2AlarmProfilesDetailsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBySessionID(DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable, System.Guid SessionID) {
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
        public virtual DataSetReport.Dr2AlarmProfilesDetailsDataTable GetDataBySessionID(System.Guid SessionID) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((System.Guid)(SessionID));
            DataSetReport.Dr2AlarmProfilesDetailsDataTable dataTable = new DataSetReport.Dr2AlarmProfilesDetailsDataTable();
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
