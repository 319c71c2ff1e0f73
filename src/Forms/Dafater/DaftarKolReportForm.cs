using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Dafater;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class DaftarKolReportForm : Form
{
    public DaftarKolReportForm()
    {
        Text = "دفتر کل";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
