using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.About;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class HistoryForm : Form
{
    public HistoryForm()
    {
        Text = "تاریخچه نسخه‌ها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
