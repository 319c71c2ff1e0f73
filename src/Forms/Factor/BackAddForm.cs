namespace EasyAccPlusServer.Factor;

// A return-to-supplier invoice: FactorListForm's new (id 0), edit and copy (table "Copy").
public class BackAddForm : FactorAddForm
{
    public BackAddForm(int id, string table) : base("Back", false, id, table, false, "فاکتور برگشت از خرید")
    {
    }
}
