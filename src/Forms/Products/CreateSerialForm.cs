namespace EasyAccPlusServer.Products
{
    // Gives the products that have no serial number one (ProductListForm's serial button), as CreateBarcodeForm does
    // for the barcodes.
    public class CreateSerialForm : CreateBarcodeForm
    {
        public CreateSerialForm()
            : base("CurrName", "1000", "اولین شماره سریال کالاهای بدون شماره سریال :", "ایجاد شماره سریال")
        {
        }
    }
}
