/*
 * Adds a find-as-you-type list to a tool-strip combo box. Each edit the user makes filters the
 * items through a case-insensitive regular expression made from the typed text, and the hits show
 * in one ListBox placed on the owning form just under the box. ShowMatches fills and positions
 * that ListBox, HideMatches only hides it, and Accept copies its selection back into the combo
 * box. The key handler acts only while the list is visible, and DrawMatch paints the rows when
 * HighlightMatches turns on owner drawing.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    // A ToolStripComboBox that completes as one types: the items that match the typed text (per MatchingMethod)
    // drop down in a list under it; Up/Down move in the list, Enter or a click selects the item, Escape closes it.
    public class EasyCompletionToolStripComboBox : ToolStripComboBox
    {
        /// <summary>
        /// Made once and reused: the first showing adds it to the form, and hiding only sets
        /// Visible, so it stays among the form's controls afterward.
        /// </summary>
        private readonly ListBox matches = new ListBox { Visible = false, TabStop = false };

        public EasyCompletionToolStripComboBox()
        {
            // TextUpdate comes from user edits, so Accept setting Text in code does not reopen the
            // list.
            ComboBox.TextUpdate += (s, e) => ShowMatches();
            ComboBox.KeyDown += OnComboKeyDown;
            // Opening the box's own drop-down hides the match list, so the two lists never
            // overlap.
            ComboBox.DropDown += (s, e) => HideMatches();
            // BeginInvoke defers the check until focus has settled; if a click moved it into the
            // match list, the list stays open for that click to select.
            ComboBox.Leave += (s, e) => ComboBox.BeginInvoke((Action)(() => { if (!matches.Focused) HideMatches(); }));
            matches.Leave += (s, e) => HideMatches();
            matches.MouseClick += (s, e) => Accept();
            matches.DrawItem += DrawMatch;
        }

        public StringMatchingMethod MatchingMethod { get; set; }

        /// <summary>
        /// ShowMatches reads this each time it shows the list; true switches the list to owner
        /// drawing through DrawMatch.
        /// </summary>
        public bool HighlightMatches { get; set; }

        // Where the typed text matches an item's text. UseRegexs (the only method): the text is a regular expression.
        private Match Find(string item)
        {
            // A half-typed pattern such as "(" throws ArgumentException and counts as no match, so
            // it just empties the list. DrawMatch then draws no highlight, since Match.Empty has
            // length 0.
            try
            {
                return Regex.Match(item, Text, RegexOptions.IgnoreCase);
            }
            catch (ArgumentException)
            {
                return Match.Empty;
            }
        }

        private void ShowMatches()
        {
            Form form = ComboBox.FindForm();
            matches.Items.Clear();
            // Empty text matches nothing, so clearing the box hides the list instead of listing
            // every item.
            if (Text.Length > 0)
                foreach (object item in Items)
                    if (Find(ComboBox.GetItemText(item)).Success)
                        matches.Items.Add(item);
            // Without a form there is nowhere to place the list.
            if (form == null || matches.Items.Count == 0)
            {
                HideMatches();
                return;
            }
            if (matches.Parent != form)
                form.Controls.Add(matches);
            matches.Font = Font;
            matches.RightToLeft = ComboBox.RightToLeft;
            matches.IntegralHeight = ComboBox.IntegralHeight;
            matches.DrawMode = HighlightMatches ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            // The list is at least as wide as the box. In right-to-left layout it starts Width
            // minus width from the box's left, so the right edges line up: with a box of 120 and a
            // DropDownWidth of 200, it starts at −80.
            int width = Math.Max(DropDownWidth, ComboBox.Width);
            Point at = form.PointToClient(ComboBox.PointToScreen(new Point(ComboBox.RightToLeft == RightToLeft.Yes ? ComboBox.Width - width : 0, ComboBox.Height)));
            // The height fits the rows plus 4 pixels of border, up to DropDownHeight: 5 rows of 13
            // pixels give 69.
            matches.Bounds = new Rectangle(at.X, at.Y, width, Math.Min(DropDownHeight, matches.ItemHeight * matches.Items.Count + 4));
            // The first match starts selected, so Enter takes it at once.
            matches.SelectedIndex = 0;
            matches.Visible = true;
            matches.BringToFront();
        }

        private void HideMatches()
        {
            matches.Visible = false;
        }

        private void Accept()
        {
            object item = matches.SelectedItem;
            HideMatches();
            if (item == null)
                return;
            // Assigning the item that is already selected would change nothing, so the typed text
            // is replaced with the item's text directly.
            if (item == SelectedItem)
                Text = ComboBox.GetItemText(item);
            else
                SelectedItem = item;
            // Gives focus back to the box after a click in the list.
            ComboBox.Focus();
        }

        private void OnComboKeyDown(object sender, KeyEventArgs e)
        {
            if (!matches.Visible)
                return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Up on the first row or Down on the last leaves the selection where it is.
                int index = matches.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (index >= 0 && index < matches.Items.Count)
                    matches.SelectedIndex = index;
            }
            else if (e.KeyCode == Keys.Enter)
                Accept();
            else if (e.KeyCode == Keys.Escape)
                HideMatches();
            else
                return;
            // Only handled keys get here; suppressing them stops the combo box from also acting,
            // such as Up/Down changing its own item.
            e.SuppressKeyPress = true;
        }

        // HighlightMatches: the matched part of each item gets a highlight behind it.
        private void DrawMatch(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index −1 means there is no item to draw, so only the background is painted.
            if (e.Index < 0)
                return;
            string text = matches.GetItemText(matches.Items[e.Index]);
            Match match = Find(text);
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (matches.RightToLeft == RightToLeft.Yes)
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            Func<string, int> width = part => TextRenderer.MeasureText(e.Graphics, part, e.Font, Size.Empty, flags).Width;
            if (match.Length > 0)
            {
                int full = width(text), before = width(text.Substring(0, match.Index)), length = width(match.Value);
                int left = (flags & TextFormatFlags.Right) != 0 ? e.Bounds.Right - full : e.Bounds.Left;
                // Persian text runs from the right, so its match stands that far from the text's right end.
                int x = Regex.IsMatch(text, @"\p{IsArabic}") ? left + full - before - length : left + before;
                // For example, with full = 100, before = 20 and length = 30, x is left + 20 for
                // Latin text and left + 50 for Arabic-script text. The box is one match wide and
                // one row high.
                e.Graphics.FillRectangle(Brushes.Gold, x, e.Bounds.Top, length, e.Bounds.Height);
            }
            // The text is drawn after the highlight, so it shows on top of it.
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, flags);
        }
    }
}
