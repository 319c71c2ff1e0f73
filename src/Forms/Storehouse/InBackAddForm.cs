namespace EasyAccPlusServer.Storehouse;

// A document of InBack (WarehouseListForm; FactorListForm for an invoice: id -1, the invoice's id).
public class InBackAddForm : WarehouseAddForm
{
    public InBackAddForm(int id, int factorId, string table) : base("InBack", "ورود برگشتی", id, factorId)
    {
    }
}
