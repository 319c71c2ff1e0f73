namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Harvest.
public class HarvestAddGroupForm : FinancialAddGroupForm
{
    public HarvestAddGroupForm() : base("Harvest", "برداشت گروهی")
    {
    }
}
