namespace EasyAccPlusServer.Factor;

// A sell invoice: FactorListForm's new (id 0), edit and copy (table "Copy").
public class SellAddForm : FactorAddForm
{
    public SellAddForm(int id, string table) : base("Sell", false, id, table, false, "فاکتور فروش")
    {
    }
}
