using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.About;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class CommentListForm : Form
{
    public CommentListForm()
    {
        Text = "نظرات و پیشنهادها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
