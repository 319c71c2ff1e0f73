using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Dafater;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class DaftarMHReportForm : Form
{
    public DaftarMHReportForm(int id)
    {
        Text = "دفتر معین حساب";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
