/*
 * Sums the creditor or debtor documents per AccTitle, counting them and adding their totals in one
 * grouped query. A row is built for each title, followed by a grand total row, and ReceiptBuilder
 * turns them into the HTML shown in reportBrowser.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Database.Maintenance;
using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Financial;

// The summary of the creditors' or debtors' documents (FinancialListForm's summary button): each party's total and
// the grand total, as an HTML report to print or preview, after ProductPrintForm.
public class CreDebReportForm : ReportPageForm
{
    public CreDebReportForm(DocTypes docType) : base(docType == DocTypes.Creditor ? "خلاصه بستانکاران" : "خلاصه بدهکاران", new Size(600, 450))
    {
        string table = docType == DocTypes.Creditor ? "Creditor" : "Debtor";
        List<string[]> rows = new List<string[]>();
        double total = 0;
        Utils.OpenConnection();
        // For these two tables, AccTitle holds the party's name, so the grouping is per party.
        OleDbDataReader Dr = new OleDbCommand("SELECT AccTitle, COUNT(*) AS Docs, SUM(" + table + "Total) AS Total FROM " + table + " GROUP BY AccTitle ORDER BY AccTitle", DatabaseHelper.MainConnection).ExecuteReader();
        while (Dr.Read())
        {
            double amount = double.Parse(Dr["Total"].ToString());
            // The running sum feeds the final row; totals of 1000 and 250 give 1250.
            total += amount;
            rows.Add(new[] { (rows.Count + 1).ToString(), Dr["AccTitle"].ToString(), Dr["Docs"].ToString(), Utils.ToNumberStringList(amount, true) });
        }
        Dr.Close();
        DatabaseHelper.MainConnection.Close();
        // The total row leaves the row number and the document count blank.
        rows.Add(new[] { "", "جمع", "", Utils.ToNumberStringList(total, true) });
        reportBrowser.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReport(Text, new List<string> { "ردیف", "عنوان حساب", "تعداد سند", "مبلغ" }, rows, null, false);
    }
}
