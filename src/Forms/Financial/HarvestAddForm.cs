namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Harvest.
public class HarvestAddForm : FinancialAddForm
{
    public HarvestAddForm(int id, string mode) : base(id, "Harvest", "سند برداشت", mode)
    {
    }
}
