/*
 * Drives Form1 end to end through reflection. Each test runs the install script into a fresh
 * temporary folder, mirrors its registry values, opens the form, and presses its buttons and menu
 * items by field name. It then checks files, processes, status text and zip contents. The
 * constructor saves the three registry values it overwrites, and Dispose restores them, kills
 * every process named usergate, Administrator, procexp or wireshark, and deletes the temporary
 * folder and the files written beside the test binaries. WaitFor polls while pumping the message
 * loop, for results that do not appear at once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

namespace Helper.Tests
{
    /// <summary>
    /// Each test opens Form1 on a stand-in UserGate 5 in a temporary folder, registered as UserGate does,
    /// and leaves the registry, the processes and Helper's folder as it found them.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Both paths are relative to HKEY_LOCAL_MACHINE; deleting these two keys is how
        /// StartWithoutUserGateSaysSoAndTurnsSemaphoresOff makes the form find no install.
        /// </summary>
        private const string Odbc = @"SOFTWARE\ODBC\ODBC.INI\USERGATE";
        private const string Service = @"SYSTEM\CurrentControlSet\Services\usergate";

        private readonly string startup = Application.StartupPath;
        /// <summary>
        /// The trailing slash lets paths be built by plain concatenation, as in ugdir +
        /// "usergate.exe". The GUID gives each test its own folder, since xUnit builds a new
        /// instance per test.
        /// </summary>
        private readonly string ugdir = Path.Combine(Path.GetTempPath(), "usergate-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Values from before the test, or null when the key or value was absent, which tells
        /// Restore to delete instead of write.
        /// </summary>
        private readonly object defaultDir, imagePath, displayName;
        /// <summary>
        /// Set by Open; Dispose reads it unconditionally, so every test here calls Open at least
        /// once.
        /// </summary>
        private Form1 form;

        public Form1Tests()
        {
            // Registry.GetValue yields null both for a missing key and, with this default, for a
            // missing value.
            defaultDir = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Odbc, "DefaultDir", null);
            imagePath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Service, "ImagePath", null);
            displayName = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Service, "DisplayName", null);
            // The script sits five folders up from the test binaries' folder.
            string install = Path.Combine(startup, "../../../../../stubs/usergate/install.sh");
            // Both arguments are quoted so paths with spaces survive. WaitForExit makes sure the
            // folder exists before the registry is pointed at it.
            Process.Start(new ProcessStartInfo("sh", "\"" + install + "\" \"" + ugdir + "\"") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            // Mono keeps the registry it has read in memory: write what the install script wrote here too
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Odbc, "DefaultDir", ugdir);
            // The service's executable is the usergate.exe inside the temporary folder.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Service, "ImagePath", ugdir + "usergate.exe");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Service, "DisplayName", "usergate");
        }

        /// <summary>
        /// The form is disposed before the processes are killed and the folder is deleted, so
        /// nothing of the form is still using them.
        /// </summary>
        public void Dispose()
        {
            // Mono's NotifyIcon does not join Form1's components: dispose it here, not in the finalizer at exit
            Get<NotifyIcon>("notifyIcon1").Dispose();
            form.Dispose();
            // Processes are matched by name alone, so any process with these names is ended,
            // whoever started it.
            foreach (string name in new[] { "usergate", "Administrator", "procexp", "wireshark" })
                foreach (Process p in Process.GetProcessesByName(name))
                    p.Kill();
            Restore(Odbc, "DefaultDir", defaultDir);
            Restore(Service, "ImagePath", imagePath);
            Restore(Service, "DisplayName", displayName);
            Directory.Delete(ugdir, true);
            // Removes the settings file, the copied procexp.exe, and every zip in the startup
            // folder, covering both backups and reports.
            foreach (string file in new[] { "helper.cfg", "procexp.exe" }.Select(f => Path.Combine(startup, f)).Concat(Directory.GetFiles(startup, "*.zip")))
                File.Delete(file);
            // Staging folder that ReportZipsEverythingWithTheDump fills before opening the form.
            if (Directory.Exists(Path.Combine(startup, "tozip")))
                Directory.Delete(Path.Combine(startup, "tozip"), true);
        }

        [Fact]
        public void StartFindsUserGate5AndTicksItsSemaphores()
        {
            // Empty files are enough, because the presence of the file is what marks a semaphore
            // as on.
            foreach (string sem in new[] { "dnslog.sem", "natlog.sem", "socketadvlog.sem", "socketlog.sem", "fwlog.sem" })
                File.WriteAllText(ugdir + sem, "");
            Open();
            var list = Get<CheckedListBox>("checkedListBox1");
            Assert.Equal("Helper 2.4", form.Text);
            // Expected in list order rather than in creation order; fwlog.sem was written last but
            // is checked second.
            Assert.Equal(new[] { "dnslog.sem", "fwlog.sem", "natlog.sem", "socketadvlog.sem", "socketlog.sem" }, list.CheckedItems.Cast<string>());
            Assert.True(Get<CheckBox>("checkBoxMainSem").Checked);
            Assert.True(Get<GroupBox>("groupBox1").Enabled);
        }

        [Fact]
        public void StartWithoutUserGateSaysSoAndTurnsSemaphoresOff()
        {
            // DeleteSubKeyTree throws when the key is missing; the constructor has just written
            // both keys.
            Registry.LocalMachine.DeleteSubKeyTree(Odbc);
            Registry.LocalMachine.DeleteSubKeyTree(Service);
            Open();
            Assert.Equal("Установленный Usergate не найден", Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
            Assert.False(Get<CheckedListBox>("checkedListBox1").Enabled);
            Assert.False(Get<GroupBox>("groupBox1").Enabled);
        }

        [Fact]
        public void SemaphoresAreFilesInTheUserGateFolder()
        {
            Open();
            var list = Get<CheckedListBox>("checkedListBox1");
            // IndexOf returns -1 for an item not in the list, and SetItemChecked then throws, so
            // this also asserts that ftplog.sem is listed.
            list.SetItemChecked(list.Items.IndexOf("ftplog.sem"), true);
            Assert.True(File.Exists(ugdir + "ftplog.sem"));
            list.SetItemChecked(list.Items.IndexOf("ftplog.sem"), false);
            Assert.False(File.Exists(ugdir + "ftplog.sem"));
            Get<CheckBox>("checkBoxMainSem").Checked = true;
            // Sorted because Directory.GetFiles guarantees no order.
            Assert.Equal(new[] { "dnslog.sem", "natlog.sem", "socketadvlog.sem", "socketlog.sem" }, Directory.GetFiles(ugdir, "*.sem").Select(Path.GetFileName).OrderBy(n => n));
            Assert.True(Get<bool>("restart"));
        }

        [Fact]
        public void ServiceButtonsAndStatusBar()
        {
            Open();
            var status = Get<ToolStripStatusLabel>("toolStripStatusLabel3");
            var uptime = Get<ToolStripStatusLabel>("toolStripStatusLabel2");
            // timer1_Tick is called directly below instead of waiting for the timer, so the status
            // is refreshed right after the process appears.
            Click("buttonStart");
            WaitFor(() => Running("usergate"));
            Call("timer1_Tick");
            Assert.Equal("Usergate запущен.", status.Text);
            Assert.StartsWith("Uptime: 0 дн. 0 час. 0 мин.", uptime.Text);
            // Clicking the uptime label puts its text on the clipboard.
            uptime.PerformClick();
            Assert.Equal(uptime.Text, Clipboard.GetText());
            // Single throws unless exactly one usergate process exists. The restart is checked
            // without WaitFor, so the new process must already be there when Click returns.
            int pid = Process.GetProcessesByName("usergate").Single().Id;
            Click("buttonRestart");
            Assert.NotEqual(pid, Process.GetProcessesByName("usergate").Single().Id);
            Click("buttonStop");
            WaitFor(() => !Running("usergate"));
            Call("timer1_Tick");
            Assert.Equal("Usergate не запущен.", status.Text);
        }

        [Fact]
        public void KillEndsTheUserGateProcess()
        {
            Open();
            Click("buttonStart");
            WaitFor(() => Running("usergate"));
            Click("buttonKill");
            WaitFor(() => !Running("usergate"));
        }

        [Fact]
        public void DeleteLogsLeavesTheServiceAsItWas()
        {
            Open();
            // The first delete runs with the service stopped and must not start it; the second
            // runs with it started and must not stop it.
            Click("buttonDelLog");
            Assert.False(Directory.Exists(ugdir + "logging"));
            Assert.False(Running("usergate"));
            Directory.CreateDirectory(ugdir + "logging");
            Click("buttonStart");
            WaitFor(() => Running("usergate"));
            Click("buttonDelLog");
            Assert.False(Directory.Exists(ugdir + "logging"));
            Assert.True(Running("usergate"));
        }

        [Fact]
        public void BackupZipsSettingsAndDatabase()
        {
            Open();
            Click("buttonBackup");
            // Waits for exactly one backup zip and for the tozip2 working folder to be gone.
            WaitFor(() => Directory.GetFiles(startup, "usergate backup *.zip").Length == 1 && !Directory.Exists(Path.Combine(startup, "tozip2")));
            // Zipped keeps only non-empty entries, so folder entries are ignored.
            Assert.Equal(new[] { "config.cfg", "log.mdb" }, Zipped("usergate backup *.zip"));
        }

        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            Open();
            Get<MaskedTextBox>("maskedTextBoxNick").Text = "admin";
            // The field is written by reflection, since the path is not bound to a visible control
            // here.
            Set("wiresharkpath", "/opt/wireshark.exe");
            Get<CheckBox>("checkBoxSend").Checked = true;
            // The exit item closes this form; the next Open builds a new Form1 that must read the
            // saved values back.
            Click("выходToolStripMenuItem");
            Open();
            Assert.Equal("admin", Get<MaskedTextBox>("maskedTextBoxNick").Text);
            Assert.Equal("/opt/wireshark.exe", Get<string>("wiresharkpath"));
            Assert.True(Get<CheckBox>("checkBoxSend").Checked);
            // Never ticked above, so it must come back unticked.
            Assert.False(Get<CheckBox>("checkBoxDelzip").Checked);
        }

        [Fact]
        public void ProcessExplorerWiresharkAndConsoleStart()
        {
            // Copies of usergate.exe are given other names, so the launched programs show up as
            // procexp and wireshark processes.
            File.Copy(ugdir + "usergate.exe", Path.Combine(startup, "procexp.exe"));
            File.Copy(ugdir + "usergate.exe", ugdir + "wireshark.exe");
            Open();
            Click("processExplorerToolStripMenuItem");
            WaitFor(() => Running("procexp"));
            Set("wiresharkpath", ugdir + "wireshark.exe");
            Click("wiresharkToolStripMenuItem");
            WaitFor(() => Running("wireshark"));
            // The picture box handler is invoked directly; the process it starts is named
            // Administrator.
            Call("pictureBox1_Click");
            WaitFor(() => Running("Administrator"));
        }

        [Fact]
        public void ReportZipsEverythingWithTheDump()
        {
            // Files already in tozip before the form opens must end up in the report.
            Directory.CreateDirectory(Path.Combine(startup, "tozip"));
            File.WriteAllText(Path.Combine(startup, "tozip/added.txt"), "added");
            Open();
            Click("buttonStart");
            WaitFor(() => Running("usergate"));
            Get<MaskedTextBox>("maskedTextBoxNick").Text = "admin";
            Get<TextBox>("textBoxComment").Text = "it broke";
            Get<CheckBox>("checkBoxDBInclude").Checked = true;
            Get<CheckBox>("checkBoxDump").Checked = true;
            var send = Get<Button>("buttonSend");
            send.PerformClick();
            // The send button turns back on once the report is finished, which marks the end of
            // the work.
            WaitFor(() => send.Enabled);
            Assert.Equal(new[] { "added.txt", "config.cfg", "fullinfo.txt", "info.txt", "log.mdb", "readme.txt", "usergate.dmp", "usergate.log" }, Zipped("helper_admin_*.zip"));
            Assert.False(Directory.Exists(Path.Combine(startup, "tozip")));
            // info.txt ends with systeminfo, which names the host: it is whole, and all in Unicode
            using (var zip = new ZipFile(Directory.GetFiles(startup, "helper_admin_*.zip").Single()))
            using (var info = new StreamReader(zip.GetInputStream(zip.GetEntry("info.txt")), Encoding.Unicode))
                Assert.Contains(Environment.MachineName, info.ReadToEnd());
        }

        [Fact]
        public void ReportIsKeptWhenSendingFails()
        {
            Open();
            Get<MaskedTextBox>("maskedTextBoxNick").Text = "admin";
            Get<CheckBox>("checkBoxDelzip").Checked = true;
            var send = Get<Button>("buttonSend");
            send.PerformClick();
            // there is no FTP server here: Form1 says it could not send the report
            WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Проблема с передачей"));
            // Single fails if more than one such message box is open.
            Form message = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Проблема с передачей");
            // Invoke runs Close on the message box's own thread.
            message.Invoke(new Action(message.Close));
            WaitFor(() => send.Enabled);
            // The report zip stays even with delete-after-sending ticked, because sending failed.
            Assert.Single(Directory.GetFiles(startup, "helper_admin_*.zip"));
        }

        [Fact]
        public void DeleteAfterSendingNeedsSending()
        {
            Open();
            var send = Get<CheckBox>("checkBoxSend");
            var delzip = Get<CheckBox>("checkBoxDelzip");
            // Ticking delete-after-sending also ticks sending, and unticking sending unticks
            // delete.
            delzip.Checked = true;
            Assert.True(send.Checked);
            send.Checked = false;
            Assert.False(delzip.Checked);
        }

        [Fact]
        public void ScreenshotIsSavedAsPng()
        {
            Open();
            Click("toolStripMenuItemScreenshot");
            // libgdiplus takes Form1's path as it is: the PNG is a file named "net48\tozip\<date>.png" beside Helper's folder,
            // which managed code here can list but not open or delete
            string folder = Path.GetDirectoryName(startup);
            Assert.Single(Directory.GetFiles(folder, "*tozip*.png"));
            // The file is removed with find because managed code cannot open or delete it.
            Process.Start("find", "\"" + folder + "\" -maxdepth 1 -name *tozip*.png -delete").WaitForExit();
        }

        [Fact]
        public void AboutBoxOpensFromBothMenusAndHelpIsShipped()
        {
            Open();
            foreach (string item in new[] { "оПрограммеToolStripMenuItem1", "оПрограммеToolStripMenuItem" })
            {
                string version = null;
                // Queued before Click so that the About box's modal loop runs it. The lambda finds
                // the box open, reads its version label and closes it, which lets Click return and
                // the assertion see the value.
                form.BeginInvoke(new Action(() =>
                {
                    Form about = Application.OpenForms.Cast<Form>().Single(f => f.Name == "AboutBox1");
                    version = about.Controls["labelVersion"].Text;
                    about.Close();
                }));
                Click(item);
                Assert.Equal("Версия 2.4", version);
            }
            // The help file must be copied to the output folder.
            Assert.True(File.Exists(Path.Combine(startup, "sem.chm")));
        }

        /// <summary>
        /// CreateSubKey re-creates a key that a test deleted. DeleteValue with false ignores a
        /// missing value. An empty key is then removed, so a key that did not exist before the test
        /// does not remain.
        /// </summary>
        private static void Restore(string key, string name, object value)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
            {
                if (value != null)
                    k.SetValue(name, value);
                else
                    k.DeleteValue(name, false);
                if (k.ValueCount == 0 && k.SubKeyCount == 0)
                    Registry.LocalMachine.DeleteSubKey(key);
            }
        }

        /// <summary>
        /// DoEvents processes the messages queued by Show, such as Load, before the test inspects
        /// controls.
        /// </summary>
        private void Open()
        {
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a private instance field of the current form. A misspelt name makes GetField
        /// return null and the call throw.
        /// </summary>
        private T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private void Set(string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        /// <summary>
        /// Button and ToolStripItem share no type that has PerformClick, so each is cast
        /// separately.
        /// </summary>
        private void Click(string item)
        {
            object control = Get<object>(item);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripItem)control).PerformClick();
        }

        private void Call(string handler)
        {
            // Invokes a private handler with the form as sender and empty event arguments, as an
            // event would.
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        private static void WaitFor(Func<bool> condition)
        {
            // At most 300 tries 50 ms apart, which is about 15 seconds, with the message loop
            // pumped so the form keeps working.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more so a condition met on the last try passes and a timeout fails as
            // an assertion.
            Assert.True(condition());
        }

        private static bool Running(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }

        private static string[] Zipped(string pattern)
        {
            // Exactly one file must match the pattern. Names are sorted so arrays compare
            // regardless of zip order.
            using (var zip = new ZipFile(Directory.GetFiles(Application.StartupPath, pattern).Single()))
                return zip.Cast<ZipEntry>().Where(e => e.Size > 0).Select(e => e.Name).OrderBy(n => n).ToArray();
        }
    }
}
