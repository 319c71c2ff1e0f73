using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace EasyAccPlusServer.PrintCheck;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class CheckPrintForm : Form
{
    public CheckPrintForm(int id, DocTypes docType)
    {
        Text = "چاپ چک";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
