/*
 * Runs a support window for a locally installed service: it toggles the service's semaphore files,
 * starts, stops or kills the service, and packs diagnostics into zip reports or backups.
 * Form1_Load picks the install version and folder (ugver, ugdir), restores settings from
 * helper.cfg and checks the list items whose .sem files already exist. After that, each list
 * toggle creates or deletes a file and sets restart, so closing the form offers a service restart.
 * Reports and backups run on their own threads. They stage files in tozip or tozip2 under the
 * startup folder, zip them with FastZip, and a report may also be uploaded over FTP. While a
 * download, report or backup is running, canclose is false and FormClosing refuses to close;
 * FormClosed saves the settings back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace Helper
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Current version
        /// </summary>
        public static string ver = "2.4";

        /// <summary>
        /// Needed for restart usergate service
        /// </summary>
        private bool restart;

        /// <summary>
        /// Need for app close on ftp send
        /// </summary>
        private bool canclose = true;

        /// <summary>
        /// Delegate for thread safe access to controls.
        /// </summary>
        public delegate void SafeThread();
        /// <summary>
        /// Usergates installation directory
        /// </summary>
        private string ugdir;

        /// <summary>
        /// Path to Wireshark
        /// </summary>
        private string wiresharkpath;

        /// <summary>
        /// what Usergate version usergate was founded(5 or 6)?
        /// </summary>
        private int ugver;

        /// <summary>
        /// MiniDump win api functuin
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="ProcessId"></param>
        /// <param name="hFile"></param>
        /// <param name="DumpType"></param>
        /// <param name="ExceptionParam"></param>
        /// <param name="UserStreamParam"></param>
        /// <param name="CallackParam"></param>
        /// <returns></returns>
        [DllImport("dbghelp.dll")]
        public static extern bool MiniDumpWriteDump(IntPtr hProcess, int ProcessId, IntPtr hFile, int DumpType, IntPtr ExceptionParam, IntPtr UserStreamParam, IntPtr CallackParam);

        public Form1()
        {
            // Builds the controls and wires their handlers; all install detection and state
            // loading happens later, in Form1_Load.
            InitializeComponent();
        }

        /// <summary>
        /// determine event is check or uncheck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so e.CurrentValue is the old state:
            // Unchecked means the item is being checked and its .sem file is created, Checked
            // means it is being unchecked and the file is deleted. Version 5 resolves the name
            // against ugdir, which ends with a backslash. Version 6 uses a fixed data folder, the
            // same path Form1_Load stores in ugdir.
            string s = null;
            if (ugver == 5)
                s = ugdir + checkedListBox1.Items[e.Index];
            if (ugver == 6)
                s = @"c:\ProgramData\Fendeza\UserGate6\" + checkedListBox1.Items[e.Index];

            // File.Create truncates an existing file rather than failing. So re-checking items
            // whose files already exist, as Form1_Load does, leaves just an empty file.
            if (e.CurrentValue == CheckState.Unchecked)
            {
                //add semaphor
                using (File.Create(s))
                {
                }
            }
            if (e.CurrentValue == CheckState.Checked)
            {
                //delete semaphor
                File.Delete(s);
            }
            // Every toggle marks the service as needing a restart, including the programmatic
            // toggles made by Form1_Load, which is why Load clears this flag at its end.
            restart = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            notifyIcon1.Icon = Properties.Resources.System;
            Text += " " + ver;
            Icon = Properties.Resources.System;

            // Without the zip library no report can be packed, so only the report button is
            // disabled; everything else stays usable.
            if (!File.Exists(Application.StartupPath + @"\ICSharpCode.SharpZipLib.dll"))
            {
                MessageBox.Show("Не найдена библиотека ICSharpCode.SharpZipLib.dll. В таком режиме отправка отчета в Fendeza не доступна.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonSend.Enabled = false;
            }


			// A config.cfg in the version 6 data folder is the only test for version 6; anything
			// else is treated as version 5, and ugdir is then looked up in the registry.
			if(File.Exists(@"c:\ProgramData\Fendeza\UserGate6\config.cfg"))
            {
            	ugver = 6;
            	ugdir = @"c:\ProgramData\Fendeza\UserGate6\";
            }
            else
            	ugver = 5;

            if (ugver == 5)
            {


                // Both the 32-bit view key and the native key are probed; when both exist, the
                // native key is read second and wins. DefaultDir is used as a prefix, so it must
                // end with a backslash for the file checks below to work.
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\ODBC\ODBC.INI\USERGATE") != null)
                    ugdir = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\ODBC\ODBC.INI\USERGATE").GetValue("DefaultDir").ToString();
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\USERGATE") != null)
                    ugdir = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\USERGATE").GetValue("DefaultDir").ToString();
            }

            // If no executable is found, the service-related UI is switched off and ugdir falls
            // back to the program's own folder. Later path joins then point there instead of
            // staying null. The inner check repeats the outer condition, so the fallback is
            // applied whenever this block runs.
            if (ugver == 5 && !File.Exists(ugdir + "usergate.exe"))
            {
                toolStripStatusLabel3.Text = "Установленный Usergate не найден";
                timer1.Enabled = false;
                toolStripStatusLabel2.Visible = false;
                checkedListBox1.Enabled = false;
                checkBoxMainSem.Enabled = false;
                if (!File.Exists(ugdir + @"usergate.exe"))
                    ugdir = Application.StartupPath + @"\";

            }


            // Any failure here leaves the designer defaults in place, for example a missing
            // helper.cfg on first run or a file that no longer matches Myset.
            try
            {
                var xs = new XmlSerializer(typeof(Myset));
                using (TextReader reader = new StreamReader(Application.StartupPath + @"\helper.cfg"))
                {

                    var obj = (Myset)xs.Deserialize(reader);
                    maskedTextBoxNick.Text = obj.nick;
                    wiresharkpath = obj.wiresharkpath;
                    checkBoxDelzip.Checked = obj.delzip;
                    checkBoxSend.Checked = obj.checkBoxSend;
                }
            }
            catch (Exception)
            {

            }


            // Checks each list item whose .sem file exists in the install folder; names must match
            // exactly, since list items and file names are compared as plain strings.
            if(ugver == 5)
            {
	            foreach (FileInfo files in new DirectoryInfo(ugdir).GetFiles("*.sem"))
	            {
	                for (int h = 0; h < checkedListBox1.Items.Count; h++)
	                {
	                    if (checkedListBox1.Items[h].ToString() == files.Name)
	                        checkedListBox1.SetItemChecked(h, true);
	                }
	            }
            }
            if(ugver == 6)
            {
	            foreach (FileInfo files in new DirectoryInfo(@"c:\ProgramData\Fendeza\UserGate6\").GetFiles("*.sem"))
	            {
	                for (int h = 0; h < checkedListBox1.Items.Count; h++)
	                {
	                    if (checkedListBox1.Items[h].ToString() == files.Name)
	                        checkedListBox1.SetItemChecked(h, true);
	                }
	            }
            }
            //enabled sem if all protocols enabled
            if (checkedListBox1.GetItemChecked(9) && checkedListBox1.GetItemChecked(15) && checkedListBox1.GetItemChecked(21) && checkedListBox1.GetItemChecked(22))
                checkBoxMainSem.Checked = true;
            // Clears the flag set by the SetItemChecked calls above, so merely opening the form
            // never triggers the restart prompt.
            restart = false;

            // The control group is enabled when any installed service's display name matches,
            // ignoring case; otherwise it stays disabled as set in the designer.
            foreach (ServiceController sc in ServiceController.GetServices()) { if (sc.DisplayName.ToLower() == "usergate") groupBox1.Enabled = true; }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://support.example/support/ticket_edit.php");
        }

        /// <summary>
        /// helper update site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            Process.Start(@"ftp://reports.example/progs/utility/usergate_setup_utility.exe");
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has allowed the close, so no background work is active here.
            // Answering Yes reuses the restart handler, which waits synchronously for the stop
            // before starting again.
            if (restart)
                if (MessageBox.Show("Вы добавили или удалили семафоры. Для активации изменений необходимо перезапустить службу usergare. Сделать это?", "Есть вопрос!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    buttonRestart.PerformClick();

            // Saves the current UI values; the property names of Myset become the XML element
            // names that Form1_Load reads back.
            var fc = new Myset
                {
                    nick = maskedTextBoxNick.Text,
                    wiresharkpath = wiresharkpath,
                    delzip = checkBoxDelzip.Checked,
                    checkBoxSend = checkBoxSend.Checked
                };
            using (TextWriter writer = new StreamWriter(Application.StartupPath + @"\helper.cfg"))
            {
                new XmlSerializer(typeof(Myset)).Serialize(writer, fc);
            }
        }

        /// <summary>
        /// download  or start ProcessExplorer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void processExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A missing executable starts an asynchronous download. An executable that fails to
            // launch is deleted and the handler is invoked again, which then takes the download
            // branch.
            if (!File.Exists(Application.StartupPath + @"\procexp.exe"))
            {
                processExplorerToolStripMenuItem.Enabled = false;
                notifyIcon1.ShowBalloonTip(10000, "Helper", "Скачивается Process Explorer с официального сайта(4,5 Мб). Пожалуйста подождите...", ToolTipIcon.Info);

                var web = new WebClient();
                web.DownloadProgressChanged += web_DownloadProgressChanged;
                web.DownloadFileCompleted += web_DownloadFileCompleted;
                progressBarDownload.Maximum = 100;
                progressBarDownload.Show();
                // Blocks closing the form until web_DownloadFileCompleted sets canclose back, so
                // the download is not cut off.
                canclose = false;
                // Adds TLS 1.2 to the allowed protocols without removing the others before the
                // HTTPS request is made.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                web.DownloadFileAsync(new Uri(@"https://live.sysinternals.com/procexp.exe"), Application.StartupPath + @"\procexp.exe");
            }
            else
            {
                try
                {
                    Process.Start(Application.StartupPath + @"\procexp.exe");
                }
                catch (Exception)
                {
                    File.Delete(Application.StartupPath + @"\procexp.exe");
                    processExplorerToolStripMenuItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// update progressbar event for download
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void web_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient raises this through the context captured when the download began on the UI
            // thread, so the bar can be set directly.
            progressBarDownload.Value = e.ProgressPercentage;
        }

        private void web_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Runs for success, failure and cancel alike. A failed download leaves no usable
            // executable, so Process.Start throws and the error branch reports it.
            canclose = true;
            processExplorerToolStripMenuItem.Enabled = true;
            try
            {
                Process.Start(Application.StartupPath + @"\procexp.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не получается скачать Process Explorer. Возможно проблемы с интернетом.\n" + ex.Message, "Ошибка.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                progressBarDownload.Value = 0;
            }
        }

        /// <summary>
        /// start or select Wireshark
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wiresharkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null or stale saved path fails File.Exists and falls through to the file picker. A
            // picked path is kept in wiresharkpath and persisted on close.
            if (File.Exists(wiresharkpath))
            {
                Process.Start(wiresharkpath);
            }
            else
            {
                openFileDialog1.Title = "Укажите распложение Wireshark";
                openFileDialog1.Filter = "Исполняемые файлы|*.exe";
                // Cancelling the picker opens the download page in the default browser instead of
                // launching anything.
                if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                {
                    Process.Start(@"http://www.wireshark.org/download.html");
                    return;
                }
                else
                {
                    wiresharkpath = openFileDialog1.FileName;
                    Process.Start(wiresharkpath);
                }
            }
        }

        private void оПрограммеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();
        }

        /// <summary>
        /// Upload zippped file on ftp
        /// </summary>
        /// <param name="filename"></param>
        private bool FTPUploadFile(string filename)
        {
            // Runs on the report thread, so every progress bar and clipboard access goes through
            // Invoke. The upload target is the server root plus the zip's own file name, and the
            // credentials come from the FtpUser and FtpPassword app settings.
            var fileInf = new FileInfo(filename);
            FtpWebRequest request =
                (FtpWebRequest)(WebRequest.Create(new Uri("ftp://reports.example/" + fileInf.Name)));
            request.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);
            request.KeepAlive = false;
            request.Method = "STOR";
            request.UseBinary = true;
            request.ContentLength = fileInf.Length;
            // The bar counts bytes, so its Maximum is the file length converted to int.
            Invoke(new SafeThread(() => { progressBar1.Maximum = Convert.ToInt32(fileInf.Length); progressBar1.Value = 0; }));

            // The file is streamed in chunks of 2048 bytes. A 5000-byte file, for example, is sent
            // as 2048 + 2048 + 904 bytes, and the loop then stops on a zero-length read.
            const int buffLength = 2048;
            var buff = new byte[buffLength];

            using (var stream = fileInf.OpenRead())
            {
                try
                {
                    using (Stream strm = request.GetRequestStream())
                    {
                        SafeThread pr = null;
                        int contentLen = stream.Read(buff, 0, buffLength);
                        while (contentLen != 0)
                        {

                            strm.Write(buff, 0, contentLen);
                            contentLen = stream.Read(buff, 0, buffLength);
                            // One delegate is reused for every chunk. It captures the contentLen
                            // variable, so each Invoke adds whatever contentLen holds at that
                            // moment, which is the length of the chunk just read for the next
                            // write.
                            if(pr == null)
                            {
                            pr = new SafeThread(() => { progressBar1.Value += contentLen; });
                            }
                            Invoke(pr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Не могу отправить отчет. Проверьте соединение с интернетом.\n" + ex.Message, "Проблема с передачей", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On any request or stream failure the user is told and false is returned, so
                    // CreateReport keeps the zip even when deletion was requested.
                    return false;
                }

            }
            // Snaps the bar to full whatever the running sum reached. The clipboard needs the UI
            // thread, which is why the link is set inside this Invoke.
            Invoke(new SafeThread(() =>
                {
                    progressBar1.Value = progressBar1.Maximum;
                    Clipboard.SetText(@"ftp://reports.example/HELPER/" + fileInf.Name);
                }
                ));
            MessageBox.Show("Отчет загружен на FTP. Ссылка на него скопирована в буфер обмена.\nftp://reports.example/HELPER/" + fileInf.Name, "Загрузка завершена", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every second (timer1.Interval is 1000). A green or red marker and the uptime
            // text follow whether a process with the service's name exists.
            if (Process.GetProcessesByName("usergate").Length > 0)
            {
                toolStripStatusLabel1.BackColor = Color.Lime;
                toolStripStatusLabel3.Text = "Usergate запущен.";
                // With several matching processes, each one overwrites the label, so the last one
                // enumerated is shown.
                foreach (Process p in Process.GetProcessesByName("usergate"))
                {
                    var deltaTime = DateTime.Now - p.StartTime;
                    toolStripStatusLabel2.Text =
                        string.Format("Uptime: {0} дн. {1} час. {2} мин. {3} сек.", deltaTime.Days, deltaTime.Hours,
                                      deltaTime.Minutes, deltaTime.Seconds);
                }
            }
            else
            {
                toolStripStatusLabel1.BackColor = Color.Red;
                toolStripStatusLabel2.Text = null;
                toolStripStatusLabel3.Text = "Usergate не запущен.";
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Errors are ignored, for example a missing service or insufficient rights, and the
            // call returns without waiting for the stop to finish.
            try
            {
                var sc = new ServiceController("usergate");
                sc.Stop();
            }
            catch (Exception)
            {

            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                var sc = new ServiceController("usergate");
                sc.Start();
            }
            catch (Exception)
            {

            }
            // Starting the service applies any semaphore changes, so the restart prompt at close
            // is no longer needed.
            restart = false;
        }

        private void buttonRestart_Click(object sender, EventArgs e)
        {
            // The button stays disabled while WaitForStatus blocks the UI thread until the service
            // reports Stopped.
            buttonRestart.Enabled = false;
            var sc = new ServiceController("usergate");
            if (sc.Status == ServiceControllerStatus.Running)
            {
                try
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    sc.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ошибка.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A service that is not running is just started; errors from that start are
                // ignored.
                try
                {
                    sc.Start();
                }
                catch (Exception)
                {
                }
            }

            // The restart prompt is cleared whichever branch ran.
            restart = false;
            buttonRestart.Enabled = true;
        }

        private void buttonKill_Click(object sender, EventArgs e)
        {
            // Kills every process with that name, not just the first.
            foreach (Process p in Process.GetProcessesByName("usergate"))
            {
                p.Kill();
            }
        }

        private void maskedTextBoxNick_Click(object sender, EventArgs e)
        {
            // Puts the caret at the start of an empty mask, so typing begins at the first position
            // instead of wherever the click landed.
            if (maskedTextBoxNick.Text.Length == 0)
                maskedTextBoxNick.SelectionStart = 0;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Version 5 starts the console from a subfolder of ugdir. Version 6 reads the install
            // folder from a registry value. A missing key or file in either case is caught and
            // shown as the same message.
            if (ugver == 5)
            {
	            try
	            {
	                Process.Start(ugdir + @"Administrator\Administrator.exe");
	            }
	            catch
	            {
	                MessageBox.Show("Не могу найти консоль администратора. Убедитесь, что Usergate установлен корректно.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
	            }
	        }
	        if(ugver == 6)
	        {
	        	try
	        	{
	                Process.Start(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Fendeza\{C7FD8967-D017-414e-AEFB-837D367BDEBA}").GetValue("InstallDir").ToString() + @"Console\administrator.exe");
	        	}
	        	catch
	        	{
	                MessageBox.Show("Не могу найти консоль администратора. Убедитесь, что Usergate установлен корректно.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        	}
	        	}
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // An empty nick blocks the report. Its value also becomes part of the zip file name.
            if (maskedTextBoxNick.Text.Length < 1)
            {
                MessageBox.Show("Вы не указали свой ник! Анонимные отчеты не приветствуются.", "Недостаточно данных", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The report runs on a separate thread. The button stays disabled until CreateReport
            // re-enables it through Invoke at its end.
            new Thread(CreateReport).Start();
            buttonSend.Enabled = false;
        }

        private void CreateReport() 
        {
            // Staging uses tozip under the startup folder. Screenshots and added files may already
            // be waiting there, and they are packed into this report along with everything
            // collected below.
            canclose = false;
            notifyIcon1.ShowBalloonTip(10000, "Helper", "Создается отчет. Пожалуйста подождите...", ToolTipIcon.Info);
            Directory.CreateDirectory(Application.StartupPath + @"\tozip");
            string to = "\"" + Application.StartupPath + @"\tozip\info.txt" + "\"";
            // info.txt gets a filtered view: findstr keeps only lines that look like dotted
            // addresses, plus listening sockets, the task list and system info. WaitForExit makes
            // sure the file is complete before it is re-encoded.
            Process.Start("cmd", "/C ipconfig /all | findstr /R \".*\\.[1-9].*\\.\" >" + to + " & echo. >>" + to + " & netstat -aon | findstr \"LISTENING\" >>" + to + " & echo. >>" + to + " & netstat -rn | findstr /R \".*\\.[1-9].*\\.\" >>" + to + " & tasklist >>" + to + " & systeminfo >>" + to).WaitForExit();

            to = "\"" + Application.StartupPath + @"\tozip\fullinfo.txt" + "\"";
            // fullinfo.txt holds the same tools' output without filtering.
            Process.Start("cmd", "/C ipconfig /all >" + to + " & netstat -rn >>" + to + " & netstat -aon >>" + to + " & systeminfo >>" + to + " & tasklist >>" + to).WaitForExit();

            // The console tools write in the OEM code page 866, so each file is read with that
            // encoding and rewritten as UTF-16 to keep Cyrillic text readable.
            File.WriteAllText(Application.StartupPath + @"\tozip\info.txt", File.ReadAllText(Application.StartupPath + @"\tozip\info.txt", Encoding.GetEncoding(866)), Encoding.Unicode);
            File.WriteAllText(Application.StartupPath + @"\tozip\fullinfo.txt", File.ReadAllText(Application.StartupPath + @"\tozip\fullinfo.txt", Encoding.GetEncoding(866)), Encoding.Unicode);

            // Missing config or log files are skipped silently, so a report is still produced for
            // a partial or missing installation.
            try
            {
                File.Copy(ugdir + @"config.cfg", Application.StartupPath + @"\tozip\config.cfg");
            }
            catch (Exception)
            {

            }
            try
            {
                foreach (string f in Directory.GetFiles(ugdir + @"logging"))
                {
                    var fi = new FileInfo(f);
                    // Log files are copied with overwrite, so a staged file with the same name is
                    // replaced.
                    fi.CopyTo(Application.StartupPath + @"\tozip\" + fi.Name, true);
                }
            }
            catch (Exception)
            {
            }
            //save comment to report
            Invoke(new SafeThread(() => { if (textBoxComment.TextLength > 0) File.WriteAllText(Application.StartupPath + @"\tozip\readme.txt", textBoxComment.Text); }));
            // All matching processes are dumped one after another into the same usergate.dmp
            // stream.
            if (checkBoxDump.Checked)
            {
                using (var fs = new FileStream(Application.StartupPath + @"\tozip\usergate.dmp", FileMode.Create))
                    foreach (Process p in Process.GetProcessesByName("usergate"))
                    {
                        MiniDumpWriteDump(p.Handle, p.Id, fs.SafeFileHandle.DangerousGetHandle(), 2,
                                          IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                    }
            }
            // Both database files are tried whatever the version; whichever is missing is skipped.
            if (checkBoxDBInclude.Checked)
            {
                try
                {
                    File.Copy(ugdir + @"log.mdb", Application.StartupPath + @"\tozip\log.mdb");
                }
                catch { }
                try
                {
                    File.Copy(ugdir + @"USERGATE.FDB", Application.StartupPath + @"\tozip\USERGATE.FDB");
                }
                catch { }
            }
            // The name takes the form helper_<nick>_yyyy-MM-dd_HH-mm-ss.zip. It is written beside
            // tozip, not inside it, so the archive never contains itself.
            string zipname = Application.StartupPath + @"\helper_" + maskedTextBoxNick.Text + "_"
                                 + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".zip";
            var fz = new FastZip();
            // Packs tozip recursively; a null file filter includes every file.
            fz.CreateZip(zipname, Application.StartupPath + @"\tozip", true, null);
            bool sent = false;
            if (checkBoxSend.Checked)
            {
                notifyIcon1.ShowBalloonTip(10000, "Helper", "Идет отправка отчета в Fendeza. Пожалуйста подождите...", ToolTipIcon.Info);
                sent = FTPUploadFile(zipname);
            }
            // The staging folder is always removed, which also uses up any queued screenshots and
            // added files.
            Directory.Delete(Application.StartupPath + @"\tozip", true);
            // The zip is deleted only after a successful upload, so a failed send always leaves a
            // local copy.
            if (checkBoxDelzip.Checked && sent) //need delete
            {
                File.Delete(zipname);
            }
            // When a send is attempted, FTPUploadFile shows its own message box, so this balloon
            // appears only for local-only reports.
            if (!checkBoxSend.Checked)
            {
            	notifyIcon1.ShowBalloonTip(3000, "Helper", "Отчет готов!", ToolTipIcon.Info);
            }
            canclose = true;
            Invoke(new SafeThread(() => { buttonSend.Enabled = true; }));
        }

        private void checkBoxDelzip_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the rule that deleting the zip needs a send; the two handlers trigger each
            // other at most once and then stop, because the second call finds nothing to change.
            if (checkBoxDelzip.Checked)
                checkBoxSend.Checked = true;
        }

        private void checkBoxSend_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking send also unchecks delete-after-send, so a report cannot be deleted
            // without being uploaded.
            if (!checkBoxSend.Checked)
                checkBoxDelzip.Checked = false;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // canclose is false while a download, report or backup is running. Cancelling here
            // also stops FormClosed, so settings are not saved until the work ends.
            if (!canclose)
            {
                MessageBox.Show("Программа не может быть закрыта в данный момент. Дождитесь завершения всех процессов.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }


        private void toolStripMenuItemScreenshot_Click(object sender, EventArgs e)
        {
            // Captures only the primary screen, from its top-left corner, at full resolution.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.CopyFromScreen(0, 0, 0, 0, bitmap.Size);

            // Saved in tozip under a timestamp name, so the next CreateReport packs it; a report
            // run deletes the folder afterwards.
            Directory.CreateDirectory(Application.StartupPath + @"\tozip\");
            bitmap.Save(Application.StartupPath + @"\tozip\" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png", System.Drawing.Imaging.ImageFormat.Png);
            notifyIcon1.ShowBalloonTip(3000, "Helper", "Скриншот экрана сохранен и будет добавлен в ближайший отчет.", ToolTipIcon.Info);

        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so exit is refused while background work is running.
            Close();
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the main menu's handler so both menus show the same about box.
            оПрограммеToolStripMenuItem1.PerformClick();
        }

        private void buttonOpenLog_Click(object sender, EventArgs e)
        {
            // Opens the log with the shell's default program; if the log file does not exist,
            // nothing happens.
            if (File.Exists(ugdir + @"logging\usergate.log"))
            {
                try
                {
                    Process.Start(ugdir + @"logging\usergate.log");
                }
                catch
                {
                    MessageBox.Show("Не могу открыть файл usergate.log", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonDelLog_Click(object sender, EventArgs e)
        {
            buttonDelLog.Enabled = false;
            var sc = new ServiceController("usergate");
            // A running service is stopped and awaited first so its log files are released, then
            // started again even if deleting failed.
            if (sc.Status == ServiceControllerStatus.Running)
            {
                sc.Stop();
                sc.WaitForStatus(ServiceControllerStatus.Stopped);
                try
                {
                    Directory.Delete(ugdir + @"logging", true);
                }
                catch
                {
                    MessageBox.Show("Не получилось удалить логи. Возможно файлы заняты другим процессом.", "Проблемы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                try
                {
                    sc.Start();
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    // A stopped service is left stopped; only the logging folder is removed.
                    Directory.Delete(ugdir + @"logging", true);
                }
                catch
                {
                    MessageBox.Show("Не получилось удалить логи. Возможно файлы заняты другим процессом.", "Проблемы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The pending-restart flag is cleared in both branches.
            restart = false;
            buttonDelLog.Enabled = true;
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            // Copies the uptime text exactly as the timer last wrote it.
            Clipboard.SetText(toolStripStatusLabel2.Text);
        }

        private void справкаПоСемафорамToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help file next to the executable; F1 in Form1_KeyUp reaches this
                // handler too.
                Process.Start(Application.StartupPath + @"\sem.chm");
            }
            catch
            {
                MessageBox.Show("Не могу найти справочный файл sem.chm. Убедитесь, что все файлы из дистрибутива Helper распакованы в каталог программы.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            // Runs on its own thread and stages in tozip2, so it neither picks up nor deletes
            // files waiting in tozip for the next report.
            new Thread(() =>
                           {
                               buttonBackup.Enabled = false;
                               canclose = false;
                               notifyIcon1.ShowBalloonTip(3000, "Helper", "Создаем BackUp, пожалуйста подождите!",
                                                          ToolTipIcon.Info);
                               Directory.CreateDirectory(Application.StartupPath + @"\tozip2");
                               try
                               {
                                   File.Copy(ugdir + @"config.cfg", Application.StartupPath + @"\tozip2\config.cfg");
                               }
                               catch (Exception)
                               {

                               }
                               // Only the database for the detected version is copied: log.mdb for
                               // 5, USERGATE.FDB for 6. Copy failures are skipped like the config
                               // copy above.
                               if (ugver == 5)
                               {
                                   try
                                   {
                                       File.Copy(ugdir + @"log.mdb", Application.StartupPath + @"\tozip2\log.mdb");
                                   }
                                   catch
                                   {
                                   }
                               }
							   if (ugver == 6)
                               {
                                   try
                                   {
                                       File.Copy(ugdir + @"USERGATE.FDB", Application.StartupPath + @"\tozip2\USERGATE.FDB");
                                   }
                                   catch
                                   {
                                   }
                               }
                               
                               // The backup zip name uses a timestamp with spaces instead of the
                               // underscore form used for reports.
                               string zipname = Application.StartupPath + @"\usergate backup " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".zip";
                               var fz = new FastZip();
                               fz.CreateZip(zipname, Application.StartupPath + @"\tozip2", true, null);
                               Directory.Delete(Application.StartupPath + @"\tozip2", true);
                               notifyIcon1.ShowBalloonTip(3000, "Helper", "BackUp готов!", ToolTipIcon.Info);
                               buttonBackup.Enabled = true;
                               canclose = true;
                           }
                ).Start();
        }

        private void checkBoxMainSem_CheckedChanged(object sender, EventArgs e)
        {
            // Each SetItemChecked raises checkedListBox1_ItemCheck, which creates or deletes the
            // matching .sem file and sets restart. Indexes 9, 15, 21 and 22 are dnslog, natlog,
            // socketadvlog and socketlog in the sorted list.
            if (checkBoxMainSem.CheckState == CheckState.Checked)
            {
                checkedListBox1.SetItemChecked(9, true);
                checkedListBox1.SetItemChecked(15, true);
                checkedListBox1.SetItemChecked(21, true);
                checkedListBox1.SetItemChecked(22, true);
            }
            else
            {
                checkedListBox1.SetItemChecked(9, false);
                checkedListBox1.SetItemChecked(15, false);
                checkedListBox1.SetItemChecked(21, false);
                checkedListBox1.SetItemChecked(22, false);
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so F1 is seen here whichever control has focus.
            if (e.KeyCode == Keys.F1)
                справкаПоСемафорамToolStripMenuItem.PerformClick();
        }

        private void wTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows a message and opens a web page in the default browser; it has no effect on any
            // other state.
            MessageBox.Show("Поздравляю! Вы нашли пасхальное яйцо!", "Кто ищет, тот всегда найдет!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Process.Start(@"http://bash.org.ru/");
        }

        private void buttonAddFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Выберите файл, который Вы хотите добавить:";
            openFileDialog1.Filter = "Все файлы|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is queued in tozip under its own name for the next report.
                // File.Copy is called without overwrite, so picking a second file with a name
                // already queued throws.
                Directory.CreateDirectory(Application.StartupPath + @"\tozip\");
                File.Copy(openFileDialog1.FileName, Application.StartupPath + @"\tozip\" + openFileDialog1.SafeFileName);
                notifyIcon1.ShowBalloonTip(3000, "Helper", "Файл будет добавлен в ближайший отчет.", ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// Saved program settings
        /// </summary>
        public struct Myset
        {
            /// <summary>
            /// XmlSerializer reads and writes these public properties as elements of helper.cfg.
            /// Renaming one means older files load that value as its default, since unknown
            /// elements are ignored.
            /// </summary>
            public string nick { get; set; }
            public string wiresharkpath { get; set; }
            public bool delzip { get; set; }
            public bool checkBoxSend { get; set; }
        }
    }
}
