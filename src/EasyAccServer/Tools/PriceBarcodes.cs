namespace ValdaLor.Classes
{
    /// <summary>
    /// تعیین نمایش قیمت و بارکد در کد بارگر قمیت
    /// </summary>
    public static class PriceBarcodes
    {
        #region Price and Barcode  Enable

        /// <summary>
        /// Every member is static, so these settings are shared by all callers in the process. A
        /// value set for one label stays in force for every later label until it is set again.
        /// </summary>
        private static bool _priceBarcodeEnable = false;
        /// <summary>
        /// قابلیت فعال بودن بارکد و قیمت روی لیبل
        /// </summary>
        public static bool PriceBarcodeEnable
        {
            get { return PriceBarcodes._priceBarcodeEnable; }
            set { PriceBarcodes._priceBarcodeEnable = value; }
        }

        #endregion

        #region Product ID

        /// <summary>
        /// Zero until set. No separate flag shows whether a product was chosen.
        /// </summary>
        private static int _productID;
        /// <summary>
        /// کالای مورد نظر برای نمایش قیمت یا بارکد
        /// </summary>
        public static int ProductID
        {
            get { return PriceBarcodes._productID; }
            set { PriceBarcodes._productID = value; }
        }

        #endregion

        #region Product Amount

        /// <summary>
        /// Stored apart from the product's sale price. Nothing here ties it to ProductID or checks
        /// its sign.
        /// </summary>
        private static double _productAmount;
        /// <summary>
        /// مبلغ کالا غیر از مبلغ فروش کالا
        /// این مبلغ جشنواره ای می باشد
        /// </summary>
        public static double ProductAmount
        {
            get { return PriceBarcodes._productAmount; }
            set { PriceBarcodes._productAmount = value; }
        }

        #endregion

        #region Barcode Pre Count

        /// <summary>
        /// None of the three counts is range-checked, so negative or zero values are stored as
        /// given.
        /// </summary>
        private static int _barcodePreCount;
        /// <summary>
        /// تعدادی که ما قبل بارکد باید نمایش داده شود
        /// 
        /// </summary>
        public static int BarcodePreCount
        {
            get { return PriceBarcodes._barcodePreCount; }
            set { PriceBarcodes._barcodePreCount = value; }
        }

        #endregion

        #region BarcodeCount

        private static int _barcodeCount;
        /// <summary>
        /// تعداد بارکد داخل یک لیبل
        /// </summary>
        public static int BarcodeCount
        {
            get { return PriceBarcodes._barcodeCount; }
            set { PriceBarcodes._barcodeCount = value; }
        }

        #endregion

        #region Barcode Post Count

        private static int _barcodePostCount;
        /// <summary>
        /// تعداد بارکد های بعد از لیبل
        /// </summary>
        public static int BarcodePostCount
        {
            get { return PriceBarcodes._barcodePostCount; }
            set { PriceBarcodes._barcodePostCount = value; }
        }

        #endregion


    }

}
