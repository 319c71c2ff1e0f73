/*
 * Maps English interface keys to Persian display text through a fixed dictionary. GetString uses
 * the indexer, so a key that is not listed throws KeyNotFoundException rather than returning null
 * or the key.
 */
using System.Collections.Generic;

namespace ValdaLor.Classes
{
    // The captions of ProductListForm's columns, as its ColumnName/SortColumnName know them.
    public class Language
    {
        /// <summary>
        /// Keys are compared case-sensitively with the default comparer, so "code" will not find
        /// "Code".
        /// </summary>
        private static Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "Are you sure want to delete this?", "آیا از حذف مورد انتخاب شده اطمینان دارید؟" },
            { "Remove Confirm", "تایید حذف" },
            { "asc", "صعودی" },
            { "Code", "کد" },
            { "Barcode", "بارکد" },
            { "SerialCode", "شماره سریال" },
            { "ProName", "نام کالا" },
            { "Unit", "واحد شمارش" },
            { "OrderPack", "بسته سفارش" },
            { "MinimumQuantity", "حداقل میزان موجودی" },
            { "ProductGroup", "کد گروه" },
            { "Quantity", "تعداد موجودی" },
            { "DeficitExce", "فزونی و کسری" },
            { "PurchaseCost", "قیمت خرید" },
            { "SaleCost", "قیمت فروش" },
            { "SaleCost2", "قیمت فروش دوم" },
            { "DetailCost", "قیمت تمام شده" },
            { "DetailGroupName", "نام گروه جزیات" },
            { "IncreaseCost", "افزایش هزینه تولید محصول" },
            { "VatPersent", "درصد مالیات فروش" },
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
