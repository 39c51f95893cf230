/*
 * Gives the frmRptLL base a ready-made layout file instead of generating one from the data table.
 * It picks the WrittenAssignment layout for the current language, copies it to a randomly named
 * temporary file and returns that path.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using MEKM3;
using MekmTranslator;

namespace SolleFen
{
    public class frmRptSpecial : frmRptLL
    {
        public frmRptSpecial()
        {
        }

        public frmRptSpecial(ReportConfig ActualReport, int centerX, int centerY) :
            base(ActualReport, centerX, centerY)
        {
        }

        protected override string GenerateLLProject(DataTable dt)
        {
            // Falls back to the EN file and then the DE file when the language file is missing; if
            // DE is missing too, File.Copy throws.
            var result = Path.Combine(Application.StartupPath, "SpecialReports\\WrittenAssignment_" + MekmLanguages.LanguageID + ".lst");
            if (!File.Exists(result))
            {
                result = Path.Combine(Application.StartupPath, "SpecialReports\\WrittenAssignment_EN.lst");
            }
            if (!File.Exists(result))
            {
                result = Path.Combine(Application.StartupPath, "SpecialReports\\WrittenAssignment_DE.lst");
            }

            var dir = Path.Combine(Path.GetTempPath(), Branding.LANNEZO_Key);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            // A random name, so each run works on its own copy and the file in SpecialReports
            // stays unchanged.
            var dest = Path.ChangeExtension(Path.Combine(dir, Path.GetRandomFileName()), ".lst");
            File.Copy(result, dest);

            // Shows the bar as full but the title as 50%, then pumps messages so both are drawn
            // before the base continues.
            progressBar1.Value = 100;
            this.Text = "50% " + ActualReport.ReportName;
            this.Refresh();
            Application.DoEvents();

            return dest;
        }
    }
}
