using System.Collections.Generic;
using System.Windows.Forms;

namespace ValdaLor.Classes
{
    /// <summary>
    /// واحد سنجش وزنی اقلام
    /// </summary>
    public class UnitGroup
    {
        #region UnitGroups

        /// <summary>
        /// رده بندی واحد های وزنی
        /// </summary>
        public static List<UnitGroup> UnitGroups =
            new List<UnitGroup>(new UnitGroup[]{
                new UnitGroup("KG", "کیلوگرم"),
                new UnitGroup("TON", "تن"),
                new UnitGroup("G", "گرم"),
                new UnitGroup("GHN", "قنطار"),
                new UnitGroup("L", "لیتر"),
                new UnitGroup("MI", "مثقل"),
                new UnitGroup("BST", "بسته"),
                new UnitGroup("TPS", "طاقه")});

        #endregion

        #region Name

        private string _name;
        /// <summary>
        /// نام واحد
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        #endregion

        #region PersianName

        private string _persianName;
        /// <summary>
        /// نام فارسی واحد های وزنی
        /// </summary>
        public string PersianName
        {
            get { return this._persianName; }
            set { this._persianName = value; }
        }

        #endregion

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="name">نام واحد</param>
        /// <param name="persianName">نام فارسی واحد</param>
        public UnitGroup(string name, string persianName)
        {
            // Values are stored unchecked. Null or repeated names are accepted, and the shared
            // UnitGroups list does not prevent duplicates.
            this.Name = name;
            this.PersianName = persianName;
        }

        public override string ToString()
        {
            // The Persian name comes first, e.g. "گرم (G)". A null part contributes nothing,
            // because string concatenation treats null as empty.
            return this.PersianName + " (" + this.Name + ")";
        }
    }
}
