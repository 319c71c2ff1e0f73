namespace EasyAccPlusServer.Report;

// The value of the stock: each product's count (as the product list shows it) at its buy and sell prices.
public class ProductPriceInvReportForm : ReportForm
{
    public ProductPriceInvReportForm() : base("گزارش قیمت کالاها",
        "SELECT ProCode, ProName, Unit, PurchCost, SaleCost, Quantity, Quantity * PurchCost, Quantity * SaleCost FROM P_Products ORDER BY ProCode",
        3, "کد", "نام کالا", "واحد", "قیمت خرید", "قیمت فروش", "موجودی", "ارزش خرید", "ارزش فروش")
    {
        HideDates();
    }
}
