using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Report
{
    public partial class WarehouseReportForm : LocalForm
    {
        /// <summary>
        /// 列表项（编号与名称）
        /// </summary>
        private class LookupItem
        {
            /// <summary>
            /// 编号
            /// </summary>
            public int Number;

            /// <summary>
            /// 名称
            /// </summary>
            public string Label;

            /// <summary>
            /// 重写ToString方法
            /// </summary>
            /// <returns>名称</returns>
            public override string ToString()
            {
                // WinForms list controls show this value as the item's text when no DisplayMember
                // is set, so a null Label displays no name.
                return Label;
            }
        }

        /// <summary>
        /// 列表项（代码与文本）
        /// </summary>
        private struct CodeItem
        {
            /// <summary>
            /// 代码
            /// </summary>
            public int Code;

            /// <summary>
            /// 文本
            /// </summary>
            public string Text;

            /// <summary>
            /// 重写ToString方法
            /// </summary>
            /// <returns>文本</returns>
            public override string ToString()
            {
                // Being a struct, the item is copied when stored or read back, so editing Text on
                // a retrieved copy does not change the displayed entry.
                return Text;
            }
        }
    }
}
