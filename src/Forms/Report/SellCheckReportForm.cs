using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Report;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class SellCheckReportForm : Form
{
    public SellCheckReportForm()
    {
        Text = "گزارش چک‌های دریافتی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
