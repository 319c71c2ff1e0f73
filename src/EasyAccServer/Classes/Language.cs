using System.Collections.Generic;

namespace ValdaLor.Classes
{
    public class Language
    {
        private static Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "Are you sure want to delete this?", "آیا از حذف مورد انتخاب شده اطمینان دارید؟" },
            { "Remove Confirm", "تایید حذف" },
            { "asc", "صعودی" },
            { "Code", "کد" },
            { "Barcode", "بارکد" },
            { "SerialCode", "شماره سریال" },
            { "ProName", "نام کالا" },
            { "Unit", "واحد" },
            { "OrderPack", "تعداد در بسته" },
            { "MinimumQuantity", "حداقل موجودی" },
            { "ProductGroup", "گروه کالا" },
            { "Quantity", "موجودی" },
            { "DeficitExce", "کسری / اضافه" },
            { "PurchaseCost", "قیمت خرید" },
            { "SaleCost", "قیمت فروش" },
            { "SaleCost2", "قیمت فروش ۲" },
            { "DetailCost", "قیمت جزئی" },
            { "DetailGroupName", "زیر گروه" },
            { "IncreaseCost", "افزایش قیمت" },
            { "VatPersent", "درصد مالیات" },
            { "Last_PurchaseCost", "آخرین قیمت خرید" },
            { "Last_SaleCost", "آخرین قیمت فروش" },
            { "LastOutCost", "آخرین قیمت خروج" }
        };

        public static string GetString(string key)
        {
            return texts[key];
        }
    }
}
