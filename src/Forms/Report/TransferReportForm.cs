namespace EasyAccPlusServer.Report;

// The money moved between bank accounts and cash boxes (the transfer list's rows) in the range.
public class TransferReportForm : ReportForm
{
    public TransferReportForm() : base("گزارش انتقال وجه",
        "SELECT T.TransferDate, T.TransferID, F.Name, B.Name, T.TransferDesc, T.TransferTotal FROM (Transfer AS T LEFT JOIN Banks AS F ON T.FromBankID = F.ID)"
        + " LEFT JOIN Banks AS B ON T.ToBankID = B.ID WHERE T.TransferDate >= {0} AND T.TransferDate < {1} ORDER BY T.TransferDate, T.TransferID",
        1, "تاریخ", "شماره", "از حساب", "به حساب", "شرح", "مبلغ")
    {
    }
}
