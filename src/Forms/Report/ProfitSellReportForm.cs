using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Report;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class ProfitSellReportForm : Form
{
    public ProfitSellReportForm(int id, string number)
    {
        Text = "گزارش سود فاکتور";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
