using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class AllFinanceReportForm : Form
{
    public AllFinanceReportForm(DocTypes docType)
    {
        Text = "گزارش اسناد مالی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
