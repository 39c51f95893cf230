/*
 * Builds the battery list with timing columns added. For each battery it adds the last DxLog
 * entry, the last transponder attach in DuTransponderHist, how many days and months ago each
 * happened, and whether a transponder was attached after the last log entry. GetData picks the
 * full list, a single battery or a session-staged set by the ID count. Each time it writes a
 * literal number into the query text for @BatteryValid. All columns starting with B_ are then
 * renamed to S_.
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
public class ReportData_BatteriesLastLogTime : ReportData
  {
  private string tableName = "Dr2BatteriesListLastLogTime"; 
  /// <summary>
  /// The grouped subqueries give one row per battery ID with its latest log time and latest attach
  /// time. LEFT OUTER JOIN keeps batteries that have neither and leaves those columns NULL.
  /// DATEDIFF counts calendar boundaries crossed up to GETUTCDATE(), so a log written at the end of
  /// one month gives MaxBatLogTimeMonth 1 on the next day. S_MacChangedMeanwhile_2 is 1 only when
  /// the attach time is later than the log time. If either is NULL the comparison is not true,
  /// which gives 0 and a NULL S_MacChangedMeanwhileAt. Unlike the other two queries, this one does
  /// not test __Battery_IsDeleted.
  /// </summary>
  private string selectByElement = 
    "SELECT Dr3BatteriesList.*,\r\n" + 
    "LastTransponderAttachedtable.LastTransponderAttachedDate AS LastMacAttachedDate, DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateDays, \r\n" +
    "DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateMonth, BatteryMaxLogTimeTable.MaxLogTime AS S_MaxBatLogTime, DATEDIFF(day, \r\n" +
    "BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeDays, DATEDIFF(month, BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeMonth, \r\n" +
    "CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_MacChangedMeanwhile_2, \r\n" +
    "CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_MacChangedMeanwhileAt\r\n" +
    "FROM Dr3BatteriesList LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID) AS BatteryMaxLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxValidLogTime FROM DxLog AS DxLog_1 WHERE (LogAction = @BatteryValid) GROUP BY UserID) AS BatteryMaxValidLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxValidLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate FROM DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON Dr3BatteriesList.__BatteryID = LastTransponderAttachedtable.UserID\r\n" +
    "WHERE (Dr3BatteriesList.__BatteryID = @BatteryID)";
  private string selectBySession =
    "SELECT Dr3BatteriesList.*,\r\n" +
    "LastTransponderAttachedtable.LastTransponderAttachedDate AS LastMacAttachedDate, DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateDays, \r\n" +
    "DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateMonth, BatteryMaxLogTimeTable.MaxLogTime AS S_MaxBatLogTime, DATEDIFF(day, \r\n" +
    "BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeDays, DATEDIFF(month, BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeMonth, \r\n" +
    "CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_MacChangedMeanwhile_2, \r\n" +
    "CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_MacChangedMeanwhileAt\r\n" +
    "FROM Dr3BatteriesList INNER JOIN\r\n" +
    "DxNmSession ON Dr3BatteriesList.__BatteryID = DxNmSession.ModulID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxLogTime FROM            DxLog GROUP BY UserID) AS BatteryMaxLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxValidLogTime FROM            DxLog AS DxLog_1 WHERE        (LogAction = @BatteryValid) GROUP BY UserID) AS BatteryMaxValidLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxValidLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate\r\n" +
    "FROM DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON Dr3BatteriesList.__BatteryID = LastTransponderAttachedtable.UserID\r\n" +
    "WHERE (DxNmSession.SessionID = @SessionID) AND (Dr3BatteriesList.__Battery_IsDeleted = 'false')";
  /// <summary>
  /// This full-list variant has no session join, only the __Battery_IsDeleted = 'false' filter.
  /// Every non-deleted battery appears once, whether or not it has log or transponder history.
  /// </summary>
  private string selectAll =
    "SELECT Dr3BatteriesList.*,\r\n" +
    "LastTransponderAttachedtable.LastTransponderAttachedDate AS LastMacAttachedDate, DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateDays, \r\n" +
    "DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastMacAttachedDateMonth, BatteryMaxLogTimeTable.MaxLogTime AS S_MaxBatLogTime, DATEDIFF(day, \r\n" +
    "BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeDays, DATEDIFF(month, BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeMonth, \r\n" +
    "CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_MacChangedMeanwhile_2, \r\n" +
    "CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > BatteryMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_MacChangedMeanwhileAt\r\n" +
    "FROM Dr3BatteriesList LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxLogTime FROM            DxLog GROUP BY UserID) AS BatteryMaxLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(LogTime) AS MaxValidLogTime FROM            DxLog AS DxLog_1 WHERE        (LogAction = @BatteryValid) GROUP BY UserID) AS BatteryMaxValidLogTimeTable ON Dr3BatteriesList.__BatteryID = BatteryMaxValidLogTimeTable.UserID LEFT OUTER JOIN\r\n" +
    "(SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate FROM            DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON Dr3BatteriesList.__BatteryID = LastTransponderAttachedtable.UserID\r\n" +
    "WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false')";

  public ReportData_BatteriesLastLogTime(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
    {
    }

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.Battery;}}
  public override string PrimaryIDColumn {get {return "__BatteryID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    DataTable table = new DataTable();
    table.TableName = tableName;

    if (Elements.Count == 0)
      {
      // @BatteryValid is not bound as a SqlParameter. Replace writes the number into the SQL text
      // before the adapter sees it, so only @BatteryID or @SessionID remains a real parameter.
      // Each branch repeats this substitution; a query passed without it would still contain
      // @BatteryValid, which SQL Server would require to be declared.
      using (ReportAdapter adapter = new ReportAdapter(selectAll.Replace("@BatteryValid", 126.ToString()), Connection))
        {
        adapter.Fill(table);
        }
      }
    else if (Elements.Count == 1)
      {
      using (ReportAdapter adapter = new ReportAdapter(selectByElement.Replace("@BatteryValid", 126.ToString()), Connection, "@BatteryID"))
        {
        adapter.FillByElement(table, Elements[0]);
        }
      }
    else
      {
      using (Session session = new Session(Connection, Elements))
        {
        // The session query reads the requested IDs from DxNmSession under this SessionID, so the
        // fill happens inside the using block, before the Session is disposed.
        using (ReportAdapter adapter = new ReportAdapter(selectBySession.Replace("@BatteryValid", 126.ToString()), Connection, "@SessionID"))
          {
          adapter.FillByElement(table, session.SessionID);
          }
        }
      }

    foreach (DataColumn column in table.Columns)
      {
      // B_Battery_Name, for example, becomes S_Battery_Name. StartsWith is case-sensitive here, so
      // lowercase b_ columns and the computed S_ columns keep their names.
      if (column.ColumnName.StartsWith("B_"))
        {
        column.ColumnName = "S_" + column.ColumnName.Substring(2);
        }
      }
    return (table);
    }
  }
}
