/*
 * Checks the card terminal records on a started database, and one payment sent to a fake terminal.
 * A thread listens on a loopback port, reads the request and sends back a fixed reply, while the
 * test waits for the terminal's ResultReceived event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using App.Lookup;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The card terminals: their list's rules, and an amount sent to a terminal over TCP/IP.
    public class PosTests : FreshFolder
    {
        public PosTests()
        {
            StartDatabase();
        }

        /// <summary>
        /// Every terminal made here is active, uses method 1 and connection type 1, and has
        /// terminal id 12345678. Only the name, device and address differ.
        /// </summary>
        private static Pos Terminal(string name, int device, string ip)
        {
            return new Pos { Name = name, DeviceID = device, MethodID = 1, ConType = 1, IP = ip, Com = "", Terminal = "12345678", Status = true };
        }

        [Fact]
        public void ANameIsTakenOnceAndTheDefaultIsTheOneSet()
        {
            int first = Pos.Insert(Terminal("ملت", 7, "127.0.0.1"));
            int second = Pos.Insert(Terminal("سامان", 1, "127.0.0.2"));

            // A name padded with spaces still counts as taken when no ID is excluded. A terminal's
            // own ID is excluded from the check.
            Assert.True(Pos.CheckDuplicate(-1, " ملت "));
            Assert.False(Pos.CheckDuplicate(first, "ملت"));
            // There is no default until SetDefault is called. Setting another terminal moves the
            // default, so a single terminal is returned.
            Assert.Null(Pos.GetDefault());
            Pos.SetDefault(second);
            Assert.Equal("سامان", Pos.GetDefault().Name);
            Pos.SetDefault(first);
            Assert.Equal(first, Pos.GetDefault().ID);
            // The list is expected in insertion order, not sorted by device number.
            Assert.Equal(new[] { "ملت", "سامان" }, Pos.GetList(null, true).ConvertAll(p => p.Name).ToArray());
        }

        [Fact]
        public void AnAmountInTomanReachesTheTerminalInRialAndItsAnswerIsShown()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the terminal's address.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string request = null;
            Thread terminal = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    byte[] buffer = new byte[1024];
                    NetworkStream stream = client.GetStream();
                    // A single read is taken as the whole request.
                    request = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                    byte[] answer = Encoding.ASCII.GetBytes("NPOSRSP0812345678000000000251000000");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            terminal.Start();
            Utils.DisplayData.Currency = "تومان";
            Pos pos = Terminal("ملت", 7, "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            string result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            pos.ResultReceived += text => { result = text; done.Set(); };

            // 12000 in Toman is sent as 120000 in Rial. The request must hold 08 before the
            // eight-character terminal id and 06 before the six-digit amount.
            pos.PosSend(12000);

            // Waits up to ten seconds for the reply to be handled, then waits for the listener
            // thread to finish.
            Assert.True(done.WaitOne(10000));
            terminal.Join();
            listener.Stop();
            Assert.Contains("0812345678" + "06120000", request);
            Assert.Equal("تراکنش ناموفق", result);
        }
    }
}
