#pragma warning disable 1591

namespace SolleFen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Dr2AlarmProfilesDetailsDataTable : global::System.Data.TypedTableBase<Dr2AlarmProfilesDetailsRow> {

            private global::System.Data.DataColumn column__AlarmProfieID;

            private global::System.Data.DataColumn columnH_AlarmProfile_Icon;

            private global::System.Data.DataColumn columnH_AlarmProfile_Name;

            private global::System.Data.DataColumn columnAlarmProfile_AlarmSortIconx;

            private global::System.Data.DataColumn columnAlarmProfile_AlarmSort;

            private global::System.Data.DataColumn columnAlarmProfile_Description;

            private global::System.Data.DataColumn columnAlarmProfile_Param_R;

            private global::System.Data.DataColumn columnIntervalls_Intervall1_Name;

            private global::System.Data.DataColumn columnIntervalls_Intervall1_Value_R;

            private global::System.Data.DataColumn columnIntervalls_Intervall1_Unit;

            private global::System.Data.DataColumn columnIntervalls_Intervall2_Name;

            private global::System.Data.DataColumn columnIntervalls_Intervall2_Value_R;

            private global::System.Data.DataColumn columnIntervalls_Intervall2_Unit;

            private global::System.Data.DataColumn columnIntervalls_Intervall3_Name;

            private global::System.Data.DataColumn columnIntervalls_Intervall3_Value_R;

            private global::System.Data.DataColumn columnIntervalls_Intervall3_Unit;

            private global::System.Data.DataColumn columnIntervalls_Intervall4_Name;

            private global::System.Data.DataColumn columnIntervalls_Intervall4_Value_R;

            private global::System.Data.DataColumn columnIntervalls_Intervall4_Unit;

            private global::System.Data.DataColumn columnIntervalls_AllowIndividualInterval;

            private global::System.Data.DataColumn columnIntervalls_AllowDisable;

            private global::System.Data.DataColumn columnLevelExpirationAlarm_SuspendDrivingLicence_2;

            private global::System.Data.DataColumn columnLevelExpirationAlarm_AlarmValidForUsers_2;

            private global::System.Data.DataColumn columnLevelExpirationAlarm_AlarmValidForMasters_2;

            private global::System.Data.DataColumn columnLevelAlarm_Param_R;

            private global::System.Data.DataColumn columnLevelAlarm_UsePopup;

            private global::System.Data.DataColumn columnLevelAlarm_UseAlarmInHW;

            private global::System.Data.DataColumn columnLevelAlarm_UseEmail;

            private global::System.Data.DataColumn columnLevelAlarm_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnLevelAlarm_AlarmText;

            private global::System.Data.DataColumn columnLevelAlarm_AlarmEmail;

            private global::System.Data.DataColumn columnLevelWarning_Param_R;

            private global::System.Data.DataColumn columnLevelWarning_UsePopup;

            private global::System.Data.DataColumn columnLevelWarning_UseWarningInHW;

            private global::System.Data.DataColumn columnLevelWarning_UseEmail;

            private global::System.Data.DataColumn columnLevelWarning_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnLevelWarning_AlarmText;

            private global::System.Data.DataColumn columnLevelWarning_AlarmEmail;

            private global::System.Data.DataColumn columnLevelOverdue_Param_R;

            private global::System.Data.DataColumn columnLevelOverdue_UsePopup;

            private global::System.Data.DataColumn columnLevelOverdue_UseOverdueInHW;

            private global::System.Data.DataColumn columnLevelOverdue_UseEmail;

            private global::System.Data.DataColumn columnLevelOverdue_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnLevelOverdue_AlarmText;

            private global::System.Data.DataColumn columnLevelOverdue_AlarmEmail;

            private global::System.Data.DataColumn columnLevelReset_UsePopup;

            private global::System.Data.DataColumn columnLevelReset_UseEmail;

            private global::System.Data.DataColumn columnLevelReset_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnLevelReset_AlarmText;

            private global::System.Data.DataColumn columnLevelReset_AlarmEmail;

            private global::System.Data.DataColumn columnLevelChangeLimit_UsePopup;

            private global::System.Data.DataColumn columnLevelChangeLimit_UseEmail;

            private global::System.Data.DataColumn columnLevelChangeLimit_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnLevelChangeLimit_AlarmText;

            private global::System.Data.DataColumn columnLevelChangeLimit_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash1_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash1_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash1_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash1_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash2_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash2_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash2_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash2_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash3_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash3_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash3_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelPassiveCrash3_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash1_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash1_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash1_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash1_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash1_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash2_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash2_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash2_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash2_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash2_AlarmEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash3_UsePopup;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash3_UseEmail;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash3_UseEmailReadConfirmation;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash3_AlarmText;

            private global::System.Data.DataColumn columnCrashRemote_LevelActiveCrash3_AlarmEmail;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2AlarmProfilesDetailsRow this[int index] {
                get {
                    return ((Dr2AlarmProfilesDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Dr2AlarmProfilesDetailsRowChangeEventHandler Dr2AlarmProfilesDetailsRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Dr2AlarmProfilesDetailsRowChangeEventHandler Dr2AlarmProfilesDetailsRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Dr2AlarmProfilesDetailsRowChangeEventHandler Dr2AlarmProfilesDetailsRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Dr2AlarmProfilesDetailsRowChangeEventHandler Dr2AlarmProfilesDetailsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddDr2AlarmProfilesDetailsRow(Dr2AlarmProfilesDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2AlarmProfilesDetailsRow AddDr2AlarmProfilesDetailsRow(System.Guid __AlarmProfieID, System.Guid H_AlarmProfile_Icon, string H_AlarmProfile_Name, byte AlarmProfile_AlarmSortIconx, byte AlarmProfile_AlarmSort, string AlarmProfile_Description, string AlarmProfile_Param_R, string Intervalls_Intervall1_Name, int Intervalls_Intervall1_Value_R, int Intervalls_Intervall1_Unit, string Intervalls_Intervall2_Name, int Intervalls_Intervall2_Value_R, int Intervalls_Intervall2_Unit, string Intervalls_Intervall3_Name, int Intervalls_Intervall3_Value_R, int Intervalls_Intervall3_Unit, string Intervalls_Intervall4_Name, int Intervalls_Intervall4_Value_R, int Intervalls_Intervall4_Unit, bool Intervalls_AllowIndividualInterval, bool Intervalls_AllowDisable, bool LevelExpirationAlarm_SuspendDrivingLicence_2, bool LevelExpirationAlarm_AlarmValidForUsers_2, bool LevelExpirationAlarm_AlarmValidForMasters_2, string LevelAlarm_Param_R, bool LevelAlarm_UsePopup, bool LevelAlarm_UseAlarmInHW, bool LevelAlarm_UseEmail, bool LevelAlarm_UseEmailReadConfirmation, string LevelAlarm_AlarmText, string LevelAlarm_AlarmEmail, string LevelWarning_Param_R, bool LevelWarning_UsePopup, bool LevelWarning_UseWarningInHW, bool LevelWarning_UseEmail, bool LevelWarning_UseEmailReadConfirmation, string LevelWarning_AlarmText, string LevelWarning_AlarmEmail, string LevelOverdue_Param_R, bool LevelOverdue_UsePopup, bool LevelOverdue_UseOverdueInHW, bool LevelOverdue_UseEmail, bool LevelOverdue_UseEmailReadConfirmation, string LevelOverdue_AlarmText, string LevelOverdue_AlarmEmail, bool LevelReset_UsePopup, bool LevelReset_UseEmail, bool LevelReset_UseEmailReadConfirmation, string LevelReset_AlarmText, string LevelReset_AlarmEmail, bool LevelChangeLimit_UsePopup, bool LevelChangeLimit_UseEmail, bool LevelChangeLimit_UseEmailReadConfirmation, string LevelChangeLimit_AlarmText, string LevelChangeLimit_AlarmEmail, bool CrashRemote_LevelPassiveCrash1_UsePopup, bool CrashRemote_LevelPassiveCrash1_UseEmail, bool CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation, string CrashRemote_LevelPassiveCrash1_AlarmText, string CrashRemote_LevelPassiveCrash1_AlarmEmail, bool CrashRemote_LevelPassiveCrash2_UsePopup, bool CrashRemote_LevelPassiveCrash2_UseEmail, bool CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation, string CrashRemote_LevelPassiveCrash2_AlarmText, string CrashRemote_LevelPassiveCrash2_AlarmEmail, bool CrashRemote_LevelPassiveCrash3_UsePopup, bool CrashRemote_LevelPassiveCrash3_UseEmail, bool CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation, string CrashRemote_LevelPassiveCrash3_AlarmText, string CrashRemote_LevelPassiveCrash3_AlarmEmail, bool CrashRemote_LevelActiveCrash1_UsePopup, bool CrashRemote_LevelActiveCrash1_UseEmail, bool CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation, string CrashRemote_LevelActiveCrash1_AlarmText, string CrashRemote_LevelActiveCrash1_AlarmEmail, bool CrashRemote_LevelActiveCrash2_UsePopup, bool CrashRemote_LevelActiveCrash2_UseEmail, bool CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation, string CrashRemote_LevelActiveCrash2_AlarmText, string CrashRemote_LevelActiveCrash2_AlarmEmail, bool CrashRemote_LevelActiveCrash3_UsePopup, bool CrashRemote_LevelActiveCrash3_UseEmail, bool CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation, string CrashRemote_LevelActiveCrash3_AlarmText, string CrashRemote_LevelActiveCrash3_AlarmEmail) {
                Dr2AlarmProfilesDetailsRow rowDr2AlarmProfilesDetailsRow = ((Dr2AlarmProfilesDetailsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        __AlarmProfieID,
                        H_AlarmProfile_Icon,
                        H_AlarmProfile_Name,
                        AlarmProfile_AlarmSortIconx,
                        AlarmProfile_AlarmSort,
                        AlarmProfile_Description,
                        AlarmProfile_Param_R,
                        Intervalls_Intervall1_Name,
                        Intervalls_Intervall1_Value_R,
                        Intervalls_Intervall1_Unit,
                        Intervalls_Intervall2_Name,
                        Intervalls_Intervall2_Value_R,
                        Intervalls_Intervall2_Unit,
                        Intervalls_Intervall3_Name,
                        Intervalls_Intervall3_Value_R,
                        Intervalls_Intervall3_Unit,
                        Intervalls_Intervall4_Name,
                        Intervalls_Intervall4_Value_R,
                        Intervalls_Intervall4_Unit,
                        Intervalls_AllowIndividualInterval,
                        Intervalls_AllowDisable,
                        LevelExpirationAlarm_SuspendDrivingLicence_2,
                        LevelExpirationAlarm_AlarmValidForUsers_2,
                        LevelExpirationAlarm_AlarmValidForMasters_2,
                        LevelAlarm_Param_R,
                        LevelAlarm_UsePopup,
                        LevelAlarm_UseAlarmInHW,
                        LevelAlarm_UseEmail,
                        LevelAlarm_UseEmailReadConfirmation,
                        LevelAlarm_AlarmText,
                        LevelAlarm_AlarmEmail,
                        LevelWarning_Param_R,
                        LevelWarning_UsePopup,
                        LevelWarning_UseWarningInHW,
                        LevelWarning_UseEmail,
                        LevelWarning_UseEmailReadConfirmation,
                        LevelWarning_AlarmText,
                        LevelWarning_AlarmEmail,
                        LevelOverdue_Param_R,
                        LevelOverdue_UsePopup,
                        LevelOverdue_UseOverdueInHW,
                        LevelOverdue_UseEmail,
                        LevelOverdue_UseEmailReadConfirmation,
                        LevelOverdue_AlarmText,
                        LevelOverdue_AlarmEmail,
                        LevelReset_UsePopup,
                        LevelReset_UseEmail,
                        LevelReset_UseEmailReadConfirmation,
                        LevelReset_AlarmText,
                        LevelReset_AlarmEmail,
                        LevelChangeLimit_UsePopup,
                        LevelChangeLimit_UseEmail,
                        LevelChangeLimit_UseEmailReadConfirmation,
                        LevelChangeLimit_AlarmText,
                        LevelChangeLimit_AlarmEmail,
                        CrashRemote_LevelPassiveCrash1_UsePopup,
                        CrashRemote_LevelPassiveCrash1_UseEmail,
                        CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation,
                        CrashRemote_LevelPassiveCrash1_AlarmText,
                        CrashRemote_LevelPassiveCrash1_AlarmEmail,
                        CrashRemote_LevelPassiveCrash2_UsePopup,
                        CrashRemote_LevelPassiveCrash2_UseEmail,
                        CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation,
                        CrashRemote_LevelPassiveCrash2_AlarmText,
                        CrashRemote_LevelPassiveCrash2_AlarmEmail,
                        CrashRemote_LevelPassiveCrash3_UsePopup,
                        CrashRemote_LevelPassiveCrash3_UseEmail,
                        CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation,
                        CrashRemote_LevelPassiveCrash3_AlarmText,
                        CrashRemote_LevelPassiveCrash3_AlarmEmail,
                        CrashRemote_LevelActiveCrash1_UsePopup,
                        CrashRemote_LevelActiveCrash1_UseEmail,
                        CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation,
                        CrashRemote_LevelActiveCrash1_AlarmText,
                        CrashRemote_LevelActiveCrash1_AlarmEmail,
                        CrashRemote_LevelActiveCrash2_UsePopup,
                        CrashRemote_LevelActiveCrash2_UseEmail,
                        CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation,
                        CrashRemote_LevelActiveCrash2_AlarmText,
                        CrashRemote_LevelActiveCrash2_AlarmEmail,
                        CrashRemote_LevelActiveCrash3_UsePopup,
                        CrashRemote_LevelActiveCrash3_UseEmail,
                        CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation,
                        CrashRemote_LevelActiveCrash3_AlarmText,
                        CrashRemote_LevelActiveCrash3_AlarmEmail};
                rowDr2AlarmProfilesDetailsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDr2AlarmProfilesDetailsRow);
                return rowDr2AlarmProfilesDetailsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2AlarmProfilesDetailsRow FindBy__AlarmProfieID(System.Guid __AlarmProfieID) {
                return ((Dr2AlarmProfilesDetailsRow)(this.Rows.Find(new object[] {
                            __AlarmProfieID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                Dr2AlarmProfilesDetailsDataTable cln = ((Dr2AlarmProfilesDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Dr2AlarmProfilesDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.column__AlarmProfieID = base.Columns["__AlarmProfieID"];
                this.columnH_AlarmProfile_Icon = base.Columns["H_AlarmProfile_Icon"];
                this.columnH_AlarmProfile_Name = base.Columns["H_AlarmProfile_Name"];
                this.columnAlarmProfile_AlarmSortIconx = base.Columns["AlarmProfile_AlarmSortIconx"];
                this.columnAlarmProfile_AlarmSort = base.Columns["AlarmProfile_AlarmSort"];
                this.columnAlarmProfile_Description = base.Columns["AlarmProfile_Description"];
                this.columnAlarmProfile_Param_R = base.Columns["AlarmProfile_Param_R"];
                this.columnIntervalls_Intervall1_Name = base.Columns["Intervalls_Intervall1_Name"];
                this.columnIntervalls_Intervall1_Value_R = base.Columns["Intervalls_Intervall1_Value_R"];
                this.columnIntervalls_Intervall1_Unit = base.Columns["Intervalls_Intervall1_Unit"];
                this.columnIntervalls_Intervall2_Name = base.Columns["Intervalls_Intervall2_Name"];
                this.columnIntervalls_Intervall2_Value_R = base.Columns["Intervalls_Intervall2_Value_R"];
                this.columnIntervalls_Intervall2_Unit = base.Columns["Intervalls_Intervall2_Unit"];
                this.columnIntervalls_Intervall3_Name = base.Columns["Intervalls_Intervall3_Name"];
                this.columnIntervalls_Intervall3_Value_R = base.Columns["Intervalls_Intervall3_Value_R"];
                this.columnIntervalls_Intervall3_Unit = base.Columns["Intervalls_Intervall3_Unit"];
                this.columnIntervalls_Intervall4_Name = base.Columns["Intervalls_Intervall4_Name"];
                this.columnIntervalls_Intervall4_Value_R = base.Columns["Intervalls_Intervall4_Value_R"];
                this.columnIntervalls_Intervall4_Unit = base.Columns["Intervalls_Intervall4_Unit"];
                this.columnIntervalls_AllowIndividualInterval = base.Columns["Intervalls_AllowIndividualInterval"];
                this.columnIntervalls_AllowDisable = base.Columns["Intervalls_AllowDisable"];
                this.columnLevelExpirationAlarm_SuspendDrivingLicence_2 = base.Columns["LevelExpirationAlarm_SuspendDrivingLicence_2"];
                this.columnLevelExpirationAlarm_AlarmValidForUsers_2 = base.Columns["LevelExpirationAlarm_AlarmValidForUsers_2"];
                this.columnLevelExpirationAlarm_AlarmValidForMasters_2 = base.Columns["LevelExpirationAlarm_AlarmValidForMasters_2"];
                this.columnLevelAlarm_Param_R = base.Columns["LevelAlarm_Param_R"];
                this.columnLevelAlarm_UsePopup = base.Columns["LevelAlarm_UsePopup"];
                this.columnLevelAlarm_UseAlarmInHW = base.Columns["LevelAlarm_UseAlarmInHW"];
                this.columnLevelAlarm_UseEmail = base.Columns["LevelAlarm_UseEmail"];
                this.columnLevelAlarm_UseEmailReadConfirmation = base.Columns["LevelAlarm_UseEmailReadConfirmation"];
                this.columnLevelAlarm_AlarmText = base.Columns["LevelAlarm_AlarmText"];
                this.columnLevelAlarm_AlarmEmail = base.Columns["LevelAlarm_AlarmEmail"];
                this.columnLevelWarning_Param_R = base.Columns["LevelWarning_Param_R"];
                this.columnLevelWarning_UsePopup = base.Columns["LevelWarning_UsePopup"];
                this.columnLevelWarning_UseWarningInHW = base.Columns["LevelWarning_UseWarningInHW"];
                this.columnLevelWarning_UseEmail = base.Columns["LevelWarning_UseEmail"];
                this.columnLevelWarning_UseEmailReadConfirmation = base.Columns["LevelWarning_UseEmailReadConfirmation"];
                this.columnLevelWarning_AlarmText = base.Columns["LevelWarning_AlarmText"];
                this.columnLevelWarning_AlarmEmail = base.Columns["LevelWarning_AlarmEmail"];
                this.columnLevelOverdue_Param_R = base.Columns["LevelOverdue_Param_R"];
                this.columnLevelOverdue_UsePopup = base.Columns["LevelOverdue_UsePopup"];
                this.columnLevelOverdue_UseOverdueInHW = base.Columns["LevelOverdue_UseOverdueInHW"];
                this.columnLevelOverdue_UseEmail = base.Columns["LevelOverdue_UseEmail"];
                this.columnLevelOverdue_UseEmailReadConfirmation = base.Columns["LevelOverdue_UseEmailReadConfirmation"];
                this.columnLevelOverdue_AlarmText = base.Columns["LevelOverdue_AlarmText"];
                this.columnLevelOverdue_AlarmEmail = base.Columns["LevelOverdue_AlarmEmail"];
                this.columnLevelReset_UsePopup = base.Columns["LevelReset_UsePopup"];
                this.columnLevelReset_UseEmail = base.Columns["LevelReset_UseEmail"];
                this.columnLevelReset_UseEmailReadConfirmation = base.Columns["LevelReset_UseEmailReadConfirmation"];
                this.columnLevelReset_AlarmText = base.Columns["LevelReset_AlarmText"];
                this.columnLevelReset_AlarmEmail = base.Columns["LevelReset_AlarmEmail"];
                this.columnLevelChangeLimit_UsePopup = base.Columns["LevelChangeLimit_UsePopup"];
                this.columnLevelChangeLimit_UseEmail = base.Columns["LevelChangeLimit_UseEmail"];
                this.columnLevelChangeLimit_UseEmailReadConfirmation = base.Columns["LevelChangeLimit_UseEmailReadConfirmation"];
                this.columnLevelChangeLimit_AlarmText = base.Columns["LevelChangeLimit_AlarmText"];
                this.columnLevelChangeLimit_AlarmEmail = base.Columns["LevelChangeLimit_AlarmEmail"];
                this.columnCrashRemote_LevelPassiveCrash1_UsePopup = base.Columns["CrashRemote_LevelPassiveCrash1_UsePopup"];
                this.columnCrashRemote_LevelPassiveCrash1_UseEmail = base.Columns["CrashRemote_LevelPassiveCrash1_UseEmail"];
                this.columnCrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelPassiveCrash1_AlarmText = base.Columns["CrashRemote_LevelPassiveCrash1_AlarmText"];
                this.columnCrashRemote_LevelPassiveCrash1_AlarmEmail = base.Columns["CrashRemote_LevelPassiveCrash1_AlarmEmail"];
                this.columnCrashRemote_LevelPassiveCrash2_UsePopup = base.Columns["CrashRemote_LevelPassiveCrash2_UsePopup"];
                this.columnCrashRemote_LevelPassiveCrash2_UseEmail = base.Columns["CrashRemote_LevelPassiveCrash2_UseEmail"];
                this.columnCrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelPassiveCrash2_AlarmText = base.Columns["CrashRemote_LevelPassiveCrash2_AlarmText"];
                this.columnCrashRemote_LevelPassiveCrash2_AlarmEmail = base.Columns["CrashRemote_LevelPassiveCrash2_AlarmEmail"];
                this.columnCrashRemote_LevelPassiveCrash3_UsePopup = base.Columns["CrashRemote_LevelPassiveCrash3_UsePopup"];
                this.columnCrashRemote_LevelPassiveCrash3_UseEmail = base.Columns["CrashRemote_LevelPassiveCrash3_UseEmail"];
                this.columnCrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelPassiveCrash3_AlarmText = base.Columns["CrashRemote_LevelPassiveCrash3_AlarmText"];
                this.columnCrashRemote_LevelPassiveCrash3_AlarmEmail = base.Columns["CrashRemote_LevelPassiveCrash3_AlarmEmail"];
                this.columnCrashRemote_LevelActiveCrash1_UsePopup = base.Columns["CrashRemote_LevelActiveCrash1_UsePopup"];
                this.columnCrashRemote_LevelActiveCrash1_UseEmail = base.Columns["CrashRemote_LevelActiveCrash1_UseEmail"];
                this.columnCrashRemote_LevelActiveCrash1_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelActiveCrash1_AlarmText = base.Columns["CrashRemote_LevelActiveCrash1_AlarmText"];
                this.columnCrashRemote_LevelActiveCrash1_AlarmEmail = base.Columns["CrashRemote_LevelActiveCrash1_AlarmEmail"];
                this.columnCrashRemote_LevelActiveCrash2_UsePopup = base.Columns["CrashRemote_LevelActiveCrash2_UsePopup"];
                this.columnCrashRemote_LevelActiveCrash2_UseEmail = base.Columns["CrashRemote_LevelActiveCrash2_UseEmail"];
                this.columnCrashRemote_LevelActiveCrash2_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelActiveCrash2_AlarmText = base.Columns["CrashRemote_LevelActiveCrash2_AlarmText"];
                this.columnCrashRemote_LevelActiveCrash2_AlarmEmail = base.Columns["CrashRemote_LevelActiveCrash2_AlarmEmail"];
                this.columnCrashRemote_LevelActiveCrash3_UsePopup = base.Columns["CrashRemote_LevelActiveCrash3_UsePopup"];
                this.columnCrashRemote_LevelActiveCrash3_UseEmail = base.Columns["CrashRemote_LevelActiveCrash3_UseEmail"];
                this.columnCrashRemote_LevelActiveCrash3_UseEmailReadConfirmation = base.Columns["CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation"];
                this.columnCrashRemote_LevelActiveCrash3_AlarmText = base.Columns["CrashRemote_LevelActiveCrash3_AlarmText"];
                this.columnCrashRemote_LevelActiveCrash3_AlarmEmail = base.Columns["CrashRemote_LevelActiveCrash3_AlarmEmail"];
            }
        }
    }
}

#pragma warning restore 1591
