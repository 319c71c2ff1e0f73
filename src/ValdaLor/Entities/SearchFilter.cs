/*
 * Holds a primary and a secondary sort, each a string with an ascending flag.
 */
namespace ValdaLor.Entities
{
    public class SearchFilter
    {
        public string Sort1 { get; set; }
        public bool SortAsc1 { get; set; }
        public string Sort2 { get; set; }
        public bool SortAsc2 { get; set; }
    }
}
