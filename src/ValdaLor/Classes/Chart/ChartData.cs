using System;

namespace ValdaLor.Classes.Chart
{
    // One point of a report chart (PrintReports.ReportBuilder): its amount and the label of its period
    // (date: a day, month: year*100+month, season: year*10+season, year, text: any other label).
    public class ChartData
    {
        public DateTime date;
        public int month;
        public int season;
        public int year;
        public string text;
        public double amount;
    }

    // The chart kinds the report page draws (google.visualization.<kind>Chart; Pie3D is a Pie drawn in 3D).
    public enum ChartModel
    {
        Column,
        Bar,
        Line,
        Area,
        Pie,
        Pie3D
    }
}
