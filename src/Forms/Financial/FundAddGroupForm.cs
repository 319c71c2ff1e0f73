namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Fund.
public class FundAddGroupForm : FinancialAddGroupForm
{
    public FundAddGroupForm() : base("Fund", "سرمایه گروهی")
    {
    }
}
