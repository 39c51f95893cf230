namespace SolleFen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReport : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Dr2ProfilesDetailsDataTable : global::System.Data.TypedTableBase<Dr2ProfilesDetailsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddDr2ProfilesDetailsRow(Dr2ProfilesDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2ProfilesDetailsRow AddDr2ProfilesDetailsRow(System.Guid __ProfileID, System.Guid H_Profile_Icon, string H_Profile_Name, int Profile_ProfileTypeIconx, int Profile_ProfileType, string Profile_Description, bool Profile_IsValid, System.DateTime Profile_CreationTime, System.DateTime Profile_LastChangeTime, int ProfileConfigMem_UserCount, int ProfileConfigMem_LogCount, byte ProfileConfigLogin_SmartLockV2Cfg, bool ProfileConfigLogin_LoginWithoutSeat_R, int ProfileConfigLogin_DM5LogoffAfterSeat_R, int ProfileConfigLogin_DM6OnAfterPowerOn_R, byte ProfileConfigLogin_SmartLockSleepMode, bool ProfileConfigLogin_UseBatteryLog, bool ProfileConfigLogin_UseElectrolytLED, int __ProfileConfig_DM4Loginverzoegerung_R, bool __UseClock, string ProfileConfigEvents_Event1_Name, string ProfileConfigEvents_Event1_Description, System.Guid ProfileConfigEvents_Event1_OnIcon, string ProfileConfigEvents_Event1_OnText, System.Guid ProfileConfigEvents_Event1_OffIcon, string ProfileConfigEvents_Event1_OffText, byte ProfileConfigEvents_Event1_LogMode, byte ProfileConfigEvents_Event1_OnHyst, byte ProfileConfigEvents_Event1_OffHyst, string ProfileConfigEvents_Event2_Name, string ProfileConfigEvents_Event2_Description, bool ProfileConfigEvents_Event2_ActivateGarage, System.Guid ProfileConfigEvents_Event2_OnIcon, string ProfileConfigEvents_Event2_OnText, System.Guid ProfileConfigEvents_Event2_OffIcon, string ProfileConfigEvents_Event2_OffText, byte ProfileConfigEvents_Event2_LogMode, byte ProfileConfigEvents_Event2_OnHyst, byte ProfileConfigEvents_Event2_OffHyst, byte ProfileConfigEvents_EventUsed_LogMode, byte ProfileConfigVDI_VDISeat, int ProfileConfigGPS_GPSTick, int ProfileConfigGPS_Heartbeat, bool ProfileConfigGPS_UseGPSCompression, int ProfileConfigGPS_CompressionDistance, int ProfileConfigGPS_CompressionTime, byte ProfileConfigEvents_LoadSensorEvent_LoadSensorMode) {
                Dr2ProfilesDetailsRow rowDr2ProfilesDetailsRow = ((Dr2ProfilesDetailsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        __ProfileID,
                        H_Profile_Icon,
                        H_Profile_Name,
                        Profile_ProfileTypeIconx,
                        Profile_ProfileType,
                        Profile_Description,
                        Profile_IsValid,
                        Profile_CreationTime,
                        Profile_LastChangeTime,
                        ProfileConfigMem_UserCount,
                        ProfileConfigMem_LogCount,
                        ProfileConfigLogin_SmartLockV2Cfg,
                        ProfileConfigLogin_LoginWithoutSeat_R,
                        ProfileConfigLogin_DM5LogoffAfterSeat_R,
                        ProfileConfigLogin_DM6OnAfterPowerOn_R,
                        ProfileConfigLogin_SmartLockSleepMode,
                        ProfileConfigLogin_UseBatteryLog,
                        ProfileConfigLogin_UseElectrolytLED,
                        __ProfileConfig_DM4Loginverzoegerung_R,
                        __UseClock,
                        ProfileConfigEvents_Event1_Name,
                        ProfileConfigEvents_Event1_Description,
                        ProfileConfigEvents_Event1_OnIcon,
                        ProfileConfigEvents_Event1_OnText,
                        ProfileConfigEvents_Event1_OffIcon,
                        ProfileConfigEvents_Event1_OffText,
                        ProfileConfigEvents_Event1_LogMode,
                        ProfileConfigEvents_Event1_OnHyst,
                        ProfileConfigEvents_Event1_OffHyst,
                        ProfileConfigEvents_Event2_Name,
                        ProfileConfigEvents_Event2_Description,
                        ProfileConfigEvents_Event2_ActivateGarage,
                        ProfileConfigEvents_Event2_OnIcon,
                        ProfileConfigEvents_Event2_OnText,
                        ProfileConfigEvents_Event2_OffIcon,
                        ProfileConfigEvents_Event2_OffText,
                        ProfileConfigEvents_Event2_LogMode,
                        ProfileConfigEvents_Event2_OnHyst,
                        ProfileConfigEvents_Event2_OffHyst,
                        ProfileConfigEvents_EventUsed_LogMode,
                        ProfileConfigVDI_VDISeat,
                        ProfileConfigGPS_GPSTick,
                        ProfileConfigGPS_Heartbeat,
                        ProfileConfigGPS_UseGPSCompression,
                        ProfileConfigGPS_CompressionDistance,
                        ProfileConfigGPS_CompressionTime,
                        ProfileConfigEvents_LoadSensorEvent_LoadSensorMode};
                rowDr2ProfilesDetailsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDr2ProfilesDetailsRow);
                return rowDr2ProfilesDetailsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2ProfilesDetailsRow FindBy__ProfileID(System.Guid __ProfileID) {
                return ((Dr2ProfilesDetailsRow)(this.Rows.Find(new object[] {
                            __ProfileID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                DataSetReport.Dr2ProfilesDetailsDataTable cln = ((DataSetReport.Dr2ProfilesDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DataSetReport.Dr2ProfilesDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.column__ProfileID = base.Columns["__ProfileID"];
                this.columnH_Profile_Icon = base.Columns["H_Profile_Icon"];
                this.columnH_Profile_Name = base.Columns["H_Profile_Name"];
                this.columnProfile_ProfileTypeIconx = base.Columns["Profile_ProfileTypeIconx"];
                this.columnProfile_ProfileType = base.Columns["Profile_ProfileType"];
                this.columnProfile_Description = base.Columns["Profile_Description"];
                this.columnProfile_IsValid = base.Columns["Profile_IsValid"];
                this.columnProfile_CreationTime = base.Columns["Profile_CreationTime"];
                this.columnProfile_LastChangeTime = base.Columns["Profile_LastChangeTime"];
                this.columnProfileConfigMem_UserCount = base.Columns["ProfileConfigMem_UserCount"];
                this.columnProfileConfigMem_LogCount = base.Columns["ProfileConfigMem_LogCount"];
                this.columnProfileConfigLogin_SmartLockV2Cfg = base.Columns["ProfileConfigLogin_SmartLockV2Cfg"];
                this.columnProfileConfigLogin_LoginWithoutSeat_R = base.Columns["ProfileConfigLogin_LoginWithoutSeat_R"];
                this.columnProfileConfigLogin_DM5LogoffAfterSeat_R = base.Columns["ProfileConfigLogin_DM5LogoffAfterSeat_R"];
                this.columnProfileConfigLogin_DM6OnAfterPowerOn_R = base.Columns["ProfileConfigLogin_DM6OnAfterPowerOn_R"];
                this.columnProfileConfigLogin_SmartLockSleepMode = base.Columns["ProfileConfigLogin_SmartLockSleepMode"];
                this.columnProfileConfigLogin_UseBatteryLog = base.Columns["ProfileConfigLogin_UseBatteryLog"];
                this.columnProfileConfigLogin_UseElectrolytLED = base.Columns["ProfileConfigLogin_UseElectrolytLED"];
                this.column__ProfileConfig_DM4Loginverzoegerung_R = base.Columns["__ProfileConfig_DM4Loginverzoegerung_R"];
                this.column__UseClock = base.Columns["__UseClock"];
                this.columnProfileConfigEvents_Event1_Name = base.Columns["ProfileConfigEvents_Event1_Name"];
                this.columnProfileConfigEvents_Event1_Description = base.Columns["ProfileConfigEvents_Event1_Description"];
                this.columnProfileConfigEvents_Event1_OnIcon = base.Columns["ProfileConfigEvents_Event1_OnIcon"];
                this.columnProfileConfigEvents_Event1_OnText = base.Columns["ProfileConfigEvents_Event1_OnText"];
                this.columnProfileConfigEvents_Event1_OffIcon = base.Columns["ProfileConfigEvents_Event1_OffIcon"];
                this.columnProfileConfigEvents_Event1_OffText = base.Columns["ProfileConfigEvents_Event1_OffText"];
                this.columnProfileConfigEvents_Event1_LogMode = base.Columns["ProfileConfigEvents_Event1_LogMode"];
                this.columnProfileConfigEvents_Event1_OnHyst = base.Columns["ProfileConfigEvents_Event1_OnHyst"];
                this.columnProfileConfigEvents_Event1_OffHyst = base.Columns["ProfileConfigEvents_Event1_OffHyst"];
                this.columnProfileConfigEvents_Event2_Name = base.Columns["ProfileConfigEvents_Event2_Name"];
                this.columnProfileConfigEvents_Event2_Description = base.Columns["ProfileConfigEvents_Event2_Description"];
                this.columnProfileConfigEvents_Event2_ActivateGarage = base.Columns["ProfileConfigEvents_Event2_ActivateGarage"];
                this.columnProfileConfigEvents_Event2_OnIcon = base.Columns["ProfileConfigEvents_Event2_OnIcon"];
                this.columnProfileConfigEvents_Event2_OnText = base.Columns["ProfileConfigEvents_Event2_OnText"];
                this.columnProfileConfigEvents_Event2_OffIcon = base.Columns["ProfileConfigEvents_Event2_OffIcon"];
                this.columnProfileConfigEvents_Event2_OffText = base.Columns["ProfileConfigEvents_Event2_OffText"];
                this.columnProfileConfigEvents_Event2_LogMode = base.Columns["ProfileConfigEvents_Event2_LogMode"];
                this.columnProfileConfigEvents_Event2_OnHyst = base.Columns["ProfileConfigEvents_Event2_OnHyst"];
                this.columnProfileConfigEvents_Event2_OffHyst = base.Columns["ProfileConfigEvents_Event2_OffHyst"];
                this.columnProfileConfigEvents_EventUsed_LogMode = base.Columns["ProfileConfigEvents_EventUsed_LogMode"];
                this.columnProfileConfigVDI_VDISeat = base.Columns["ProfileConfigVDI_VDISeat"];
                this.columnProfileConfigGPS_GPSTick = base.Columns["ProfileConfigGPS_GPSTick"];
                this.columnProfileConfigGPS_Heartbeat = base.Columns["ProfileConfigGPS_Heartbeat"];
                this.columnProfileConfigGPS_UseGPSCompression = base.Columns["ProfileConfigGPS_UseGPSCompression"];
                this.columnProfileConfigGPS_CompressionDistance = base.Columns["ProfileConfigGPS_CompressionDistance"];
                this.columnProfileConfigGPS_CompressionTime = base.Columns["ProfileConfigGPS_CompressionTime"];
                this.columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode = base.Columns["ProfileConfigEvents_LoadSensorEvent_LoadSensorMode"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.column__ProfileID = new global::System.Data.DataColumn("__ProfileID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileID);
                this.columnH_Profile_Icon = new global::System.Data.DataColumn("H_Profile_Icon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnH_Profile_Icon);
                this.columnH_Profile_Name = new global::System.Data.DataColumn("H_Profile_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnH_Profile_Name);
                this.columnProfile_ProfileTypeIconx = new global::System.Data.DataColumn("Profile_ProfileTypeIconx", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_ProfileTypeIconx);
                this.columnProfile_ProfileType = new global::System.Data.DataColumn("Profile_ProfileType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_ProfileType);
                this.columnProfile_Description = new global::System.Data.DataColumn("Profile_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_Description);
                this.columnProfile_IsValid = new global::System.Data.DataColumn("Profile_IsValid", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_IsValid);
                this.columnProfile_CreationTime = new global::System.Data.DataColumn("Profile_CreationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_CreationTime);
                this.columnProfile_LastChangeTime = new global::System.Data.DataColumn("Profile_LastChangeTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfile_LastChangeTime);
                this.columnProfileConfigMem_UserCount = new global::System.Data.DataColumn("ProfileConfigMem_UserCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigMem_UserCount);
                this.columnProfileConfigMem_LogCount = new global::System.Data.DataColumn("ProfileConfigMem_LogCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigMem_LogCount);
                this.columnProfileConfigLogin_SmartLockV2Cfg = new global::System.Data.DataColumn("ProfileConfigLogin_SmartLockV2Cfg", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_SmartLockV2Cfg);
                this.columnProfileConfigLogin_LoginWithoutSeat_R = new global::System.Data.DataColumn("ProfileConfigLogin_LoginWithoutSeat_R", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_LoginWithoutSeat_R);
                this.columnProfileConfigLogin_DM5LogoffAfterSeat_R = new global::System.Data.DataColumn("ProfileConfigLogin_DM5LogoffAfterSeat_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_DM5LogoffAfterSeat_R);
                this.columnProfileConfigLogin_DM6OnAfterPowerOn_R = new global::System.Data.DataColumn("ProfileConfigLogin_DM6OnAfterPowerOn_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_DM6OnAfterPowerOn_R);
                this.columnProfileConfigLogin_SmartLockSleepMode = new global::System.Data.DataColumn("ProfileConfigLogin_SmartLockSleepMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_SmartLockSleepMode);
                this.columnProfileConfigLogin_UseBatteryLog = new global::System.Data.DataColumn("ProfileConfigLogin_UseBatteryLog", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_UseBatteryLog);
                this.columnProfileConfigLogin_UseElectrolytLED = new global::System.Data.DataColumn("ProfileConfigLogin_UseElectrolytLED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_UseElectrolytLED);
                this.column__ProfileConfig_DM4Loginverzoegerung_R = new global::System.Data.DataColumn("__ProfileConfig_DM4Loginverzoegerung_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfig_DM4Loginverzoegerung_R);
                this.column__UseClock = new global::System.Data.DataColumn("__UseClock", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__UseClock);
                this.columnProfileConfigEvents_Event1_Name = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_Name);
                this.columnProfileConfigEvents_Event1_Description = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_Description);
                this.columnProfileConfigEvents_Event1_OnIcon = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OnIcon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OnIcon);
                this.columnProfileConfigEvents_Event1_OnText = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OnText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OnText);
                this.columnProfileConfigEvents_Event1_OffIcon = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OffIcon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OffIcon);
                this.columnProfileConfigEvents_Event1_OffText = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OffText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OffText);
                this.columnProfileConfigEvents_Event1_LogMode = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_LogMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_LogMode);
                this.columnProfileConfigEvents_Event1_OnHyst = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OnHyst", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OnHyst);
                this.columnProfileConfigEvents_Event1_OffHyst = new global::System.Data.DataColumn("ProfileConfigEvents_Event1_OffHyst", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event1_OffHyst);
                this.columnProfileConfigEvents_Event2_Name = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_Name);
                this.columnProfileConfigEvents_Event2_Description = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_Description);
                this.columnProfileConfigEvents_Event2_ActivateGarage = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_ActivateGarage", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_ActivateGarage);
                this.columnProfileConfigEvents_Event2_OnIcon = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OnIcon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OnIcon);
                this.columnProfileConfigEvents_Event2_OnText = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OnText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OnText);
                this.columnProfileConfigEvents_Event2_OffIcon = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OffIcon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OffIcon);
                this.columnProfileConfigEvents_Event2_OffText = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OffText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OffText);
                this.columnProfileConfigEvents_Event2_LogMode = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_LogMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_LogMode);
                this.columnProfileConfigEvents_Event2_OnHyst = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OnHyst", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OnHyst);
                this.columnProfileConfigEvents_Event2_OffHyst = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_OffHyst", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_OffHyst);
                this.columnProfileConfigEvents_EventUsed_LogMode = new global::System.Data.DataColumn("ProfileConfigEvents_EventUsed_LogMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_EventUsed_LogMode);
                this.columnProfileConfigVDI_VDISeat = new global::System.Data.DataColumn("ProfileConfigVDI_VDISeat", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigVDI_VDISeat);
                this.columnProfileConfigGPS_GPSTick = new global::System.Data.DataColumn("ProfileConfigGPS_GPSTick", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigGPS_GPSTick);
                this.columnProfileConfigGPS_Heartbeat = new global::System.Data.DataColumn("ProfileConfigGPS_Heartbeat", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigGPS_Heartbeat);
                this.columnProfileConfigGPS_UseGPSCompression = new global::System.Data.DataColumn("ProfileConfigGPS_UseGPSCompression", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigGPS_UseGPSCompression);
                this.columnProfileConfigGPS_CompressionDistance = new global::System.Data.DataColumn("ProfileConfigGPS_CompressionDistance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigGPS_CompressionDistance);
                this.columnProfileConfigGPS_CompressionTime = new global::System.Data.DataColumn("ProfileConfigGPS_CompressionTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigGPS_CompressionTime);
                this.columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode = new global::System.Data.DataColumn("ProfileConfigEvents_LoadSensorEvent_LoadSensorMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.column__ProfileID}, true));
                this.column__ProfileID.AllowDBNull = false;
                this.column__ProfileID.Unique = true;
                this.columnH_Profile_Icon.AllowDBNull = false;
                this.columnH_Profile_Name.AllowDBNull = false;
                this.columnH_Profile_Name.MaxLength = 100;
                this.columnProfile_ProfileTypeIconx.AllowDBNull = false;
                this.columnProfile_ProfileType.AllowDBNull = false;
                this.columnProfile_Description.AllowDBNull = false;
                this.columnProfile_Description.MaxLength = 255;
                this.columnProfile_IsValid.AllowDBNull = false;
                this.columnProfile_CreationTime.AllowDBNull = false;
                this.columnProfile_LastChangeTime.AllowDBNull = false;
                this.columnProfileConfigMem_UserCount.AllowDBNull = false;
                this.columnProfileConfigMem_LogCount.AllowDBNull = false;
                this.columnProfileConfigLogin_SmartLockV2Cfg.ReadOnly = true;
                this.columnProfileConfigLogin_LoginWithoutSeat_R.AllowDBNull = false;
                this.columnProfileConfigLogin_DM5LogoffAfterSeat_R.AllowDBNull = false;
                this.columnProfileConfigLogin_DM6OnAfterPowerOn_R.AllowDBNull = false;
                this.columnProfileConfigLogin_SmartLockSleepMode.ReadOnly = true;
                this.columnProfileConfigLogin_UseBatteryLog.AllowDBNull = false;
                this.columnProfileConfigLogin_UseElectrolytLED.ReadOnly = true;
                this.column__ProfileConfig_DM4Loginverzoegerung_R.AllowDBNull = false;
                this.column__UseClock.AllowDBNull = false;
                this.columnProfileConfigEvents_Event1_Name.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_Name.MaxLength = 40;
                this.columnProfileConfigEvents_Event1_Description.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_Description.MaxLength = 100;
                this.columnProfileConfigEvents_Event1_OnIcon.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OnText.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OnText.MaxLength = 50;
                this.columnProfileConfigEvents_Event1_OffIcon.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OffText.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OffText.MaxLength = 50;
                this.columnProfileConfigEvents_Event1_LogMode.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OnHyst.ReadOnly = true;
                this.columnProfileConfigEvents_Event1_OffHyst.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_Name.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_Name.MaxLength = 40;
                this.columnProfileConfigEvents_Event2_Description.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_Description.MaxLength = 100;
                this.columnProfileConfigEvents_Event2_ActivateGarage.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OnIcon.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OnText.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OnText.MaxLength = 50;
                this.columnProfileConfigEvents_Event2_OffIcon.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OffText.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OffText.MaxLength = 50;
                this.columnProfileConfigEvents_Event2_LogMode.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OnHyst.ReadOnly = true;
                this.columnProfileConfigEvents_Event2_OffHyst.ReadOnly = true;
                this.columnProfileConfigEvents_EventUsed_LogMode.ReadOnly = true;
                this.columnProfileConfigVDI_VDISeat.AllowDBNull = false;
                this.columnProfileConfigGPS_GPSTick.AllowDBNull = false;
                this.columnProfileConfigGPS_Heartbeat.AllowDBNull = false;
                this.columnProfileConfigGPS_UseGPSCompression.AllowDBNull = false;
                this.columnProfileConfigGPS_CompressionDistance.AllowDBNull = false;
                this.columnProfileConfigGPS_CompressionTime.AllowDBNull = false;
                this.columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2ProfilesDetailsRow NewDr2ProfilesDetailsRow() {
                return ((Dr2ProfilesDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Dr2ProfilesDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(Dr2ProfilesDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Dr2ProfilesDetailsRowChanged != null)) {
                    this.Dr2ProfilesDetailsRowChanged(this, new Dr2ProfilesDetailsRowChangeEvent(((Dr2ProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Dr2ProfilesDetailsRowChanging != null)) {
                    this.Dr2ProfilesDetailsRowChanging(this, new Dr2ProfilesDetailsRowChangeEvent(((Dr2ProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
