using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class PdfPrinterForm : Form
{
    public PdfPrinterForm()
    {
        Text = "چاپگر PDF";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
