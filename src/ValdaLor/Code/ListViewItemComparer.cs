/*
 * Compares the chosen column's text of two ListView rows, numerically when both cells parse as
 * numbers and otherwise as strings, and flips the sign for descending order. UpdateComparer keeps
 * the column and order between clicks.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValdaLor.Code
{
    // Sorts a ListView by one column; clicking the same column again reverses the order.
    public class ListViewItemComparer : IComparer
    {
        private int column;
        private SortOrder order = SortOrder.Ascending;

        public ListViewItemComparer(int column)
        {
            this.column = column;
        }

        public void UpdateComparer(int column)
        {
            if (this.column == column)
            {
                order = order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                this.column = column;
                order = SortOrder.Ascending;
            }
        }

        public int Compare(object x, object y)
        {
            string a = CellText((ListViewItem)x);
            string b = CellText((ListViewItem)y);
            double da, db;
            // Commas are removed first, so "1,200" sorts after "900" rather than before it as text
            // would.
            int result = double.TryParse(a.Replace(",", ""), out da) && double.TryParse(b.Replace(",", ""), out db)
                ? da.CompareTo(db)
                : string.Compare(a, b);
            return order == SortOrder.Descending ? -result : result;
        }

        private string CellText(ListViewItem item)
        {
            // A row with fewer subitems than the column sorts as empty text.
            return column < item.SubItems.Count ? item.SubItems[column].Text : "";
        }
    }
}
