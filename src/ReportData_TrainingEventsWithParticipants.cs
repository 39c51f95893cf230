/*
 * Builds a grouped report of training events and their participants. The constructor sets grouping
 * by event and the text used when an event has no participants. GetData runs one query per event
 * (every event from GetTrainingEvents, one ID, or each of several IDs) and calls the user and
 * training event decrypt helpers. It then renames columns by prefix and sets any missing __UserID
 * to Guid.Empty, so that events without participants meet noDataCondition.
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_TrainingEventsWithParticipants : ReportData
    {
        private string tableName = "Dr3TrainingEventsWithParticipants";
        /// <summary>
        /// The participation fields are aliased u_User_... so the prefix pass treats them like user
        /// columns, e.g. u_User_CheckedIn becomes User_CheckedIn. The IsDeleted test on
        /// nmTrainingeventUser sits in the join condition, so deleted participations drop out
        /// without removing the event row that the RIGHT OUTER JOIN keeps.
        /// </summary>
        private string selectByElement = "SELECT Dr3TrainingEventsList.*, nmTrainingeventUser.AddedDate AS u_User_ParticipantAdded, nmTrainingeventUser.CheckedIn AS u_User_CheckedIn, nmTrainingeventUser.CheckInDate AS u_User_CheckInDate, \r\n" +
                        "nmTrainingeventUser.CheckedOut AS u_User_CheckedOut, nmTrainingeventUser.CheckOutDate AS u_User_CheckOutDate, Dr3UsersList.* \r\n" +
                        "FROM Dr3UsersList INNER JOIN nmTrainingeventUser ON Dr3UsersList.__UserID = nmTrainingeventUser.UserID RIGHT OUTER JOIN Dr3TrainingEventsList ON nmTrainingeventUser.TrainingEventID = Dr3TrainingEventsList.__TrainingEventID AND nmTrainingeventUser.IsDeleted = 'false' \r\n" +
                        "WHERE (Dr3TrainingEventsList.__TrainingEventID = @TrainingEventID) AND (Dr3TrainingEventsList.__IsDeleted = 'false') OR \r\n" +
                        "      (Dr3TrainingEventsList.__TrainingEventID = @TrainingEventID) AND (Dr3TrainingEventsList.__IsDeleted = 'false')";

        public override Icon ToolIcon
        {
            get
            {
                return MekmToolIcons.ToolIcons.TrainingEvent;
            }
        }

        public override string PrimaryIDColumn
        {
            get
            {
                return "__TrainingEventID";
            }
        }

        public ReportData_TrainingEventsWithParticipants(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
            // Both strings are built from tableName, which GetData also assigns to
            // result.TableName, so the two must stay in step.
            groupBy = tableName + ".__TrainingEventID";
            noDataCondition = tableName + ".__UserID = '00000000-0000-0000-0000-000000000000'";
            noDataContent = MekmReportCommonTranslations.NoUsersAssigned;
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;
            int counter = 0;
            if (Elements.Count == 0)
            {
                DataSetReportDataTemp.TrainingEventsDataTable table = GetTrainingEvents(Connection);
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@TrainingEventID"))
                {
                    foreach (DataSetReportDataTemp.TrainingEventsRow row in table)
                    {
                        adapter.FillByElement(result, row.TrainingEventID);
                        counter++;
                        // Progress runs from 25 to 50 by integer division, e.g. 2 events give 37
                        // then 50. With no events, the loop and its division are skipped.
                        ProgressbarValue = 25 + (counter * 25 / table.Count);
                    }
                } 
            }
            else if (Elements.Count == 1)
            {
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@TrainingEventID"))
                {
                    adapter.FillByElement(result, Elements[0]);
                }
            }
            else
            {
                // Several IDs are queried one at a time through the same adapter instead of
                // through a session.
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@TrainingEventID"))
                {
                    foreach (Guid ID in Elements)
                    {
                        adapter.FillByElement(result, ID);
                        counter++;
                        ProgressbarValue = 25 + (counter * 25 / Elements.Count);
                    }
                }
            }

            // Both decrypt calls run before any renaming, while the columns still have their query
            // names.
            DeCryp_Users(Connection, result);
            DeCryp_TrainingEvents(result);
            foreach (System.Data.DataColumn col in result.Columns)
            {
                switch (col.ColumnName)
                {
                    // The two notes columns get fixed '__' names, and continue skips the prefix
                    // rules for them.
                    case "t_Notes": col.ColumnName = "__tNotes"; continue;
                    case "u_Notes": col.ColumnName = "__uNotes"; continue;
                }
                // Event columns T_ and t_ become H_ and h_, user columns U_ become S_, and u_
                // columns lose their prefix; names starting with __ are left alone.
                if (col.ColumnName.StartsWith("T_")) { col.ColumnName = "H_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("t_")) { col.ColumnName = "h_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("U_")) { col.ColumnName = "S_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("u_")) { col.ColumnName = col.ColumnName.Substring(2); }
            }
            foreach (DataRow row in result.Rows)
            {
                // Events without participants come back from the outer join with a null __UserID;
                // Guid.Empty makes those rows match the noDataCondition set in the constructor.
                if (row.IsNull("__UserID"))
                {
                    row["__UserID"] = Guid.Empty;
                }
            }
            return result;
        }
    }
}
