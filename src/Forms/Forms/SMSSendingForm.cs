using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Forms;

// An empty window for now: the invoice, document and cheque lists open it with the messages; a later issue makes it work.
public class SMSSendingForm : Form
{
    public SMSSendingForm(List<SMSMessage> messages)
    {
        Text = "ارسال پیامک";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
