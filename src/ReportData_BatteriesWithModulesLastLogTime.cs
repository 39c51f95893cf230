/*
 * Produces one row per battery and per module the battery has log entries with. Each row carries
 * the battery and module columns, the latest log time for that pair, and the transponder attached
 * at that moment. Every branch runs the same single-battery query, once per battery, appending to
 * one table while ProgressbarValue moves from 25 to 50. The table then passes through
 * DeCryp_ModulServicePartners and renaming by prefix, and finally a missing __ModulID is turned
 * into Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using MekmTranslator;
using MekmToolIcons;
using MekmDB;


namespace SolleFen
  {
public class ReportData_BatteriesWithModulesLastLogTime : ReportData
  {
  private string tableName = "Dr2BatteriesWithModulesLastLogTime";
  /// <summary>
  /// DxLog is grouped by UserID and ModulID, so a battery that logged with three modules gives
  /// three rows. RIGHT OUTER JOIN Dr3BatteriesList keeps a battery with no log rows as one row
  /// whose module columns are NULL. DuTransponderHist supplies the entry attached at or before the
  /// latest log time and either still attached or unattached after it, which is the transponder in
  /// place then. S_FormerMacIsCurrent_2 is 1 when that entry matches b_Battery_Transponder. A
  /// still-attached entry gets a far-future FormerMacUnattached instead of NULL.
  /// </summary>
  private string selectByElement =
    "SELECT Dr3BatteriesList.*,  Dr3ModulesList.*,\r\n" +
    "BatteryMaxLogTimeTable.MaxLogTime AS S_MaxBatLogTime, \r\n" +
    "DATEDIFF(day, BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeDays, \r\n" +
    "DATEDIFF(month, BatteryMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxBatLogTimeMonth, \r\n" +
    "CAST(CASE WHEN DuTransponderHist.TransponderID = Dr3BatteriesList.b_Battery_Transponder THEN 1 ELSE 0 END AS bit) AS S_FormerMacIsCurrent_2, \r\n" +
    "DuTransponderHist.TransponderID AS S_FormerMac, \r\n" +
    "DuTransponderHist.Attached AS FormerMacAttached, \r\n" +
    "CASE WHEN Attached IS NOT NULL AND Unattached IS NULL THEN '9999-01-01' ELSE Unattached END AS FormerMacUnattached\r\n" +
    "\r\n" +
    "FROM Dr3ModulesList INNER JOIN (SELECT UserID, ModulID, MaxLogTime, (SELECT COUNT(*) AS Expr1 FROM DxLog AS Log2 WHERE (ModulID = ModulID) AND (LogAction = @BatteryValid) AND (LogTime = MaxLogTime.MaxLogTime) AND (UserID = UserID)) AS CountBatteryValid\r\n" +
    "     FROM (SELECT UserID, ModulID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID, ModulID) AS MaxLogTime) AS BatteryMaxLogTimeTable ON Dr3ModulesList.__ModulID = BatteryMaxLogTimeTable.ModulID RIGHT OUTER JOIN Dr3BatteriesList ON BatteryMaxLogTimeTable.UserID = Dr3BatteriesList.__BatteryID LEFT OUTER JOIN\r\n" +
    "     DuTransponderHist ON BatteryMaxLogTimeTable.UserID = DuTransponderHist.UserID AND DuTransponderHist.Attached <= BatteryMaxLogTimeTable.MaxLogTime AND DuTransponderHist.Unattached IS NULL OR \r\n" +
    "     BatteryMaxLogTimeTable.UserID = DuTransponderHist.UserID AND DuTransponderHist.Attached <= BatteryMaxLogTimeTable.MaxLogTime AND DuTransponderHist.Unattached > BatteryMaxLogTimeTable.MaxLogTime\r\n" +
    "WHERE (Dr3BatteriesList.__BatteryID = @BatteryID)";

  public ReportData_BatteriesWithModulesLastLogTime(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
    {
    // Report rows are grouped per battery. noDataCondition and noDataContent give the base class a
    // condition on __ModulID and the translated no-modules text.
    groupBy = tableName + ".__BatteryID";
    noDataCondition = tableName + ".__ModulID = '00000000-0000-0000-0000-000000000000'";
    noDataContent = MekmReportCommonTranslations.NoModulesAssigned;
    }

  public override System.Drawing.Icon ToolIcon { get { return ToolIcons.Battery; } }
  public override string PrimaryIDColumn { get { return "__BatteryID"; } }

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    DataTable table = new DataTable();
    table.TableName = tableName;

    #region Ermitteln der Daten

    int c = 0;

    // Each list form runs the by-ID query once per battery into the same table; an empty list
    // takes the batteries from GetBatteries.
    if (Elements.Count == 0)
      {
      DataSetReportDataTemp.UsersDataTable usersTable = GetBatteries(Connection);

      using (ReportAdapter adapter = new ReportAdapter(selectByElement.Replace("@BatteryValid", 126.ToString()), Connection, "@BatteryID"))
        {
        foreach (DataSetReportDataTemp.UsersRow user in usersTable)
          {
          adapter.FillByElement(table, user.UserID);
          c++;
          // Each battery adds its share of 25 points, using integer division. With 4 batteries the
          // bar reads 31, 37, 43 and 50 after each fill. An empty battery list skips the loop, so
          // the division never runs with a zero count.
          ProgressbarValue = 25 + (c * 25) / usersTable.Count;
          }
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
      using (ReportAdapter adapter = new ReportAdapter(selectByElement.Replace("@BatteryValid", 126.ToString()), Connection, "@BatteryID"))
        {
        foreach (Guid UserID in Elements)
          {
          adapter.FillByElement(table, UserID);
          c++;
          ProgressbarValue = 25 + (c * 25) / Elements.Count;
          }
        }
      }
    #endregion

    #region Behandeln der Daten

    // This runs before the renaming below, so it receives the columns under the names the query
    // returned.
    DeCryp_ModulServicePartners(Connection, table);

    // Ohne Vorübersetzung und ohne individuelle Crash-Grenzwerte werden die Spalten
    // m_CrashValues_* in __CrashValues_* umbenannt
    if (!MekmLanguages.PreTranslateAll && !MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds)
      {
      foreach (DataColumn column in table.Columns)
        {
        switch (column.ColumnName)
          {
          case "m_CrashValues_CrashValue1":
            column.ColumnName = "__CrashValues_CrashValue1";
            break;
          case "m_CrashValues_CrashValue2":
            column.ColumnName = "__CrashValues_CrashValue2";
            break;

          case "m_CrashValues_CrashValue3":
            column.ColumnName = "__CrashValues_CrashValue3";
            break;

          case "m_CrashValues_CrashMicValue1":
            column.ColumnName = "__CrashValues_CrashMicValue1";
            break;

          case "m_CrashValues_CrashMicValue2":
            column.ColumnName = "__CrashValues_CrashMicValue2";
            break;

          case "m_CrashValues_CrashMicValue3":
            column.ColumnName = "__CrashValues_CrashMicValue3";
            break;
          }
        }
      }

    // The explicit names are handled first; after that the first two characters decide: B_ becomes
    // H_, b_ becomes h_, M_ becomes S_, and m_ is dropped. If the crash-value renaming above ran,
    // m_CrashValues_CrashValue1 is already __CrashValues_CrashValue1 and matches no prefix.
    // Otherwise it becomes CrashValues_CrashValue1. The switch is case-sensitive, so B_ and b_ map
    // to different prefixes.
    foreach (DataColumn column in table.Columns)
      {
      switch (column.ColumnName)
        {
        case "__Modul_IsDeleted":
          column.ColumnName = "S_Modul_IsDeleted";
          continue;

        case "m_Notes":
          column.ColumnName = "Modul_Notes";
          continue;

        case "b_Notes":
          column.ColumnName = "__bNotes";
          continue;
        default:
          switch (column.ColumnName.Substring(0, 2))
            {
            case "B_":
              column.ColumnName = "H_" + column.ColumnName.Substring(2);
              continue;
            case "b_":
              column.ColumnName = "h_" + column.ColumnName.Substring(2);
              continue;
            case "M_":
              column.ColumnName = "S_" + column.ColumnName.Substring(2);
              continue;
            case "m_":
              column.ColumnName = column.ColumnName.Substring(2);
              continue;
            }
          continue;
        }
      }

    // falls Modul == null sind die selektierten Spalten DBNull. Für den Report soll __ModulID == Guid.Empty sein
    foreach (DataRow row in table.Rows)
      {
      if (row.IsNull("__ModulID")) row["__ModulID"] = Guid.Empty;
      }
    #endregion

    return (table);
    }
  }
}
