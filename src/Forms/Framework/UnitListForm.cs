using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Framework;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class UnitListForm : Form
{
    public UnitListForm()
    {
        Text = "واحدهای کالا";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
