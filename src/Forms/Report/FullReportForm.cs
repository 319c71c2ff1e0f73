using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Report;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class FullReportForm : Form
{
    public FullReportForm()
    {
        Text = "گزارش جامع";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
