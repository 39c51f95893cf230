using System;
using System.Windows.Forms;
using combit.ListLabel16;

namespace SolleFen
{
    public partial class frmRptLL
    {
        /// <summary>
        /// Drucken bewegt progressBar1 von 100 bis 200, der Titel zeigt die Hälfte.
        /// Nur eine Änderung des Prozentwerts zeichnet das Fenster neu.
        /// </summary>
        private void LL_NotifyProgress(object sender, NotifyProgressEventArgs e)
        {
            if (e.Percentage == lastpercent)
                return;
            lastpercent = e.Percentage;
            progressBar1.Value = Math.Min(100 + lastpercent, progressBar1.Maximum);
            Text = (progressBar1.Value / 2).ToString("0") + "% " + ActualReport.ReportName;
            Refresh();
            Application.DoEvents();
        }
    }
}
