using System;
using System.Windows.Forms;
using AccountingRules;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The persons (customers, suppliers, employees) with their group, phones and balance; add and edit open the first
// commit's PersonAddForm. A person that an invoice, a financial document or a cheque names is not deleted.
public class PersonListForm : TableListForm
{
    private static readonly string[] documents = { "Buy", "Sell", "Return", "Back", "Receive", "Pay", "Fund", "Harvest", "Income", "Cost", "Creditor", "Debtor", "Wage", "SellCheck" };

    public PersonListForm()
        : this("اشخاص", new TableField("کد", "PERSON_CODE"), new TableField("نام", "Name"),
            new TableField("گروه", "GROUP_ID", false, false, "SELECT ID, NAME FROM PERSONGROUPS UNION SELECT 0, ''"),
            new TableField("تلفن", "Tel"), new TableField("موبایل", "Mobile"), new TableField("مانده", null))
    {
    }

    protected PersonListForm(string title, params TableField[] fields) : base(title, "Persons", "ID", fields)
    {
        foreach (string table in documents)
            UsedIn.Add(new[] { table, "PersonID" });
    }

    // The person's balance as the invoices' balance check computes it (what the person is owed, less what they owe).
    protected override string CellText(int field, int id)
    {
        SoftwareChecks.IsBalanceBelow(id, 0, 0);
        double balance = SoftwareChecks.CurrentBalance - SoftwareChecks.PreviousBalance;
        return Utils.ToNumberStringList(Math.Abs(balance), true) + (balance < 0 ? " بدهکار" : balance > 0 ? " بستانکار" : "");
    }

    protected override bool OpenAddForm(int id)
    {
        return new PersonAddForm(id).ShowDialog() == DialogResult.OK;
    }
}
