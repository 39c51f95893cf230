// Stand-in for the parts of the generated typed data set DataSetReport that its nine designer pieces lack:
// row classes, column fields, constructors, events, and the tables that other files use but no piece declares.
using System;
using System.Data;

namespace SolleFen {
	public partial class DataSetReport {
		// Tables of the designer pieces: what the pieces refer to or need to work.

		public partial class Dr2ProfilesListDataTable {
			/// <summary>
			/// Each field is named "column" plus the name of its column, and these names follow the
			/// aliases that Dr2Sql.Profiles produces with prefix "S_", seat marker "_2" and
			/// two-line marker "_2". For example, columnS_Profile_Icon stands for S_Profile_Icon
			/// and columnProfileConfigLogin_LoginWithoutSeat_2 for the seat flag. The DM4, DM5, DM6
			/// and UseClock names are the same in the details table because that SELECT writes
			/// their markers and "__" prefixes into the aliases directly.
			/// </summary>
			private DataColumn column__ProfileID, columnS_Profile_Icon, columnS_Profile_Name,
				columnProfile_ProfileTypeIconx, columnProfile_ProfileType, columnProfile_Description, columnProfile_IsValid,
				columnProfile_CreationTime, columnProfile_LastChangeTime, columnProfileConfigMem_UserCount,
				columnProfileConfigMem_LogCount, columnProfileConfigLogin_SmartLockV2Cfg,
				columnProfileConfigLogin_LoginWithoutSeat_2, columnProfileConfigLogin_DM5LogoffAfterSeat_R,
				columnProfileConfigLogin_DM6OnAfterPowerOn_R, columnProfileConfigLogin_SmartLockSleepMode_2,
				columnProfileConfigLogin_UseBatteryLog_2, columnProfileConfigLogin_UseElectrolytLED_2,
				column__ProfileConfig_DM4Loginverzoegerung_R, column__UseClock, columnProfileConfigEvents_Event1_Name,
				columnProfileConfigEvents_Event1_Description, columnProfileConfigEvents_Event1_OnIcon,
				columnProfileConfigEvents_Event1_OnText, columnProfileConfigEvents_Event1_OffIcon,
				columnProfileConfigEvents_Event1_OffText, columnProfileConfigEvents_Event1_LogMode,
				columnProfileConfigEvents_Event1_OnHyst, columnProfileConfigEvents_Event1_OffHyst,
				columnProfileConfigEvents_Event2_Name, columnProfileConfigEvents_Event2_Description,
				columnProfileConfigEvents_Event2_ActivateGarage_2, columnProfileConfigEvents_Event2_OnIcon,
				columnProfileConfigEvents_Event2_OnText, columnProfileConfigEvents_Event2_OffIcon,
				columnProfileConfigEvents_Event2_OffText, columnProfileConfigEvents_Event2_LogMode,
				columnProfileConfigEvents_Event2_OnHyst, columnProfileConfigEvents_Event2_OffHyst,
				columnProfileConfigEvents_EventUsed_LogMode, columnProfileConfigVDI_VDISeat, columnProfileConfigGPS_GPSTick,
				columnProfileConfigGPS_Heartbeat, columnProfileConfigGPS_UseGPSCompression,
				columnProfileConfigGPS_CompressionDistance, columnProfileConfigGPS_CompressionTime,
				columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode;

			/// <summary>
			/// Handlers of these events take a Dr2ProfilesListRowChangeEvent, so they get the row
			/// already typed as Dr2ProfilesListRow together with its DataRowAction, instead of the
			/// untyped DataRowChangeEventArgs of the base DataTable events.
			/// </summary>
			public event Dr2ProfilesListRowChangeEventHandler Dr2ProfilesListRowChanging, Dr2ProfilesListRowChanged, Dr2ProfilesListRowDeleting, Dr2ProfilesListRowDeleted;

			/// <summary>
			/// The table name is set first; InitClass then runs between BeginInit and EndInit, the
			/// ISupportInitialize bracket that DataTable offers for setup done in code.
			/// </summary>
			public Dr2ProfilesListDataTable() {
				TableName = "Dr2ProfilesList";
				BeginInit();
				InitClass();
				EndInit();
			}
		}

		public partial class Dr2ProfilesDetailsDataTable {
			/// <summary>
			/// This is the same column set as the list table, but it follows Dr2Sql.Profiles called
			/// with "H_", "_R" and "". Icon and name take the group-head prefix H_,
			/// LoginWithoutSeat ends in _R, and SmartLockSleepMode, UseBatteryLog, UseElectrolytLED
			/// and Event2_ActivateGarage carry no marker at all.
			/// </summary>
			private DataColumn column__ProfileID, columnH_Profile_Icon, columnH_Profile_Name,
				columnProfile_ProfileTypeIconx, columnProfile_ProfileType, columnProfile_Description, columnProfile_IsValid,
				columnProfile_CreationTime, columnProfile_LastChangeTime, columnProfileConfigMem_UserCount,
				columnProfileConfigMem_LogCount, columnProfileConfigLogin_SmartLockV2Cfg,
				columnProfileConfigLogin_LoginWithoutSeat_R, columnProfileConfigLogin_DM5LogoffAfterSeat_R,
				columnProfileConfigLogin_DM6OnAfterPowerOn_R, columnProfileConfigLogin_SmartLockSleepMode,
				columnProfileConfigLogin_UseBatteryLog, columnProfileConfigLogin_UseElectrolytLED,
				column__ProfileConfig_DM4Loginverzoegerung_R, column__UseClock, columnProfileConfigEvents_Event1_Name,
				columnProfileConfigEvents_Event1_Description, columnProfileConfigEvents_Event1_OnIcon,
				columnProfileConfigEvents_Event1_OnText, columnProfileConfigEvents_Event1_OffIcon,
				columnProfileConfigEvents_Event1_OffText, columnProfileConfigEvents_Event1_LogMode,
				columnProfileConfigEvents_Event1_OnHyst, columnProfileConfigEvents_Event1_OffHyst,
				columnProfileConfigEvents_Event2_Name, columnProfileConfigEvents_Event2_Description,
				columnProfileConfigEvents_Event2_ActivateGarage, columnProfileConfigEvents_Event2_OnIcon,
				columnProfileConfigEvents_Event2_OnText, columnProfileConfigEvents_Event2_OffIcon,
				columnProfileConfigEvents_Event2_OffText, columnProfileConfigEvents_Event2_LogMode,
				columnProfileConfigEvents_Event2_OnHyst, columnProfileConfigEvents_Event2_OffHyst,
				columnProfileConfigEvents_EventUsed_LogMode, columnProfileConfigVDI_VDISeat, columnProfileConfigGPS_GPSTick,
				columnProfileConfigGPS_Heartbeat, columnProfileConfigGPS_UseGPSCompression,
				columnProfileConfigGPS_CompressionDistance, columnProfileConfigGPS_CompressionTime,
				columnProfileConfigEvents_LoadSensorEvent_LoadSensorMode;

			/// <summary>
			/// Handlers of the changing and changed events receive a
			/// Dr2ProfilesDetailsRowChangeEvent with the typed row and the action.
			/// </summary>
			public event Dr2ProfilesDetailsRowChangeEventHandler Dr2ProfilesDetailsRowChanging, Dr2ProfilesDetailsRowChanged;

			/// <summary>
			/// Same construction order as the list table, under the table name
			/// "Dr2ProfilesDetails".
			/// </summary>
			public Dr2ProfilesDetailsDataTable() {
				TableName = "Dr2ProfilesDetails";
				BeginInit();
				InitClass();
				EndInit();
			}
		}

		public partial class Dr2CrashProfilesListDataTable {
			/// <summary>
			/// The crash profile fields follow the report name conventions:
			/// column__ProfileConfig_DM3ResetAfterCrash_R is hidden by "__" and right-aligned by
			/// _R, and the _2 names get two-line headings. The details table declares the same
			/// fields, except that icon and name use H_ instead of S_.
			/// </summary>
			private DataColumn column__ProfileID, columnS_Profile_Icon, columnS_Profile_Name,
				columnProfile_ProfileTypeIconx, columnProfile_ProfileType, columnProfile_Description, columnProfile_IsValid,
				columnProfile_CreationTime, columnProfile_LastChangeTime, columnProfileConfigR2_R2PassiveCrash_2,
				columnProfileConfigR2_R2PassiveFlash_2, columnProfileConfigR2_R2PassiveRelais_2,
				columnProfileConfigR2_R2ActiveFlash_2, columnProfileConfigR2_R2ActiveRelais_2,
				columnProfileConfigR2_R2DM2OffAfterFlash_R, columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2,
				columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2,
				columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2, columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2, columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2,
				columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2, columnProfileConfigR3_R3DM2OffAfterFlash_R,
				column__ProfileConfig_DM3ResetAfterCrash_R, column__ProfileConfigCS_SetText, column__ProfileConfigCS_Para1,
				column__ProfileConfigCS_Para2, column__ProfileConfigCS_MaxValues, columnProfileConfigCS_SetTextDescription,
				columnProfileConfigCS_Trigger, columnProfileConfigCS_XAxis_V, columnProfileConfigCS_YAxis_V,
				columnProfileConfigCS_ZAxis_V, columnProfileConfigCS_Mic_V, columnProfileConfigCS_Vib_V,
				columnProfileConfigCS_ThresholdAxis, columnProfileConfigCS_C123, columnProfileConfigCS_C1_V,
				columnProfileConfigCS_C2_V, columnProfileConfigCS_C3_V, columnProfileConfigCS_ThresholdMic,
				columnProfileConfigR2_Level_V_2, columnProfileConfigCS_MicGain, columnProfileConfigCS_C123Mic,
				columnProfileConfigCS_C1Mic_V, columnProfileConfigCS_C2Mic_V, columnProfileConfigCS_C3Mic_V;

			/// <summary>
			/// Handlers take a Dr2CrashProfilesListRowChangeEvent carrying the typed row and the
			/// DataRowAction.
			/// </summary>
			public event Dr2CrashProfilesListRowChangeEventHandler Dr2CrashProfilesListRowChanging, Dr2CrashProfilesListRowChanged, Dr2CrashProfilesListRowDeleting, Dr2CrashProfilesListRowDeleted;

			/// <summary>
			/// Same order as the other typed tables: name first, then InitClass inside BeginInit
			/// and EndInit.
			/// </summary>
			public Dr2CrashProfilesListDataTable() {
				TableName = "Dr2CrashProfilesList";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Rows.Count still includes rows marked Deleted until AcceptChanges removes them; only
			/// a row deleted while still in the Added state leaves the collection at once. For
			/// example, after filling 5 rows and deleting one, Count stays 5.
			/// </summary>
			public int Count { get { return Rows.Count; } }
		}

		public partial class Dr2CrashProfilesDetailsDataTable {
			private DataColumn column__ProfileID, columnH_Profile_Icon, columnH_Profile_Name,
				columnProfile_ProfileTypeIconx, columnProfile_ProfileType, columnProfile_Description, columnProfile_IsValid,
				columnProfile_CreationTime, columnProfile_LastChangeTime, columnProfileConfigR2_R2PassiveCrash_2,
				columnProfileConfigR2_R2PassiveFlash_2, columnProfileConfigR2_R2PassiveRelais_2,
				columnProfileConfigR2_R2ActiveFlash_2, columnProfileConfigR2_R2ActiveRelais_2,
				columnProfileConfigR2_R2DM2OffAfterFlash_R, columnProfileConfigR3_CrashCV1_CV1PassiveLog_V_2,
				columnProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2, columnProfileConfigR3_CrashCV1_CV1PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV1_CV1ActiveLog_V_2, columnProfileConfigR3_CrashCV1_CV1ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV1_CV1ActiveCrash_V_2, columnProfileConfigR3_CrashCV2_CV2PassiveLog_V_2,
				columnProfileConfigR3_CrashCV2_CV2PassiveFlash_V_2, columnProfileConfigR3_CrashCV2_CV2PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV2_CV2ActiveLog_V_2, columnProfileConfigR3_CrashCV2_CV2ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV2_CV2ActiveCrash_V_2, columnProfileConfigR3_CrashCV3_CV3PassiveLog_V_2,
				columnProfileConfigR3_CrashCV3_CV3PassiveFlash_V_2, columnProfileConfigR3_CrashCV3_CV3PassiveCrash_V_2,
				columnProfileConfigR3_CrashCV3_CV3ActiveLog_V_2, columnProfileConfigR3_CrashCV3_CV3ActiveFlash_V_2,
				columnProfileConfigR3_CrashCV3_CV3ActiveCrash_V_2, columnProfileConfigR3_R3DM2OffAfterFlash_R,
				column__ProfileConfig_DM3ResetAfterCrash_R, column__ProfileConfigCS_SetText, column__ProfileConfigCS_Para1,
				column__ProfileConfigCS_Para2, column__ProfileConfigCS_MaxValues, columnProfileConfigCS_SetTextDescription,
				columnProfileConfigCS_Trigger, columnProfileConfigCS_XAxis_V, columnProfileConfigCS_YAxis_V,
				columnProfileConfigCS_ZAxis_V, columnProfileConfigCS_Mic_V, columnProfileConfigCS_Vib_V,
				columnProfileConfigCS_ThresholdAxis, columnProfileConfigCS_C123, columnProfileConfigCS_C1_V,
				columnProfileConfigCS_C2_V, columnProfileConfigCS_C3_V, columnProfileConfigCS_ThresholdMic,
				columnProfileConfigR2_Level_V_2, columnProfileConfigCS_MicGain, columnProfileConfigCS_C123Mic,
				columnProfileConfigCS_C1Mic_V, columnProfileConfigCS_C2Mic_V, columnProfileConfigCS_C3Mic_V;

			/// <summary>
			/// The typed handler receives a Dr2CrashProfilesDetailsRowChangeEvent, the same pattern
			/// as the list table.
			/// </summary>
			public event Dr2CrashProfilesDetailsRowChangeEventHandler Dr2CrashProfilesDetailsRowChanging, Dr2CrashProfilesDetailsRowChanged, Dr2CrashProfilesDetailsRowDeleting, Dr2CrashProfilesDetailsRowDeleted;

			/// <summary>
			/// Name first, then InitClass between BeginInit and EndInit.
			/// </summary>
			public Dr2CrashProfilesDetailsDataTable() {
				TableName = "Dr2CrashProfilesDetails";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Like the list table's Count, this counts rows marked Deleted until changes are
			/// accepted.
			/// </summary>
			public int Count { get { return Rows.Count; } }
		}

		public partial class Dr2AlarmProfilesListDataTable {
			/// <summary>
			/// Name first, then InitClass between BeginInit and EndInit.
			/// </summary>
			public Dr2AlarmProfilesListDataTable() {
				TableName = "Dr2AlarmProfilesList";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Every row this table creates, whether through NewRow or while a fill loads data,
			/// comes from this override and is therefore a Dr2AlarmProfilesListRow. The casts in
			/// the four event overrides below depend on this.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Dr2AlarmProfilesListRow(builder); }
			/// <summary>
			/// Reports the typed row class to DataTable, so the table knows which type its rows
			/// have.
			/// </summary>
			protected override Type GetRowType() { return typeof(Dr2AlarmProfilesListRow); }
			/// <summary>
			/// The base call comes first, so handlers on the untyped RowChanging event run before
			/// the typed one. The typed event is raised only if it has subscribers, with the same
			/// row cast to its typed class. For example, Rows.Add raises RowChanging with
			/// DataRowAction.Add, then this typed event with Add.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e) { base.OnRowChanging(e); Dr2AlarmProfilesListRowChanging?.Invoke(this, new Dr2AlarmProfilesListRowChangeEvent((Dr2AlarmProfilesListRow)e.Row, e.Action)); }
			/// <summary>
			/// Same order for the changed event: base handlers first, then the typed event with the
			/// row and the action that completed.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); Dr2AlarmProfilesListRowChanged?.Invoke(this, new Dr2AlarmProfilesListRowChangeEvent((Dr2AlarmProfilesListRow)e.Row, e.Action)); }
			/// <summary>
			/// While deleting, the row still holds its current values, so handlers of this event
			/// can read them.
			/// </summary>
			protected override void OnRowDeleting(DataRowChangeEventArgs e) { base.OnRowDeleting(e); Dr2AlarmProfilesListRowDeleting?.Invoke(this, new Dr2AlarmProfilesListRowChangeEvent((Dr2AlarmProfilesListRow)e.Row, e.Action)); }
			/// <summary>
			/// At this point the row is Deleted, and reading its current values throws
			/// DeletedRowInaccessibleException; handlers can still use the Original version where
			/// one exists.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e) { base.OnRowDeleted(e); Dr2AlarmProfilesListRowDeleted?.Invoke(this, new Dr2AlarmProfilesListRowChangeEvent((Dr2AlarmProfilesListRow)e.Row, e.Action)); }
		}

		public partial class Dr2AlarmProfilesDetailsDataTable {
			/// <summary>
			/// Name first, then InitClass between BeginInit and EndInit, as in the list table.
			/// </summary>
			public Dr2AlarmProfilesDetailsDataTable() {
				TableName = "Dr2AlarmProfilesDetails";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Makes every row of this table a Dr2AlarmProfilesDetailsRow, which the casts in the
			/// event overrides below rely on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Dr2AlarmProfilesDetailsRow(builder); }
			protected override Type GetRowType() { return typeof(Dr2AlarmProfilesDetailsRow); }
			/// <summary>
			/// Base RowChanging handlers run first, then the typed event if anyone subscribed.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e) { base.OnRowChanging(e); Dr2AlarmProfilesDetailsRowChanging?.Invoke(this, new Dr2AlarmProfilesDetailsRowChangeEvent((Dr2AlarmProfilesDetailsRow)e.Row, e.Action)); }
			protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); Dr2AlarmProfilesDetailsRowChanged?.Invoke(this, new Dr2AlarmProfilesDetailsRowChangeEvent((Dr2AlarmProfilesDetailsRow)e.Row, e.Action)); }
			/// <summary>
			/// The row's values are still readable here; after the deleted event they are not.
			/// </summary>
			protected override void OnRowDeleting(DataRowChangeEventArgs e) { base.OnRowDeleting(e); Dr2AlarmProfilesDetailsRowDeleting?.Invoke(this, new Dr2AlarmProfilesDetailsRowChangeEvent((Dr2AlarmProfilesDetailsRow)e.Row, e.Action)); }
			protected override void OnRowDeleted(DataRowChangeEventArgs e) { base.OnRowDeleted(e); Dr2AlarmProfilesDetailsRowDeleted?.Invoke(this, new Dr2AlarmProfilesDetailsRowChangeEvent((Dr2AlarmProfilesDetailsRow)e.Row, e.Action)); }
		}

		/// <summary>
		/// The constructor is internal, so code outside the assembly gets these rows only from a
		/// table's NewRow or a fill. These classes declare no properties of their own, so their
		/// values are read through the DataRow indexer by column name.
		/// </summary>
		public class Dr2ProfilesListRow : DataRow { internal Dr2ProfilesListRow(DataRowBuilder builder) : base(builder) { } }
		public class Dr2ProfilesDetailsRow : DataRow { internal Dr2ProfilesDetailsRow(DataRowBuilder builder) : base(builder) { } }
		public class Dr2CrashProfilesListRow : DataRow { internal Dr2CrashProfilesListRow(DataRowBuilder builder) : base(builder) { } }
		public class Dr2CrashProfilesDetailsRow : DataRow { internal Dr2CrashProfilesDetailsRow(DataRowBuilder builder) : base(builder) { } }
		public class Dr2AlarmProfilesListRow : DataRow { internal Dr2AlarmProfilesListRow(DataRowBuilder builder) : base(builder) { } }
		public class Dr2AlarmProfilesDetailsRow : DataRow { internal Dr2AlarmProfilesDetailsRow(DataRowBuilder builder) : base(builder) { } }

		/// <summary>The row and action of a row event; each table's …RowChangeEvent names it for its row type.</summary>
		public class TypedRowChangeEvent<TRow> : EventArgs where TRow : DataRow {
			/// <summary>
			/// Stores the row and action as given; neither is checked, so a null row reaches
			/// handlers unchanged.
			/// </summary>
			public TypedRowChangeEvent(TRow row, DataRowAction action) {
				Row = row;
				Action = action;
			}

			/// <summary>
			/// Get-only and set once in the constructor, so a handler cannot swap the row for the
			/// handlers after it.
			/// </summary>
			public TRow Row { get; }
			public DataRowAction Action { get; }
		}

		/// <summary>
		/// Each subclass fixes TRow to one table's row class, so the matching delegate below
		/// accepts only events for that table.
		/// </summary>
		public class Dr2ProfilesListRowChangeEvent : TypedRowChangeEvent<Dr2ProfilesListRow> { public Dr2ProfilesListRowChangeEvent(Dr2ProfilesListRow row, DataRowAction action) : base(row, action) { } }
		public class Dr2ProfilesDetailsRowChangeEvent : TypedRowChangeEvent<Dr2ProfilesDetailsRow> { public Dr2ProfilesDetailsRowChangeEvent(Dr2ProfilesDetailsRow row, DataRowAction action) : base(row, action) { } }
		public class Dr2CrashProfilesListRowChangeEvent : TypedRowChangeEvent<Dr2CrashProfilesListRow> { public Dr2CrashProfilesListRowChangeEvent(Dr2CrashProfilesListRow row, DataRowAction action) : base(row, action) { } }
		public class Dr2CrashProfilesDetailsRowChangeEvent : TypedRowChangeEvent<Dr2CrashProfilesDetailsRow> { public Dr2CrashProfilesDetailsRowChangeEvent(Dr2CrashProfilesDetailsRow row, DataRowAction action) : base(row, action) { } }
		public class Dr2AlarmProfilesListRowChangeEvent : TypedRowChangeEvent<Dr2AlarmProfilesListRow> { public Dr2AlarmProfilesListRowChangeEvent(Dr2AlarmProfilesListRow row, DataRowAction action) : base(row, action) { } }
		public class Dr2AlarmProfilesDetailsRowChangeEvent : TypedRowChangeEvent<Dr2AlarmProfilesDetailsRow> { public Dr2AlarmProfilesDetailsRowChangeEvent(Dr2AlarmProfilesDetailsRow row, DataRowAction action) : base(row, action) { } }

		/// <summary>
		/// One delegate per table; its second parameter is that table's event class, which gives
		/// handlers the typed Row property without a cast.
		/// </summary>
		public delegate void Dr2ProfilesListRowChangeEventHandler(object sender, Dr2ProfilesListRowChangeEvent e);
		public delegate void Dr2ProfilesDetailsRowChangeEventHandler(object sender, Dr2ProfilesDetailsRowChangeEvent e);
		public delegate void Dr2CrashProfilesListRowChangeEventHandler(object sender, Dr2CrashProfilesListRowChangeEvent e);
		public delegate void Dr2CrashProfilesDetailsRowChangeEventHandler(object sender, Dr2CrashProfilesDetailsRowChangeEvent e);
		public delegate void Dr2AlarmProfilesListRowChangeEventHandler(object sender, Dr2AlarmProfilesListRowChangeEvent e);
		public delegate void Dr2AlarmProfilesDetailsRowChangeEventHandler(object sender, Dr2AlarmProfilesDetailsRowChangeEvent e);

		// Tables no piece declares. The column names follow the report conventions: "__" hidden (IDs),
		// "H_"/"h_" group head, "S_" default sort, a name ending in Icon holds an icon GUID, and the
		// markers _R (right-aligned) and _2 (two-line heading) end a name (see MekmDr2.ShortName).

		/// <summary>One printed line of a detailed report (frmRptDetails): LineType 1 icon, 2 label and value, 3 note.</summary>
		public class DataTableDetailedReportDataTable : TypedTableBase<DataTableDetailedReportRow> {
			/// <summary>
			/// Column order matters here: AddDataTableDetailedReportRow fills ItemArray by
			/// position, so adding, removing or moving a column needs the same change in that
			/// array. PrimaryID is at index 0, Value at 8 and LineType at 9.
			/// </summary>
			public DataTableDetailedReportDataTable() {
				TableName = "DataTableDetailedReport";
				Columns.Add("PrimaryID", typeof(long));
				Columns.Add("H_GroupID", typeof(Guid));
				Columns.Add("H_GroupIcon", typeof(string));
				Columns.Add("H_GroupName", typeof(string));
				Columns.Add("h_PartID", typeof(string));
				Columns.Add("h_PartHead", typeof(string));
				Columns.Add("Label", typeof(string));
				Columns.Add("Icon", typeof(string));
				Columns.Add("Value", typeof(string));
				Columns.Add("LineType", typeof(int));
			}

			/// <summary>
			/// Creates the row through NewRow, so it is a DataTableDetailedReportRow, sets all ten
			/// values at once, appends it and returns it. If a value does not fit its column's
			/// type, setting ItemArray throws before Rows.Add, and the table stays unchanged.
			/// </summary>
			public DataTableDetailedReportRow AddDataTableDetailedReportRow(long PrimaryID, Guid H_GroupID, string H_GroupIcon, string H_GroupName, string h_PartID, string h_PartHead, string Label, string Icon, string Value, int LineType) {
				DataTableDetailedReportRow row = (DataTableDetailedReportRow)NewRow();
				// The array is positional and must list the values in the column order set up in
				// the constructor.
				row.ItemArray = new object[] { PrimaryID, H_GroupID, H_GroupIcon, H_GroupName, h_PartID, h_PartHead, Label, Icon, Value, LineType };
				// Adding the row raises RowChanging and RowChanged with DataRowAction.Add.
				Rows.Add(row);
				return row;
			}

			/// <summary>
			/// Without this override NewRow would build a plain DataRow, and the cast in
			/// AddDataTableDetailedReportRow would fail.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataTableDetailedReportRow(builder); }
			protected override Type GetRowType() { return typeof(DataTableDetailedReportRow); }
		}

		public class DataTableDetailedReportRow : DataRow {
			internal DataTableDetailedReportRow(DataRowBuilder builder) : base(builder) { }

			/// <summary>
			/// Each property reads its cell by column name and casts it. A cell holding DBNull
			/// makes the getter throw InvalidCastException instead of returning a default value.
			/// </summary>
			public long PrimaryID { get { return (long)this["PrimaryID"]; } set { this["PrimaryID"] = value; } }
			public Guid H_GroupID { get { return (Guid)this["H_GroupID"]; } set { this["H_GroupID"] = value; } }
			public string H_GroupIcon { get { return (string)this["H_GroupIcon"]; } set { this["H_GroupIcon"] = value; } }
			public string H_GroupName { get { return (string)this["H_GroupName"]; } set { this["H_GroupName"] = value; } }
			public string h_PartID { get { return (string)this["h_PartID"]; } set { this["h_PartID"] = value; } }
			public string h_PartHead { get { return (string)this["h_PartHead"]; } set { this["h_PartHead"] = value; } }
			public string Label { get { return (string)this["Label"]; } set { this["Label"] = value; } }
			public string Value { get { return (string)this["Value"]; } set { this["Value"] = value; } }
			public int LineType { get { return (int)this["LineType"]; } set { this["LineType"] = value; } }
		}

		/// <summary>Items of a drop-down list (ctrlFilter): Value (an int; number strings are converted) and Display.</summary>
		public class DataTableDropDownItemsDataTable : DataTable {
			/// <summary>
			/// A plain DataTable with two columns; rows are added through the base Rows collection.
			/// </summary>
			public DataTableDropDownItemsDataTable() {
				TableName = "DataTableDropDownItems";
				// Storing a string such as "12" converts it to 12; a string that is not a number
				// throws and is not stored.
				Columns.Add("Value", typeof(int));
				Columns.Add("Display", typeof(string));
			}
		}

		/// <summary>
		/// The column names and types match the aliases of Dr2Sql.Group("ModulGroup").
		/// SqlDataAdapter.Fill maps result columns to table columns by name, so a renamed alias
		/// would arrive as an extra column and leave this one empty.
		/// </summary>
		public class Dr2ModulGroupsListDataTable : DataTable {
			public Dr2ModulGroupsListDataTable() {
				TableName = "Dr2ModulGroupsList";
				Columns.Add("__ModulGroupID", typeof(Guid));
				// Filled from Groups.Icon, a GUID column.
				Columns.Add("S_ModulGroup_Icon", typeof(Guid));
				Columns.Add("S_ModulGroup_Name", typeof(string));
				Columns.Add("ModulGroup_Description", typeof(string));
				Columns.Add("ModulGroup_CreationTime", typeof(DateTime));
				Columns.Add("ModulGroup_LastChangeTime", typeof(DateTime));
			}
		}

		/// <summary>
		/// Same layout as the module group table, matching Dr2Sql.Group("UserGroup").
		/// </summary>
		public class Dr2UserGroupsListDataTable : DataTable {
			public Dr2UserGroupsListDataTable() {
				TableName = "Dr2UserGroupsList";
				Columns.Add("__UserGroupID", typeof(Guid));
				Columns.Add("S_UserGroup_Icon", typeof(Guid));
				Columns.Add("S_UserGroup_Name", typeof(string));
				Columns.Add("UserGroup_Description", typeof(string));
				Columns.Add("UserGroup_CreationTime", typeof(DateTime));
				Columns.Add("UserGroup_LastChangeTime", typeof(DateTime));
			}
		}

		/// <summary>
		/// Same layout again, matching Dr2Sql.Group("BatteryGroup").
		/// </summary>
		public class Dr2BatteryGroupsListDataTable : DataTable {
			public Dr2BatteryGroupsListDataTable() {
				TableName = "Dr2BatteryGroupsList";
				Columns.Add("__BatteryGroupID", typeof(Guid));
				Columns.Add("S_BatteryGroup_Icon", typeof(Guid));
				Columns.Add("S_BatteryGroup_Name", typeof(string));
				Columns.Add("BatteryGroup_Description", typeof(string));
				Columns.Add("BatteryGroup_CreationTime", typeof(DateTime));
				Columns.Add("BatteryGroup_LastChangeTime", typeof(DateTime));
			}
		}

		/// <summary>Module groups (group head) with the user groups assigned to them; Kind holds the caption passed to the fill.</summary>
		public class Dr2NmGroupsListByModulGroupsDataTable : DataTable {
			/// <summary>
			/// The columns match Dr2Sql.NmGroups("ModulGroup", "Modules", "UserGroup", "Users").
			/// Each row pairs one module group (the H_ columns) with one linked user group, so a
			/// module group with three linked user groups gives three rows that repeat the same
			/// head values.
			/// </summary>
			public Dr2NmGroupsListByModulGroupsDataTable() {
				TableName = "Dr2NmGroupsListByModulGroups";
				Columns.Add("__ModulGroupID", typeof(Guid));
				Columns.Add("H_ModulGroup_Icon", typeof(Guid));
				Columns.Add("H_ModulGroup_Name", typeof(string));
				// Receives the @Modules caption passed to the fill, the same text in every row;
				// UserGroup_Kind receives @Users.
				Columns.Add("H_ModulGroup_Kind", typeof(string));
				Columns.Add("__UserGroupID", typeof(Guid));
				Columns.Add("S_UserGroup_Icon", typeof(Guid));
				Columns.Add("S_UserGroup_Name", typeof(string));
				Columns.Add("UserGroup_Kind", typeof(string));
				Columns.Add("UserGroup_Description", typeof(string));
			}
		}

		/// <summary>User groups (group head) with the module groups assigned to them.</summary>
		public class Dr2NmGroupsListByUserGroupsDataTable : DataTable {
			public Dr2NmGroupsListByUserGroupsDataTable() {
				TableName = "Dr2NmGroupsListByUserGroups";
				Columns.Add("__UserGroupID", typeof(Guid));
				Columns.Add("H_UserGroup_Icon", typeof(Guid));
				Columns.Add("H_UserGroup_Name", typeof(string));
				Columns.Add("H_UserGroup_Kind", typeof(string));
				Columns.Add("__ModulGroupID", typeof(Guid));
				Columns.Add("S_ModulGroup_Icon", typeof(Guid));
				Columns.Add("S_ModulGroup_Name", typeof(string));
				Columns.Add("ModulGroup_Kind", typeof(string));
				Columns.Add("ModulGroup_Description", typeof(string));
			}
		}

		/// <summary>Shifts: weekdays as digits 1 (Monday) to 7, start and end in quarter hours after midnight.</summary>
		public class Dr2ShiftsListDataTable : DataTable {
			/// <summary>
			/// The list variant puts the default-sort prefix S_ on icon and name.
			/// </summary>
			public Dr2ShiftsListDataTable() {
				TableName = "Dr2ShiftsList";
				AddShiftColumns(this, "S_");
			}
		}

		public class Dr2ShiftsDetailsDataTable : DataTable {
			public Dr2ShiftsDetailsDataTable() {
				// The details variant uses the group-head prefix H_ on icon and name.
				TableName = "Dr2ShiftsDetails";
				AddShiftColumns(this, "H_");
			}
		}

		/// <summary>
		/// Only icon and name take the prefix, so the list and details tables differ in just those
		/// two columns. The other names are the aliases written by Dr2Sql.Shifts. For example,
		/// prefix "S_" gives S_Shift_Icon and S_Shift_Name.
		/// </summary>
		private static void AddShiftColumns(DataTable table, string prefix) {
			table.Columns.Add("__ID", typeof(Guid));
			table.Columns.Add(prefix + "Shift_Icon", typeof(Guid));
			table.Columns.Add(prefix + "Shift_Name", typeof(string));
			table.Columns.Add("Shift_Description", typeof(string));
			table.Columns.Add("Shift_Weekdays", typeof(string));
			// Quarter hours after midnight: a start of 32 is 8:00 (32 × 15 = 480 minutes), and an
			// end of 68 is 17:00.
			table.Columns.Add("Shift_StartTime", typeof(int));
			table.Columns.Add("Shift_EndTime", typeof(int));
			// This column comes from a LEFT JOIN, so it holds DBNull for a shift without a holiday
			// list.
			table.Columns.Add("HolidayList_Name", typeof(string));
		}

		public class Dr2FiProfilesListDataTable : DataTable {
			public Dr2FiProfilesListDataTable() {
				TableName = "Dr2FiProfilesList";
				// S_ prefix on icon and name, matching Dr2Sql.FiProfiles("S_").
				AddFiProfileColumns(this, "S_");
			}
		}

		public class Dr2FiProfilesDetailsDataTable : DataTable {
			public Dr2FiProfilesDetailsDataTable() {
				TableName = "Dr2FiProfilesDetails";
				// H_ prefix on icon and name, matching Dr2Sql.FiProfiles("H_").
				AddFiProfileColumns(this, "H_");
			}
		}

		/// <summary>Finance profiles: the monthly amounts charged by operating hours (Btr) and effective hours (Eff).</summary>
		private static void AddFiProfileColumns(DataTable table, string prefix) {
			// Only icon and name take the prefix; the rest match the fixed aliases of
			// Dr2Sql.FiProfiles.
			table.Columns.Add("__FiProfileID", typeof(Guid));
			table.Columns.Add(prefix + "FiProfile_Icon", typeof(Guid));
			table.Columns.Add(prefix + "FiProfile_Name", typeof(string));
			table.Columns.Add("FiProfile_Description", typeof(string));
			// Stored as double; the _R marker right-aligns both monthly amounts.
			table.Columns.Add("FiProfileBtr_FinanceMonthBtr_R", typeof(double));
			table.Columns.Add("FiProfileEff_FinanceMonthEff_R", typeof(double));
			table.Columns.Add("FiProfile_CreationTime", typeof(DateTime));
			table.Columns.Add("FiProfile_LastChangeTime", typeof(DateTime));
		}

		public class Dr2KpiProfilesListDataTable : DataTable {
			public Dr2KpiProfilesListDataTable() {
				TableName = "Dr2KpiProfilesList";
				// S_ prefix on icon and name, matching Dr2Sql.KpiProfiles("S_").
				AddKpiProfileColumns(this, "S_");
			}
		}

		public class Dr2KpiProfilesDetailsDataTable : DataTable {
			public Dr2KpiProfilesDetailsDataTable() {
				TableName = "Dr2KpiProfilesDetails";
				// H_ prefix on icon and name, matching Dr2Sql.KpiProfiles("H_").
				AddKpiProfileColumns(this, "H_");
			}
		}

		/// <summary>KPI profiles: load types as codes such as "#50", login types, departure control on or off.</summary>
		private static void AddKpiProfileColumns(DataTable table, string prefix) {
			// The ID column is __ProfileID, not __ID; the names follow the aliases of
			// Dr2Sql.KpiProfiles.
			table.Columns.Add("__ProfileID", typeof(Guid));
			table.Columns.Add(prefix + "KpiProfile_Icon", typeof(Guid));
			table.Columns.Add(prefix + "KpiProfile_Name", typeof(string));
			table.Columns.Add("KpiProfile_Description", typeof(string));
			table.Columns.Add("KpiProfile_LoadTypes", typeof(string));
			table.Columns.Add("KpiProfile_LoginTypes", typeof(string));
			// A bool column, filled from KpiProfiles.DepartureControl.
			table.Columns.Add("KpiProfile_DepartureControl", typeof(bool));
			table.Columns.Add("KpiProfile_CreationTime", typeof(DateTime));
			table.Columns.Add("KpiProfile_LastChangeTime", typeof(DateTime));
		}

		/// <summary>
		/// Deriving from TypedTableBase lets callers enumerate the table as Dr2HolidayListRow
		/// values. The columns are added here and match the aliases of Dr2HolidayListTableAdapter.
		/// </summary>
		public class Dr2HolidayListDataTable : TypedTableBase<Dr2HolidayListRow> {
			public Dr2HolidayListDataTable() {
				TableName = "Dr2HolidayList";
				Columns.Add("__ID", typeof(Guid));
				Columns.Add("S_HolidayList_Icon", typeof(Guid));
				Columns.Add("S_HolidayList_Name", typeof(string));
				Columns.Add("HolidayList_Description", typeof(string));
			}

			/// <summary>
			/// Rows.Count, which includes rows marked Deleted until AcceptChanges.
			/// </summary>
			public int Count { get { return Rows.Count; } }

			/// <summary>
			/// Makes every row a Dr2HolidayListRow, which the typed enumeration of TypedTableBase
			/// casts to.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Dr2HolidayListRow(builder); }
			protected override Type GetRowType() { return typeof(Dr2HolidayListRow); }
		}

		public class Dr2HolidayListRow : DataRow {
			internal Dr2HolidayListRow(DataRowBuilder builder) : base(builder) { }

			/// <summary>
			/// Throws InvalidCastException if the cell holds DBNull.
			/// </summary>
			public Guid __ID { get { return (Guid)this["__ID"]; } set { this["__ID"] = value; } }
		}

		/// <summary>Holiday lists (group head, grouped by __ID) with their holidays; a list without holidays gives one row with __Empty 1.</summary>
		public class Dr2HolidayListWithHolidaysDataTable : DataTable {
			/// <summary>
			/// In a row with __Empty 1, Holiday_Date and Holiday_Name are DBNull because of the
			/// LEFT JOIN, so readers should check __Empty before using them.
			/// </summary>
			public Dr2HolidayListWithHolidaysDataTable() {
				TableName = "Dr2HolidayListWithHolidays";
				Columns.Add("__ID", typeof(Guid));
				Columns.Add("H_HolidayList_Icon", typeof(Guid));
				Columns.Add("H_HolidayList_Name", typeof(string));
				Columns.Add("H_HolidayList_Description", typeof(string));
				Columns.Add("__Empty", typeof(int));
				Columns.Add("Holiday_Date", typeof(DateTime));
				Columns.Add("Holiday_Name", typeof(string));
			}
		}
	}
}
