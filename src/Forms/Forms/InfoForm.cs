using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    // A small dialog of a few lines of text and a close button: the about, maker, update and PDF printer windows.
    public class InfoForm : LocalForm
    {
        protected InfoForm(string title, params string[] lines)
        {
            Button closeButton = new Button { Name = "closeButton", Text = "بستن", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Name = "textLabel", Text = string.Join("\n", lines), Dock = DockStyle.Fill, Padding = new Padding(10) });
            Controls.Add(closeButton);
            AcceptButton = CancelButton = closeButton;
            ClientSize = new Size(440, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            ControlTools.SetFormFont(this);
        }
    }
}
