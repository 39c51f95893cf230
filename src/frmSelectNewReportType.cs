/*
 * A borderless, topmost popup form lists the report types available for one tree type and reports
 * which one the user pressed. Load fills the grid once from TreeType and the option flags, selects
 * the first row, and stores an ideal width and height that AdjustSize later fits to the screen
 * below the form's Top. Hovering a row selects it, and SelectionChanged shows its preview image.
 * Pressing a row raises NewReportTypeSelected with the row's type and name and hides the form.
 * Losing focus starts a short timer that hides the form, and setting IsVisible cancels that timer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using MekmTranslator;
using System.Windows.Forms;
using MEKM3;
using MekmToolIcons;
using System.ComponentModel;

namespace SolleFen
{
	public class frmSelectNewReportType : TransForm
	{

	#region "Types"
		/// <summary>
		/// Event payload carrying the chosen report type and the translated name shown in its row.
		/// </summary>
		public class ReportTypeEventArgs : EventArgs
		{
			public readonly ReportTypes ReportType;
			public readonly string ReportName;
			public ReportTypeEventArgs(ReportTypes ReportType, string ReportName)
			{
				this.ReportType = ReportType;
				this.ReportName = ReportName;
			}
		}
	#endregion

		/// <summary>
		/// These fields are set only by the four-argument constructor; the parameterless one leaves
		/// them at their defaults, so Load then adds only the rows matching the default TreeType
		/// value.
		/// </summary>
		private bool DrivingRightsByGroups;
		private TreeTypes TreeType;
		private bool SwBatteryValid;
		private bool SwFinanceValid;

	#region Events
		/// <summary>
		/// Raised from OnNewReportTypeSelected only when a handler is attached and a row is
		/// selected.
		/// </summary>
		public event EventHandler<ReportTypeEventArgs> NewReportTypeSelected;
	#endregion

	#region "Konstruktor"
		private bool isVisible;
		/// <summary>
		/// Last row hovered or pressed; it takes precedence over the grid's own selection in
		/// SelectedRow.
		/// </summary>
		private DataGridViewRow selectedRow;
		/// <summary>
		/// The setter stops the hide timer first, so a hide queued by Deactivate cannot fire after
		/// the caller changes state. Setting false hides immediately, but setting true does not
		/// show the form; the caller must do that.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return isVisible;
			}
			set
			{
				tmrHide.Stop();
				if (!value)
				{
					Hide();
				}
				this.isVisible = value;
			}
		}
		/// <summary>
		/// Besides translating the form, this calls Translate for the load error text ahead of time
		/// when PreTranslateAll is set, using the same key and default text as the catch in Load.
		/// </summary>
		public frmSelectNewReportType()
		{
			InitializeComponent();
			Translate();
			if (MekmLanguages.PreTranslateAll)
			{
				Translate("ReportLoadError", "Fehler bei Laden des Berichtsgenerators!");
			}
		}

		/// <summary>
		/// Stores the tree type and flags that Load uses to decide which rows to list; this
		/// overload does not pre-translate the load error text.
		/// </summary>
		public frmSelectNewReportType(bool DrivingRightsByGroups, TreeTypes TreeType, bool SwBatteryValid, bool SwFinanceValid)
		{
			InitializeComponent();
			Translate();
			this.DrivingRightsByGroups = DrivingRightsByGroups;
			this.TreeType = TreeType;
			this.SwBatteryValid = SwBatteryValid;
			this.SwFinanceValid = SwFinanceValid;
		}
	#endregion

	#region "Form Events"
		private void frmSelectNewReportType_Load(object sender, EventArgs e)
		{
			try
			{
				// Rows are added only to an empty grid, so running Load again does not list each
				// report twice.
				if (dgvNewReportTypes.Rows.Count == 0)
				{
					switch (TreeType)
					{
						// Seven fixed rows, one more if DrivingRightsByGroups is set, and two more
						// if SwFinanceValid is set, so 7 to 10 rows; the call order is the display
						// order.
						case TreeTypes.Modules:
							//InfoTypes.Modules
							PageSelectNewReportAddType(ToolIcons.Modul.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Modules), ReportTypes.Modules);
							PageSelectNewReportAddType(ToolIcons.ModulesWithUsers.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesWithUsers), ReportTypes.ModulesWithUsers);
							PageSelectNewReportAddType(ToolIcons.ModulesWithUsers.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesWithUsers_List), ReportTypes.ModulesWithUsers_List);
							PageSelectNewReportAddType(ToolIcons.Modul.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesDetailed), ReportTypes.ModulesDetailed);
							PageSelectNewReportAddType(ToolIcons.Modul.ToBitmap(), ReportIcons.ReportPdf.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesPdfForm), ReportTypes.ModulesPdfForm);
							PageSelectNewReportAddType(ToolIcons.ModulLink.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulLinks), ReportTypes.ModulLinks);
							PageSelectNewReportAddType(ToolIcons.ModulGroup.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulGroups), ReportTypes.ModulGroups);
							if (DrivingRightsByGroups)
							{
								PageSelectNewReportAddType(ToolIcons.NmGroup.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.NmGroupsByModulGroups), ReportTypes.NmGroupsByModulGroups);
							}
							if (SwFinanceValid)
							{
								PageSelectNewReportAddType(ToolIcons.ModulesWithInvoices.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesWithInvoices), ReportTypes.ModulesWithInvoices);
							}
							if (SwFinanceValid)
							{
								PageSelectNewReportAddType(ToolIcons.ModulesAndInvoices.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ModulesAndInvoicesList), ReportTypes.ModulesAndInvoicesList);
							}
							break;
						// Sixteen fixed rows, an optional group row when DrivingRightsByGroups is
						// set, then three training event rows, so 19 or 20 rows in all.
						case TreeTypes.Users:
							//InfoTypes.Users
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Users), ReportTypes.Users);
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersLastLogTime), ReportTypes.UsersLastLogTime);
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersWithModulClasses), ReportTypes.UsersWithModulClasses);
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersWithModulClasses_List), ReportTypes.UsersWithModulClasses_List);
							PageSelectNewReportAddType(ToolIcons.ModulClass.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Users_ModulClassesWithUsers), ReportTypes.Users_ModulClassesWithUsers);
							PageSelectNewReportAddType(ToolIcons.ModulClass.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Users_ModulClassesWithUsers_List), ReportTypes.Users_ModulClassesWithUsers_List);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportSpecial.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.WrittenAssignment), ReportTypes.WrittenAssignment);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersWithModules), ReportTypes.UsersWithModules);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersWithModules_List), ReportTypes.UsersWithModules_List);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersWithModulesLastLogTime), ReportTypes.UsersWithModulesLastLogTime);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersDoubleLogin), ReportTypes.UsersDoubleLogin);
							PageSelectNewReportAddType(ToolIcons.UsersWithModules.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersDoubleLogin_List), ReportTypes.UsersDoubleLogin_List);
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersDetailed), ReportTypes.UsersDetailed);
							PageSelectNewReportAddType(ToolIcons.User.ToBitmap(), ReportIcons.ReportPdf.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UsersPdfForm), ReportTypes.UsersPdfForm);
							PageSelectNewReportAddType(ToolIcons.UserLink.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UserLinks), ReportTypes.UserLinks);
							PageSelectNewReportAddType(ToolIcons.UserGroup.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.UserGroups), ReportTypes.UserGroups);
							if (DrivingRightsByGroups)
							{
								PageSelectNewReportAddType(ToolIcons.NmGroup.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.NmGroupsByUserGroups), ReportTypes.NmGroupsByUserGroups);
							}
							PageSelectNewReportAddType(ToolIcons.TrainingEvent.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.TrainingEvents), ReportTypes.TrainingEvents);
							PageSelectNewReportAddType(ToolIcons.TrainingEventWithParticipants.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.TrainingEventsWithParticipants), ReportTypes.TrainingEventsWithParticipants);
							PageSelectNewReportAddType(ToolIcons.TrainingEvent.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.TrainingEventsDetailed), ReportTypes.TrainingEventsDetailed);
							break;
						// Seven rows with no conditions.
						case TreeTypes.Batteries:
							//InfoTypes.Batteries
							PageSelectNewReportAddType(ToolIcons.Battery.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Batteries), ReportTypes.Batteries);
							PageSelectNewReportAddType(ToolIcons.Battery.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteriesLastLogTime), ReportTypes.BatteriesLastLogTime);
							PageSelectNewReportAddType(ToolIcons.BatteriesWithModules.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteriesWithModulesLastLogTime), ReportTypes.BatteriesWithModulesLastLogTime);
							PageSelectNewReportAddType(ToolIcons.Battery.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteriesDetailed), ReportTypes.BatteriesDetailed);
							PageSelectNewReportAddType(ToolIcons.Battery.ToBitmap(), ReportIcons.ReportPdf.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteriesPdfForm), ReportTypes.BatteriesPdfForm);
							PageSelectNewReportAddType(ToolIcons.BatteryLink.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteryLinks), ReportTypes.BatteryLinks);
							PageSelectNewReportAddType(ToolIcons.BatteryGroup.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.BatteryGroups), ReportTypes.BatteryGroups);
							break;
						// Twelve rows with no conditions, covering profiles, shift models and
						// holiday lists.
						case TreeTypes.Profiles:
							//InfoTypes.Profiles
							PageSelectNewReportAddType(ToolIcons.Profile.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Profiles), ReportTypes.Profiles);
							PageSelectNewReportAddType(ToolIcons.Profile.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ProfilesDetailed), ReportTypes.ProfilesDetailed);
							PageSelectNewReportAddType(ToolIcons.CrashProfile.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.CrashProfiles), ReportTypes.CrashProfiles);
							PageSelectNewReportAddType(ToolIcons.CrashProfile.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.CrashProfilesDetailed), ReportTypes.CrashProfilesDetailed);
							PageSelectNewReportAddType(ToolIcons.KpiProfile.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.KpiProfiles), ReportTypes.KpiProfiles);
							PageSelectNewReportAddType(ToolIcons.KpiProfile.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.KpiProfilesDetailed), ReportTypes.KpiProfilesDetailed);
							PageSelectNewReportAddType(ToolIcons.Profile.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.FiProfiles), ReportTypes.FiProfiles);
							PageSelectNewReportAddType(ToolIcons.Profile.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.FiProfilesDetailed), ReportTypes.FiProfilesDetailed);
							PageSelectNewReportAddType(ToolIcons.ShiftModel.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.Shifts), ReportTypes.Shifts);
							PageSelectNewReportAddType(ToolIcons.ShiftModel.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.ShiftDetails), ReportTypes.ShiftDetails);
							PageSelectNewReportAddType(ToolIcons.HolidayList.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.HolidayList), ReportTypes.HolidayList);
							PageSelectNewReportAddType(ToolIcons.HolidayList.ToBitmap(), ReportIcons.ReportDetailedTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.HolidayListWithHolidays), ReportTypes.HolidayListWithHolidays);
							break;
						// Two rows. A TreeType value with no case adds nothing, and an empty grid
						// then makes Rows[0] below throw, which leads into the catch.
						case TreeTypes.AlarmProfiles:
							//InfoTypes.AlarmProfiles
							PageSelectNewReportAddType(ToolIcons.AlarmProfil.ToBitmap(), ReportIcons.ReportTable.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.AlarmProfiles), ReportTypes.AlarmProfiles);
							PageSelectNewReportAddType(ToolIcons.AlarmProfil.ToBitmap(), ReportIcons.ReportDetail.ToBitmap(), MekmLanguages.TranslateEnum(ReportTypes.AlarmProfilesDetailed), ReportTypes.AlarmProfilesDetailed);
							break;
					}
				}
				// Seeding selectedRow means SelectedRow has a value before the pointer touches the
				// grid.
				selectedRow = dgvNewReportTypes.Rows[0];
				// Selecting the row raises SelectionChanged, so the first preview appears without
				// any mouse input.
				dgvNewReportTypes.Rows[0].Selected = true;
				// The width is the three visible columns plus the preview panel plus 24 pixels.
				// For example, 20 + 20 + 200 + 706 + 24 = 970, and the grid then gets 970 - 706 +
				// 10 = 274.
				optWidth = colNewReportTableImage.Width + colNewReportImage.Width + colNewReportName.Width + panelPreview.Width + 24;
				dgvNewReportTypes.Width = optWidth - panelPreview.Width + 10;
				// The first row's height plus one pixel is used as every row's height, so 12 rows
				// of 22 pixels give 23 × 12 = 276.
				optHeight = dgvNewReportTypes.Rows[0].Height + 1;
				optHeight *= dgvNewReportTypes.Rows.Count;
			}
			catch (Exception ex)
			{
				// Any failure while filling or measuring shows the translated load error with the
				// exception message, then closes the form.
				frmErrorBox.ShowDialog(this, ErrorNums.ReportLoadError, MekmReportCommonTranslations.ReportTitle, Translate("ReportLoadError", "Fehler bei Laden des Berichtsgenerators!") + "\n" + ex.Message, ex);
				Close();
			}
		}
		// wurden Sie Die Größe der Form an die verfügbar höhe angepasst
		int optHeight = 500;
		/// <summary>
		/// These defaults are used by AdjustSize until Load replaces them with measured values.
		/// </summary>
		int optWidth = 1000;
		/// <summary>
		/// Should be called after Load so that the measured sizes are used. The available height
		/// runs from the form's Top to the bottom of its screen, minus 5 pixels. Bounds covers the
		/// whole screen, so space under a taskbar counts as available.
		/// </summary>
		public void AdjustSize()
		{
			int availHeight = Screen.FromControl(this).Bounds.Bottom - Top - 5;
			// When the list is too tall, the height is capped and the width grows by one scrollbar
			// width so the grid's scrollbar does not cover its columns. For example, a screen
			// bottom of 1080 with Top at 300 gives 775; an optHeight of 900 is cut to 775, while
			// 276 is used as it is.
			if (optHeight > availHeight)
			{
				Width = optWidth + SystemInformation.VerticalScrollBarWidth;
				Height = availHeight;
			}
			else
			{
				Width = optWidth;
				Height = optHeight;
			}
		}
	#endregion

		/// <summary>
		/// Argument order must match the column order: table image, image, name, then the hidden
		/// type column. The fill column stays empty.
		/// </summary>
		private void PageSelectNewReportAddType(Image tableimage, Image image, string Name, ReportTypes ReportType)
		{
			dgvNewReportTypes.Rows.Add(tableimage, image, Name, ReportType);
		}
	#region DataGridView
		/// <summary>
		/// Hovering moves the selection to the row under the pointer, which also updates the
		/// preview. RowIndex -1 is the header and is ignored.
		/// </summary>
		private void dgvNewReportTypes_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// The row is reselected when it is not selected or when the cached row differs,
				// keeping selectedRow and the grid in step.
				if (dgvNewReportTypes.Rows[e.RowIndex].Selected == false || !(selectedRow == dgvNewReportTypes.Rows[e.RowIndex]))
				{
					selectedRow = dgvNewReportTypes.Rows[e.RowIndex];
					dgvNewReportTypes.Rows[e.RowIndex].Selected = true;
				}
			}
		}

		/// <summary>
		/// Hides the form and clears isVisible directly rather than through IsVisible, so the hide
		/// timer is not stopped here.
		/// </summary>
		private void OnNewReportTypeSelected()
		{
			if (NewReportTypeSelected != null && dgvNewReportTypes.SelectedRows.Count > 0)
			{
				NewReportTypeSelected(this, new ReportTypeEventArgs(SelectedReportType, SelectedReportName));
				Hide();
				isVisible = false;
			}
		}

		/// <summary>
		/// Left empty; the choice is made on mouse down, before any click completes.
		/// </summary>
		private void dgvNewReportTypes_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// A single press both selects the row under the pointer and commits it, raising the event
		/// and hiding the form.
		/// </summary>
		private void dgvNewReportTypes_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (dgvNewReportTypes.Rows[e.RowIndex].Selected == false || !(selectedRow == dgvNewReportTypes.Rows[e.RowIndex]))
				{
					selectedRow = dgvNewReportTypes.Rows[e.RowIndex];
					dgvNewReportTypes.Rows[e.RowIndex].Selected = true;
				}
				OnNewReportTypeSelected();
			}
		}

		/// <summary>
		/// Falls back to the grid's first selected row when no row has been cached.
		/// </summary>
		private DataGridViewRow SelectedRow
		{
			get
			{
				return selectedRow ?? dgvNewReportTypes.SelectedRows[0];
			}
		}
		private ReportTypes SelectedReportType
		{
			get
			{
				// Casts the value back from the hidden type column, which holds the enum value
				// passed to PageSelectNewReportAddType.
				return (ReportTypes)SelectedRow.Cells[colNewReportType.Index].Value;
			}
		}

		private string SelectedReportName
		{
			get
			{
				// The name cell holds the translated text from TranslateEnum, so subscribers
				// receive the display name, not an enum name.
				return (string)SelectedRow.Cells[colNewReportName.Index].Value;
			}
		}
		/// <summary>
		/// Hiding is deferred to the timer's first tick, 10 ms later, rather than done inside the
		/// Deactivate handler.
		/// </summary>
		private void frmSelectNewReportType_Deactivate(object sender, EventArgs e)
		{
			tmrHide.Start();
		}

		/// <summary>
		/// The timer is stopped after one tick, so each deactivation hides the form once.
		/// </summary>
		private void tmrHide_Tick(object sender, EventArgs e)
		{
			Hide();
			tmrHide.Stop();
			isVisible = false;
		}

		/// <summary>
		/// Runs on every selection change, including the first-row selection made in Load and each
		/// hover.
		/// </summary>
		private void dgvNewReportTypes_SelectionChanged(object sender, EventArgs e)
		{
			picPreview.Image = ReportPreviews.GetReportPreview(SelectedReportType);
		}
	#endregion
	#region "Designer-Code"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, which holds tmrHide, before the base
			// form is disposed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private IContainer components;

		/// <summary>
		/// Read-only, single-row-select grid whose columns are the two images, the name, the hidden
		/// type and the fill column.
		/// </summary>
		private IxleRia.RwDataGridView.RwDataGridView dgvNewReportTypes;
		/// <summary>
		/// Timer started by Deactivate and stopped by its own tick or by the IsVisible setter.
		/// </summary>
		private System.Windows.Forms.Timer tmrHide;
		private System.Windows.Forms.Panel panelPreview;
		private System.Windows.Forms.PictureBox picPreview;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridViewImageColumn colNewReportTableImage;
		private System.Windows.Forms.DataGridViewImageColumn colNewReportImage;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNewReportName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNewReportType;
		/// <summary>
		/// A fill column that takes up any width left over after the sized columns.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn colDummy;

		// Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		// Sie kann mit dem Windows Form-Designer modifiziert werden.  Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectNewReportType));
			this.dgvNewReportTypes = new IxleRia.RwDataGridView.RwDataGridView();
			this.colNewReportTableImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.colNewReportImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.colNewReportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNewReportType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDummy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tmrHide = new System.Windows.Forms.Timer(this.components);
			this.panelPreview = new System.Windows.Forms.Panel();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)this.dgvNewReportTypes).BeginInit();
			this.panelPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picPreview).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvNewReportTypes
			// 
			this.dgvNewReportTypes.AllowUserToAddRows = false;
			this.dgvNewReportTypes.AllowUserToDeleteRows = false;
			this.dgvNewReportTypes.AllowUserToResizeColumns = false;
			this.dgvNewReportTypes.AllowUserToResizeRows = false;
			this.dgvNewReportTypes.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
			this.dgvNewReportTypes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvNewReportTypes.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvNewReportTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvNewReportTypes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvNewReportTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNewReportTypes.ColumnHeadersVisible = false;
			this.dgvNewReportTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNewReportTableImage, this.colNewReportImage, this.colNewReportName, this.colNewReportType, this.colDummy });
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			DataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
			DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNewReportTypes.DefaultCellStyle = DataGridViewCellStyle1;
			this.dgvNewReportTypes.Location = new System.Drawing.Point(0, 0);
			this.dgvNewReportTypes.MultiSelect = false;
			this.dgvNewReportTypes.Name = "dgvNewReportTypes";
			this.dgvNewReportTypes.NoDataText = "keine Daten verfügbar";
			this.dgvNewReportTypes.NoDataVisible = false;
			this.dgvNewReportTypes.ReadOnly = true;
			this.dgvNewReportTypes.RowHeadersVisible = false;
			this.dgvNewReportTypes.RwDisableDoubleBuffered = false;
			this.dgvNewReportTypes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvNewReportTypes.Size = new System.Drawing.Size(375, 1037);
			this.dgvNewReportTypes.TabIndex = 1;
			this.dgvNewReportTypes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNewReportTypes_CellClick);
			this.dgvNewReportTypes.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNewReportTypes_CellMouseDown);
			this.dgvNewReportTypes.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNewReportTypes_CellMouseEnter);
			this.dgvNewReportTypes.SelectionChanged += new System.EventHandler(this.dgvNewReportTypes_SelectionChanged);
			// 
			// colNewReportTableImage
			// 
			this.colNewReportTableImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.colNewReportTableImage.HeaderText = "TableImage";
			this.colNewReportTableImage.Name = "colNewReportTableImage";
			this.colNewReportTableImage.ReadOnly = true;
			this.colNewReportTableImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colNewReportTableImage.Width = 5;
			// 
			// colNewReportImage
			// 
			this.colNewReportImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.colNewReportImage.HeaderText = "Image";
			this.colNewReportImage.Name = "colNewReportImage";
			this.colNewReportImage.ReadOnly = true;
			this.colNewReportImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colNewReportImage.Width = 5;
			// 
			// colNewReportName
			// 
			this.colNewReportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.colNewReportName.HeaderText = "Report";
			this.colNewReportName.Name = "colNewReportName";
			this.colNewReportName.ReadOnly = true;
			this.colNewReportName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colNewReportName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colNewReportName.Width = 5;
			// 
			// colNewReportType
			// 
			this.colNewReportType.HeaderText = "Type";
			this.colNewReportType.Name = "colNewReportType";
			this.colNewReportType.ReadOnly = true;
			this.colNewReportType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colNewReportType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colNewReportType.Visible = false;
			// 
			// colDummy
			// 
			this.colDummy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDummy.HeaderText = "";
			this.colDummy.Name = "colDummy";
			this.colDummy.ReadOnly = true;
			// 
			// tmrHide
			// 
			this.tmrHide.Interval = 10;
			this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
			// 
			// panelPreview
			// 
			this.panelPreview.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.panelPreview.BackColor = System.Drawing.SystemColors.Highlight;
			this.panelPreview.Controls.Add(this.picPreview);
			this.panelPreview.Location = new System.Drawing.Point(426, 0);
			this.panelPreview.Name = "panelPreview";
			this.panelPreview.Padding = new System.Windows.Forms.Padding(3);
			this.panelPreview.Size = new System.Drawing.Size(706, 1036);
			this.panelPreview.TabIndex = 2;
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.White;
			this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picPreview.Location = new System.Drawing.Point(3, 3);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(700, 1030);
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panelPreview);
			this.panel1.Controls.Add(this.dgvNewReportTypes);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1134, 1038);
			this.panel1.TabIndex = 3;
			// 
			// frmSelectNewReportType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1134, 1038);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "frmSelectNewReportType";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Berichtstyp auswählen";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.frmSelectNewReportType_Deactivate);
			this.Load += new System.EventHandler(this.frmSelectNewReportType_Load);
			((System.ComponentModel.ISupportInitialize)this.dgvNewReportTypes).EndInit();
			this.panelPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.picPreview).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	#endregion
	}
}
