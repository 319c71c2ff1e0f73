using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse
{
    public partial class ExitAddFastForm : LocalForm
    {
        struct StockItem	//子结构
        {
            public int Id;
            public string Name;
            public string Category;
            public string Code;
            public string Barcode;
            public string Description;
            public string Location;
            public int SortOrder;
            public double Price;
            public string Specification;
            public string Remark;

            public override string ToString()
            {
                return Name;
            }
        }

        struct ExportRow
        {
            public string Column1;
            public string Column2;
            public string Column3;
            public string Column4;
            public string Column5;
        }
    }
}
