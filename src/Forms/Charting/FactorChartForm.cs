using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Charting;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class FactorChartForm : Form
{
    public FactorChartForm()
    {
        Text = "نمودار فاکتورها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
