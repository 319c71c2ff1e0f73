using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse;

// Requests for goods (Request): who asks for how much of a product.
public class RequestListForm : TableListForm
{
    public RequestListForm() : base("درخواست‌های کالا", "Request", "ID",
        new TableField("طرف حساب", "PersonID", false, false, "SELECT ID, Name FROM Persons ORDER BY Name"),
        new TableField("کالا", "ProductID", false, false, "SELECT ProductId, ProductName FROM Products ORDER BY ProductName"),
        new TableField("تعداد", "Quantity", true, true), new TableField("توضیحات", "Description"))
    {
    }
}
