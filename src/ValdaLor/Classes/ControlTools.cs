using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public static class ControlTools
    {
        // The font chosen in the display settings, on the form and on its tool strips (they do not take the form's font).
        public static void SetFormFont(Form form)
        {
            form.Font = GetSoftwareFont();
            SetToolStripFont(form.Controls, form.Font);
        }

        private static void SetToolStripFont(Control.ControlCollection controls, Font font)
        {
            foreach (Control control in controls)
            {
                if (control is ToolStrip)
                {
                    control.Font = font;
                }
                SetToolStripFont(control.Controls, font);
            }
        }

        // Each column as wide as the wider of its header and its longest cell.
        public static void ListAutoSizeColumns(ListView list)
        {
            for (int i = 0; i < list.Columns.Count; i++)
            {
                list.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                int contentWidth = list.Columns[i].Width;
                list.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
                if (list.Columns[i].Width < contentWidth)
                {
                    list.Columns[i].Width = contentWidth;
                }
            }
        }

        // Small tool bar: 16 pixel images beside the text instead of large images above it.
        public static void SetToolStripImage(ToolStrip toolStrip)
        {
            toolStrip.ImageScalingSize = new Size(16, 16);
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        public static Font GetSoftwareFont()
        {
            return Utils.DisplayData.SoftwareFont;
        }

        // The smaller size of the chosen font's family (Utils.GetSoftwareFont: even index small, odd index large).
        public static Font GetSoftwareFontSmall()
        {
            return Utils.GetSoftwareFont(Utils.DisplayData.SoftwareFontIndex / 2 * 2);
        }
    }
}
