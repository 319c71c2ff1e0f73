using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Assets;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class AssetListForm : Form
{
    public AssetListForm()
    {
        Text = "فهرست دارایی‌ها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
