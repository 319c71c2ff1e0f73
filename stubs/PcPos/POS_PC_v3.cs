// Stand-in for Pasargad's POS_PC_v3 card-terminal library (no package serves it): the members that
// ValdaLor.Classes.Pos calls. No terminal is here, so a sale answers at once with a return code that is no
// payment (100: the transaction was not found).
namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode { get; set; }
    }

    public class Transaction
    {
        public class Connection
        {
            public string CommunicationType { get; set; }
            public string POS_IP { get; set; }
            public int POS_PORTtcp { get; set; }
            public string PC_PORT_Name { get; set; }
            public int PC_PORT_BaudRate { get; set; }
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
        }

        public Transaction(Connection connection) { }

        public Result Debits_Goods_And_Service(string a, string b, string c, string amount, string d, string e, string f)
        {
            return new Result { ReturnCode = 100 };
        }
    }
}
