using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using MEKM3;
using MekmAes;
using MekmDB;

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
			Application.Run(frmReportSettings.CreateReportForm(config, 0, 0));
			return 0;
		}

		/// <summary>
		/// A saved report definition (its old column names renamed), to run on this program's database; null if
		/// it can't be read (the error was shown).
		/// </summary>
		public static ReportConfig OpenReportConfig(string fileName, string connectionString)
		{
			ReportConfig config;
			using (StreamReader reader = new StreamReader(fileName))
				config = ReportConfig.GetReportConfig(reader);
			if (config != null)
				config.SqlConnectionString = connectionString;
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
