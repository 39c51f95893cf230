/*
 * Builds the report module's main window: a panel with one button per main-program tree and an
 * "Open…" button. Each tree button opens a report-type chooser placed just under it. Choosing a
 * type builds a fresh definition with frmReportSettings.NewReportConfig and shows its settings
 * form. "Open…" loads a saved XML definition through Program.OpenReportConfig instead. The
 * connection string given to the constructor goes to every new or opened report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MekmDB;
using MekmTranslator;

namespace SolleFen
{
	/// <summary>
	/// Das Hauptfenster: je Baum des Hauptprogramms ein Knopf, der die Auswahl der neuen Reportarten
	/// öffnet, und "Öffnen…" für eine gespeicherte Reportdefinition.
	/// </summary>
	public class frmMain : TransForm
	{
		private readonly string connectionString;

		public frmMain(string connectionString)
		{
			this.connectionString = connectionString;
			Text = MekmReportCommonTranslations.ReportTitle;
			FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
			AddButton(panel, TreeTypes.Modules, Translate("Modules", "Module"));
			AddButton(panel, TreeTypes.Users, Translate("Users", "Benutzer"));
			AddButton(panel, TreeTypes.Batteries, Translate("Batteries", "Batterien"));
			AddButton(panel, TreeTypes.Profiles, Translate("Profiles", "Profile"));
			AddButton(panel, TreeTypes.AlarmProfiles, Translate("AlarmProfiles", "Alarmprofile"));
			Button open = new Button { Text = Translate("Open", "Öffnen…"), AutoSize = true };
			open.Click += Open_Click;
			panel.Controls.Add(open);
			Controls.Add(panel);
			ClientSize = new Size(640, 48);
		}

		private void AddButton(FlowLayoutPanel panel, TreeTypes treeType, string text)
		{
			Button button = new Button { Text = text, AutoSize = true };
			// The lambda captures this button and its tree type, so each button opens the chooser
			// for its own tree and anchors it under itself.
			button.Click += (sender, e) => SelectNewReportType(button, treeType);
			panel.Controls.Add(button);
		}

		/// <summary>
		/// Öffnet die Auswahl der neuen Reportarten unter dem Knopf; die gewählte Art öffnet ihre Einstellungen.
		/// </summary>
		private void SelectNewReportType(Button button, TreeTypes treeType)
		{
			// The grouping flag and both licence flags come from Program's static state, which
			// Program.Setup and MekmAutoSums fill before this window exists.
			frmSelectNewReportType select = new frmSelectNewReportType(Program.DrivingRightsByGroups, treeType,
				Program.AutoSums.Maintenance.Valid, Program.AutoSums.Finance.Valid);
			select.NewReportTypeSelected += NewReportTypeSelected;
			select.StartPosition = FormStartPosition.Manual;
			// PointToScreen of (0, button height) puts the chooser's top-left corner at the
			// button's bottom-left corner, in screen coordinates.
			select.Location = button.PointToScreen(new Point(0, button.Height));
			select.Show(this);
			select.AdjustSize();
			select.IsVisible = true;
		}

		private void NewReportTypeSelected(object sender, frmSelectNewReportType.ReportTypeEventArgs e)
		{
			new frmReportSettings(frmReportSettings.NewReportConfig(e.ReportType, e.ReportName, connectionString)).Show(this);
		}

		private void Open_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Report (*.xml)|*.xml" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				ReportConfig config = Program.OpenReportConfig(dialog.FileName, connectionString);
				// Null means the definition could not be read or needs the missing finance
				// licence; the error is already shown, so no settings form opens.
				if (config != null)
					new frmReportSettings(config).Show(this);
			}
		}
	}
}
