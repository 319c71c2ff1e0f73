/*
 * Takes a backup of the program's database and sends it off, either by uploading it to an FTP
 * server or by attaching it to an e-mail, while showing a small progress window. Which route it
 * takes is fixed by the constructor used. Each constructor stores a tag in `type` along with the
 * connection settings. The Load handler resets the progress bar and starts a timer. The first tick
 * stops the timer and runs the chosen route: the FTP route runs to completion within that tick and
 * closes the form. The mail route only starts an asynchronous send, and `client_SendCompleted`
 * closes the form later.
 */
namespace EasyAccPlusServer.Backup
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Windows.Forms;
    using ValdaLor.Classes;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using Ionic.Zip;

    /// <summary>
    /// Closes with DialogResult.OK on success and Cancel on failure. `manual` decides whether
    /// message boxes are shown.
    /// </summary>
    public class WebBackupLoadingForm : LocalForm
    {
        private IContainer components;
        private string fileName;
        private string ftpAddress;
        private string ftpPassword;
        private string ftpUser;
        private bool manual;
        private string mailReceiver;
        private string mailSender;
        private int mailServerPort;
        private bool mailServrSsl;
        private ProgressBar progressBar1;
        private Timer timer;
        /// <summary>
        /// Holds the lookup string that the constructor set. `timer_Tick` compares it against the
        /// same two lookups to pick FTP or mail.
        /// </summary>
        private string type;

        public WebBackupLoadingForm(string site, string user, string pass, bool manual)
        {
            this.InitializeComponent();
            this.type = StringTable2.StringTable.Lookup2(1493240);
            this.ftpUser = user;
            this.ftpPassword = pass;
            if (site.ToLower().StartsWith("ftp://"))
            {
                this.ftpAddress = site;
            }
            else
            {
                this.ftpAddress = "ftp://" + site;
            }
            if (!this.ftpAddress.EndsWith("/"))
            {
                this.ftpAddress = this.ftpAddress + "/";
            }
            this.manual = manual;
        }

        /// <summary>
        /// Reuses the FTP fields for the mail route: `ftpAddress` holds the SMTP host, and
        /// `ftpUser` and `ftpPassword` hold the SMTP credentials.
        /// </summary>
        public WebBackupLoadingForm(string smtpServer, int port, bool ssl, string user, string pass, string mailSender, string mailReceiver, bool manual)
        {
            this.InitializeComponent();
            this.type = StringTable2.StringTable.Lookup2(1493266);
            this.ftpAddress = smtpServer;
            this.mailServerPort = port;
            this.mailServrSsl = ssl;
            this.ftpUser = user;
            this.ftpPassword = pass;
            this.mailSender = mailSender;
            this.mailReceiver = mailReceiver;
            this.manual = manual;
        }

        /// <summary>
        /// Maximum starts at 1. The FTP route later replaces it with the file length, and the mail
        /// route finishes by setting Value to 1.
        /// </summary>
        private void BackupLoadingForm_Load(object sender, EventArgs e)
        {
            this.progressBar1.Value = 0;
            this.progressBar1.Maximum = 1;
            // The upload runs on the first timer tick rather than here, so the window can be shown
            // before the work starts.
            this.timer.Start();
        }

        /// <summary>
        /// Zips the database file and returns the archive's relative name. That name is
        /// ProgramName, a backslash, then "backup " plus two-digit year, month, day, hour and
        /// minute joined by hyphens, then ".Zip". Both send routes prefix it with the same lookup
        /// (1493294) to find the local file. The FTP route also appends it to the server URL.
        /// </summary>
        private string CreateBackup()
        {
            string str = AppState.ProgramSettings.ProgramName + @"\backup " + DateTime.Now.ToString("yy-MM-dd-HH-mm") + ".Zip";
            using (ZipFile file = new ZipFile())
            {
                string str2 = Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.DatabaseName + ".agdb");
                // The empty directory argument places the database at the root of the archive.
                file.AddFile(str2, "");
                file.Save(StringTable2.StringTable.Lookup2(1493294) + str);
            }
            return str;
        }

        /// <summary>
        /// Creates a fresh backup, then streams it to the server. The progress bar follows the
        /// source stream's position.
        /// </summary>
        private void ftp(string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            UploadState state = new UploadState();
            state.Owner = this;
            this.fileName = this.CreateBackup();

            string sourceFilePath = StringTable2.StringTable.Lookup2(1493294) + this.fileName;
            
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerIP + this.fileName);
            request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            // The file goes up in binary mode so the zip bytes are not altered in transfer.
            request.KeepAlive = true;
            request.UseBinary = true;

            state.SourceStream = File.OpenRead(sourceFilePath);
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    // Sets the bar's maximum to the file length before the first chunk is written,
                    // so the position updates fall inside the range.
                    this.progressBar1.Invoke(new MethodInvoker(state.SetProgressMaximum));
                    // Copies the file in chunks of 10240 bytes.
                    byte[] buffer = new byte[0x2800];
                    int count;
                    while ((count = state.SourceStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        stream.Write(buffer, 0, count);
                        // The updater delegate is created on the first chunk and reused for every
                        // later chunk.
                        this.progressBar1.Invoke(state.ProgressUpdater ?? (state.ProgressUpdater = new MethodInvoker(state.UpdateProgressValue)));
                    }
                }
            }
            finally
            {
                // The source file is closed in every case, including when an exception escapes,
                // and the exception still propagates to `timer_Tick`.
                if (state.SourceStream != null)
                {
                    state.SourceStream.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only starts the send. Exceptions thrown before SendAsync returns reach `timer_Tick`'s
        /// catch. Failures during delivery arrive instead in `client_SendCompleted` through
        /// `e.Error`.
        /// </summary>
        private void Mail(string mailServerIP, int mailServerPort, bool enableSsl, string smtpUserName, string smtpPassword, string mailSender, string mailReceiver)
        {
            this.fileName = this.CreateBackup();
            MailMessage message = new MailMessage();
            message.To.Add(mailReceiver);
            message.From = new MailAddress(mailSender);
            string str = PersianDateUtilities.PersianDateHelper.ToPersianDigits(PersianDateUtilities.PersianDateHelper.FormatLongPersianDate(DateTime.Now));
            message.Subject = "Eacc Backup " + AppState.ProgramSettings.ProgramTitle + @" " + str;
            string str2 = "تاریخ " + str + " مسیر " + AppState.ProgramSettings.ProgramTitle + @" ";
            message.Body = str2;
            // The body is plain text but is flagged as HTML.
            message.IsBodyHtml = true;
            message.Attachments.Add(new Attachment(StringTable2.StringTable.Lookup2(1493294) + this.fileName));
            SmtpClient client = new SmtpClient(mailServerIP, mailServerPort);
            client.Credentials = new NetworkCredential(smtpUserName, smtpPassword);
            client.EnableSsl = enableSsl;
            client.SendCompleted += new SendCompletedEventHandler(this.client_SendCompleted);
            client.SendAsync(message, new object());
        }

        /// <summary>
        /// Ends the mail route. The bar switches from marquee back to blocks and fills to its
        /// maximum of 1 whatever the outcome. A log entry naming the receiver and the file is
        /// written only on success.
        /// </summary>
        private void client_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.progressBar1.Style = ProgressBarStyle.Blocks;
            this.progressBar1.Value = 1;
            if (e.Error != null)
            {
                if (this.manual)
                {
                    MessageBoxFa.Show("خطا در ارسال با پیام " + e.Error.Message, @"بک آپ سرور در ایمیل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            else
            {
                ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log
                {
                    Name = this.manual ? "وب بک آپ سرور" : "رمز+ بک آپ سرور",
                    Type = 1,
                    Desc = this.mailReceiver + @" در تاریخ " + this.fileName + @" ارسال شد"
                });
                if (this.manual)
                {
                    MessageBoxFa.Show(@"با موفقیت ارسال شد", @"بک آپ سرور در ایمیل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes sure the backup runs only once, even though the interval is
            // 1000 ms.
            this.timer.Stop();
            try
            {
                if (this.type == StringTable2.StringTable.Lookup2(1493240))
                {
                    // Runs synchronously, so the form closes only after the whole file has been
                    // written.
                    this.ftp(this.ftpAddress, this.ftpUser, this.ftpPassword);
                    if (this.manual)
                    {
                        ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log
                        {
                            Name = this.manual ? "وب بک آپ سرور" : "رمز+ بک آپ سرور",
                            Type = 1,
                            Desc = this.ftpAddress + this.fileName
                        });
                        MessageBoxFa.Show(@"با موفقیت ارسال شد", @"بک آپ سرور در اف تی پی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    }
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else if (this.type == StringTable2.StringTable.Lookup2(1493266))
                {
                    // The SMTP send reports no byte progress, so a marquee shows activity until
                    // the completion handler runs.
                    this.progressBar1.Style = ProgressBarStyle.Marquee;
                    this.Mail(this.ftpAddress, this.mailServerPort, this.mailServrSsl, this.ftpUser, this.ftpPassword, this.mailSender, this.mailReceiver);
                }
            }
            catch (Exception)
            {
                if (this.manual)
                {
                    MessageBoxFa.Show(@"خطا در ارتباط", @"بک آپ سرور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                // Any exception from either route ends here, and the form closes with Cancel.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBackupLoadingForm));
            this.progressBar1 = new ProgressBar();
            this.timer = new Timer(this.components);
            base.SuspendLayout();
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Location = new Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x180, 0x29);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 2;
            this.timer.Interval = 0x3e8;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x180, 0x29);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BackupLoadingForm";
            this.Text = @"در حال بک آپ گیری";
            base.Load += new EventHandler(this.BackupLoadingForm_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Shares one open source stream between the upload loop and the progress callbacks. The
        /// callbacks run through Invoke and read Length and Position from that stream.
        /// </summary>
        private sealed class UploadState
        {
            public WebBackupLoadingForm Owner;
            public Stream SourceStream;
            public MethodInvoker ProgressUpdater;

            internal void SetProgressMaximum()
            {
                // Casts the length to int because ProgressBar.Maximum is an int.
                this.Owner.progressBar1.Maximum = (int)this.SourceStream.Length;
            }

            internal void UpdateProgressValue()
            {
                // Position advances by each chunk read, so the bar reaches Maximum once the last
                // chunk has been written.
                this.Owner.progressBar1.Value = (int)this.SourceStream.Position;
            }
        }
    }
}
