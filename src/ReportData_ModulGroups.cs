/*
 * Loads the module group list for a report into a typed table keyed by __ModulGroupID. GetData
 * loads every group when given no IDs, only that group for one ID, and for several IDs it wraps
 * them in a session and fills by that session's ID.
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_ModulGroups : ReportData
    {
        public override Icon ToolIcon
        {
            get
            {
                return MekmToolIcons.ToolIcons.ModulGroup;
            }
        }

        public override string PrimaryIDColumn
        {
            get
            {
                return "__ModulGroupID";
            }
        }

        public ReportData_ModulGroups(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            // The table is returned from inside the using block, so the data access object is
            // disposed only after the fill is complete.
            using (MekmDr2 DAM = new MekmDr2(Connection))
            {
                DataSetReport.Dr2ModulGroupsListDataTable table = new DataSetReport.Dr2ModulGroupsListDataTable();
                if (Elements.Count == 0)
                {
                    DAM.taDr2ModulGroupsList.Fill(table);
                }
                else if (Elements.Count == 1)
                {
                    DAM.taDr2ModulGroupsList.FillByModulGroupID(table, Elements[0]);
                }
                else
                {
                    // The session exists only for this fill; the query filters on its SessionID,
                    // and the session is disposed once the fill returns.
                    using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                    {
                        DAM.taDr2ModulGroupsList.FillBySessionID(table, session.SessionID);
                    }
                }
                return table;
            }
        }
    }
}
