using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Report
{
    // Print of the product list (ProductListForm's print button): every product, or the one whose code it is given,
    // with its stock and prices and the total stock, as an HTML report to print or preview.
    public class ProductPrintForm : ReportPageForm
    {
        public ProductPrintForm(int code) : base("چاپ کالا و خدمات", new Size(800, 500))
        {
            List<string> headers = new List<string> { "کد", "نام کالا", "واحد شمارش", "تعداد موجودی", "قیمت خرید", "قیمت فروش" };
            List<string[]> rows = new List<string[]>();
            double quantity = 0;
            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT * FROM P_Products" + (code > 0 ? " WHERE ProCode=" + code : "") + " ORDER BY ProCode", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
            {
                double q = double.Parse(Dr["Quantity"].ToString());
                quantity += q;
                rows.Add(new[] { Dr["ProCode"].ToString(), Dr["ProName"].ToString(), Dr["Unit"].ToString(), Utils.ToNumberStringList(q, false),
                    Utils.ToNumberStringList(double.Parse(Dr["PurchCost"].ToString()), true), Utils.ToNumberStringList(double.Parse(Dr["SaleCost"].ToString()), true) });
            }
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
            rows.Add(new[] { "", "جمع", "", Utils.ToNumberStringList(quantity, false), "", "" });
            reportBrowser.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReport("لیست کالا و خدمات", headers, rows, null, false);
        }
    }
}
