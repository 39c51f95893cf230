/*
 * Lists battery links: one row per non-deleted UserLinks entry of a non-deleted battery. Each row
 * has the link ID as __BatteryLinkID, the battery columns, a path built from the link's group, and
 * the battery's count of live links. IDs passed to GetData are link IDs, not battery IDs: the
 * single lookup matches UserLinkID, and the session query joins DxNmSession.ModulID to UserLinkID.
 * The icon and name columns are renamed to S_ afterwards.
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
public class ReportData_BatteryLinks : ReportData
  {
  private string tableName = "Dr2BatteryLinkList"; 
  /// <summary>
  /// PathName joins the group path and the battery name with ' \ '. With no group, ISNULL gives an
  /// empty path, so a battery named X gets PathName ' \ X' and S_Path ' \ '. S_LinkCount counts all
  /// non-deleted UserLinks rows of the same battery, so a battery with three live links shows 3 on
  /// each of its rows.
  /// </summary>
  private string selectByElement =
    "SELECT UserLinks.UserLinkID AS __BatteryLinkID, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, '') + N' \\ ' + Dr3BatteriesList.B_Battery_Name AS PathName,\r\n" +
    "Dr3BatteriesList.*,\r\n" +
    "(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, N' \\ ') AS S_Path\r\n" +
    "FROM Dr3BatteriesList INNER JOIN UserLinks ON Dr3BatteriesList.__BatteryID = UserLinks.UserID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID\r\n" +
    "WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (UserLinks.Deleted = 'false') AND (UserLinks.UserLinkID = @BatteryLinkID)";

  private string selectBySession =
    "SELECT UserLinks.UserLinkID AS __BatteryLinkID, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, '') + N' \\ ' + Dr3BatteriesList.B_Battery_Name AS PathName,\r\n" +
    "Dr3BatteriesList.*,\r\n" +
    "(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, N' \\ ') AS S_Path\r\n" +
    "FROM DxNmSession INNER JOIN UserLinks ON DxNmSession.ModulID = UserLinks.UserLinkID INNER JOIN Dr3BatteriesList ON UserLinks.UserID = Dr3BatteriesList.__BatteryID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID\r\n" +
    "WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (UserLinks.Deleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

  /// <summary>
  /// Only the full list also requires IsBattery = 'true'; the lookups by ID and by session do not.
  /// </summary>
  private string selectAll =
    "SELECT UserLinks.UserLinkID AS __BatteryLinkID, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, '') + N' \\ ' + Dr3BatteriesList.B_Battery_Name AS PathName,\r\n" +
    "Dr3BatteriesList.*,\r\n" +
    "(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, \r\n" +
    "ISNULL(UserGroupsPathView.TotalPath, N' \\ ') AS S_Path\r\n" +
    "FROM Dr3BatteriesList INNER JOIN UserLinks ON Dr3BatteriesList.__BatteryID = UserLinks.UserID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID\r\n" +
    "WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (UserLinks.IsBattery = 'true') AND (UserLinks.Deleted = 'false')";

  public ReportData_BatteryLinks(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.BatteryLink;}}
  public override string PrimaryIDColumn {get {return "__BatteryLinkID";}}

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
      using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@BatteryLinkID"))
        {
        adapter.FillByElement(table, Elements[0]);
        }
      }
    else
      {
      // The session query selects links whose UserLinkID is stored in DxNmSession under this
      // SessionID, so the fill runs inside the using block.
      using (Session session = new Session(Connection, Elements))
        {
        using (ReportAdapter adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
          {
          adapter.FillByElement(table, session.SessionID);
          }
        }
      }

    // Only B_Battery_Icon and B_Battery_Name change, to the S_ prefix; other battery columns keep
    // their B_ names.
    foreach (DataColumn column in table.Columns)
      {
      switch (column.ColumnName)
        {
        case "B_Battery_Icon":
          column.ColumnName = "S_Battery_Icon";
          break;
        case "B_Battery_Name":
          column.ColumnName = "S_Battery_Name";
          break;
        }
      }

    return (table);
    }
  }
}
