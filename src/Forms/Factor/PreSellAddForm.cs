namespace EasyAccPlusServer.Factor;

// A pre-sell invoice (a Sell row with SellPre, no payments): FactorListForm's new (id 0), edit and copy.
public class PreSellAddForm : FactorAddForm
{
    public PreSellAddForm(int id, string table) : base("Sell", true, id, table, false, "پیش فاکتور")
    {
    }
}
