/*
 * Loads the user group list into a typed table through the MekmDr2 adapter set, picking the query
 * by the number of requested IDs. No IDs fills every group the plain query returns, one ID fills
 * that group through FillByUserGroupID, and several go through a Session whose SessionID
 * FillBySessionID filters by. The adapter set is disposed after the fill.
 */
using MekmSession;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_UserGroups : ReportData
    {
        public ReportData_UserGroups(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.UserGroup;
            }
        }
        public override string PrimaryIDColumn
        {
            get
            {
                // The returned table is keyed by __UserGroupID, so this has to match that table's
                // ID column.
                return "__UserGroupID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 _LANNEZO3DataSetReport = new(Connection))
            {
                DataSetReport.Dr2UserGroupsListDataTable _Dr2UserGroupsListDataTable = new DataSetReport.Dr2UserGroupsListDataTable();

                // Elements must not be null. Exactly one of the three fills runs per call.
                if (Elements.Count == 0)
                {
                    _LANNEZO3DataSetReport.taDr2UserGroupsList.Fill(_Dr2UserGroupsListDataTable);
                }
                else if (Elements.Count == 1)
                {
                    _LANNEZO3DataSetReport.taDr2UserGroupsList.FillByUserGroupID(_Dr2UserGroupsListDataTable, Elements[0]);
                }
                else
                {
                    // The fill by session runs while the Session built from the IDs is still
                    // undisposed.
                    using (Session SessionClass = new(Connection, Elements))
                    {
                        _LANNEZO3DataSetReport.taDr2UserGroupsList.FillBySessionID(_Dr2UserGroupsListDataTable, SessionClass.SessionID);
                    }
                }
                return _Dr2UserGroupsListDataTable;
            }
        }
    }
}
