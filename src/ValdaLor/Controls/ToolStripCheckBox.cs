/*
 * Hosts a WinForms CheckBox in a tool strip, passing Checked and CheckState through and re-raising
 * CheckedChanged with the host as sender.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    // A CheckBox that stands in a ToolStrip.
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox())
        {
            CheckBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        public event EventHandler CheckedChanged;

        private CheckBox CheckBox
        {
            // Control is the CheckBox given to the base constructor.
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return CheckBox.CheckState; }
            set { CheckBox.CheckState = value; }
        }
    }
}
