/*
 * Checks whether an SMS section belongs to the form's current document type by comparing the
 * section's numeric ID.
 */
using ValdaLor;
using ValdaLor.Code;
using ValdaLor;
using ValdaLor.Forms;
using ValdaLor.Classes;
using Database.Maintenance;
namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm : LocalForm
    {
        private bool IsSectionOfDocType(ValdaLor.Code.SMSSection d)
        {
            // The form's docType field is mapped to an SMS section and cast to int, so sections
            // match by ID alone.
            return d.ID == (int)DatabaseHelper.ToSmsSection(docType);
        }


    }
}
