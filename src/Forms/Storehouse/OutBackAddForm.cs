namespace EasyAccPlusServer.Storehouse;

// A document of OutBack (WarehouseListForm; FactorListForm for an invoice: id -1, the invoice's id).
public class OutBackAddForm : WarehouseAddForm
{
    public OutBackAddForm(int id, int factorId, string table) : base("OutBack", "خروج برگشتی", id, factorId)
    {
    }
}
