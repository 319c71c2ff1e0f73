using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.About;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class UpdateForm : Form
{
    public UpdateForm(bool auto)
    {
        Text = "به‌روزرسانی برنامه";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
