// Stand-in for System.Windows.Forms.WebBrowser (Mono has no browser engine: its DocumentText reads back "" and Print throws).
// A plain control that keeps DocumentText, shows it as text (tags stripped) and prints that text through PrintDocument
// and the print dialogs. Compiled into the program; the project suppresses CS0436, so this type wins over Mono's.
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, BackColor = SystemColors.Window };
        private readonly PrintDocument document = new PrintDocument();
        private string documentText = "";
        private string[] lines;
        private int nextLine;

        public WebBrowser()
        {
            Controls.Add(view);
            view.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            document.BeginPrint += (s, e) => { lines = view.Lines; nextLine = 0; };
            document.PrintPage += PrintPage;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            view.Bounds = ClientRectangle;
        }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? "";
                // Any "rtl" anywhere in the text, even in plain words, turns the whole view
                // right-to-left, unlike a browser, which follows dir attributes per element.
                view.RightToLeft = Regex.IsMatch(documentText, "rtl", RegexOptions.IgnoreCase) ? RightToLeft.Yes : RightToLeft.No;
                view.Text = ToText(documentText);
            }
        }

        public void Print()
        {
            document.Print();
        }

        public void ShowPrintDialog()
        {
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    document.Print();
        }

        public void ShowPrintPreviewDialog()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
                dialog.ShowDialog(FindForm());
        }

        public void ShowPageSetupDialog()
        {
            using (PageSetupDialog dialog = new PageSetupDialog { Document = document })
                dialog.ShowDialog(FindForm());
        }

        // The page's text: head, styles and scripts dropped, rows and blocks on their own lines, cells apart by tabs.
        private static string ToText(string html)
        {
            string text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|table|h\d|li)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            text = Regex.Replace(text, @"[ \t]*\n[ \t\n]*", "\n").Trim();
            return text.Replace("\n", "\r\n");
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            StringFormat format = new StringFormat();
            format.SetTabStops(0, new float[] { 100 });
            if (view.RightToLeft == RightToLeft.Yes)
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            float y = e.MarginBounds.Top;
            float height = Font.GetHeight(e.Graphics);
            // Pages hold only whole lines, drawn in the control's Font in black; each line gets
            // one line of height, so text past the margin width is cut off rather than laid out as
            // a browser would.
            while (nextLine < lines.Length && y + height <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(lines[nextLine++], Font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, height), format);
                y += height;
            }
            e.HasMorePages = nextLine < lines.Length;
        }
    }
}
