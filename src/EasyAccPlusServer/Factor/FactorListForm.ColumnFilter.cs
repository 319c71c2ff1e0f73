using ValdaLor.Classes;

namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm
    {
        // What OnFormLoad hands to List<CustomShow>.FindIndex: is the column at ColumnIndex one the user hid?
        private class ColumnFilter
        {
            public FactorListForm Owner;
            public int ColumnIndex;

            public bool MatchesColumnName(CustomShow x)
            {
                return x.ColumnNameFa == Owner.FactorListView.Columns[ColumnIndex].Text;
            }
        }
    }
}
