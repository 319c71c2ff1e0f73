using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Charting;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class FinanceChartForm : Form
{
    public FinanceChartForm()
    {
        Text = "نمودار مالی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
