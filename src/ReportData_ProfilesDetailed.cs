/*
 * Loads profile rows for a report into a typed details table, choosing the adapter query by how
 * many IDs the caller passes. No IDs fills the full list, one ID fills that single profile, and
 * more are handed to a Session whose SessionID the adapter filters by. The typed adapter comes
 * from a MekmDr2 bound to the caller's connection, and that MekmDr2 is disposed when the method
 * returns.
 */
using MekmSession;
using SolleFen.DataSetReportTableAdapters;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SolleFen
{
    public class ReportData_ProfilesDetailed : ReportData
    {
        public ReportData_ProfilesDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.Profile;
            }
        }
        public override String PrimaryIDColumn
        {
            get
            {
                // Names the ID column of the returned table, so it has to stay equal to the
                // profile ID column the details table actually holds.
                return "__ProfileID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 _LANNEZO3DataSetReport = new(Connection))
            {
                DataSetReport.Dr2ProfilesDetailsDataTable _Dr2ProfilesTaskDataTable = new DataSetReport.Dr2ProfilesDetailsDataTable();

                // Elements must not be null, or reading Count throws. An empty list means no
                // selection, and the full fill passes four fixed integer arguments whose meaning
                // is set by the adapter's query.
                if (Elements.Count == 0)
                {
                    _LANNEZO3DataSetReport.taDr2ProfilesDetailed.Fill(_Dr2ProfilesTaskDataTable, 22, 21, 20, 23);
                }
                else if (Elements.Count == 1)
                {
                    _LANNEZO3DataSetReport.taDr2ProfilesDetailed.FillByProfileID(_Dr2ProfilesTaskDataTable, Elements[0]);
                }
                else
                {
                    // The session-based fill runs inside this using block, before the Session is
                    // disposed.
                    using (Session SessionClass = new(Connection, Elements))
                    {
                        _LANNEZO3DataSetReport.taDr2ProfilesDetailed.FillBySessionID(_Dr2ProfilesTaskDataTable, SessionClass.SessionID);
                    }
                }
                return _Dr2ProfilesTaskDataTable;
            }
        }
    }
}
