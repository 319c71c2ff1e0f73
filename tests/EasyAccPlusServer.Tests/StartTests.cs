/*
 * Starts the real program in a separate mono process on an empty folder, and builds the main
 * window in process to check what a user's access list hides. The start test copies the built
 * libraries and program, waits until the database file stops changing, and checks the files the
 * start writes. The access tests set the static User.CurrentUser, which Dispose resets after each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Classes;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The program's start (Program.Main) and the main window's access rights.
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            User.CurrentUser = new User();
        }

        [Fact]
        public void TheProgramStartsOnAnEmptyFolderAndWaitsAtTheLicenceCheck()
        {
            string folder = Path.Combine(Path.GetTempPath(), "eap-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string from = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            // && binds before ||, so every .dll not starting with xunit is copied, plus the
            // program's own assembly.
            foreach (string file in Directory.GetFiles(from))
                if (file.EndsWith(".dll") && !Path.GetFileName(file).StartsWith("xunit") || file == typeof(MainForm).Assembly.Location)
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            Process program = Process.Start(new ProcessStartInfo("mono", "EasyAccPlusServer.exe") { WorkingDirectory = folder, UseShellExecute = false });
            try
            {
                // settings, fonts, a new database with its start-up upgrades, then the licence check's dialog waits
                string database = Path.Combine(folder, "EasyAccPlusData.agdb");
                DateTime last = DateTime.MinValue;
                // Polls every 3 seconds, at most 20 times, and stops once the database's write
                // time is the same on two polls in a row. A database that never appears runs every
                // poll.
                for (int i = 0; i < 20 && !program.HasExited; i++)
                {
                    Thread.Sleep(3000);
                    DateTime written = File.Exists(database) ? File.GetLastWriteTime(database) : DateTime.MinValue;
                    if (written != DateTime.MinValue && written == last)
                        break;
                    last = written;
                }

                Assert.True(File.Exists(Path.Combine(folder, "BYekan.ttf")));
                Assert.True(File.Exists(database));
                // A program still running at this point is taken to be waiting at the licence
                // dialog.
                Assert.False(program.HasExited);
            }
            finally
            {
                if (!program.HasExited)
                    program.Kill();
                // Waiting for the exit lets the process release the folder before it is deleted.
                program.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheFontsTheStartWritesLayOutAWindowInEachSize()
        {
            // Mono's GDI+ measures no font made from a private collection's family object (every window failed to open)
            string folder = Path.Combine(Path.GetTempPath(), "eap-fonts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppState.ProgramSettings.LoadSettings();
            // ConfigDirectory is set after LoadSettings, so InitSoftwareFonts works in the new
            // folder.
            AppState.ProgramSettings.ConfigDirectory = folder;
            ValdaLor.Code.Utils.InitSoftwareFonts();
            for (int i = 0; i < 6; i++)
                using (ListView list = new ListView { View = View.Details, Font = ValdaLor.Code.Utils.GetSoftwareFont(i) })
                {
                    list.Columns.Add("فاکتور فروش");
                    // Each of the six fonts must measure with a positive height and not fall back
                    // to Tahoma.
                    Assert.True(list.Font.Height > 0);
                    Assert.NotEqual("Tahoma", list.Font.Name);
                }
        }

        private static MainForm FormOf(params string[] deniedTags)
        {
            // Each denied tag gets all four rights set to false, while BuyListForm gets all four
            // set to true; ApplyUserAccess is then run by reflection on the new window.
            User.CurrentUser = new User(2, "فروشنده");
            foreach (string tag in deniedTags)
                User.CurrentUser.AccessList.Add(new UserAccess { FormTag = tag, TypesEnable = new bool[4] });
            User.CurrentUser.AccessList.Add(new UserAccess { FormTag = "BuyListForm", TypesEnable = new[] { true, true, true, true } });
            MainForm form = new MainForm();
            typeof(MainForm).GetMethod("ApplyUserAccess", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            return form;
        }

        private static ToolStripItem Item(MainForm form, string field)
        {
            // Item fields may be public or not, so both binding kinds are searched.
            return (ToolStripItem)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void ApplyUserAccessHidesTheMenuToolBarAndShortcutItemsOfAFormTheUserMayNotView()
        {
            using (MainForm form = FormOf("SellListForm"))
            {
                // the sell invoices in the menu, on the tool bar and in the desktop's shortcut menu
                foreach (string field in new[] { "exportExcelMenu", "invoicesButton", "contextRefreshMenu" })
                    Assert.False(Item(form, field).Available, field);
                // the buy invoices stay
                foreach (string field in new[] { "previewMenu", "noteButton", "contextCutMenu" })
                    Assert.True(Item(form, field).Available, field);
                // a user other than the administrator loses the users, backup, restore and database items
                foreach (string field in new[] { "UserMenuItem", "UsersMenuItem", "BackupMenuItem", "RestoreMenuItem", "DatabaseMenuItem" })
                    Assert.False(Item(form, field).Available, field);
            }
        }

        [Fact]
        public void AMenuWhoseItemsAreAllDeniedIsHiddenAndTheSettingsMenuFollowsTheSettingsRight()
        {
            using (MainForm form = FormOf("PersonListForm", "PersonGroupListForm", "BankListForm", "UnitListForm", "StoreListForm",
                "CostTypeListForm", "IncomeTypeListForm", "AssetListForm", "PosListForm", "CheckbookListForm", "MainSettingsForm"))
            {
                // Denying every base list form hides the whole home menu while products stays, and
                // denying MainSettingsForm hides ToolsMenuItem.
                Assert.False(Item(form, "homeMenu").Available);
                Assert.True(Item(form, "productsMenu").Available);
                Assert.False(Item(form, "ToolsMenuItem").Available);
            }
        }
    }
}
