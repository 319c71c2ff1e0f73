using System;
using System.Collections.Generic;
using System.Globalization;
using EasyAccPlusServer.Report;
using PersianDateUtilities;
using ValdaLor.Classes.Chart;

namespace EasyAccPlusServer.Charting;

// A chart of the sums by month of the documents of the kind picked in the list (Tables: one a kind, as the list names
// them), drawn by PrintReports.ReportBuilder.BuildSingleChartReport; a range with no documents shows an empty table.
public class ChartForm : ReportForm
{
    public ChartForm(string title, string[] kinds, params string[] tables) : base(title,
        "SELECT D, Amount FROM (" + Union("SELECT {0}Date AS D, {0}Total AS Amount, {1} AS K FROM [{0}] WHERE {2}", Array.ConvertAll(tables, t => t.Split('|')))
        + ") AS C WHERE K = {2} AND D >= {0} AND D < {1} ORDER BY D",
        1, "ردیف", "ماه", "مبلغ")
    {
        FillFilter(kinds);
    }

    protected override List<object[]> ReadRows(string query, DateTime from)
    {
        PersianCalendar calendar = new PersianCalendar();
        foreach (object[] row in Read(query))
        {
            DateTime date = DateOf(row[0]);
            int month = calendar.GetYear(date) * 100 + calendar.GetMonth(date);
            if (Chart.Count == 0 || Chart[Chart.Count - 1].month != month)
                Chart.Add(new ChartData { date = date, month = month, year = calendar.GetYear(date) });
            Chart[Chart.Count - 1].amount += Number(row[1]);
        }
        return Chart.ConvertAll(c => new object[] { Chart.IndexOf(c) + 1, PersianDateHelper.FormatGregorianMonth(c.month), c.amount });
    }
}
