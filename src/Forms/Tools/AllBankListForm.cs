using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Tools;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class AllBankListForm : Form
{
    public AllBankListForm()
    {
        Text = "فهرست همه بانک‌ها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
