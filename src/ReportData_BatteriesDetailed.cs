/*
 * Loads the battery list for a report into a DataTable named Dr2BatteriesDetailed, choosing one of
 * three queries by how many IDs are passed. No IDs loads every battery not flagged deleted, one ID
 * loads that battery by __BatteryID, and two or more go through a Session whose SessionID the
 * query joins against DxNmSession. After the fill, the icon and name columns are renamed to their
 * H_ form.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using MekmSession;
using MekmTranslator;
using MekmToolIcons;
using MekmDB;


namespace SolleFen
  {
public class ReportData_BatteriesDetailed : ReportData
  {
  private string tableName = "Dr2BatteriesDetailed"; 
  /// <summary>
  /// Unlike the session and full-list queries, this lookup does not test __Battery_IsDeleted, so a
  /// battery flagged deleted still loads when asked for by ID.
  /// </summary>
  private string selectByElement = 
    "SELECT * " +
    "FROM Dr3BatteriesList " +
    "WHERE (__BatteryID = @BatteryID)";
  private string selectBySession =
    "SELECT Dr3BatteriesList.* " +
    "FROM Dr3BatteriesList INNER JOIN DxNmSession ON Dr3BatteriesList.__BatteryID = DxNmSession.ModulID " +
    "WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";
  private string selectAll =
    "SELECT * " +
    "FROM Dr3BatteriesList " +
    "WHERE (__Battery_IsDeleted = 'false')";
    
  public ReportData_BatteriesDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.Battery;}}
  public override string PrimaryIDColumn {get {return "__BatteryID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    DataTable table = new DataTable();
    table.TableName = tableName;

    if (Elements.Count == 0)
      {
      using (ReportAdapter adapter = new ReportAdapter(selectAll, Connection))
        {
        adapter.Fill(table);
        }
      }
    else if (Elements.Count == 1)
      {
      using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@BatteryID"))
        {
        adapter.FillByElement(table, Elements[0]);
        }
      }
    else
      {
      // The by-session query reads the requested IDs from DxNmSession rows with this SessionID, so
      // the fill runs inside the using block, before the Session is disposed.
      using (Session session = new Session(Connection, Elements))
        {
        using (ReportAdapter adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
          {
          adapter.FillByElement(table, session.SessionID);
          }
        }
      }

    // Only these two columns change from B_ to H_; every other column keeps the name the query
    // returned.
    foreach (DataColumn column in table.Columns)
      {
      switch (column.ColumnName)
        {
        case "B_Battery_Icon":
          column.ColumnName = "H_Battery_Icon";
          break;
        case "B_Battery_Name":
          column.ColumnName = "H_Battery_Name";
          break;
        }
      }

    return (table);
    }
  }
}
