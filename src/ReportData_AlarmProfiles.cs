/*
 * Loads alarm profiles for reports in two shapes, a list and a detailed view, both through the
 * MekmDr2 helper's table adapters and both ending with the base class's alarm e-mail decryption.
 * The element count chooses the query: none loads every profile, one looks up that ID, and more
 * are written into a temporary session whose ID filters the query.
 */
using MekmDB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using MekmSession;

namespace SolleFen
{
    public class ReportData_AlarmProfiles : ReportData
    {
        public ReportData_AlarmProfiles(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) { }

        public override Icon ToolIcon { get { return MekmToolIcons.ToolIcons.AlarmProfil; } }
        public override string PrimaryIDColumn { get { return "__AlarmProfieID"; } }

        /// <summary>
        /// The helper and its adapters live only for this call; the filled table is returned after
        /// they are disposed.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 Helper = new MekmDr2(Connection))
            {
                var table = new DataSetReport.Dr2AlarmProfilesListDataTable();
                // An empty list loads every profile; the list itself must not be null, since Count
                // is read directly.
                if (Elements.Count == 0)
                {
                    Helper.taDr2AlarmProfilesList.Fill(table);
                }
                else
                {
                    if (Elements.Count == 1)
                    {
                        Helper.taDr2AlarmProfilesList.FillByAlarmProfileID(table, Elements[0]);
                    }
                    else
                    {
                        // Several IDs are stored under a session on the same connection. The
                        // session is disposed right after the fill, once its ID has been used.
                        using (MekmSession.Session Session = new MekmSession.Session(Connection, Elements))
                        {
                            Helper.taDr2AlarmProfilesList.FillBySessionID(table, Session.SessionID);
                        }
                    }
                }
                // Decrypts or masks the e-mail columns before the table leaves this method.
                DeCryp_AlarmProfiles(table);

                return table;
            }
        }
    }

    /// <summary>
    /// Same loading steps as the list class, but fills the detailed table through the detailed
    /// adapter.
    /// </summary>
    public class ReportData_AlarmProfilesDetailed : ReportData
    {
        public ReportData_AlarmProfilesDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) { }

        public override Icon ToolIcon { get { return MekmToolIcons.ToolIcons.AlarmProfil; } }
        public override string PrimaryIDColumn { get { return "__AlarmProfieID"; } }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            using (MekmDr2 Helper = new MekmDr2(Connection))
            {
                var table = new DataSetReport.Dr2AlarmProfilesDetailsDataTable();
                if (Elements.Count == 0)
                {
                    Helper.taDr2AlarmProfilesDetailed.Fill(table);
                }
                else
                {
                    if (Elements.Count == 1)
                    {
                        Helper.taDr2AlarmProfilesDetailed.FillByAlarmProfileID(table, Elements[0]);
                    }
                    else
                    {
                        using (MekmSession.Session Session = new MekmSession.Session(Connection, Elements))
                        {
                            Helper.taDr2AlarmProfilesDetailed.FillBySessionID(table, Session.SessionID);
                        }
                    }
                }
                DeCryp_AlarmProfiles(table);
                return table;
            }
        }
    }
}
