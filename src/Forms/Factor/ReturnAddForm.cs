namespace EasyAccPlusServer.Factor;

// A return-from-sale invoice: FactorListForm's new (id 0), edit and copy (table "Copy").
public class ReturnAddForm : FactorAddForm
{
    public ReturnAddForm(int id, string table) : base("Return", false, id, table, false, "فاکتور برگشت از فروش")
    {
    }
}
