namespace SolleFen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReport : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Dr2CrashProfilesDetailsDataTable : global::System.Data.TypedTableBase<Dr2CrashProfilesDetailsRow> {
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
                this.columnProfileConfigR2_R2PassiveCrash_2 = new global::System.Data.DataColumn("ProfileConfigR2_R2PassiveCrash_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2PassiveCrash_2);
                this.columnProfileConfigR2_R2PassiveFlash_2 = new global::System.Data.DataColumn("ProfileConfigR2_R2PassiveFlash_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2PassiveFlash_2);
                this.columnProfileConfigR2_R2PassiveRelais_2 = new global::System.Data.DataColumn("ProfileConfigR2_R2PassiveRelais_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2PassiveRelais_2);
                this.columnProfileConfigR2_R2ActiveFlash_2 = new global::System.Data.DataColumn("ProfileConfigR2_R2ActiveFlash_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2ActiveFlash_2);
                this.columnProfileConfigR2_R2ActiveRelais_2 = new global::System.Data.DataColumn("ProfileConfigR2_R2ActiveRelais_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2ActiveRelais_2);
                this.columnProfileConfigR2_R2DM2OffAfterFlash_R = new global::System.Data.DataColumn("ProfileConfigR2_R2DM2OffAfterFlash_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_R2DM2OffAfterFlash_R);
                this.columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2);
                this.columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2);
                this.columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2);
                this.columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2);
                this.columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2 = new global::System.Data.DataColumn("ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2);
                this.columnProfileConfigR3_R3DM2OffAfterFlash_R = new global::System.Data.DataColumn("ProfileConfigR3_R3DM2OffAfterFlash_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR3_R3DM2OffAfterFlash_R);
                this.column__ProfileConfig_DM3ResetAfterCrash_R = new global::System.Data.DataColumn("__ProfileConfig_DM3ResetAfterCrash_R", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfig_DM3ResetAfterCrash_R);
                this.column__ProfileConfigCS_SetText = new global::System.Data.DataColumn("__ProfileConfigCS_SetText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfigCS_SetText);
                this.column__ProfileConfigCS_Para1 = new global::System.Data.DataColumn("__ProfileConfigCS_Para1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfigCS_Para1);
                this.column__ProfileConfigCS_Para2 = new global::System.Data.DataColumn("__ProfileConfigCS_Para2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfigCS_Para2);
                this.column__ProfileConfigCS_MaxValues = new global::System.Data.DataColumn("__ProfileConfigCS_MaxValues", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column__ProfileConfigCS_MaxValues);
                this.columnProfileConfigCS_SetTextDescription = new global::System.Data.DataColumn("ProfileConfigCS_SetTextDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_SetTextDescription);
                this.columnProfileConfigCS_Trigger = new global::System.Data.DataColumn("ProfileConfigCS_Trigger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_Trigger);
                this.columnProfileConfigCS_XAxis_V = new global::System.Data.DataColumn("ProfileConfigCS_XAxis_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_XAxis_V);
                this.columnProfileConfigCS_YAxis_V = new global::System.Data.DataColumn("ProfileConfigCS_YAxis_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_YAxis_V);
                this.columnProfileConfigCS_ZAxis_V = new global::System.Data.DataColumn("ProfileConfigCS_ZAxis_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_ZAxis_V);
                this.columnProfileConfigCS_Mic_V = new global::System.Data.DataColumn("ProfileConfigCS_Mic_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_Mic_V);
                this.columnProfileConfigCS_Vib_V = new global::System.Data.DataColumn("ProfileConfigCS_Vib_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_Vib_V);
                this.columnProfileConfigCS_ThresholdAxis = new global::System.Data.DataColumn("ProfileConfigCS_ThresholdAxis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_ThresholdAxis);
                this.columnProfileConfigCS_C123 = new global::System.Data.DataColumn("ProfileConfigCS_C123", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C123);
                this.columnProfileConfigCS_C1_V = new global::System.Data.DataColumn("ProfileConfigCS_C1_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C1_V);
                this.columnProfileConfigCS_C2_V = new global::System.Data.DataColumn("ProfileConfigCS_C2_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C2_V);
                this.columnProfileConfigCS_C3_V = new global::System.Data.DataColumn("ProfileConfigCS_C3_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C3_V);
                this.columnProfileConfigCS_ThresholdMic = new global::System.Data.DataColumn("ProfileConfigCS_ThresholdMic", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_ThresholdMic);
                this.columnProfileConfigR2_Level_V_2 = new global::System.Data.DataColumn("ProfileConfigR2_Level_V_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigR2_Level_V_2);
                this.columnProfileConfigCS_MicGain = new global::System.Data.DataColumn("ProfileConfigCS_MicGain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_MicGain);
                this.columnProfileConfigCS_C123Mic = new global::System.Data.DataColumn("ProfileConfigCS_C123Mic", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C123Mic);
                this.columnProfileConfigCS_C1Mic_V = new global::System.Data.DataColumn("ProfileConfigCS_C1Mic_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C1Mic_V);
                this.columnProfileConfigCS_C2Mic_V = new global::System.Data.DataColumn("ProfileConfigCS_C2Mic_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C2Mic_V);
                this.columnProfileConfigCS_C3Mic_V = new global::System.Data.DataColumn("ProfileConfigCS_C3Mic_V", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileConfigCS_C3Mic_V);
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
                this.columnProfileConfigR2_R2PassiveCrash_2.ReadOnly = true;
                this.columnProfileConfigR2_R2PassiveFlash_2.ReadOnly = true;
                this.columnProfileConfigR2_R2PassiveRelais_2.ReadOnly = true;
                this.columnProfileConfigR2_R2ActiveFlash_2.ReadOnly = true;
                this.columnProfileConfigR2_R2ActiveRelais_2.ReadOnly = true;
                this.columnProfileConfigR2_R2DM2OffAfterFlash_R.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2.ReadOnly = true;
                this.columnProfileConfigR3_R3DM2OffAfterFlash_R.ReadOnly = true;
                this.column__ProfileConfig_DM3ResetAfterCrash_R.AllowDBNull = false;
                this.column__ProfileConfigCS_SetText.ReadOnly = true;
                this.column__ProfileConfigCS_SetText.MaxLength = 255;
                this.column__ProfileConfigCS_Para1.ReadOnly = true;
                this.column__ProfileConfigCS_Para1.MaxLength = 255;
                this.column__ProfileConfigCS_Para2.ReadOnly = true;
                this.column__ProfileConfigCS_Para2.MaxLength = 255;
                this.column__ProfileConfigCS_MaxValues.ReadOnly = true;
                this.column__ProfileConfigCS_MaxValues.MaxLength = 255;
                this.columnProfileConfigCS_SetTextDescription.ReadOnly = true;
                this.columnProfileConfigCS_SetTextDescription.MaxLength = 255;
                this.columnProfileConfigCS_Trigger.ReadOnly = true;
                this.columnProfileConfigCS_Trigger.MaxLength = 255;
                this.columnProfileConfigCS_XAxis_V.ReadOnly = true;
                this.columnProfileConfigCS_XAxis_V.MaxLength = 255;
                this.columnProfileConfigCS_YAxis_V.ReadOnly = true;
                this.columnProfileConfigCS_YAxis_V.MaxLength = 255;
                this.columnProfileConfigCS_ZAxis_V.ReadOnly = true;
                this.columnProfileConfigCS_ZAxis_V.MaxLength = 255;
                this.columnProfileConfigCS_Mic_V.ReadOnly = true;
                this.columnProfileConfigCS_Mic_V.MaxLength = 255;
                this.columnProfileConfigCS_Vib_V.ReadOnly = true;
                this.columnProfileConfigCS_Vib_V.MaxLength = 255;
                this.columnProfileConfigCS_ThresholdAxis.ReadOnly = true;
                this.columnProfileConfigCS_ThresholdAxis.MaxLength = 255;
                this.columnProfileConfigCS_C123.ReadOnly = true;
                this.columnProfileConfigCS_C123.MaxLength = 255;
                this.columnProfileConfigCS_C1_V.ReadOnly = true;
                this.columnProfileConfigCS_C1_V.MaxLength = 255;
                this.columnProfileConfigCS_C2_V.ReadOnly = true;
                this.columnProfileConfigCS_C2_V.MaxLength = 255;
                this.columnProfileConfigCS_C3_V.ReadOnly = true;
                this.columnProfileConfigCS_C3_V.MaxLength = 255;
                this.columnProfileConfigCS_ThresholdMic.ReadOnly = true;
                this.columnProfileConfigCS_ThresholdMic.MaxLength = 255;
                this.columnProfileConfigR2_Level_V_2.ReadOnly = true;
                this.columnProfileConfigR2_Level_V_2.MaxLength = 255;
                this.columnProfileConfigCS_MicGain.ReadOnly = true;
                this.columnProfileConfigCS_MicGain.MaxLength = 255;
                this.columnProfileConfigCS_C123Mic.ReadOnly = true;
                this.columnProfileConfigCS_C123Mic.MaxLength = 255;
                this.columnProfileConfigCS_C1Mic_V.ReadOnly = true;
                this.columnProfileConfigCS_C1Mic_V.MaxLength = 255;
                this.columnProfileConfigCS_C2Mic_V.ReadOnly = true;
                this.columnProfileConfigCS_C2Mic_V.MaxLength = 255;
                this.columnProfileConfigCS_C3Mic_V.ReadOnly = true;
                this.columnProfileConfigCS_C3Mic_V.MaxLength = 255;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2CrashProfilesDetailsRow NewDr2CrashProfilesDetailsRow() {
                return ((Dr2CrashProfilesDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Dr2CrashProfilesDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(Dr2CrashProfilesDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Dr2CrashProfilesDetailsRowChanged != null)) {
                    this.Dr2CrashProfilesDetailsRowChanged(this, new Dr2CrashProfilesDetailsRowChangeEvent(((Dr2CrashProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Dr2CrashProfilesDetailsRowChanging != null)) {
                    this.Dr2CrashProfilesDetailsRowChanging(this, new Dr2CrashProfilesDetailsRowChangeEvent(((Dr2CrashProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Dr2CrashProfilesDetailsRowDeleted != null)) {
                    this.Dr2CrashProfilesDetailsRowDeleted(this, new Dr2CrashProfilesDetailsRowChangeEvent(((Dr2CrashProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Dr2CrashProfilesDetailsRowDeleting != null)) {
                    this.Dr2CrashProfilesDetailsRowDeleting(this, new Dr2CrashProfilesDetailsRowChangeEvent(((Dr2CrashProfilesDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveDr2CrashProfilesDetailsRow(Dr2CrashProfilesDetailsRow row) {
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
                attribute2.FixedValue = "Dr2CrashProfilesDetailsDataTable";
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
    }
}
