namespace ValdaLor.Entities
{
    // A column a list can be sorted by: its field, its caption and whether it sorts ascending.
    public class SortItem
    {
        private string field;
        private string caption;
        private bool asc;

        public SortItem(string field, string caption, bool asc)
        {
            this.field = field;
            this.caption = caption;
            this.asc = asc;
        }
    }
}
