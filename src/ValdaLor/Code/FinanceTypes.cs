/*
 * Thirteen kinds of financial document, numbered from 0 in declaration order.
 */
namespace ValdaLor.Code
{
    public enum FinanceTypes
    {
        Received,
        Pay,
        Fund,
        Harvest,
        Income,
        Cost,
        Wage,
        BuyCheck,
        SellCheck,
        Transfer,
        Dealing,
        PayLoan,
        ReceivedLoan
    }
}
