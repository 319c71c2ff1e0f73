namespace EasyAccPlusServer.Charting;

// The invoices' sums by month, of the kind picked.
public class FactorChartForm : ChartForm
{
    public FactorChartForm() : base("نمودار فاکتورها", new[] { "فاکتورهای فروش", "فاکتورهای خرید", "برگشت از فروش", "برگشت از خرید" },
        "Sell|1|SellPre = FALSE", "Buy|2|BuyPre = FALSE", "Return|3|ReturnPre = FALSE", "Back|4|BackPre = FALSE")
    {
    }
}
