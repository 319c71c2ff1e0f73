/*
 * Writes error reports to daily text files under the application's LogError folder and uploads
 * them later. TextLogError formats an exception with license and program details and appends it
 * through SaveTextLog. CheckLogs starts a thread that sends each top-level .elf file to a log web
 * service, tries a second service on failure, and moves each accepted file into the LogSended
 * subfolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PersianDateUtilities;

namespace ValdaLor.Classes
{
    public class LogHelper
    {
        /// <summary>
        /// Both paths are computed once, when the class is first used, from the AppDirectory value
        /// at that moment.
        /// </summary>
        private static string DirPath = Path.Combine(AppState.ProgramSettings.AppDirectory, "LogError");
        private static string BackupDirPath = Path.Combine(DirPath, "LogSended");
        public static void TextLogError(Exception ex)
        {
            TextLogError(string.Empty, ex);
        }
        public static void TextLogError(string title, Exception ex)
        {
            string newline = "\r\n";
            string currLog = "";
            if (!string.IsNullOrEmpty(title))
            { currLog += title + newline; }
            currLog += AppContext.LicenseInfo.LicenseState.ProductRegCode + newline;
            currLog += AppState.ProgramSettings.ProgramName + newline;
            // The timestamp is the Persian date followed by the Gregorian date on a 12-hour clock
            // with an AM/PM marker.
            currLog += PersianDateHelper.FormatPersianDateNumeric(DateTime.Now) + " ";
            currLog += DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss tt");

            if (ex != null)
            {
                currLog += newline + "Message : " + ex.Message;
                currLog += newline + "Stack Trace : " + ex.StackTrace;
                // This line is written even with no inner exception, with nothing after the label.
                currLog += newline + "Inner Exception : " + ex.InnerException?.ToString();
            }

            SaveTextLog(currLog);

        }
        public static void SaveTextLog(string msg)
        {
            // Folder creation sits outside the try, so its failure reaches the caller, while a
            // failed write is silently dropped.
            if (!Directory.Exists(DirPath))
            { Directory.CreateDirectory(DirPath); }
            try
            {
                // One file per day, named with an 8-digit year-month-day prefix; each entry is
                // appended to it.
                string FileName = DateTime.Now.ToString("yyyyMMdd") + "_iLog_user.elf";
                using (StreamWriter sw = new StreamWriter(Path.Combine(DirPath, FileName), true))
                {
                    sw.WriteLine(msg);
                    sw.Close();
                }
            }
            catch (Exception) { /*Not important no one should catch it*/ }
        }


        public static void CheckLogs()
        {
            if (!Directory.Exists(DirPath))
            {
                //No file to upload so exit
                return;
            }
            if (!Directory.Exists(BackupDirPath))
            { Directory.CreateDirectory(BackupDirPath); }

            //Read and upload the logs on a worker thread
            Thread worker = new Thread(new ThreadStart(UploadLogs));
            worker.Start();

        }

        private static void UploadLogs()
        {
            // TopDirectoryOnly keeps the files already archived in LogSended out of the upload.
            foreach (var file in Directory.GetFiles(DirPath, "*.elf", SearchOption.TopDirectoryOnly))
            {
                UploadAndArchiveLog(file);

            }
        }


        private static DateTime getDateFromFileName(string fileName)
        {
            int year = int.Parse(fileName.Substring(0, 4));
            int month = int.Parse(fileName.Substring(4, 2));
            int day = int.Parse(fileName.Substring(6, 2));
            int hr, mi, sec;
            // For names written by SaveTextLog, the two characters at index 9 are "iL", which do
            // not parse, so the time falls back to midnight; a name shorter than 15 characters
            // makes Substring throw, which the caller treats as a failed upload.
            if (!int.TryParse(fileName.Substring(9, 2), out hr) || !int.TryParse(fileName.Substring(11, 2), out mi) || !int.TryParse(fileName.Substring(13, 2), out sec))
            { hr = 0; mi = 0; sec = 0; }
            return new DateTime(year, month, day, hr, mi, sec);
        }

        private static void UploadAndArchiveLog(string file)
        {
            bool savedSuccess = false;
            string filePath = "";
            try
            {
                StreamReader sr = new StreamReader(file);
                // filePath holds the file's whole text, which is what gets uploaded; a file that
                // cannot be read now is left for the next CheckLogs.
                filePath = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception)
            {
                //Can't read the file now, try again next time
                return;
            }

            string fileName = Path.GetFileName(file);

            try
            {
                DateTime date = getDateFromFileName(fileName);
                savedSuccess = new EasyWS.ir.valdalor.product_log.LogWebService()
                                .AddLog("test", AppContext.LicenseInfo.LicenseState.ProductRegCode,
                                        int.Parse(AppState.ProgramSettings.LookupTextSix)
                                         , System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                                        filePath, date);
            }
            catch (Exception)
            { }

            // The second service is tried when the first returns false or throws.
            if (!savedSuccess)
            {
                try
                {
                    DateTime date = getDateFromFileName(fileName);
                    savedSuccess = new EasyWS.ir.valdalors_log.LogWebService()
                                   .AddLog("test", AppContext.LicenseInfo.LicenseState.ProductRegCode, int.Parse(AppState.ProgramSettings.LookupTextSix)
                                             , System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                                            filePath, date);
                }
                catch (Exception)
                { }
            }
            if (savedSuccess)
            {
                string fileArchive = Path.Combine(BackupDirPath, fileName);
                // If the move fails, for example because a file of that name is already archived,
                // the log stays in place and is uploaded again on the next check.
                try { File.Move(file, fileArchive); }
                catch (Exception) { }
            }
        }
    }

}
