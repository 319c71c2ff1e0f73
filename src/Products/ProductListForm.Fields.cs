/*
 * Holds the form's shared state: the selected category codes and names, the cache of loaded rows,
 * and the column headers captured in the constructor.
 */
using ValdaLor.Classes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products
{
    partial class ProductListForm
    {
        private UserAccess userAccess;
        private int CatCode = 0;
        private int OtherCatCode = 0;
        private List<ListViewItem> ItemList = new List<ListViewItem>();
        private List<string> ColumnNames = new List<string>();
        private string ParentName = "";
        private string CatName = "";
    }
}
