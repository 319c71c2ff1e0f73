namespace EasyAccPlusServer.Report;

// The dealings (the dealing list's rows) of every party, or of the one picked, in the range.
public class DealingReportForm : ReportForm
{
    public DealingReportForm() : base("گزارش معاملات",
        "SELECT D.DealingDate, D.DealingID, P.Name, D.DealingTitle, D.DealingDesc, D.DealingTotal FROM Dealing AS D LEFT JOIN Persons AS P ON D.PersonID = P.ID"
        + " WHERE D.DealingDate >= {0} AND D.DealingDate < {1} AND (D.PersonID = {2} OR {2} = -1) ORDER BY D.DealingDate, D.DealingID",
        1, "تاریخ", "شماره", "طرف معامله", "موضوع", "شرح", "مبلغ")
    {
        FillFilter("همه اشخاص", "SELECT ID, Name FROM Persons ORDER BY Name");
    }
}
