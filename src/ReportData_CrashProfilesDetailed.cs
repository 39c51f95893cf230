/*
 * Loads detailed crash profile rows for a report into a typed table and adjusts some column names
 * afterwards. GetData fills every profile when given no IDs, a single profile for one ID, and the
 * profiles of a temporary session for several IDs. Only when that fill leaves the table empty does
 * it prefix '__' to the threshold columns (when individual crash thresholds are enabled) or to the
 * mic gain column (unless Ctrl and Shift are both held).
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SolleFen
{
    public class ReportData_CrashProfilesDetailed : ReportData
    {
        public override Icon ToolIcon
        {
            get
            {
                return MekmToolIcons.ToolIcons.Profile;
            }
        }

        public override string PrimaryIDColumn
        {
            get
            {
                // The key column already carries the '__' prefix that GetData adds to the columns
                // it renames.
                return "__ProfileID";
            }
        }

        public ReportData_CrashProfilesDetailed(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataSetReport.Dr2CrashProfilesDetailsDataTable table = new DataSetReport.Dr2CrashProfilesDetailsDataTable();
            // Disposing the data access object ends this block, so each of the three fills must
            // run inside it.
            using (MekmDr2 DAM = new MekmDr2(Connection))
            {
                if (Elements.Count == 0)
                {
                    // Only the full list passes the edit and normal mask profile types. The single and
                    // session fills take just the ID.
                    DAM.taDr2CrashProfilesDetailed.Fill(table, 24, 25);
                }
                else if (Elements.Count == 1)
                {
                    DAM.taDr2CrashProfilesDetailed.FillByProfileID(table, Elements[0]);
                }
                else
                {
                    // The session is created from all given IDs, and its SessionID is what the
                    // fill filters on; it is disposed straight after.
                    using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                    {
                        DAM.taDr2CrashProfilesDetailed.FillBySessionID(table, session.SessionID);
                    }
                }
            }
            // The renaming runs only for an empty result; a table with rows keeps its column names
            // unchanged.
            if (table.Count == 0)
            {
                // Nothing is renamed when PreTranslateAll is set. Otherwise, if
                // IndividualCrashThreaholds is on, each listed column becomes its '__' form, e.g.
                // ProfileConfigCS_ThresholdMic becomes __ProfileConfigCS_ThresholdMic.
                if (!MekmTranslator.MekmLanguages.PreTranslateAll && MekmDB.MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds)
                {
                    foreach (System.Data.DataColumn col in table.Columns)
                    {
                        switch (col.ColumnName)
                        {
                            case "ProfileConfigCS_ThresholdAxis": break;
                            case "ProfileConfigCS_C123": break;
                            case "ProfileConfigCS_C1_V": break;
                            case "ProfileConfigCS_C2_V": break;
                            case "ProfileConfigCS_C3_V": break;
                            case "ProfileConfigCS_ThresholdMic": break;
                            case "ProfileConfigCS_C123Mic": break;
                            case "ProfileConfigCS_C1Mic_V": break;
                            case "ProfileConfigCS_C2Mic_V": break;
                            case "ProfileConfigCS_C3Mic_V": break;
                            // An unlisted name continues the loop, so the rename below is reached
                            // only after a matching case breaks out of the switch.
                            default: continue;
                        }
                        col.ColumnName = "__" + col.ColumnName;
                    }
                }
                // ModifierKeys is the live keyboard state: holding Ctrl and Shift together keeps
                // ProfileConfigCS_MicGain unchanged, while holding just one of them, or neither,
                // still renames it.
                if (!MekmTranslator.MekmLanguages.PreTranslateAll && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != (Keys.Control | Keys.Shift))
                {
                    foreach (System.Data.DataColumn col in table.Columns)
                    {
                        if (col.ColumnName == "ProfileConfigCS_MicGain")
                        {
                            col.ColumnName = "__ProfileConfigCS_MicGain";
                        }
                    }
                }
            }
            return table;
        }
    }
}
