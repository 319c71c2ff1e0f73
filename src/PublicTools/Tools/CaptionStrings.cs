using System;

using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Classes
{
    /// <summary>
    ///تعیین امضاها بر روی قبض
    /// </summary>
    public class SignDesc
    {
        #region SignEnable

        /// <summary>
        /// Off by default. The sign texts are kept no matter what this flag holds.
        /// </summary>
        private bool _signEnable = false;
        /// <summary>
        /// تعیین نمایش برداشتن امضا
        /// </summary>
        public bool SignEnable
        {
            get { return this._signEnable; }
            set { this._signEnable = value; }
        }

        #endregion

        #region SignCount

        /// <summary>
        /// Not checked against the four Sign fields. Nothing here limits it to 0 to 4 or links it
        /// to which texts are filled.
        /// </summary>
        private int _signCount;
        /// <summary>
        /// تعداد امضا های مجاز
        /// </summary>
        public int SignCount
        {
            get { return this._signCount; }
            set { this._signCount = value; }
        }

        #endregion

        #region Sign1

        /// <summary>
        /// The four texts start null. An unset one must be handled by whoever reads it.
        /// </summary>
        private string _sign1;
        /// <summary>
        /// متن امضا اول 
        /// </summary>
        public string Sign1
        {
            get { return this._sign1; }
            set { this._sign1 = value; }
        }

        #endregion

        #region Sign2

        private string _sign2;
        /// <summary>
        /// متن امضاء دوم 
        /// </summary>
        public string Sign2
        {
            get { return this._sign2; }
            set { this._sign2 = value; }
        }

        #endregion

        #region Sign3

        private string _sign3;
        /// <summary>
        /// متن امضا سوم
        /// </summary>
        public string Sign3
        {
            get { return this._sign3; }
            set { this._sign3 = value; }
        }

        #endregion

        #region Sign4

        private string _sign4;
        /// <summary>
        /// متن امضا چهارم
        /// </summary>
        public string Sign4
        {
            get { return this._sign4; }
            set { this._sign4 = value; }
        }

        #endregion

        #region SignDigitalEnable

        /// <summary>
        /// Set on its own, apart from SignEnable, so both can be true at once.
        /// </summary>
        private bool _signDigitalEnable = false;
        /// <summary>
        /// تعیین استفاده از امضاء دیجیتال
        /// </summary>
        public bool SignDigitalEnable
        {
            get { return this._signDigitalEnable; }
            set { this._signDigitalEnable = value; }
        }

        #endregion

        #region Desc
        /// <summary>
        /// تعیین نمایش یا عدم نمایش توضیحات روی قبض
        /// </summary>
        private bool _descEnable = false;

        /// <summary>
        /// تعیین نمایش یا عدم نمایش توضیحات روی قبض
        /// </summary>
        public bool DescEnable
        {
            get { return this._descEnable; }
            set { this._descEnable = value; }
        }

        /// <summary>
        /// متن توضیحات
        /// </summary>
        private String _desc;

        /// <summary>
        /// متن توضیحات
        /// </summary>
        public String Desc
        {
            // Starts null and is not tied to DescEnable, so it can be null while the flag is true.
            get { return this._desc; }
            set { this._desc = value; }
        }
        #endregion
    }

}
