using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms;

// An empty window for now: the cheque lists and the document importer open it; a later issue makes it work.
public class ExcelImportWizardForm : Form
{
    public ExcelImportWizardForm(ExcelData data) : this(data, false)
    {
    }

    public ExcelImportWizardForm(ExcelData data, bool update)
    {
        Text = "ورود اطلاعات از اکسل";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
