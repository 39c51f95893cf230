/*
 * Builds the holiday-list report with its holidays by running FillByID once per list ID into a
 * single typed table. When no IDs are given, it takes them from the plain holiday list. The
 * constructor groups the report by __ID and gives the base class an __Empty condition with the
 * translated no-holidays text. In the looping branches ProgressbarValue climbs toward 50.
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
using static SolleFen.DataSetReport;


namespace SolleFen
  {
public class ReportData_HolidayListWithHolidays : ReportData
  {
  private string tableName = "Dr2HolidayListWithHolidays";
  public ReportData_HolidayListWithHolidays(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
    {
    groupBy = tableName + ".__ID";
    noDataCondition = tableName + ".__Empty > 0";
    noDataContent = MekmReportCommonTranslations.NoHolidaysAssigned;
    }

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.HolidayList;}}
  public override string PrimaryIDColumn {get {return "__ID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    using (MekmDr2 taDr2 = new MekmDr2(Connection))
      {
      int c = 0;
      // Without this, the adapter would clear the table at the start of every FillByID and leave
      // only the last list's rows. With false, each call appends.
      taDr2.taDr2HolidayListWithHolidays.ClearBeforeFill = false;
      Dr2HolidayListWithHolidaysDataTable table = new Dr2HolidayListWithHolidaysDataTable();

      if (Elements.Count == 0)
        {
        Dr2HolidayListDataTable holidayListTable = new Dr2HolidayListDataTable();
        taDr2.taDr2HolidayList.Fill(holidayListTable);
        ProgressbarValue = 25;

        foreach (Dr2HolidayListRow row in holidayListTable.Rows)
          {
          taDr2.taDr2HolidayListWithHolidays.FillByID(table, row.__ID);
          c++;
          ProgressbarValue = 25 + (c * 25) / holidayListTable.Count;
          }
        }
      else if (Elements.Count == 1)
        {
        taDr2.taDr2HolidayListWithHolidays.FillByID(table, Elements[0]);
        }
      else
        {
        foreach (Guid HolidayID in Elements)
          {
          taDr2.taDr2HolidayListWithHolidays.FillByID(table, HolidayID);
          c++;
          // Progress rises over 25 points with integer division; with 3 IDs the bar reads 33, 41
          // and 50.
          ProgressbarValue = 25 + (c * 25) / Elements.Count;
          }
        }

      return (table);
      }
    }
  }
}
