namespace EasyAccPlusServer.Factor;

// The quick sale (MainForm's OpenSellAddFast): a sell invoice by product code or barcode, paid in cash.
public class SellAddFastForm : FactorAddForm
{
    public SellAddFastForm() : base("Sell", false, 0, "", true, "فروش سریع")
    {
    }
}
