namespace SolleFen {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Dr2ProfilesListDataTable : global::System.Data.TypedTableBase<Dr2ProfilesListRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.column__ProfileID = new global::System.Data.DataColumn("__ProfileID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileID);
                this.columnS_Profile_Icon = new global::System.Data.DataColumn("S_Profile_Icon", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnS_Profile_Icon);
                this.columnS_Profile_Name = new global::System.Data.DataColumn("S_Profile_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnS_Profile_Name);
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
                this.columnProfileConfigLogin_LoginWithoutSeat_2 = new global::System.Data.DataColumn("ProfileConfigLogin_LoginWithoutSeat_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_LoginWithoutSeat_2);
                this.columnProfileConfigLogin_DM5LogoffAfterSeat_R = new global::System.Data.DataColumn("ProfileConfigLogin_DM5LogoffAfterSeat_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_DM5LogoffAfterSeat_R);
                this.columnProfileConfigLogin_DM6OnAfterPowerOn_R = new global::System.Data.DataColumn("ProfileConfigLogin_DM6OnAfterPowerOn_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_DM6OnAfterPowerOn_R);
                this.columnProfileConfigLogin_SmartLockSleepMode_2 = new global::System.Data.DataColumn("ProfileConfigLogin_SmartLockSleepMode_2", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_SmartLockSleepMode_2);
                this.columnProfileConfigLogin_UseBatteryLog_2 = new global::System.Data.DataColumn("ProfileConfigLogin_UseBatteryLog_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_UseBatteryLog_2);
                this.columnProfileConfigLogin_UseElectrolytLED_2 = new global::System.Data.DataColumn("ProfileConfigLogin_UseElectrolytLED_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigLogin_UseElectrolytLED_2);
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
                this.columnProfileConfigEvents_Event2_ActivateGarage_2 = new global::System.Data.DataColumn("ProfileConfigEvents_Event2_ActivateGarage_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigEvents_Event2_ActivateGarage_2);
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
                this.columnS_Profile_Icon.AllowDBNull = false;
                this.columnS_Profile_Name.AllowDBNull = false;
                this.columnS_Profile_Name.MaxLength = 100;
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
                this.columnProfileConfigLogin_LoginWithoutSeat_2.AllowDBNull = false;
                this.columnProfileConfigLogin_DM5LogoffAfterSeat_R.AllowDBNull = false;
                this.columnProfileConfigLogin_DM6OnAfterPowerOn_R.AllowDBNull = false;
                this.columnProfileConfigLogin_SmartLockSleepMode_2.ReadOnly = true;
                this.columnProfileConfigLogin_UseBatteryLog_2.AllowDBNull = false;
                this.columnProfileConfigLogin_UseElectrolytLED_2.ReadOnly = true;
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
                this.columnProfileConfigEvents_Event2_ActivateGarage_2.ReadOnly = true;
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
            public Dr2ProfilesListRow NewDr2ProfilesListRow() {
                return ((Dr2ProfilesListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Dr2ProfilesListRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(Dr2ProfilesListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Dr2ProfilesListRowChanged != null)) {
                    this.Dr2ProfilesListRowChanged(this, new Dr2ProfilesListRowChangeEvent(((Dr2ProfilesListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Dr2ProfilesListRowChanging != null)) {
                    this.Dr2ProfilesListRowChanging(this, new Dr2ProfilesListRowChangeEvent(((Dr2ProfilesListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Dr2ProfilesListRowDeleted != null)) {
                    this.Dr2ProfilesListRowDeleted(this, new Dr2ProfilesListRowChangeEvent(((Dr2ProfilesListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Dr2ProfilesListRowDeleting != null)) {
                    this.Dr2ProfilesListRowDeleting(this, new Dr2ProfilesListRowChangeEvent(((Dr2ProfilesListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveDr2ProfilesListRow(Dr2ProfilesListRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetReport ds = new DataSetReport();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "Dr2ProfilesListDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Dr2AlarmProfilesListDataTable : global::System.Data.TypedTableBase<Dr2AlarmProfilesListRow> {
            
            private global::System.Data.DataColumn column__AlarmProfieID;
            
            private global::System.Data.DataColumn columnS_AlarmProfile_Icon;
            
            private global::System.Data.DataColumn columnS_AlarmProfile_Name;
            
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
        }
    }
}
