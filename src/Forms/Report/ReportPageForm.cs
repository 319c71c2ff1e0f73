using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Report
{
    // A window that shows one HTML page that its caller builds (ReceiptBuilder.BuildReport) in the WebBrowser, with
    // print and preview: the product list's print, an invoice's profit, the backups, the creditors' and debtors' summary.
    public class ReportPageForm : LocalForm
    {
        protected readonly WebBrowser reportBrowser = new WebBrowser { Dock = DockStyle.Fill };

        public ReportPageForm(string title, Size size)
        {
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("چاپ", null, (s, e) => reportBrowser.ShowPrintDialog());
            tools.Items.Add("پیش نمایش", null, (s, e) => reportBrowser.ShowPrintPreviewDialog());
            Controls.Add(reportBrowser);
            Controls.Add(tools);
            ClientSize = size;
            Text = title;
            ControlTools.SetFormFont(this);
        }
    }
}
