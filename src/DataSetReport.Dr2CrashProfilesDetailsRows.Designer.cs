namespace SolleFen {
    
    
    public partial class DataSetReport : global::System.Data.DataSet {
        public partial class Dr2CrashProfilesDetailsDataTable : global::System.Data.TypedTableBase<Dr2CrashProfilesDetailsRow> {
                        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2CrashProfilesDetailsRow AddDr2CrashProfilesDetailsRow(System.Guid __ProfileID, System.Guid H_Profile_Icon, string H_Profile_Name, int Profile_ProfileTypeIconx, int Profile_ProfileType, string Profile_Description, bool Profile_IsValid, System.DateTime Profile_CreationTime, System.DateTime Profile_LastChangeTime, bool ProfileConfigR2_R2PassiveCrash_2, bool ProfileConfigR2_R2PassiveFlash_2, bool ProfileConfigR2_R2PassiveRelais_2, bool ProfileConfigR2_R2ActiveFlash_2, bool ProfileConfigR2_R2ActiveRelais_2, int ProfileConfigR2_R2DM2OffAfterFlash_R, bool ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2, int ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, bool ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2, bool ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, int ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2, bool ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, bool ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2, int ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2, bool ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2, bool ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2, int ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2, bool ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, bool ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2, int ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, bool ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2, bool ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, int ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2, bool ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2, int ProfileConfigR3_R3DM2OffAfterFlash_R, int __ProfileConfig_DM3ResetAfterCrash_R, string __ProfileConfigCS_SetText, string __ProfileConfigCS_Para1, string __ProfileConfigCS_Para2, string __ProfileConfigCS_MaxValues, string ProfileConfigCS_SetTextDescription, string ProfileConfigCS_Trigger, string ProfileConfigCS_XAxis_V, string ProfileConfigCS_YAxis_V, string ProfileConfigCS_ZAxis_V, string ProfileConfigCS_Mic_V, string ProfileConfigCS_Vib_V, string ProfileConfigCS_ThresholdAxis, string ProfileConfigCS_C123, string ProfileConfigCS_C1_V, string ProfileConfigCS_C2_V, string ProfileConfigCS_C3_V, string ProfileConfigCS_ThresholdMic, string ProfileConfigR2_Level_V_2, string ProfileConfigCS_MicGain, string ProfileConfigCS_C123Mic, string ProfileConfigCS_C1Mic_V, string ProfileConfigCS_C2Mic_V, string ProfileConfigCS_C3Mic_V) {
                Dr2CrashProfilesDetailsRow rowDr2CrashProfilesDetailsRow = ((Dr2CrashProfilesDetailsRow)(this.NewRow()));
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
                        ProfileConfigR2_R2PassiveCrash_2,
                        ProfileConfigR2_R2PassiveFlash_2,
                        ProfileConfigR2_R2PassiveRelais_2,
                        ProfileConfigR2_R2ActiveFlash_2,
                        ProfileConfigR2_R2ActiveRelais_2,
                        ProfileConfigR2_R2DM2OffAfterFlash_R,
                        ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2,
                        ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2,
                        ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2,
                        ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2,
                        ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2,
                        ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2,
                        ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2,
                        ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2,
                        ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2,
                        ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2,
                        ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2,
                        ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2,
                        ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2,
                        ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2,
                        ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2,
                        ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2,
                        ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2,
                        ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2,
                        ProfileConfigR3_R3DM2OffAfterFlash_R,
                        __ProfileConfig_DM3ResetAfterCrash_R,
                        __ProfileConfigCS_SetText,
                        __ProfileConfigCS_Para1,
                        __ProfileConfigCS_Para2,
                        __ProfileConfigCS_MaxValues,
                        ProfileConfigCS_SetTextDescription,
                        ProfileConfigCS_Trigger,
                        ProfileConfigCS_XAxis_V,
                        ProfileConfigCS_YAxis_V,
                        ProfileConfigCS_ZAxis_V,
                        ProfileConfigCS_Mic_V,
                        ProfileConfigCS_Vib_V,
                        ProfileConfigCS_ThresholdAxis,
                        ProfileConfigCS_C123,
                        ProfileConfigCS_C1_V,
                        ProfileConfigCS_C2_V,
                        ProfileConfigCS_C3_V,
                        ProfileConfigCS_ThresholdMic,
                        ProfileConfigR2_Level_V_2,
                        ProfileConfigCS_MicGain,
                        ProfileConfigCS_C123Mic,
                        ProfileConfigCS_C1Mic_V,
                        ProfileConfigCS_C2Mic_V,
                        ProfileConfigCS_C3Mic_V};
                rowDr2CrashProfilesDetailsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDr2CrashProfilesDetailsRow);
                return rowDr2CrashProfilesDetailsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Dr2CrashProfilesDetailsRow FindBy__ProfileID(System.Guid __ProfileID) {
                return ((Dr2CrashProfilesDetailsRow)(this.Rows.Find(new object[] {
                            __ProfileID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                Dr2CrashProfilesDetailsDataTable cln = ((Dr2CrashProfilesDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Dr2CrashProfilesDetailsDataTable();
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
                this.columnProfileConfigR2_R2PassiveCrash_2 = base.Columns["ProfileConfigR2_R2PassiveCrash_2"];
                this.columnProfileConfigR2_R2PassiveFlash_2 = base.Columns["ProfileConfigR2_R2PassiveFlash_2"];
                this.columnProfileConfigR2_R2PassiveRelais_2 = base.Columns["ProfileConfigR2_R2PassiveRelais_2"];
                this.columnProfileConfigR2_R2ActiveFlash_2 = base.Columns["ProfileConfigR2_R2ActiveFlash_2"];
                this.columnProfileConfigR2_R2ActiveRelais_2 = base.Columns["ProfileConfigR2_R2ActiveRelais_2"];
                this.columnProfileConfigR2_R2DM2OffAfterFlash_R = base.Columns["ProfileConfigR2_R2DM2OffAfterFlash_R"];
                this.columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1PassiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2"];
                this.columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1ActiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2PassiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2ActiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3PassiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3ActiveLog_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2"];
                this.columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2 = base.Columns["ProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2"];
                this.columnProfileConfigR3_R3DM2OffAfterFlash_R = base.Columns["ProfileConfigR3_R3DM2OffAfterFlash_R"];
                this.column__ProfileConfig_DM3ResetAfterCrash_R = base.Columns["__ProfileConfig_DM3ResetAfterCrash_R"];
                this.column__ProfileConfigCS_SetText = base.Columns["__ProfileConfigCS_SetText"];
                this.column__ProfileConfigCS_Para1 = base.Columns["__ProfileConfigCS_Para1"];
                this.column__ProfileConfigCS_Para2 = base.Columns["__ProfileConfigCS_Para2"];
                this.column__ProfileConfigCS_MaxValues = base.Columns["__ProfileConfigCS_MaxValues"];
                this.columnProfileConfigCS_SetTextDescription = base.Columns["ProfileConfigCS_SetTextDescription"];
                this.columnProfileConfigCS_Trigger = base.Columns["ProfileConfigCS_Trigger"];
                this.columnProfileConfigCS_XAxis_V = base.Columns["ProfileConfigCS_XAxis_V"];
                this.columnProfileConfigCS_YAxis_V = base.Columns["ProfileConfigCS_YAxis_V"];
                this.columnProfileConfigCS_ZAxis_V = base.Columns["ProfileConfigCS_ZAxis_V"];
                this.columnProfileConfigCS_Mic_V = base.Columns["ProfileConfigCS_Mic_V"];
                this.columnProfileConfigCS_Vib_V = base.Columns["ProfileConfigCS_Vib_V"];
                this.columnProfileConfigCS_ThresholdAxis = base.Columns["ProfileConfigCS_ThresholdAxis"];
                this.columnProfileConfigCS_C123 = base.Columns["ProfileConfigCS_C123"];
                this.columnProfileConfigCS_C1_V = base.Columns["ProfileConfigCS_C1_V"];
                this.columnProfileConfigCS_C2_V = base.Columns["ProfileConfigCS_C2_V"];
                this.columnProfileConfigCS_C3_V = base.Columns["ProfileConfigCS_C3_V"];
                this.columnProfileConfigCS_ThresholdMic = base.Columns["ProfileConfigCS_ThresholdMic"];
                this.columnProfileConfigR2_Level_V_2 = base.Columns["ProfileConfigR2_Level_V_2"];
                this.columnProfileConfigCS_MicGain = base.Columns["ProfileConfigCS_MicGain"];
                this.columnProfileConfigCS_C123Mic = base.Columns["ProfileConfigCS_C123Mic"];
                this.columnProfileConfigCS_C1Mic_V = base.Columns["ProfileConfigCS_C1Mic_V"];
                this.columnProfileConfigCS_C2Mic_V = base.Columns["ProfileConfigCS_C2Mic_V"];
                this.columnProfileConfigCS_C3Mic_V = base.Columns["ProfileConfigCS_C3Mic_V"];
            }
        }
    }
}

#pragma warning restore 1591
