using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Backup;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class CheckBackupForm : Form
{
    public CheckBackupForm()
    {
        Text = "یادآوری پشتیبان‌گیری";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
