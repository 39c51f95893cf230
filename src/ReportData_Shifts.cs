/*
 * Loads the shift list into a typed table, using the same three-way choice as the other report
 * loaders. No IDs fills the whole list, one ID fills a single shift by ID, and several go through
 * a Session whose SessionID drives FillBySession. The MekmDr2 adapter set is opened on the
 * caller's connection and disposed after the fill.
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
    public class ReportData_Shifts : ReportData
    {
        public ReportData_Shifts(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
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
                // This must match the ID column of the shift list table for the report to find
                // each row.
                return "__ID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 _LANNEZO3DataSetReport = new(Connection))
            {
                DataSetReport.Dr2ShiftsListDataTable _Dr2ShiftsListDataTable = new DataSetReport.Dr2ShiftsListDataTable();

                // Elements must not be null. An empty list selects everything rather than nothing.
                if (Elements.Count == 0)
                {
                    _LANNEZO3DataSetReport.taDr2ShiftsList.Fill(_Dr2ShiftsListDataTable);
                }
                else if (Elements.Count == 1)
                {
                    _LANNEZO3DataSetReport.taDr2ShiftsList.FillByID(_Dr2ShiftsListDataTable, Elements[0]);
                }
                else
                {
                    // The fill by session runs before the Session created from the ID list is
                    // disposed.
                    using (Session SessionClass = new(Connection, Elements))
                    {
                        _LANNEZO3DataSetReport.taDr2ShiftsList.FillBySession(_Dr2ShiftsListDataTable, SessionClass.SessionID);
                    }
                }
                return _Dr2ShiftsListDataTable;
            }
        }
    }
}
