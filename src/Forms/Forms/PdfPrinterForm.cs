namespace ValdaLor.Forms;

// Utils.ExportPdf found none of the PDF printers it prints through.
public class PdfPrinterForm : InfoForm
{
    public PdfPrinterForm() : base("چاپگر PDF", "برای ذخیره به صورت PDF یکی از این چاپگرها لازم است که روی این سیستم نصب نیست:",
        "Microsoft Print to PDF, Foxit Reader PDF Printer, PrimoPDF, doPDF", "یکی از آنها را نصب کنید و دوباره امتحان کنید.")
    {
    }
}
