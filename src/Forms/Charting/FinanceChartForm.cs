namespace EasyAccPlusServer.Charting;

// The financial documents' sums by month, of the kind picked.
public class FinanceChartForm : ChartForm
{
    public FinanceChartForm() : base("نمودار مالی", new[] { "دریافت ها", "پرداخت ها", "درآمدها", "هزینه ها" },
        "Receive|1|1 = 1", "Pay|2|1 = 1", "Income|3|1 = 1", "Cost|4|1 = 1")
    {
    }
}
