using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Manufacturing;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class FormulaListForm : Form
{
    public FormulaListForm()
    {
        Text = "فرمول‌های تولید";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
