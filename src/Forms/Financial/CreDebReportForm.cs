using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class CreDebReportForm : Form
{
    public CreDebReportForm(ValdaLor.Code.DocTypes docType)
    {
        Text = "خلاصه بدهکاران و بستانکاران";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
