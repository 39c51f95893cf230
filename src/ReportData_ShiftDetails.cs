/*
 * Loads detailed shift rows into a typed table through the MekmDr2 adapter set, choosing the query
 * by the number of requested IDs. No IDs fills every row the adapter's plain query returns, one ID
 * fills that shift, and several go through a Session whose SessionID the FillBySession query
 * filters by. The MekmDr2 is disposed when the method returns.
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
    public class ReportData_ShiftDetails : ReportData
    {
        public ReportData_ShiftDetails(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.ShiftModel;
            }
        }
        public override String PrimaryIDColumn
        {
            get
            {
                // The returned table is keyed by this column, so it must keep matching the ID
                // column of the shift details table.
                return "__ID";
            }
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 _LANNEZO3DataSetReport = new(Connection))
            {
                DataSetReport.Dr2ShiftsDetailsDataTable _Dr2ShiftsDetailsDataTable = new DataSetReport.Dr2ShiftsDetailsDataTable();

                // Elements must not be null. The three branches are exclusive, so exactly one fill
                // runs per call.
                if (Elements.Count == 0)
                {
                    _LANNEZO3DataSetReport.taDr2ShiftsDetailed.Fill(_Dr2ShiftsDetailsDataTable);
                }
                else if (Elements.Count == 1)
                {
                    _LANNEZO3DataSetReport.taDr2ShiftsDetailed.FillByID(_Dr2ShiftsDetailsDataTable, Elements[0]);
                }
                else
                {
                    // The fill by session happens inside this block, while the Session built from
                    // the ID list is still alive.
                    using (Session SessionClass = new(Connection, Elements))
                    {
                        _LANNEZO3DataSetReport.taDr2ShiftsDetailed.FillBySession(_Dr2ShiftsDetailsDataTable, SessionClass.SessionID);
                    }
                }
                return _Dr2ShiftsDetailsDataTable;
            }
        }
    }
}
