namespace EasyAccPlusServer.Factor;

// A buy invoice: FactorListForm's new (id 0), edit and copy (table "Copy").
public class BuyAddForm : FactorAddForm
{
    public BuyAddForm(int id, string table) : base("Buy", false, id, table, false, "فاکتور خرید")
    {
    }
}
