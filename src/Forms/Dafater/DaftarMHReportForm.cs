using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Dafater;

// The ledger of a bank account or cash box (the one given; -1: picked from the list): its entries with the balance after each.
public class DaftarMHReportForm : ReportForm
{
    public DaftarMHReportForm(int bankId) : base("دفتر بانک و صندوق",
        "SELECT D, A, K, N, S, Dr, Cr, A FROM (" + Entries + ") AS E WHERE G = 'B' AND D < {1} AND (A = (SELECT Name FROM Banks WHERE ID = {2}) OR {2} = -1) ORDER BY A, D",
        3, "تاریخ", "حساب", "نوع سند", "شماره", "شرح", "بدهکار", "بستانکار", "مانده")
    {
        Running = true;
        FillFilter("همه حساب ها", "SELECT ID, Name FROM Banks ORDER BY Name", bankId);
    }
}
