/*
 * Reads the lines of one sell invoice joined to their products and works out each line's profit
 * from the product's current buying price. It adds a row for the invoice discount and a total row,
 * then renders them through ReceiptBuilder.BuildReport.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Report
{
    // The profit of one sell invoice (FactorListForm's profit button): each line's sell amount less its discount and
    // the product's buy price times the count, the invoice's own discount, and their total, as an HTML report to print
    // or preview.
    public class ProfitSellReportForm : ReportPageForm
    {
        public ProfitSellReportForm(int id, string number) : base("گزارش سود فاکتور " + number, new Size(800, 500))
        {
            List<string> headers = new List<string> { "ردیف", "کد کالا", "نام کالا", "تعداد", "قیمت فروش", "تخفیف", "قیمت خرید", "سود" };
            List<string[]> rows = new List<string[]>();
            double total = 0;
            Utils.OpenConnection();
            // Lines come in ascending G.ID order, which sets the row numbers.
            OleDbDataReader Dr = new OleDbCommand("SELECT G.ProductID, G.ProductName, G.Quantity, G.Price, G.Discount, P.BuyingPrice FROM Sellgoods G LEFT JOIN Products P ON P.ProductId = G.ProductID WHERE G.SellID="
                + id + " ORDER BY G.ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
            {
                double quantity = double.Parse(Dr["Quantity"].ToString()), price = double.Parse(Dr["Price"].ToString()), discount = double.Parse(Dr["Discount"].ToString());
                // A line with no matching product row, kept by the LEFT JOIN, has an empty
                // BuyingPrice, which counts as 0.
                double buy = Dr["BuyingPrice"].ToString() == "" ? 0 : double.Parse(Dr["BuyingPrice"].ToString());
                // The line discount is taken once per line, not per unit: 3 units at 500, bought
                // at 400, with 50 discount give 3 * 100 - 50 = 250.
                double profit = quantity * (price - buy) - discount;
                total += profit;
                rows.Add(new[] { (rows.Count + 1).ToString(), Dr["ProductID"].ToString(), Dr["ProductName"].ToString(), Utils.ToNumberStringList(quantity, false),
                    Utils.ToNumberStringList(price, true), Utils.ToNumberStringList(discount, true), Utils.ToNumberStringList(buy, true), Utils.ToNumberStringList(profit, true) });
            }
            Dr.Close();
            // The invoice's own discount isn't spread over the lines; it is subtracted once from
            // the total, so 250 - 30 = 220.
            double factorDiscount = double.Parse(DatabaseHelper.ExecuteScalar2("SELECT SellDiscount FROM Sell WHERE SellID=" + id).ToString());
            total -= factorDiscount;
            // This row shows the discount in its own column and, negated, in the profit column, so
            // the profit column adds up to the total.
            rows.Add(new[] { "", "", "تخفیف فاکتور", "", "", Utils.ToNumberStringList(factorDiscount, true), "", Utils.ToNumberStringList(-factorDiscount, true, true) });
            DatabaseHelper.MainConnection.Close();
            rows.Add(new[] { "", "", "جمع", "", "", "", "", Utils.ToNumberStringList(total, true) });
            reportBrowser.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReport(Text, headers, rows, null, false);
        }
    }
}
