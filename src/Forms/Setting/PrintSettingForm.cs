using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Setting;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class PrintSettingForm : Form
{
    public PrintSettingForm()
    {
        Text = "تنظیمات چاپ";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
