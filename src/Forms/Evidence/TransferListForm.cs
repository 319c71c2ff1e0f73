using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Evidence;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class TransferListForm : Form
{
    public TransferListForm()
    {
        Text = "اسناد انتقال وجه";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
