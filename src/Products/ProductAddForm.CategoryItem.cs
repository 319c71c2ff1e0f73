using ValdaLor.Forms;

namespace EasyAccPlusServer.Products
{
    public partial class ProductAddForm : LocalForm
    {
        /// <summary>
        /// 下拉框中使用的项目
        /// </summary>
        private struct CategoryItem
        {
            /// <summary>
            /// 品目ID
            /// </summary>
            public int Id;

            /// <summary>
            /// 显示的内容
            /// </summary>
            public string Name;

            /// <summary>
            /// 返回显示的内容
            /// </summary>
            /// <returns>显示的内容</returns>
            public override string ToString()
            {
                // The combo boxes show each item through ToString, so this name is what the user
                // sees and picks.
                return Name;
            }
        }
    }
}
