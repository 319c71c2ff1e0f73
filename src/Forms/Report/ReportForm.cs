using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Database.Maintenance;
using PersianDateUtilities;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Report
{
    // The window the report, ledger and chart windows share: a date range (and a list to pick from where the report has
    // one), the rows its query reads, the totals of its last Summed columns, and the page PrintReports.ReportBuilder makes
    // of them, shown in the WebBrowser with print and preview. In Query, {0} and {1} stand for the first day and the day
    // after the last one (Access date literals), {2} for the id picked in the list (-1: all). A Running report's query
    // gives date, ..., in, out, key: rows before the first day only open the balance that a last column carries per key.
    public class ReportForm : LocalForm
    {
        public readonly WebBrowser ReportBrowser = new WebBrowser { Dock = DockStyle.Fill };
        public readonly ToolStripEasyDateTime FromDate = new ToolStripEasyDateTime();
        public readonly ToolStripEasyDateTime ToDate = new ToolStripEasyDateTime();
        public readonly ToolStripComboBox Filter = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false, Width = 160 };
        protected readonly List<int> FilterIds = new List<int>();
        protected readonly ToolStrip Tools = new ToolStrip();
        private readonly ToolStripButton showButton = new ToolStripButton("نمایش"), printButton = new ToolStripButton("چاپ"), previewButton = new ToolStripButton("پیش نمایش");
        protected string Title;
        protected string Query;
        protected int Summed;
        protected List<string> Headers;
        protected List<ChartData> Chart = new List<ChartData>();
        protected string TotalCaption = "جمع";
        protected bool Running;
        private readonly Dictionary<string, double> balances = new Dictionary<string, double>();

        public ReportForm(string title, string query, int summed, params string[] headers)
        {
            Text = Title = title;
            Query = query;
            Summed = summed;
            Headers = new List<string>(headers);
            FromDate.UsePersianFormat = ToDate.UsePersianFormat = Utils.DisplayData.DateLanguage != 1;
            Tools.Items.Add(new ToolStripLabel("از تاریخ"));
            Tools.Items.Add(FromDate);
            Tools.Items.Add(new ToolStripLabel("تا تاریخ"));
            Tools.Items.Add(ToDate);
            Tools.Items.Add(Filter);
            Tools.Items.AddRange(new ToolStripItem[] { showButton, printButton, previewButton });
            showButton.Click += (s, e) => ShowReport();
            printButton.Click += (s, e) => ReportBrowser.ShowPrintDialog();
            previewButton.Click += (s, e) => ReportBrowser.ShowPrintPreviewDialog();
            Controls.Add(ReportBrowser);
            Controls.Add(Tools);
            ClientSize = new Size(900, 550);
            ControlTools.SetFormFont(this);
            Load += (s, e) => ShowReport();
        }

        // The list to pick from: its first item (id -1) stands for all, the rows of the query (id, name) follow.
        protected void FillFilter(string all, string query, int selected = -1)
        {
            Filter.Visible = true;
            Filter.Items.Add(all);
            FilterIds.Add(-1);
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FilterIds.Add(int.Parse(dr[0].ToString()));
                Filter.Items.Add(dr[1].ToString());
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            Filter.SelectedIndex = Math.Max(0, FilterIds.IndexOf(selected));
        }

        // A list of fixed items (ids 1, 2, ...), the first picked.
        protected void FillFilter(params string[] items)
        {
            Filter.Visible = true;
            for (int i = 0; i < items.Length; i++)
            {
                Filter.Items.Add(items[i]);
                FilterIds.Add(i + 1);
            }
            Filter.SelectedIndex = 0;
        }

        protected void HideDates()
        {
            for (int i = 0; i < 4; i++)
                Tools.Items[i].Visible = false;
        }

        public int FilterId => Filter.SelectedIndex >= 0 ? FilterIds[Filter.SelectedIndex] : -1;

        public void ShowReport()
        {
            DateTime from = FromDate.Value ?? new DateTime(1900, 1, 1);
            DateTime to = (ToDate.Value ?? new DateTime(2099, 12, 31)).Date.AddDays(1);
            string title = Title;
            if (FilterId != -1)
                title += " - " + Filter.Text;
            if (FromDate.Value.HasValue)
                title += " از تاریخ " + PersianDateHelper.FormatDateForDisplay(FromDate.Value.Value);
            if (ToDate.Value.HasValue)
                title += " تا تاریخ " + PersianDateHelper.FormatDateForDisplay(ToDate.Value.Value);
            List<object[]> rows;
            Chart.Clear();
            balances.Clear();
            Utils.OpenConnection();
            try
            {
                rows = ReadRows(string.Format(Query, Literal(from), Literal(to), FilterId), from);
            }
            finally
            {
                DatabaseHelper.MainConnection.Close();
            }
            List<string[]> cells = rows.ConvertAll(row => Array.ConvertAll(row, Cell));
            string[] totals = Totals(rows);
            ReportBrowser.DocumentText = Chart.Count > 0
                ? PrintReports.ReportBuilder.BuildSingleChartReport(title, Headers, Chart, true, ChartModel.Column, 2)
                : PrintReports.ReportBuilder.BuildTableReport(title, Headers, cells, totals, true, Chart, ChartModel.Column, 2);
        }

        // One SELECT a row of args, its {0}, {1}, ... filled from the row, joined by UNION ALL.
        protected static string Union(string part, params string[][] args)
        {
            return string.Join(" UNION ALL ", Array.ConvertAll(args, a => string.Format(part, a)));
        }

        // The stock movements of the invoices' lines (pre-invoices left out): D date, K kind, N number, P party, PID and
        // PName the product, QIn and QOut the quantities, Amount the line's price less its discount.
        public static readonly string Movements = Union("SELECT T.{0}Date AS D, '{1}' AS K, T.{0}Number AS N, T.PersonName AS P, G.ProductID AS PID, G.ProductName AS PName, {2} AS QIn, {3} AS QOut, G.Quantity * G.Price - G.Discount AS Amount FROM [{0}] AS T INNER JOIN {0}goods AS G ON T.{0}ID = G.{0}ID WHERE T.{0}Pre = FALSE",
            new[] { "Buy", "فاکتور خرید", "G.Quantity", "0.0" }, new[] { "Return", "برگشت از فروش", "G.Quantity", "0.0" },
            new[] { "Sell", "فاکتور فروش", "0.0", "G.Quantity" }, new[] { "Back", "برگشت از خرید", "0.0", "G.Quantity" });

        // The ledger: the entries (Haml in Schema.sql), two a document (debit and credit) of the invoices, their payments,
        // the financial documents and the transfers between bank accounts and cash boxes.
        // D date, K kind, N number, S description, G the account's kind (P person, B bank or cash box, S the others), A the
        // account, Dr and Cr the amounts.
        public const string Entries = "SELECT VDate AS D, Sharh AS K, VoucherNo AS N, Remark AS S, G, A, iif(VoucherType = 1, Mablagh, 0.0) AS Dr, iif(VoucherType = 2, Mablagh, 0.0) AS Cr FROM Haml";

        protected static string Literal(DateTime date)
        {
            return "#" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "#";
        }

        // The rows of the report: by default those of its query, one cell a column (and the balance, when Running).
        protected virtual List<object[]> ReadRows(string query, DateTime from)
        {
            List<object[]> rows = Read(query);
            if (!Running)
                return rows;
            List<object[]> shown = new List<object[]>();
            foreach (object[] row in rows)
            {
                int n = row.Length - 1;
                string key = row[n].ToString();
                double balance;
                balances.TryGetValue(key, out balance);
                balances[key] = balance += Number(row[n - 2]) - Number(row[n - 1]);
                if (DateOf(row[0]) < from)
                    continue;
                row[n] = balance;
                shown.Add(row);
            }
            return shown;
        }

        protected static DateTime DateOf(object value)
        {
            return value is DateTime ? (DateTime)value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
        }

        protected static List<object[]> Read(string query)
        {
            List<object[]> rows = new List<object[]>();
            OleDbDataReader dr = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                object[] row = new object[dr.FieldCount];
                for (int i = 0; i < row.Length; i++)
                    row[i] = dr[i] is DBNull ? "" : dr[i];
                rows.Add(row);
            }
            dr.Close();
            return rows;
        }

        // The totals row: the sums of the last Summed columns.
        protected virtual string[] Totals(List<object[]> rows)
        {
            if (Summed == 0)
                return null;
            string[] totals = new string[Summed + 1];
            totals[0] = TotalCaption;
            for (int c = 0; c < Summed; c++)
            {
                double sum = 0;
                foreach (object[] row in rows)
                    sum += Number(row[Headers.Count - Summed + c]);
                totals[c + 1] = Money(sum);
            }
            if (Running)
                totals[Summed] = Money(balances.Values.Sum());
            return totals;
        }

        protected static double Number(object value)
        {
            double number;
            return double.TryParse(value.ToString(), out number) ? number : 0;
        }

        // An amount as the program writes it, with its sign.
        protected static string Money(double value)
        {
            return (value < 0 ? "-" : "") + Utils.ToNumberString(value, true);
        }

        private static string Cell(object value)
        {
            DateTime date;
            if (value is double || value is float || value is decimal)
                return Money(Convert.ToDouble(value));
            if (value is DateTime)
                return PersianDateHelper.FormatDateForDisplay((DateTime)value);
            if (value is string && ((string)value).Length == 19 && DateTime.TryParseExact((string)value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return PersianDateHelper.FormatDateForDisplay(date);
            return value.ToString();
        }
    }
}
