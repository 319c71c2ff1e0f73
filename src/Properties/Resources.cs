/*
 * Serves the program's resources as properties that are computed on each read. The string
 * properties return fixed Persian texts, the image properties a new square Bitmap, and the icon
 * properties an Icon made from such a bitmap. Since every read builds a new object, two reads of
 * the same image property never give the same instance. A caller that draws on or disposes what it
 * got therefore affects no other caller.
 */
using System.Drawing;

namespace EasyAccPlusServer.Properties
{
    // The program's resources. Its images are lost: each is a blank placeholder of the size its name gives
    // (16, 48 or 64 pixels; backgrounds and the person picture 64).
    internal static class Resources
    {
        /// <summary>
        /// new Bitmap(size, size) gives a square with that many pixels on each side, in the default
        /// 32-bit ARGB pixel format.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Makes a fresh bitmap of the given size, takes an HICON from it with GetHicon and wraps
        /// that handle in an Icon: BlankIcon(48) gives a 48 by 48 icon.
        /// </summary>
        private static Icon BlankIcon(int size)
        {
            return Icon.FromHandle(Blank(size).GetHicon());
        }

        /// <summary>
        /// Titles for the report over all invoices, one for each invoice kind plus all invoices and
        /// pre-invoices. As expression-bodied properties over literals they cannot be changed at
        /// run time.
        /// </summary>
        internal static string _Frm_AllFactorReportForm_BackFactor => "گزارش فاکتورهای برگشت از خرید";
        internal static string _Frm_AllFactorReportForm_BuyFactor => "گزارش فاکتورهای خرید";
        internal static string _Frm_AllFactorReportForm_Factor => "گزارش همه فاکتورها";
        internal static string _Frm_AllFactorReportForm_PreSellFactor => "گزارش پیش فاکتورها";
        internal static string _Frm_AllFactorReportForm_ReturnFactor => "گزارش فاکتورهای برگشت از فروش";
        internal static string _Frm_AllFactorReportForm_SellFactor => "گزارش فاکتورهای فروش";
        /// <summary>
        /// Fourteen backgrounds, a dark and a light one for each of seven colours.
        /// </summary>
        internal static Bitmap Back_BlueDark => Blank(64);
        internal static Bitmap Back_BlueLight => Blank(64);
        internal static Bitmap Back_BrownDark => Blank(64);
        internal static Bitmap Back_BrownLight => Blank(64);
        internal static Bitmap Back_GrayDark => Blank(64);
        internal static Bitmap Back_GrayLight => Blank(64);
        internal static Bitmap Back_GreenDark => Blank(64);
        internal static Bitmap Back_GreenLight => Blank(64);
        internal static Bitmap Back_PinkDark => Blank(64);
        internal static Bitmap Back_PinkLight => Blank(64);
        internal static Bitmap Back_PurpleDark => Blank(64);
        internal static Bitmap Back_PurpleLight => Blank(64);
        internal static Bitmap Back_RedDark => Blank(64);
        internal static Bitmap Back_RedLight => Blank(64);
        internal static Bitmap BarcodeCircle_16 => Blank(16);
        /// <summary>
        /// Icon-typed resources such as this one go through BlankIcon rather than Blank, so callers
        /// get an Icon and not a Bitmap.
        /// </summary>
        internal static Icon Cost_48 => BlankIcon(48);
        internal static Bitmap Database_16 => Blank(16);
        internal static Bitmap Database_48 => Blank(48);
        internal static Bitmap Down_16 => Blank(16);
        internal static Bitmap down_1_16 => Blank(16);
        internal static Bitmap down_2_16 => Blank(16);
        internal static Icon down_48 => BlankIcon(48);
        internal static Bitmap EasyAccPlusServer_64 => Blank(64);
        internal static Bitmap Emp => Blank(64);
        internal static Bitmap Excel_16 => Blank(16);
        /// <summary>
        /// From here to FolderUp_48 the images are all 48-pixel bitmaps.
        /// </summary>
        internal static Bitmap FactorDown_48 => Blank(48);
        internal static Bitmap FactorUp_48 => Blank(48);
        internal static Bitmap FactorUpOrange_48 => Blank(48);
        internal static Bitmap FileBarcode_48 => Blank(48);
        internal static Bitmap FolderAdd_48 => Blank(48);
        internal static Bitmap FolderCancel_48 => Blank(48);
        internal static Bitmap FolderCopy_48 => Blank(48);
        internal static Bitmap FolderDelete_48 => Blank(48);
        internal static Bitmap FolderDown_48 => Blank(48);
        internal static Bitmap FolderEdit_48 => Blank(48);
        internal static Bitmap FolderExcel_48 => Blank(48);
        internal static Bitmap FolderFishPrint_48 => Blank(48);
        internal static Bitmap FolderInfo_48 => Blank(48);
        internal static Bitmap FolderPrint_48 => Blank(48);
        internal static Bitmap FolderPrintGreen_48 => Blank(48);
        internal static Bitmap FolderPrintOrange_48 => Blank(48);
        internal static Bitmap FolderReport_48 => Blank(48);
        internal static Bitmap FolderSettings_48 => Blank(48);
        internal static Bitmap FolderSMS_48 => Blank(48);
        internal static Bitmap FolderStar_48 => Blank(48);
        internal static Bitmap FolderUp_48 => Blank(48);
        /// <summary>
        /// Menu texts for the main form's inventory reports; each read returns the same literal.
        /// </summary>
        internal static string frmMain_menuInventoryAllFactorDetailReport_Click => "گزارش ریز همه فاکتورها";
        internal static string frmMain_menuInventoryBackFactorDetailReport_Click => "گزارش ریز فاکتورهای برگشت از خرید";
        internal static string frmMain_menuInventoryBuyFactorDetailReport_Click => "گزارش ریز فاکتورهای خرید";
        internal static string frmMain_menuInventoryBuyFactorSum_Click => "خرید";
        internal static string frmMain_menuInventoryPreSellFactorDetailReport_Click => "گزارش ریز پیش فاکتورها";
        internal static string frmMain_menuInventoryReturnFactorDetailReport_Click => "گزارش ریز فاکتورهای برگشت از فروش";
        internal static string frmMain_menuInventorySellFactorDetailReport_Click => "گزارش ریز فاکتورهای فروش";
        internal static string frmMain_menuInventorySellFactorSum_Click => "فروش";
        internal static string frmMain_menuunReturnBackFactors => "برگشت از خرید";
        /// <summary>
        /// Of the seven Icon properties, this is the only 64-pixel one.
        /// </summary>
        internal static Icon Income_64 => BlankIcon(64);
        internal static Bitmap info_16 => Blank(16);
        internal static Bitmap Left_1_16 => Blank(16);
        internal static Bitmap Pay_16 => Blank(16);
        internal static Bitmap Pay_48 => Blank(48);
        internal static Bitmap Pdf_16 => Blank(16);
        internal static Bitmap Person_16 => Blank(16);
        internal static Bitmap Person_48 => Blank(48);
        /// <summary>
        /// The two person icons are 16-pixel Icons, while Person_16 above is a Bitmap of the same
        /// size.
        /// </summary>
        internal static Icon Person_Green_16 => BlankIcon(16);
        internal static Icon Person_Red_16 => BlankIcon(16);
        internal static Bitmap Print_16 => Blank(16);
        internal static Bitmap PrintPreview_16 => Blank(16);
        internal static Bitmap PrintSetup_16 => Blank(16);
        internal static Bitmap Product_16 => Blank(16);
        internal static Bitmap Product_48 => Blank(48);
        internal static Bitmap Refresh_16 => Blank(16);
        internal static Bitmap Report_16 => Blank(16);
        internal static Bitmap Report_48 => Blank(48);
        internal static Bitmap ReportFactorDown_48 => Blank(48);
        internal static Bitmap ReportFactorUp_48 => Blank(48);
        internal static Bitmap Resize_16 => Blank(16);
        internal static Bitmap Right_1_16 => Blank(16);
        internal static Bitmap Search_16 => Blank(16);
        internal static Bitmap Settings_16 => Blank(16);
        /// <summary>
        /// star and Star_16 are separate 16-pixel properties, and each read of either builds its
        /// own bitmap.
        /// </summary>
        internal static Bitmap star => Blank(16);
        internal static Bitmap Star_16 => Blank(16);
        internal static Bitmap Store_16 => Blank(16);
        internal static Bitmap Store_48 => Blank(48);
        internal static string text_Factors => "فاکتورها";
        internal static string text_Tax => "مالیات";
        /// <summary>
        /// Up_16, up_1_16 and up_2_16 differ only in name; like the down set above, all three are
        /// 16-pixel bitmaps.
        /// </summary>
        internal static Bitmap Up_16 => Blank(16);
        internal static Bitmap up_1_16 => Blank(16);
        internal static Bitmap up_2_16 => Blank(16);
        /// <summary>
        /// up_48 and Up_Orange_48 are 48-pixel Icons, matching down_48 above.
        /// </summary>
        internal static Icon up_48 => BlankIcon(48);
        internal static Icon Up_Orange_48 => BlankIcon(48);
        internal static Bitmap UpOrange_16 => Blank(16);
    }
}
