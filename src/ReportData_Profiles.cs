/*
 * Loads the profile list for a report into a typed table keyed by __ProfileID. GetData fills all
 * profiles, one profile, or the profiles of a temporary session built from several IDs.
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_Profiles : ReportData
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
                return "__ProfileID";
            }
        }

        public ReportData_Profiles(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 DAM = new MekmDr2(Connection))
            {
                DataSetReport.Dr2ProfilesListDataTable table = new DataSetReport.Dr2ProfilesListDataTable();
                if (Elements.Count == 0)
                {
                    // Only the full fill receives the four icon GUIDs for signal, engine, battery
                    // and service profiles; the single and session fills take just an ID.
                    DAM.taDr2ProfilesList.Fill(table, MekmGuids.GuidSignalProfileIcon, MekmGuids.GuidEngineProfileIcon, MekmGuids.GuidBatteryProfileIcon, MekmGuids.GuidServiceProfileIcon);
                }
                else if (Elements.Count == 1)
                {
                    DAM.taDr2ProfilesList.FillByProfileID(table, Elements[0]);
                }
                else
                {
                    // The session is disposed right after the fill, so the fill has to stay inside
                    // this block.
                    using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                    {
                        DAM.taDr2ProfilesList.FillBySessionID(table, session.SessionID);
                    }
                }
                return table;
            }
        }
    }
}
