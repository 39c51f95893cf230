#pragma warning disable 1591

namespace SolleFen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetReport")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Dr2AlarmProfilesDetailsDataTable : global::System.Data.TypedTableBase<Dr2AlarmProfilesDetailsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.column__AlarmProfieID = new global::System.Data.DataColumn("__AlarmProfieID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__AlarmProfieID);
                this.columnH_AlarmProfile_Icon = new global::System.Data.DataColumn("H_AlarmProfile_Icon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnH_AlarmProfile_Icon);
                this.columnH_AlarmProfile_Name = new global::System.Data.DataColumn("H_AlarmProfile_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnH_AlarmProfile_Name);
                this.columnAlarmProfile_AlarmSortIconx = new global::System.Data.DataColumn("AlarmProfile_AlarmSortIconx", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmProfile_AlarmSortIconx);
                this.columnAlarmProfile_AlarmSort = new global::System.Data.DataColumn("AlarmProfile_AlarmSort", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmProfile_AlarmSort);
                this.columnAlarmProfile_Description = new global::System.Data.DataColumn("AlarmProfile_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmProfile_Description);
                this.columnAlarmProfile_Param_R = new global::System.Data.DataColumn("AlarmProfile_Param_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmProfile_Param_R);
                this.columnIntervalls_Intervall1_Name = new global::System.Data.DataColumn("Intervalls_Intervall1_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall1_Name);
                this.columnIntervalls_Intervall1_Value_R = new global::System.Data.DataColumn("Intervalls_Intervall1_Value_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall1_Value_R);
                this.columnIntervalls_Intervall1_Unit = new global::System.Data.DataColumn("Intervalls_Intervall1_Unit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall1_Unit);
                this.columnIntervalls_Intervall2_Name = new global::System.Data.DataColumn("Intervalls_Intervall2_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall2_Name);
                this.columnIntervalls_Intervall2_Value_R = new global::System.Data.DataColumn("Intervalls_Intervall2_Value_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall2_Value_R);
                this.columnIntervalls_Intervall2_Unit = new global::System.Data.DataColumn("Intervalls_Intervall2_Unit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall2_Unit);
                this.columnIntervalls_Intervall3_Name = new global::System.Data.DataColumn("Intervalls_Intervall3_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall3_Name);
                this.columnIntervalls_Intervall3_Value_R = new global::System.Data.DataColumn("Intervalls_Intervall3_Value_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall3_Value_R);
                this.columnIntervalls_Intervall3_Unit = new global::System.Data.DataColumn("Intervalls_Intervall3_Unit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall3_Unit);
                this.columnIntervalls_Intervall4_Name = new global::System.Data.DataColumn("Intervalls_Intervall4_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall4_Name);
                this.columnIntervalls_Intervall4_Value_R = new global::System.Data.DataColumn("Intervalls_Intervall4_Value_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall4_Value_R);
                this.columnIntervalls_Intervall4_Unit = new global::System.Data.DataColumn("Intervalls_Intervall4_Unit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_Intervall4_Unit);
                this.columnIntervalls_AllowIndividualInterval = new global::System.Data.DataColumn("Intervalls_AllowIndividualInterval", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_AllowIndividualInterval);
                this.columnIntervalls_AllowDisable = new global::System.Data.DataColumn("Intervalls_AllowDisable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalls_AllowDisable);
                this.columnLevelExpirationAlarm_SuspendDrivingLicence_2 = new global::System.Data.DataColumn("LevelExpirationAlarm_SuspendDrivingLicence_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelExpirationAlarm_SuspendDrivingLicence_2);
                this.columnLevelExpirationAlarm_AlarmValidForUsers_2 = new global::System.Data.DataColumn("LevelExpirationAlarm_AlarmValidForUsers_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelExpirationAlarm_AlarmValidForUsers_2);
                this.columnLevelExpirationAlarm_AlarmValidForMasters_2 = new global::System.Data.DataColumn("LevelExpirationAlarm_AlarmValidForMasters_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelExpirationAlarm_AlarmValidForMasters_2);
                this.columnLevelAlarm_Param_R = new global::System.Data.DataColumn("LevelAlarm_Param_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_Param_R);
                this.columnLevelAlarm_UsePopup = new global::System.Data.DataColumn("LevelAlarm_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_UsePopup);
                this.columnLevelAlarm_UseAlarmInHW = new global::System.Data.DataColumn("LevelAlarm_UseAlarmInHW", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_UseAlarmInHW);
                this.columnLevelAlarm_UseEmail = new global::System.Data.DataColumn("LevelAlarm_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_UseEmail);
                this.columnLevelAlarm_UseEmailReadConfirmation = new global::System.Data.DataColumn("LevelAlarm_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_UseEmailReadConfirmation);
                this.columnLevelAlarm_AlarmText = new global::System.Data.DataColumn("LevelAlarm_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_AlarmText);
                this.columnLevelAlarm_AlarmEmail = new global::System.Data.DataColumn("LevelAlarm_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelAlarm_AlarmEmail);
                this.columnLevelWarning_Param_R = new global::System.Data.DataColumn("LevelWarning_Param_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_Param_R);
                this.columnLevelWarning_UsePopup = new global::System.Data.DataColumn("LevelWarning_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_UsePopup);
                this.columnLevelWarning_UseWarningInHW = new global::System.Data.DataColumn("LevelWarning_UseWarningInHW", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_UseWarningInHW);
                this.columnLevelWarning_UseEmail = new global::System.Data.DataColumn("LevelWarning_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_UseEmail);
                this.columnLevelWarning_UseEmailReadConfirmation = new global::System.Data.DataColumn("LevelWarning_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_UseEmailReadConfirmation);
                this.columnLevelWarning_AlarmText = new global::System.Data.DataColumn("LevelWarning_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_AlarmText);
                this.columnLevelWarning_AlarmEmail = new global::System.Data.DataColumn("LevelWarning_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelWarning_AlarmEmail);
                this.columnLevelOverdue_Param_R = new global::System.Data.DataColumn("LevelOverdue_Param_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_Param_R);
                this.columnLevelOverdue_UsePopup = new global::System.Data.DataColumn("LevelOverdue_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_UsePopup);
                this.columnLevelOverdue_UseOverdueInHW = new global::System.Data.DataColumn("LevelOverdue_UseOverdueInHW", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_UseOverdueInHW);
                this.columnLevelOverdue_UseEmail = new global::System.Data.DataColumn("LevelOverdue_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_UseEmail);
                this.columnLevelOverdue_UseEmailReadConfirmation = new global::System.Data.DataColumn("LevelOverdue_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_UseEmailReadConfirmation);
                this.columnLevelOverdue_AlarmText = new global::System.Data.DataColumn("LevelOverdue_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_AlarmText);
                this.columnLevelOverdue_AlarmEmail = new global::System.Data.DataColumn("LevelOverdue_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelOverdue_AlarmEmail);
                this.columnLevelReset_UsePopup = new global::System.Data.DataColumn("LevelReset_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelReset_UsePopup);
                this.columnLevelReset_UseEmail = new global::System.Data.DataColumn("LevelReset_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelReset_UseEmail);
                this.columnLevelReset_UseEmailReadConfirmation = new global::System.Data.DataColumn("LevelReset_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelReset_UseEmailReadConfirmation);
                this.columnLevelReset_AlarmText = new global::System.Data.DataColumn("LevelReset_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelReset_AlarmText);
                this.columnLevelReset_AlarmEmail = new global::System.Data.DataColumn("LevelReset_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelReset_AlarmEmail);
                this.columnLevelChangeLimit_UsePopup = new global::System.Data.DataColumn("LevelChangeLimit_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelChangeLimit_UsePopup);
                this.columnLevelChangeLimit_UseEmail = new global::System.Data.DataColumn("LevelChangeLimit_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelChangeLimit_UseEmail);
                this.columnLevelChangeLimit_UseEmailReadConfirmation = new global::System.Data.DataColumn("LevelChangeLimit_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelChangeLimit_UseEmailReadConfirmation);
                this.columnLevelChangeLimit_AlarmText = new global::System.Data.DataColumn("LevelChangeLimit_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelChangeLimit_AlarmText);
                this.columnLevelChangeLimit_AlarmEmail = new global::System.Data.DataColumn("LevelChangeLimit_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelChangeLimit_AlarmEmail);
                this.columnCrashRemote_LevelPassiveCrash1_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash1_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash1_UsePopup);
                this.columnCrashRemote_LevelPassiveCrash1_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash1_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash1_UseEmail);
                this.columnCrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelPassiveCrash1_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash1_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash1_AlarmText);
                this.columnCrashRemote_LevelPassiveCrash1_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash1_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash1_AlarmEmail);
                this.columnCrashRemote_LevelPassiveCrash2_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash2_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash2_UsePopup);
                this.columnCrashRemote_LevelPassiveCrash2_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash2_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash2_UseEmail);
                this.columnCrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelPassiveCrash2_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash2_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash2_AlarmText);
                this.columnCrashRemote_LevelPassiveCrash2_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash2_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash2_AlarmEmail);
                this.columnCrashRemote_LevelPassiveCrash3_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash3_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash3_UsePopup);
                this.columnCrashRemote_LevelPassiveCrash3_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash3_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash3_UseEmail);
                this.columnCrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelPassiveCrash3_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash3_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash3_AlarmText);
                this.columnCrashRemote_LevelPassiveCrash3_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelPassiveCrash3_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelPassiveCrash3_AlarmEmail);
                this.columnCrashRemote_LevelActiveCrash1_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash1_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash1_UsePopup);
                this.columnCrashRemote_LevelActiveCrash1_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash1_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash1_UseEmail);
                this.columnCrashRemote_LevelActiveCrash1_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash1_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash1_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelActiveCrash1_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash1_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash1_AlarmText);
                this.columnCrashRemote_LevelActiveCrash1_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash1_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash1_AlarmEmail);
                this.columnCrashRemote_LevelActiveCrash2_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash2_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash2_UsePopup);
                this.columnCrashRemote_LevelActiveCrash2_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash2_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash2_UseEmail);
                this.columnCrashRemote_LevelActiveCrash2_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash2_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash2_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelActiveCrash2_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash2_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash2_AlarmText);
                this.columnCrashRemote_LevelActiveCrash2_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash2_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash2_AlarmEmail);
                this.columnCrashRemote_LevelActiveCrash3_UsePopup = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash3_UsePopup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash3_UsePopup);
                this.columnCrashRemote_LevelActiveCrash3_UseEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash3_UseEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash3_UseEmail);
                this.columnCrashRemote_LevelActiveCrash3_UseEmailReadConfirmation = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash3_UseEmailReadConfirmation", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash3_UseEmailReadConfirmation);
                this.columnCrashRemote_LevelActiveCrash3_AlarmText = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash3_AlarmText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash3_AlarmText);
                this.columnCrashRemote_LevelActiveCrash3_AlarmEmail = new global::System.Data.DataColumn("CrashRemote_LevelActiveCrash3_AlarmEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrashRemote_LevelActiveCrash3_AlarmEmail);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.column__AlarmProfieID}, true));
                this.column__AlarmProfieID.AllowDBNull = false;
                this.column__AlarmProfieID.Unique = true;
                this.columnH_AlarmProfile_Icon.AllowDBNull = false;
                this.columnH_AlarmProfile_Name.AllowDBNull = false;
                this.columnH_AlarmProfile_Name.MaxLength = 100;
                this.columnAlarmProfile_AlarmSortIconx.AllowDBNull = false;
                this.columnAlarmProfile_AlarmSort.AllowDBNull = false;
                this.columnAlarmProfile_Description.AllowDBNull = false;
                this.columnAlarmProfile_Description.MaxLength = 255;
                this.columnAlarmProfile_Param_R.ReadOnly = true;
                this.columnAlarmProfile_Param_R.MaxLength = 32;
                this.columnIntervalls_Intervall1_Name.ReadOnly = true;
                this.columnIntervalls_Intervall1_Name.MaxLength = 40;
                this.columnIntervalls_Intervall1_Value_R.ReadOnly = true;
                this.columnIntervalls_Intervall1_Unit.ReadOnly = true;
                this.columnIntervalls_Intervall2_Name.ReadOnly = true;
                this.columnIntervalls_Intervall2_Name.MaxLength = 40;
                this.columnIntervalls_Intervall2_Value_R.ReadOnly = true;
                this.columnIntervalls_Intervall2_Unit.ReadOnly = true;
                this.columnIntervalls_Intervall3_Name.ReadOnly = true;
                this.columnIntervalls_Intervall3_Name.MaxLength = 40;
                this.columnIntervalls_Intervall3_Value_R.ReadOnly = true;
                this.columnIntervalls_Intervall3_Unit.ReadOnly = true;
                this.columnIntervalls_Intervall4_Name.ReadOnly = true;
                this.columnIntervalls_Intervall4_Name.MaxLength = 40;
                this.columnIntervalls_Intervall4_Value_R.ReadOnly = true;
                this.columnIntervalls_Intervall4_Unit.ReadOnly = true;
                this.columnIntervalls_AllowIndividualInterval.ReadOnly = true;
                this.columnIntervalls_AllowDisable.ReadOnly = true;
                this.columnLevelExpirationAlarm_SuspendDrivingLicence_2.ReadOnly = true;
                this.columnLevelExpirationAlarm_AlarmValidForUsers_2.ReadOnly = true;
                this.columnLevelExpirationAlarm_AlarmValidForMasters_2.ReadOnly = true;
                this.columnLevelAlarm_Param_R.ReadOnly = true;
                this.columnLevelAlarm_Param_R.MaxLength = 32;
                this.columnLevelAlarm_UseAlarmInHW.ReadOnly = true;
                this.columnLevelAlarm_UseEmail.ReadOnly = true;
                this.columnLevelAlarm_UseEmailReadConfirmation.ReadOnly = true;
                this.columnLevelAlarm_AlarmText.MaxLength = 255;
                this.columnLevelAlarm_AlarmEmail.MaxLength = 2000;
                this.columnLevelWarning_Param_R.ReadOnly = true;
                this.columnLevelWarning_Param_R.MaxLength = 32;
                this.columnLevelWarning_UsePopup.ReadOnly = true;
                this.columnLevelWarning_UseWarningInHW.ReadOnly = true;
                this.columnLevelWarning_UseEmail.ReadOnly = true;
                this.columnLevelWarning_UseEmailReadConfirmation.ReadOnly = true;
                this.columnLevelWarning_AlarmText.ReadOnly = true;
                this.columnLevelWarning_AlarmText.MaxLength = 255;
                this.columnLevelWarning_AlarmEmail.ReadOnly = true;
                this.columnLevelWarning_AlarmEmail.MaxLength = 2000;
                this.columnLevelOverdue_Param_R.ReadOnly = true;
                this.columnLevelOverdue_Param_R.MaxLength = 32;
                this.columnLevelOverdue_UsePopup.ReadOnly = true;
                this.columnLevelOverdue_UseOverdueInHW.ReadOnly = true;
                this.columnLevelOverdue_UseEmail.ReadOnly = true;
                this.columnLevelOverdue_UseEmailReadConfirmation.ReadOnly = true;
                this.columnLevelOverdue_AlarmText.ReadOnly = true;
                this.columnLevelOverdue_AlarmText.MaxLength = 255;
                this.columnLevelOverdue_AlarmEmail.ReadOnly = true;
                this.columnLevelOverdue_AlarmEmail.MaxLength = 2000;
                this.columnLevelReset_UsePopup.AllowDBNull = false;
                this.columnLevelReset_UseEmail.ReadOnly = true;
                this.columnLevelReset_UseEmailReadConfirmation.ReadOnly = true;
                this.columnLevelReset_AlarmText.AllowDBNull = false;
                this.columnLevelReset_AlarmText.MaxLength = 255;
                this.columnLevelReset_AlarmEmail.AllowDBNull = false;
                this.columnLevelReset_AlarmEmail.MaxLength = 2000;
                this.columnLevelChangeLimit_UsePopup.ReadOnly = true;
                this.columnLevelChangeLimit_UseEmail.ReadOnly = true;
                this.columnLevelChangeLimit_UseEmailReadConfirmation.ReadOnly = true;
                this.columnLevelChangeLimit_AlarmText.ReadOnly = true;
                this.columnLevelChangeLimit_AlarmText.MaxLength = 255;
                this.columnLevelChangeLimit_AlarmEmail.ReadOnly = true;
                this.columnLevelChangeLimit_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelPassiveCrash1_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash1_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash1_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash1_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash1_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelPassiveCrash1_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash1_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelPassiveCrash2_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash2_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash2_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash2_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash2_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelPassiveCrash2_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash2_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelPassiveCrash3_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash3_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash3_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash3_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash3_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelPassiveCrash3_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelPassiveCrash3_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelActiveCrash1_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash1_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash1_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash1_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash1_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelActiveCrash1_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash1_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelActiveCrash2_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash2_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash2_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash2_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash2_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelActiveCrash2_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash2_AlarmEmail.MaxLength = 2000;
                this.columnCrashRemote_LevelActiveCrash3_UsePopup.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash3_UseEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash3_UseEmailReadConfirmation.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash3_AlarmText.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash3_AlarmText.MaxLength = 255;
                this.columnCrashRemote_LevelActiveCrash3_AlarmEmail.ReadOnly = true;
                this.columnCrashRemote_LevelActiveCrash3_AlarmEmail.MaxLength = 2000;
            }
        }
    }
}

#pragma warning restore 1591
