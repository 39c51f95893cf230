/*
 * Loads the NmGroups list by module group into a typed table keyed by __ModulGroupID. GetData
 * picks its fill by the number of IDs: every module group when there are none, one module group
 * for a single ID, or the groups of a temporary session built from several IDs.
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_NmGroupsByModulGroups : ReportData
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

        public ReportData_NmGroupsByModulGroups(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 DAM = new MekmDr2(Connection))
            {
                DataSetReport.Dr2NmGroupsListByModulGroupsDataTable table = new DataSetReport.Dr2NmGroupsListByModulGroupsDataTable();
                if (Elements.Count == 0)
                {
                    // Every fill variant gets the same trailing arguments: the translated captions
                    // for users and modules, followed by the user group and module group icon
                    // GUIDs. Each GUID is passed as its ToString() text in the default hyphenated
                    // form.
                    DAM.taDr2NmGroupsByModulGroups.Fill(table, CommonTranslations.Users, MEKM3.MekmGuids.GuidUserGroupIcon.ToString(), CommonTranslations.Modules, MEKM3.MekmGuids.GuidModulGroupIcon.ToString());
                }
                else if (Elements.Count == 1)
                {
                    DAM.taDr2NmGroupsByModulGroups.FillByModulGroupID(table, Elements[0], CommonTranslations.Users, MEKM3.MekmGuids.GuidUserGroupIcon.ToString(), CommonTranslations.Modules, MEKM3.MekmGuids.GuidModulGroupIcon.ToString());
                }
                else
                {
                    // The session exists only around this fill, which filters on its SessionID,
                    // and it is disposed right afterwards.
                    using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                    {
                        DAM.taDr2NmGroupsByModulGroups.FillBySessionID(table, session.SessionID, CommonTranslations.Users, MEKM3.MekmGuids.GuidUserGroupIcon.ToString(), CommonTranslations.Modules, MEKM3.MekmGuids.GuidModulGroupIcon.ToString());
                    }
                }
                return table;
            }
        }
    }
}
