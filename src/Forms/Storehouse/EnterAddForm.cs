namespace EasyAccPlusServer.Storehouse;

// A document of Enter (WarehouseListForm; FactorListForm for an invoice: id -1, the invoice's id).
public class EnterAddForm : WarehouseAddForm
{
    public EnterAddForm(int id, int factorId, string table) : base("Enter", "ورود کالا", id, factorId)
    {
    }
}
