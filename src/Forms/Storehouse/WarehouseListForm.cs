using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace EasyAccPlusServer.Storehouse;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class WarehouseListForm : Form
{
    public WarehouseListForm(DocTypes docType)
    {
        Text = "اسناد انبار";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
