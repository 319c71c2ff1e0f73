using ValdaLor;
using ValdaLor.Code;
using ValdaLor;
using ValdaLor.Dal;
using ValdaLor.Forms;
using ValdaLor.Tools;
using ValdaLor.Classes;
using ValdaLor.Management;
using Database.Maintenance;
namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm : LocalForm
    {
        private bool IsSectionOfDocType(ValdaLor.Code.SMSSection d)
        {
            return d.ID == (int)DatabaseHelper.ToSmsSection(docType);
        }


    }
}
