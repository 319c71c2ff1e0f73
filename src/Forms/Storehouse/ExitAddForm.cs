namespace EasyAccPlusServer.Storehouse;

// A document of Exit (WarehouseListForm; FactorListForm for an invoice: id -1, the invoice's id).
public class ExitAddForm : WarehouseAddForm
{
    public ExitAddForm(int id, int factorId, string table) : base("Exit", "خروج کالا", id, factorId)
    {
    }
}
