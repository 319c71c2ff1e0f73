namespace EasyAccPlusServer.Factor;

// The quick sale (MainForm's OpenSellAddQuick): a sell invoice by product code or barcode, paid in cash.
public class SellAddQuickForm : FactorAddForm
{
    public SellAddQuickForm() : base("Sell", false, 0, "", true, "فروش فوری")
    {
    }
}
