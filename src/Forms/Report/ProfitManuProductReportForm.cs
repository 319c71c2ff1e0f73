using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Report;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class ProfitManuProductReportForm : Form
{
    public ProfitManuProductReportForm()
    {
        Text = "گزارش سود کالاهای تولیدی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
