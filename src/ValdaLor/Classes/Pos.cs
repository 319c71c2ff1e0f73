/*
 * Holds the settings for one card-payment terminal and sends a purchase amount to it through one
 * of several device libraries, reporting outcomes as text through the ResultReceived event.
 * PosSend checks the connection settings and the currency. It then either starts an external
 * helper process that answers through a watched file, or calls SendData, which picks a device
 * routine from DeviceID and ConType. Most routines run the device call on a new thread and report
 * through ShowResult, directly or from library callbacks, while a per-instance 60-second WinForms
 * timer reports a timeout unless ShowResult stops it first. The static methods load and save
 * terminal settings in the POSParameters table through the shared DatabaseHelper connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using Newtonsoft.Json;
using ValdaLor.Code;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;
using Sadad.PcPos.Core;
using PcPosClassLibrary;
using PosInterface;
using VPCPOS;
using PosTerminal;
using PosModem;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    /// <summary>
    /// The instance is passed to the PCPos client as its listener, so that library calls back
    /// OnFinish, OnPosInquiryRequest, OnTitleRequest and OnTransactionDone, and each of these ends
    /// in ShowResult.
    /// </summary>
    public class Pos : ITransactionDoneHandler
    {
        public int ID;
        public string Name;
        public int PSPID;
        public int DeviceID;
        public int BankID;
        public string Terminal;
        public string Acceptor;
        public string IP;
        public string Com;
        /// <summary>
        /// PosSend treats 1 and 3 as network links that need IP and 2 and 4 as serial links that
        /// need Com; any other value is rejected before a device routine runs.
        /// </summary>
        public int ConType;
        /// <summary>
        /// Only compared in PosSend: a value above 1 together with DeviceID 1 sends the amount
        /// through the external helper process instead of SendData.
        /// </summary>
        public int MethodID;
        /// <summary>
        /// Stored as an integer; Insert writes it but Update leaves it out, so it changes through
        /// SetDefault.
        /// </summary>
        public int Default;
        public bool Status;
        /// <summary>
        /// Set by PosSend just before RunProcess to the file the helper process writes; CreateCopy
        /// does not copy it and it is not stored in the database.
        /// </summary>
        public string OutputFile;

        public static bool HasInitPos = false;        

        /// <summary>
        /// Display texts for the two methods, synchronous and asynchronous; in code MethodID is
        /// only compared against 1 in PosSend.
        /// </summary>
        public static string[] MethodList = new string[]
        {
            "به صورت سنکرون",
            "به صورت آسنکرون"
        };        

        /// <summary>
        /// Ids 1 to 8 match the DeviceID cases in SendData; a DeviceID outside this range makes
        /// SendData return without sending anything.
        /// </summary>
        public static PosDevice[] PosDeviceList = new PosDevice[]
        {
            new PosDevice(1, "پاسارگاد - سروش/سرویس نگار"),
            new PosDevice(2, "ملت - آریا"),
            new PosDevice(3, "سداد - کتابچه ای"),
            new PosDevice(4, "سداد - AIM"),
            new PosDevice(5, "پاسارگاد - سروش/سرویس نگار"),
            new PosDevice(6, "شاپرک - هدآن"),
            new PosDevice(7, "بانک ملت - نیمصل"),
            new PosDevice(8, "تجارت الکترونیک پارسیان - اتکاران")
        };

        /// <summary>
        /// The object initializers in CreateCopy and GetItemFromOleDbDataReader use this
        /// constructor, so every copied or loaded Pos also builds its own timer and device clients.
        /// </summary>
        public Pos(): this(0, "") { }

        public Pos(int id, string name)
        {
            this.ID = id;
            this.Name = name;

            // The tick reports a fixed modem-not-connected error through ShowResult, and
            // ShowResult stops the timer, so each Start gives at most one tick and whichever comes
            // first wins: a device result or the timeout.
            m_TimerInqTime = new System.Windows.Forms.Timer();
            m_TimerInqTime.Interval = 60000;
            m_TimerInqTime.Tick += m_TimerInqTime_Tick;

            this.pcPosFactory = new PcPosFactory();
            this.pcPosFactory.PosResultReceived += pcPosFactory_PosResultReceived;

            // Listener on the default port 17000; Mellat_Post replaces this client with one bound
            // to the port taken from IP.
            this.pcPos = new PCPos(17000);
            this.pcPos.ListenPos(this);

            this.modemPos = new ModemTerminal();
            // Purchase results started by Shaparak_Post on this shared modem client arrive through
            // ModemPos_EntryDone.
            this.modemPos.SetEntryDoneHandler(ModemPos_EntryDone);
        }

        public static Pos CreateCopy()
        {
            // Loads the default terminal only the first time; later calls reuse the cached
            // CurrentPos even if the stored default has changed since.
            if (CurrentPos == null) CurrentPos = GetDefault();
            if (CurrentPos == null) return new Pos();

            // Only the settings fields are copied; Acceptor and OutputFile keep their default
            // values, and the copy gets its own timer and device clients, so callers must
            // subscribe ResultReceived on the copy.
            return new Pos {
                ID = CurrentPos.ID,
                Name = CurrentPos.Name,
                MethodID = CurrentPos.MethodID,
                PSPID = CurrentPos.PSPID,
                DeviceID = CurrentPos.DeviceID,
                ConType = CurrentPos.ConType,
                IP = CurrentPos.IP,
                Com = CurrentPos.Com,
                Terminal = CurrentPos.Terminal,
                BankID = CurrentPos.BankID,
                Default = CurrentPos.Default,
                Status = CurrentPos.Status
            };
        }

        /// <summary>
        /// Same field copy as above but from the given pos, which must not be null.
        /// </summary>
        public static Pos CreateCopy(Pos pos)
        {
            return new Pos
            {
                ID = pos.ID,
                Name = pos.Name,
                MethodID = pos.MethodID,
                PSPID = pos.PSPID,
                DeviceID = pos.DeviceID,
                ConType = pos.ConType,
                IP = pos.IP,
                Com = pos.Com,
                Terminal = pos.Terminal,
                BankID = pos.BankID,
                Default = pos.Default,
                Status = pos.Status
            };
        }

        /// <summary>
        /// The single exit for every reported outcome. The timeout timer is stopped first, so any
        /// result cancels a pending timeout. It is called from worker threads and library
        /// callbacks, so subscribers may run off the UI thread; with no subscriber the text is
        /// dropped.
        /// </summary>
        void ShowResult(string a)
        {
            m_TimerInqTime.Stop();

            if (ResultReceived != null)
            {
                // An empty text is passed on as empty; anything else goes through ExtractReceipt.
                if (String.IsNullOrEmpty(a))
                    ResultReceived.Invoke("");
                else
                    ResultReceived.Invoke(ExtractReceipt(a));
            }
        }

        /// <summary>
        /// The whole text is lowercased, so the result is lowercase even when no marker is found.
        /// If "receipt data" occurs, the text is kept from five characters after the start of that
        /// match up to the first "mac" in the remainder, then trimmed. Example: "  OK " gives "ok".
        /// </summary>
        private string ExtractReceipt(string data)
        {
            data = data.ToLower();
            int idx = data.IndexOf("receipt data");
            if (idx >= 0)
            {
                data = data.Substring(idx + 5);
                idx = data.IndexOf("mac");
                if (idx >= 0)
                {
                    data = data.Substring(0, idx);
                }
            }
            return data.Trim();
        }

        void m_TimerInqTime_Tick(object sender, EventArgs e)
        {
            // Fixed modem-not-connected error text shown when the 60-second wait runs out.
            ShowResult("[3] خطا: مودم به سیستم متصل نشده است");
        }

        /// <summary>
        /// The price is in the display currency. Validation errors and device outcomes are both
        /// delivered later through ResultReceived, never as a return value.
        /// </summary>
        public void PosSend(double price)
        {
            // Connection settings are checked before the currency, so a missing IP is reported
            // even when the currency is unsupported.
            if (ConType == 1 || ConType == 3)
            {
                if (String.IsNullOrEmpty(IP))
                {
                    ShowResult("خطا: کامپیوتر به دستگاه پوز متصل نمی باشد");
                    return;
                }
            }
            else if (ConType == 2 || ConType == 4)
            {
                if (String.IsNullOrEmpty(Com))
                {
                    ShowResult("خطا: سریال پورت دستگاه پوز تعیین نشده است");
                    return;
                }

                // Only checks that the computer has some serial port, not that the port named in
                // Com exists.
                if (SerialPort.GetPortNames().Length == 0)
                {
                    ShowResult("خطا: هیچ سریال پورتی بر روی کامپیوتر نصب نشده است");
                    return;
                }
            }
            else
            {
                ShowResult("خطا: روش ارتباط با دستگاه پوز تعیین نشده است");
                return;
            }

            // Only rial and toman are accepted; toman amounts are turned into rial by multiplying
            // by ten, so 2500 toman is sent as 25000.
            if((Code.Utils.DisplayData.Currency != "ریال") && (Code.Utils.DisplayData.Currency != "تومان"))
            {
                ShowResult("خطا: دستگاه پوز از تراکنش های ارزی پشتیبالی نمی کند");
                return;
            }
            else if(Code.Utils.DisplayData.Currency == "تومان")
            {
                price *= 10;
            }

            // Example: -1 with DeviceID 3 becomes 10000, while DeviceID 1 keeps the negative
            // amount, which Pasargad_Post treats as a connection test. A value between -1 and 0,
            // such as -0.5, does not meet this test.
            if((price <= -1) && (DeviceID != 1))
                price = 10000;

            // Because the right-hand side requires DeviceID 1, the conditional always yields
            // MethodID here, so the helper process runs only for DeviceID 1 with MethodID 2 or
            // more; every other case goes to SendData.
            if ((DeviceID == 3 || DeviceID == 4 ? 1 : MethodID) > 1 && DeviceID == 1)
            {
                // zFilenameID is static and shared by all instances, and it cycles 0 to 9, giving
                // ~OutFile0.txt to ~OutFile9.txt. After 9 it returns to 0, so the eleventh request
                // reuses the name of the first.
                OutputFile = String.Format(@"~OutFile{0}.txt", zFilenameID);
                zFilenameID = (zFilenameID + 1) % 10;

                RunProcess(price, @"POSSend.exe");
            }
            else
            {
                SendData(price);
            }
        }

        /// <summary>
        /// DeviceID chooses the routine, and for 3 and 4 ConType chooses further. Unlisted
        /// combinations, such as DeviceID 3 with ConType 4, or an unknown DeviceID, return without
        /// calling ShowResult, so no result or timeout is reported.
        /// </summary>
        private void SendData(double a)
        {
            switch (DeviceID)
            {
                default: return;
                case 1: Pasargad_Post(a); break;
                case 2: Mellat_Post(a); break;
                case 3:
                    if (ConType == 1 || ConType == 2)
                    {
                        Pasargad_Modem_Post(a);
                    }
                    else if (ConType == 3)
                    {
                        Pasargad_PostOld(a);
                    }
                    break;
                case 4:
                    if (ConType == 1 || ConType == 2)
                    {
                        Shaparak_Post(a);
                    }
                    else if (ConType == 3 || ConType == 4)
                    {
                        PasargadNew_Post(a);
                    }
                    break;
                case 5: Sadad_Post(a); break;
                case 6: MellatNimsel_Post(a); break;
                case 7: Beheshtiyeh_Post(a); break;
                case 8: Sepehr_Post(a); break;
            }
        }

        void RunProcess(double a, string b)
        {
            // Each empty value is padded to a single space so every quoted argument is non-empty;
            // this changes the fields themselves.
            Terminal += string.IsNullOrEmpty(Terminal) ? " " : "";
            IP += string.IsNullOrEmpty(IP) ? " " : "";
            Com += string.IsNullOrEmpty(Com) ? " " : "";

            // The watcher is set up before the process starts, so an early write of the output
            // file is still seen; it watches the application directory for that one file name.
            fileWatcher = new FileSystemWatcher();
            fileWatcher.Path = Path.GetDirectoryName(Application.ExecutablePath);
            fileWatcher.Filter = Path.GetFileName(OutputFile);
            fileWatcher.EnableRaisingEvents = true;
            fileWatcher.Changed += fse_Changed;

            Process p = new Process();
            p.StartInfo.FileName = b;
            // Eight quoted positional arguments: PSPID, DeviceID, Terminal, ConType, IP, Com,
            // amount and output file name. Example: "1" "1" "T1" "1" "pos1:9000" " " "50000"
            // "~OutFile0.txt".
            p.StartInfo.Arguments = String.Format(@"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}"" ""{5}"" ""{6}"" ""{7}""", PSPID, DeviceID, Terminal, ConType, IP, Com, a, OutputFile);
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;

            try
            {
                p.Start();
            }
            catch (Exception e)
            {
                // A start failure, such as a missing executable, is reported as the exception
                // message and the timer is never started.
                ShowResult(e.Message);
                return;
            }

            // The timeout starts only after the process has started successfully.
            m_TimerInqTime.Start();
        }

        /// <summary>
        /// Reads the whole output file and removes each 0x01 0x1B character pair. A read failure
        /// becomes the result text. The finally block stops the timer, reports the result and
        /// deletes the file, so the next run that uses the same name starts from a fresh file.
        /// </summary>
        void fse_Changed(object sender, FileSystemEventArgs e)
        {
            string result = "";

            try
            {
                StreamReader sr = new StreamReader(OutputFile);
                result = sr.ReadToEnd().Replace("\x01\x1B", "");

                sr.Close();
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                m_TimerInqTime.Stop();
                ShowResult(result);

                try
                {
                    File.Delete(OutputFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// The colon test looks at this.IP, not the argument; every caller passes this.IP. Example:
        /// "pos1:9000" gives ["pos1", "9000"] and "pos1" gives ["pos1"]. Callers treat a length
        /// above 1 as "port given" and use element 0 as the host.
        /// </summary>
        string[] GetIPAndPort(string a)
        {
            if (!this.IP.Contains(":")) return new string[] { a };
            return a.Split(':');
        }

        /// <summary>
        /// ConType 1 selects LAN and 2 selects COM; other values leave the factory link unchanged.
        /// Initialization runs on the calling thread and the device call on a new thread, with the
        /// outcome arriving through PosResultReceived.
        /// </summary>
        private void Pasargad_Post(double a)
        {
            if (this.ConType == 1)
            {
                this.pcPosFactory.SetLan(IP);
            }
            else if (ConType == 2)
            {
                this.pcPosFactory.SetCom(Com);
            }

            this.pcPosFactory.Initialization(ResponseLanguage.Persian, 3, AsyncType.Async);

            Thread t = new Thread(delegate ()
            {
                // A negative amount runs a connection test instead of a purchase.
                if (a < 0)
                    this.pcPosFactory.ConnectionTest();
                else
                    this.pcPosFactory.PcStarterPurchase(a.ToString(StringTable2.StringTable.Lookup2(357530169 ^ 357531109)), "", "", "", "", "", "", -1, null, -1L);
            });
            t.Start();
        }

        /// <summary>
        /// Forwards only the response description of the factory result.
        /// </summary>
        private void pcPosFactory_PosResultReceived(SSP1126.PcPos.Infrastructure.PosResult result)
        {
            ShowResult(result.ResponseDescription);
        }

        /// <summary>
        /// A new PCPos client is bound to the port from IP, or 17000, and this instance is
        /// registered again as its listener. ConType 1 uses LAN and 2 uses serial at 115200 baud;
        /// the outcome arrives through OnFinish or OnTransactionDone.
        /// </summary>
        private void Mellat_Post(double a)
        {
            string[] ipAndPort = GetIPAndPort(this.IP);
            if (ipAndPort.Length > 1)
                this.pcPos = new PCPos(Convert.ToInt32(ipAndPort[1]));
            else
                this.pcPos = new PCPos(17000);

            this.pcPos.ListenPos(this);

            if (this.ConType == 1)
            {
                this.pcPos.InitLAN(ipAndPort[0]);
            }
            else if (ConType == 2)
            {
                this.pcPos.InitSerial(Com, 115200);
            }
            // The amount is sent in default double formatting, so 50000 becomes "50000".
            this.pcPos.DoASyncPayment(a.ToString(), "", "", DateTime.Now, this);
        }

        public void OnFinish(string message)
        {
            this.ShowResult("پیام دریافت شده از پوز: " + message);
        }

        /// <summary>
        /// Points the client at the requesting address and sends data as the first payment argument
        /// with a fixed label, then reports a progress text with the address and data appended.
        /// </summary>
        public void OnPosInquiryRequest(string data, string ip)
        {
            this.pcPos.InitLAN(ip);
            this.pcPos.DoASyncPayment(data, "", "پاسارگاد", DateTime.Now, this);
            this.ShowResult("مدل و تعداد کارکتر و تایتل درحال پرس و جو است" + ip + " - " + data);
        }

        /// <summary>
        /// Answers a title request with a fixed prompt and an input length of 3 to 6 characters.
        /// </summary>
        public PosInquiryTitleResponseModel OnTitleRequest()
        {
            return new PosInquiryTitleResponseModel()
            {
                Title = "لطفا برای تول پاس از طریق بازار اپلیکیشن تول پاس را دانلود نمایید",
                MinimumCharacter = 3,
                MaximumCharacter = 6
            };
        }

        /// <summary>
        /// The result is appended through its ToString to a fixed "Mellat Result: " prefix.
        /// </summary>
        public void OnTransactionDone(TransactionResult result)
        {
            this.ShowResult("Mellat Result: " + result);
        }

        /// <summary>
        /// Sends one request over raw TCP on a worker thread, using port 1024 when IP has no port.
        /// </summary>
        private void Pasargad_PostOld(double a)
        {
            Thread t = new Thread(delegate ()
            {
                TcpClient tcpClient = null;
                try
                {
                    // 180000 ms, a three-minute wait for the reply.
                    int timeout = 180000;

                    ServicePointManager.Expect100Continue = false;
                    Byte[] data = new Byte[10025];

                    string[] ipAndPort = GetIPAndPort(this.IP);
                    if (ipAndPort.Length > 1)
                        tcpClient = new TcpClient(ipAndPort[0], Convert.ToInt32(ipAndPort[1]));
                    else
                        tcpClient = new TcpClient(ipAndPort[0], 1024);

                    // This branch shows a message box from the worker thread and returns without
                    // calling ShowResult.
                    if (!tcpClient.Connected)
                    {
                        MessageBox.Show("Not connected with PASARGAD");
                        return;
                    }

                    NetworkStream stream = tcpClient.GetStream();
                    // For 50000 the full message is "PGN-1.0 DIR:SEND;COM:PWNR;AMN:50000" followed
                    // by CR LF, sent as ASCII.
                    String msg = "PGN-1.0 ";

                    msg += "DIR:SEND;";
                    msg += "COM:PWNR;";
                    msg += "AMN:" + a;
                    msg += "\r\n";


                    Byte[] sendData = Encoding.ASCII.GetBytes(msg);
                    stream.Write(sendData, 0, sendData.Length);
                    stream.ReadTimeout = timeout;
                    // A single Read is made, so the reply has to arrive in that one read; the
                    // whole 10025-byte buffer is then decoded, including bytes the read did not
                    // fill.
                    stream.Read(data, 0, data.Length);

                    // The reply must be a JSON object with string values. The AUTHORIZATION value
                    // is taken; if it is absent, the empty string makes MessageTraslation return
                    // its unknown-message text.
                    Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(data));
                    string responseMessage = "";

                    foreach (KeyValuePair<string, string> entry in dic)
                    {
                        if (entry.Key == "AUTHORIZATION")
                        {
                            responseMessage = entry.Value;
                        }
                    }

                    this.ShowResult(this.MessageTraslation(responseMessage));
                    tcpClient.Close();
                }
                catch
                {
                    // Any failure, including a timeout or bad JSON, is reported as one generic
                    // connection error; the nested try blocks keep a failing handler or Close from
                    // ending the thread with an exception.
                    try
                    {
                        this.ShowResult("خطا: اتصال با دستگاه پوز برقرار نشد");

                        try
                        {
                            if (tcpClient != null) tcpClient.Close();
                        }
                        catch { }                            
                    }
                    catch { }
                }
            });
            t.Start();
        }

        /// <summary>
        /// Turns a numeric response code into display text: non-numeric input gives the
        /// unknown-message text, and 100 has its own text.
        /// </summary>
        private string MessageTraslation(string s)
        {
            int s1;

            if (!int.TryParse(s, out s1))
                return "خطا: پیام ناشناخته";

            if (s1 == 100) return "خطا: تراکنش اصلی یافت نشد";

            // Parallel arrays: the text at position i belongs to the code at position i. There are
            // 51 codes (101 to 134, 161 to 176 and 200) and 51 texts, so a new code needs its text
            // at the same position. Example: "105" is index 4 and gives the fifth text, while
            // "140" gives the unknown-message text.
            int[] AuthorizesArray = { 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 200 };
            string[] responseAuth =
            {
                StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -487602230),
                StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935465773),
                StringTable2.StringTable.Lookup2(-1199303703 ^ -1199318513),
                StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491930932),
                StringTable2.StringTable.Lookup2(~-634742482 ^ 634563689),
                StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080424522),
                StringTable2.StringTable.Lookup2(1442047641 ^ 1442065899),
                StringTable2.StringTable.Lookup2(534317242 + 240422650 ^ 774528078),
                StringTable2.StringTable.Lookup2(-2070451564 ^ -2070895060),
                StringTable2.StringTable.Lookup2(-(1710557888) ^ -1710409626),
                StringTable2.StringTable.Lookup2(-1489958871 ^ -1489582729),
                StringTable2.StringTable.Lookup2(1642814435 ^ 1642894965),
                StringTable2.StringTable.Lookup2(-1834888706 ^ -1834606608),
                StringTable2.StringTable.Lookup2(712108258 ^ 712386234),
                StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909341627),
                StringTable2.StringTable.Lookup2(1814884123 ^ 1814767011),
                StringTable2.StringTable.Lookup2(~-426912845 ^ 427156114),
                StringTable2.StringTable.Lookup2(-533453086 ^ -533468682),
                StringTable2.StringTable.Lookup2(~83055647 ^ -83139432),
                StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080425840),
                StringTable2.StringTable.Lookup2(-664621423 ^ -664437115),
                StringTable2.StringTable.Lookup2(-533453086 ^ -533465500),
                StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354360446),
                StringTable2.StringTable.Lookup2(-1125710762 ^ -1126116078),
                StringTable2.StringTable.Lookup2(421746434 ^ 421824124),
                StringTable2.StringTable.Lookup2(-1612147698 ^ -1611709024),
                StringTable2.StringTable.Lookup2(-(-1107389721) ^ 1107738425),
                StringTable2.StringTable.Lookup2(9031849 ^ 9306685),
                StringTable2.StringTable.Lookup2(-1761139742 ^ -1761545930),
                StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51671958),
                StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087112397),
                StringTable2.StringTable.Lookup2(-1125710762 ^ -1126115346),
                StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476374687),
                StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088919404),
                StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32856746),
                StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133806572),
                StringTable2.StringTable.Lookup2(-(-994077217) ^ 994557881),
                StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784346843),
                StringTable2.StringTable.Lookup2(297763347 ^ 297292893),
                StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6097836),
                StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672506687),
                StringTable2.StringTable.Lookup2(-(-994077217) ^ 994557313),
                StringTable2.StringTable.Lookup2(-(1326812496) ^ -1326602924),
                StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573354379),
                StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558453889),
                StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6096340),
                StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622545118),
                StringTable2.StringTable.Lookup2(-884483533 + -407305430 ^ -1291385845),
                StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32856010),
                StringTable2.StringTable.Lookup2(~83055647 ^ -83135948),
                StringTable2.StringTable.Lookup2(-1432625342 ^ -1432615586)
            };

            // Linear search; the first matching position wins.
            for (int i = 0; i < AuthorizesArray.Length; i++)
            {
                if (AuthorizesArray[i] == s1)
                    return responseAuth[i];
            }

            return "خطا: پیام ناشناخته";
        }

        /// <summary>
        /// SendData reaches this only with ConType 1 or 2. ConType 1 uses TCP with port 1024 as the
        /// default, and anything else uses the serial port at 9600 baud, with a 60-second socket
        /// receive timeout.
        /// </summary>
        private void Pasargad_Modem_Post(double a)
        {
            Thread t = new Thread(delegate ()
            {
                POS_PC_v3.Transaction.Connection con = new POS_PC_v3.Transaction.Connection();
                con.POSPC_TCPCOMMU_SocketRecTimeout = 60000;
                if (this.ConType == 1)
                {
                    con.CommunicationType = "tcp";
                    string[] ipAndPort = GetIPAndPort(this.IP);
                    con.POS_IP = ipAndPort[0];
                    con.POS_PORTtcp = ipAndPort.Length > 1 ? Convert.ToInt32(ipAndPort[1]) : 1024;
                }
                else
                {
                    con.CommunicationType = "com";
                    con.PC_PORT_Name = this.Com;
                    con.PC_PORT_BaudRate = 9600;
                }

                try
                {
                    // ReturnCode goes through MessageTraslation, so this path shares the code
                    // table of Pasargad_PostOld; an exception reports its message.
                    POS_PC_v3.Result result = new POS_PC_v3.Transaction(con).Debits_Goods_And_Service(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255739591), "", StringTable2.StringTable.Lookup2(1442047641 ^ 1442051245), a.ToString(), "", "", "");
                    this.ShowResult(this.MessageTraslation(result.ReturnCode.ToString()));
                }
                catch (Exception ex)
                {
                    this.ShowResult(ex.Message);
                }
            });
            t.Start();
        }

        /// <summary>
        /// Exchanges files with another program: the request is written under InputPath, and the
        /// equally named reply is awaited in OutputDir. The timer starts before the thread so the
        /// 60 seconds cover the whole exchange.
        /// </summary>
        private void PasargadNew_Post(double a)
        {
            m_TimerInqTime.Start();

            Thread t = new Thread(delegate ()
            {
                // The timestamp reaches ten-thousandths of a second, so requests made in quick
                // succession still get distinct names.
                string outputFile = "OutputAmount" + DateTime.Now.ToString("_yyyyMMdd_hhmmssffff") + ".txt";

                // The watcher exists before the request file is written, so a fast reply still
                // raises Changed; the field holds the watcher from the latest call.
                srcFile = new FileSystemWatcher();
                srcFile.Path = this.OutputDir;
                srcFile.Filter = Path.GetFileName(outputFile);
                srcFile.EnableRaisingEvents = true;
                srcFile.Changed += srcFile_Changed;

                // Fields are joined by "-;-". Example: amount 50000 with IP "pos1:9000" gives
                // "Amount=50000-;-Ip=pos1-;-Port=9000". Without a port the key is "IP=" with the
                // whole IP and "Port=1024", and the serial form is "Amount=50000-;-CommPort=COM3".
                String str = "Amount=" + a.ToString().Trim();
                string[] ipAndPort;

                if (this.ConType == 1 || this.ConType == 3)
                {
                    str += "-;-";
                    ipAndPort = GetIPAndPort(this.IP);
                    if (ipAndPort.Length > 1)
                    {
                        str += "Ip=" + ipAndPort[0];
                        str += "-;-";
                        str += "Port=" + ipAndPort[1];
                    }
                    else
                    {
                        str += "IP=" + this.IP;
                        str += "-;-";
                        str += "Port=1024";
                    }
                }
                else
                {
                    str += "-;-";
                    str += "CommPort=" + this.Com;
                }          

                // The request file name is "~INRequest" plus the reply file name, appended
                // directly to InputPath.
                StreamWriter sw = new StreamWriter(this.InputPath + "~INRequest" + outputFile);
                sw.Write(str);
                sw.Close();
            });
            t.Start();
        }

        /// <summary>
        /// Stops the timeout, reads the reply file and checks its lowercased text. If the text
        /// contains one marker, a fixed text is shown; otherwise the text is cut at the first
        /// occurrence of a second marker, or kept whole when that marker is missing. The file is
        /// deleted afterwards in every case.
        /// </summary>
        void srcFile_Changed(object sender, FileSystemEventArgs e)
        {
            m_TimerInqTime.Stop();

            try
            {
                string result;
                try
                {
                    StreamReader sr = new StreamReader(e.FullPath);
                    result = sr.ReadToEnd();
                    sr.Close();

                    if (result.ToLower().Contains(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334511824)))
                    {
                        this.ShowResult(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126271932));
                    }
                    else
                    {
                        int idx = result.ToLower().IndexOf(StringTable2.StringTable.Lookup2(-533453086 ^ -533463914));
                        if (idx < 0)
                            idx = result.Length;

                        this.ShowResult(result.Substring(0, idx));
                    }
                }
                catch (Exception ex)
                {
                    result = ex.Message;
                    this.ShowResult(result);
                }
            }
            finally
            {
                try
                {
                    File.Delete(e.FullPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs a blocking sale on a worker thread. ConType 1 uses Ethernet with port 8888 as the
        /// default, and anything else uses the serial port named in Com; the status text or the
        /// exception message is reported.
        /// </summary>
        private void Sadad_Post(double a)
        {
            Thread t = new Thread(delegate ()
            {
                PcPosBusiness bs;
                if (this.ConType == 1)
                {
                    string[] ipAndPort = GetIPAndPort(this.IP);

                    bs = new PcPosBusiness
                    {
                        Amount = a.ToString(),
                        ConnectionType = PcPosConnectionType.Ethernet,
                        Ip = ipAndPort[0],
                        Port = ipAndPort.Length > 1 ? int.Parse(ipAndPort[1]) : 8888
                    };
                }
                else
                {
                    bs = new PcPosBusiness
                    {
                        Amount = a.ToString(),
                        ConnectionType = PcPosConnectionType.SerialCom,
                        ComPortName = Com
                    };
                }

                try
                {
                    var pr = bs.SyncSaleTransaction();
                    ShowResult(pr.PcPosStatus);
                }
                catch (Exception exp)
                {
                    ShowResult(exp.Message);
                }
            });
            t.Start();
        }

        /// <summary>
        /// Configures the shared modem client on the calling thread after starting the timer.
        /// ConType 1 uses TCP with port 1362 as the default, and 2 uses the COM port.
        /// </summary>
        private void Shaparak_Post(double a)
        {
            m_TimerInqTime.Start();

            if (this.ConType == 1)
            {
                this.modemPos.SetConnectionKind(ModemTerminal.ConnectionKind.EthernetTCP);
                string[] ipAndPort = GetIPAndPort(this.IP);
                this.modemPos.SetHost(ipAndPort[0]);
                this.modemPos.SetPort(ipAndPort.Length > 1 ? int.Parse(ipAndPort[1]) : 1362);
            }
            else if (ConType == 2)
            {
                this.modemPos.SetConnectionKind(ModemTerminal.ConnectionKind.COMPort);
                this.modemPos.SetComPort(Com);
            }

            this.modemPos.Amount = a.ToString();

            // A negative amount runs a connection test and reports at once. Otherwise Purchase is
            // called and its result comes through ModemPos_EntryDone, or from the timer tick if
            // nothing arrives within 60 seconds.
            Thread t = new Thread(delegate ()
            {
                if (a < 0)
                {
                    if (this.modemPos.TestConnection())
                        this.ShowResult("ارتباط با دستگاه پوز با موفقیت برقرار شد");
                    else
                        this.ShowResult("خطا: اتصال با دستگاه پوز برقرار نشد");
                }
                else
                {
                    this.modemPos.Purchase();
                }                
            });
            t.Start();
        }

        /// <summary>
        /// Creates a new client for each call on a worker thread. Over TCP the constructor takes
        /// the port, 7000 by default, then the host; otherwise it takes Com.
        /// </summary>
        private void MellatNimsel_Post(double a)
        {
            Thread t = new Thread(delegate ()
            {
                PCPOS p;
                if (this.ConType == 1)
                {
                    string[] ipAndPort = GetIPAndPort(this.IP);
                    p = new PCPOS(ipAndPort.Length > 1 ? int.Parse(ipAndPort[1]) : 7000, ipAndPort[0]);
                }
                else
                {
                    p = new PCPOS(Com);
                }

                try
                {
                    // The cast to long drops any fraction, so 1234.9 is sent as 1234.
                    RecievedData data = p.SyncSale((long)a);

                    // A null reply is reported as a connection error, HasError reports the
                    // library's message, and anything else reports a fixed success text.
                    if (data == null)
                    {
                        this.ShowResult("خطا: اتصال با دستگاه پوز برقرار نشد");
                    }
                    else
                    {
                        if (data.HasError)
                            this.ShowResult(data.ErrorMessage);
                        else
                            this.ShowResult("ارتباط با دستگاه پوز با موفقیت برقرار شد");
                    }

                    p.Close();
                }
                catch (Exception ex)
                {
                    this.ShowResult(ex.Message);
                }
            });
            t.Start();
        }

        private void Beheshtiyeh_Post(double a)
        {
            // Creates a new terminal object for each call and configures it on the calling thread.
            // ConType 1 uses the network with port 1362 as the default, and 2 uses the serial
            // port; outcomes arrive through PaymentTerminal_Response.
            PaymentTerminal terminal = new PaymentTerminal();

            if (this.ConType == 1)
            {
                string[] ipAndPort = GetIPAndPort(this.IP);
                terminal.SetLinkType(PaymentTerminal.LinkType.Network);
                terminal.SetHost(ipAndPort[0]);
                terminal.SetPort(ipAndPort.Length > 1 ? int.Parse(ipAndPort[1]) : 1362);
            }
            else if (this.ConType == 2)
            {
                terminal.SetLinkType(PaymentTerminal.LinkType.Serial);
                terminal.SetPortName(Com);
            }

            terminal.Amount = a.ToString();
            terminal.SetTerminalId(Terminal);
            terminal.AddResponseHandler(PaymentTerminal_Response);

            Thread t = new Thread(delegate ()
            {
                // For a negative amount, Amount is replaced by a fixed test text before
                // transmitting; both branches call Transmit.
                if (a < 0)
                {
                    terminal.Amount = "تست ارتباط";
                    terminal.Transmit();
                }
                else
                {
                    terminal.Transmit();
                }
            });
            t.Start();
        }

        void PaymentTerminal_Response(String status)
        {
            this.ShowResult(status);
        }

        private void Sepehr_Post(double a)
        {
            // ConType 1 uses TCP with port 8020 as the default. Otherwise the serial port is used
            // at 115200 baud, with Com parsed as an integer port number, so Com must hold digits
            // only, such as "3"; both links have a 60-second timeout.
            Thread t = new Thread(delegate ()
            {
                VPCPOS.clsCommunication myComm = new VPCPOS.clsCommunication();
                if (this.ConType == 1)
                {
                    string[] ipAndPort = GetIPAndPort(this.IP);
                    myComm.ConnType = 1;
                    myComm.TimeOut = 60;
                    myComm.IPAddress = ipAndPort[0];
                    myComm.IPPort = ipAndPort.Length > 1 ? int.Parse(ipAndPort[1]) : 8020;
                }
                else
                {
                    myComm.ConnType = 0;
                    myComm.TimeOut = 60;
                    myComm.BaundRate = 115200;
                    myComm.PortNumber = Int32.Parse(Com);
                }

                try
                {
                    VPCPOS.clsMessage eghlMsg = new VPCPOS.clsMessage();
                    eghlMsg.CancelTimeout = 60;
                    eghlMsg.crequest = new VPCPOS.clsrequests();
                    eghlMsg.crequest.msgTyp = VPCPOS.clsMessage.MsgType.POS_SALE_REQUEST;
                    eghlMsg.crequest.bankId = 1;
                    eghlMsg.crequest.POSSerialEnable = false;
                    eghlMsg.crequest.POSSerialData = "";
                    eghlMsg.crequest.terminalID = this.Terminal;
                    eghlMsg.crequest.amount = a.ToString();
                    eghlMsg.crequest.printStr = "";

                    // A return of 0 leads to no ShowResult call from this method, and no timer is
                    // running for this device.
                    int res = eghlMsg.SendMessage(1);

                    string outMsg = "";

                    // Non-zero codes map to fixed texts; an unlisted code keeps its number in the
                    // text, so 77 ends in "-77".
                    if (res != 0)
                    {
                        switch (res)
                        {
                            case 1: outMsg = "خطا: پرداخت شما با موفقیت انجام شد\n\r"; break;
                            case 2: outMsg = "خطا: ناموفق-اشتباه در شماره فیش تراکنش"; break;
                            case 3: outMsg = "خطا: ناموفق-موجودی حساب کافی نیست"; break;
                            case 4: outMsg = "خطا: ناموفق-رمز حساب اشتباه است"; break;
                            case 5: outMsg = "خطا: ناموفق-سقف برداشت بیش از حد مجاز"; break;
                            case 6: outMsg = "خطا: ناموفق-بدهکار بودن مشتری تسویه نشده"; break;
                            case 7: outMsg = "خطا: ناموفق-منقضی شدن کارت"; break;
                            case 8: outMsg = "خطا: ناموفق-اشتباه در کد شعب"; break;
                            case 9: outMsg = "خطا: ناموفق-اشتباه در شماره شبا بانک صادر کننده کارت"; break;
                            case 10: outMsg = "خطا: ناموفق-خطا در Update اطلاعات"; break;
                            case 11: outMsg = "خطا: ناموفق-خطا در Repeat شماره پیگیری"; break;
                            case 12: outMsg = "خطا: ناموفق-عدم باز بودن حساب-متفرقه"; break;
                            case 13: outMsg = "خطا: ناموفق-اشتباه در شماره حساب تسویه"; break;
                            case 50: outMsg = "خطا: ناموفق-رمز کارت اشتباه زده شده است"; break;
                            case 51: outMsg = "خطا: ناموفق-انصراف مشتری در وارد کردن رمز کارت"; break;
                            case 55: outMsg = "خطا: ناموفق-مدت زمان انتظار پایان یافته"; break;
                            case 57: outMsg = "خطا: ناموفق-اشتباه در شماره ترمینال"; break;
                            case 98: outMsg = "خطا: ناموفق-اشتباه در شماره حساب-تراکنش رد شده"; break;
                            case 99: outMsg = "خطا: ناموفق-خطا در ارتباط با سوییچ بانک"; break;
                            default: outMsg = "خطا: ناموفق-خطای ناشناخته بانک به کد-" + res; break;
                        }

                        // IsRecievingData is forced to 1 before the outcome is reported.
                        if (eghlMsg.IsRecievingData != 1)
                            eghlMsg.IsRecievingData = 1;
                        this.ShowResult(outMsg);
                    }
                }
                catch (Exception exp)
                {
                    this.ShowResult(exp.Message);
                }
            });
            t.Start();
        }

        /// <summary>
        /// A null status adds no filter. Otherwise the bool is formatted as "True" or "False" into
        /// the SQL. useDefaultOrder chooses a stored ordering text, and without it rows are ordered
        /// with the default terminal first. The shared connection is opened, then closed once all
        /// rows are read.
        /// </summary>
        public static List<Pos> GetList(bool? status, bool useDefaultOrder)
        {
            List<Pos> items = new List<Pos>();
            Code.Utils.OpenConnection();

            // "WHERE 1 = 1" lets the optional filter start with AND. Example: status true with
            // useDefaultOrder false gives "... WHERE 1 = 1 AND Status = True ORDER BY [Default]
            // DESC".
            OleDbDataReader OleDbDataReader = new OleDbCommand("SELECT * FROM POSParameters WHERE 1 = 1" + (!status.HasValue ? "" : String.Format(" AND Status = {0}", status)) + (useDefaultOrder ? StringTable2.StringTable.Lookup2(-1078188147 ^ -1078199159) : " ORDER BY [Default] DESC"), DatabaseHelper.MainConnection).ExecuteReader();
            while (OleDbDataReader.Read())
            {
                Pos item = GetItemFromOleDbDataReader(OleDbDataReader);

                items.Add(item);
            }
            OleDbDataReader.Close();
            DatabaseHelper.MainConnection.Close();

            return items;
        }

        /// <summary>
        /// Returns null when no row has that ID.
        /// </summary>
        public static Pos Get(int id)
        {
            Pos item = null;
            Code.Utils.OpenConnection();

            OleDbDataReader OleDbDataReader = new OleDbCommand(String.Format("SELECT * FROM POSParameters WHERE ID = {0}", id), DatabaseHelper.MainConnection).ExecuteReader();
            if (OleDbDataReader.Read())
            {
                item = GetItemFromOleDbDataReader(OleDbDataReader);
            }
            OleDbDataReader.Close();
            DatabaseHelper.MainConnection.Close();

            return item;
        }

        /// <summary>
        /// Reads from VPOS rather than POSParameters and returns the first row marked as default,
        /// or null; a null here makes CreateCopy return a blank Pos.
        /// </summary>
        public static Pos GetDefault()
        {
            Pos Item = null;
            Code.Utils.OpenConnection();

            OleDbDataReader OleDbDataReader = new OleDbCommand("SELECT * FROM VPOS WHERE [Default] = TRUE", DatabaseHelper.MainConnection).ExecuteReader();
            if (OleDbDataReader.Read())
            {
                Item = GetItemFromOleDbDataReader(OleDbDataReader);
            }
            OleDbDataReader.Close();
            DatabaseHelper.MainConnection.Close();

            return Item;
        }

        /// <summary>
        /// The order matters: every row is cleared first, then the chosen row is set, so at most
        /// one default remains. The chosen row is also given Status TRUE, so the default is always
        /// active.
        /// </summary>
        public static void SetDefault(int id)
        {
            Code.Utils.OpenConnection();

            DatabaseHelper.ExecuteNonQuery2("UPDATE POSParameters SET [Default] = FALSE");
            DatabaseHelper.ExecuteNonQuery2(String.Format("UPDATE POSParameters SET [Default] = TRUE, Status = TRUE WHERE ID = {0}", id));

            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// The bool is formatted into the SQL as True or False.
        /// </summary>
        public static void SetStatus(int id, bool status)
        {
            Code.Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(String.Format("UPDATE POSParameters SET Status = {0} WHERE ID = {1}", status, id));
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Writes every field, Default and Status included, and returns the int result of
        /// InsertWithNextId.
        /// </summary>
        public static int Insert(Pos item)
        {
            return DatabaseHelper.InsertWithNextId(GetDbQueryFields(item, false), "POSParameters");
        }

        /// <summary>
        /// Passing true for noDefault leaves out Default and Status, so editing a terminal keeps
        /// them; they change only through SetDefault and SetStatus.
        /// </summary>
        public static int Update(Pos item)
        {
            return DatabaseHelper.UpdateRecord(GetDbQueryFields(item, true), "POSParameters");
        }

        public static void Delete(int id)
        {
            Code.Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(String.Format("DELETE FROM POSParameters WHERE ID = {0}", id));
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// The name is trimmed the same way GetDbQueryFields trims it before saving, so " A " and
        /// "A" compare alike.
        /// </summary>
        public static bool CheckDuplicate(int id, String name)
        {
            return DatabaseHelper.RecordExists("POSParameters", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// The direct casts need ID, MethodID, ConType, DeviceID, PSPID, BankID and Default to be
        /// integer columns and Status a boolean one; a NULL in any of them throws
        /// InvalidCastException. Text columns go through ToString, so a NULL becomes "". Acceptor
        /// and OutputFile are not read.
        /// </summary>
        private static Pos GetItemFromOleDbDataReader(OleDbDataReader odr)
        {
            return new Pos
            {
                ID = (int)odr["ID"],
                Name = odr["Name"].ToString(),
                MethodID = (int)odr["MethodID"],
                Terminal = odr["Terminal"].ToString(),
                Com = odr["Com"].ToString(),
                IP = odr["IP"].ToString(),
                ConType = (int)odr["ConType"],
                DeviceID = (int)odr["DeviceID"],
                PSPID = (int)odr["PSPID"],
                BankID = (int)odr["BankID"],
                Default = (int)odr["Default"],
                Status = (bool)odr["Status"]
            };
        }

        /// <summary>
        /// Name, Com, IP and Terminal are trimmed here, so they must be non-null before Insert or
        /// Update. When noDefault is true, Default and Status are left out of the list.
        /// </summary>
        private static List<DBQueryField> GetDbQueryFields(Pos item, bool noDefault)
        {
            List<DBQueryField> FieldsValues = new List<DBQueryField>();

            FieldsValues.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("Name", item.Name.Trim(), DBDataType.String));
            FieldsValues.Add(new DBQueryField("MethodID", item.MethodID, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("PSPID", item.PSPID, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("DeviceID", item.DeviceID, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("ConType", item.ConType, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("Com", item.Com.Trim(), DBDataType.String));
            FieldsValues.Add(new DBQueryField("IP", item.IP.Trim(), DBDataType.String));
            FieldsValues.Add(new DBQueryField("BankID", item.BankID, DBDataType.Integer));
            FieldsValues.Add(new DBQueryField("Terminal", item.Terminal.Trim(), DBDataType.String));

            if (!noDefault)
            {
                FieldsValues.Add(new DBQueryField("Default", item.Default, DBDataType.Integer));
                FieldsValues.Add(new DBQueryField("Status", item.Status, DBDataType.Boolean));
            }

            return FieldsValues;
        }

        /// <summary>
        /// Shared by every instance and advanced modulo 10 in PosSend to name helper output files.
        /// </summary>
        private static int zFilenameID = 0;
        /// <summary>
        /// Set as the entry-done handler in the constructor; it parses the response code from the
        /// modem client's result and reports that code's text.
        /// </summary>
        private void ModemPos_EntryDone(string a)
        {
            int aresp = -1;
            int.TryParse(modemPos.GetResult().GetTrxnResp(), out aresp);

            ShowResult(modemPos.GetResult().ResponseText(aresp));
        }

        /// <summary>
        /// The only channel for outcomes, raised by ShowResult, possibly on a worker thread.
        /// </summary>
        public event ResultReceivedHandler ResultReceived;
        public delegate void ResultReceivedHandler(string res);
        private PcPosFactory pcPosFactory;
        private PCPos pcPos;
        private ModemTerminal modemPos;
        /// <summary>
        /// One timer per instance, started by RunProcess, PasargadNew_Post and Shaparak_Post and
        /// stopped by ShowResult.
        /// </summary>
        private System.Windows.Forms.Timer m_TimerInqTime;
        /// <summary>
        /// Holds the watcher from the latest RunProcess call, whose Changed event goes to
        /// fse_Changed.
        /// </summary>
        private FileSystemWatcher fileWatcher;
        private FileSystemWatcher srcFile;
        /// <summary>
        /// PasargadNew_Post appends the request file name directly to InputPath and watches
        /// OutputDir for the reply.
        /// </summary>
        private string InputPath = StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982500880);
        private string OutputDir = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078205957);
        /// <summary>
        /// Cached default terminal, filled lazily by CreateCopy and shared across the application.
        /// </summary>
        public static Pos CurrentPos;
    }
}
