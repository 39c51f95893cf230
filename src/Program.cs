using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MEKM3;
using MekmAes;
using MekmDB;
using MekmTranslator;

namespace SolleFen
{
	public static class Program
	{
		/// <summary>
		/// The start of the report module: the main window, or with a saved report definition
		/// (SolleFen.exe FILE.xml) that report at once.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			string connectionString = Properties.Settings.Default.mekmDbConnectionString;
			Setup(connectionString, Properties.Settings.Default.KeyFile);

			if (args.Length == 0)
			{
				Application.Run(new frmMain(connectionString));
				return 0;
			}
			ReportConfig config = OpenReportConfig(args[0], connectionString);
			if (config == null)
				return 1;
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			Application.Run(frmReportSettings.CreateReportForm(config, screen.X + screen.Width / 2, screen.Y + screen.Height / 2));
			return 0;
		}

		/// <summary>
		/// A saved report definition (its old column names renamed), to run on this program's database, without
		/// the columns that licence and settings hide; null if it can't be read or the chooser would not offer its
		/// report type for want of a licence (the error was shown).
		/// </summary>
		public static ReportConfig OpenReportConfig(string fileName, string connectionString)
		{
			ReportConfig config;
			using (StreamReader reader = new StreamReader(fileName))
				config = ReportConfig.GetReportConfig(reader);
			if (config == null)
				return null;
			if (!AutoSums.Finance.Valid && (config.ReportType == ReportTypes.ModulesWithInvoices || config.ReportType == ReportTypes.ModulesAndInvoicesList))
			{
				frmErrorBox.ShowDialog(null, ErrorNums.ReportConfigError, MekmReportCommonTranslations.ReportTitle,
					MekmLanguages.Translate("Program.NoFinanceLicence", "Dieser Bericht braucht die Finanz-Lizenz."));
				return null;
			}
			config.SqlConnectionString = connectionString;
			string table = config.ActualReportData.DummyTable.TableName;
			Predicate<string> hidden = column => ReportGlobals.HideColumns.HideField(table, MekmDr2.ShortName(column));
			config.HeaderColumns.RemoveAll(column => hidden(column.ColumnName));
			config.DataColumns.RemoveAll(column => hidden(column.ColumnName));
			config.DataParts.RemoveAll(column => hidden(column.ColumnName));
			config.SortColumns.RemoveAll(column => hidden(column.ColumnName));
			config.FilterColumns.RemoveAll(column => hidden(column.ColumnName));
			return config;
		}

		/// <summary>
		/// What the reports take from the program around them: the key of the personal data (if the
		/// setting names a key file), the database settings and the columns that licence and
		/// settings hide.
		/// </summary>
		public static void Setup(string connectionString, string keyFile)
		{
			if (!string.IsNullOrEmpty(keyFile))
				MekmCrypt.K = File.ReadAllBytes(keyFile);
			using (SqlConnection connection = SqlEx.NewSqlConnection(connectionString))
			{
				MekmDatabaseSettings.Load(connection);
				MekmDsysConfig dsysConfig = new MekmDsysConfig(100000, connection);
				ReportGlobals.HideColumns = new HideColumns(AutoSums, dsysConfig);
				DrivingRightsByGroups = dsysConfig.GetParamValueBool("chkDrivingRightsByGroups", false);
			}
		}

		/// <summary>Fahrberechtigungen über Gruppen (NM-Gruppen-Reports)</summary>
		public static bool DrivingRightsByGroups;

		/// <summary>The add-on licences (maintenance, finance)</summary>
		public static readonly MekmAutoSums AutoSums = new MekmAutoSums();
	}
}
