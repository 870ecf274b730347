namespace Helper
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBoxDBInclude = new System.Windows.Forms.CheckBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.buttonDelLog = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.стороннийСофтToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiresharkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаПоСемафорамToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wTHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxDump = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonOpenLog = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonKill = new System.Windows.Forms.Button();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.maskedTextBoxNick = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxDelzip = new System.Windows.Forms.CheckBox();
            this.checkBoxSend = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxMainSem = new System.Windows.Forms.CheckBox();
            this.buttonAddFile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "adlog.sem",
            "alertlog.sem",
            "authlog.sem",
            "balancelog.sem",
            "bclog.sem",
            "cachelog.sem",
            "dblog.sem",
            "dhcplog.sem",
            "diallog.sem",
            "dnslog.sem",
            "ftplog.sem",
            "ftpoverhttplog.sem",
            "fwlog.sem",
            "h323log.sem",
            "kavlog.sem",
            "natlog.sem",
            "pop3log.sem",
            "rtplog.sem",
            "rulelog.sem",
            "siplog.sem",
            "smtplog.sem",
            "socketadvlog.sem",
            "socketlog.sem"});
            this.checkedListBox1.Location = new System.Drawing.Point(7, 40);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(117, 349);
            this.checkedListBox1.Sorted = true;
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(136, 360);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(159, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Создать обращение";
            this.toolTip1.SetToolTip(this.button2, "Создать обращение(тикет) на сайте Fendeza");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Helper.Properties.Resources.Fendeza_logo;
            this.pictureBox1.Location = new System.Drawing.Point(291, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(220, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Открыть консоль администратора Usergate");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(313, 351);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(159, 23);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Text = "Создать отчет";
            this.toolTip1.SetToolTip(this.buttonSend, "Логи и конфиг usergate + информация о Вашей системе + дамп памяти(если выбрано) будут\r\nзаархивированы.");
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 418);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(500, 20);
            this.progressBar1.TabIndex = 15;
            this.toolTip1.SetToolTip(this.progressBar1, "Прогресс выгрузки отчета");
            // 
            // checkBoxDBInclude
            // 
            this.checkBoxDBInclude.AutoSize = true;
            this.checkBoxDBInclude.Location = new System.Drawing.Point(6, 42);
            this.checkBoxDBInclude.Name = "checkBoxDBInclude";
            this.checkBoxDBInclude.Size = new System.Drawing.Size(142, 17);
            this.checkBoxDBInclude.TabIndex = 16;
            this.checkBoxDBInclude.Text = "Добавить базу данных";
            this.toolTip1.SetToolTip(this.checkBoxDBInclude, "Добавить в отчет базу данных(статистика)");
            this.checkBoxDBInclude.UseVisualStyleBackColor = true;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(6, 165);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComment.Size = new System.Drawing.Size(182, 65);
            this.textBoxComment.TabIndex = 18;
            this.toolTip1.SetToolTip(this.textBoxComment, "Если поле заполнено, то в отчете будет файл readme.txt с введенным текстом");
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(7, 443);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(500, 20);
            this.progressBarDownload.TabIndex = 18;
            this.toolTip1.SetToolTip(this.progressBarDownload, "Прогресс скачивания программ");
            this.progressBarDownload.Visible = false;
            // 
            // buttonDelLog
            // 
            this.buttonDelLog.Location = new System.Drawing.Point(6, 110);
            this.buttonDelLog.Name = "buttonDelLog";
            this.buttonDelLog.Size = new System.Drawing.Size(159, 23);
            this.buttonDelLog.TabIndex = 19;
            this.buttonDelLog.Text = "Удалить логи";
            this.toolTip1.SetToolTip(this.buttonDelLog, "Осторожно! Служба Usergate будет перезапущена!");
            this.buttonDelLog.UseVisualStyleBackColor = true;
            this.buttonDelLog.Click += new System.EventHandler(this.buttonDelLog_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.стороннийСофтToolStripMenuItem,
            this.справкаToolStripMenuItem1,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(511, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // стороннийСофтToolStripMenuItem
            // 
            this.стороннийСофтToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processExplorerToolStripMenuItem,
            this.wiresharkToolStripMenuItem});
            this.стороннийСофтToolStripMenuItem.Name = "стороннийСофтToolStripMenuItem";
            this.стороннийСофтToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.стороннийСофтToolStripMenuItem.Text = "Сторонний софт";
            // 
            // processExplorerToolStripMenuItem
            // 
            this.processExplorerToolStripMenuItem.Name = "processExplorerToolStripMenuItem";
            this.processExplorerToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.processExplorerToolStripMenuItem.Text = "Запустить Process Explorer";
            this.processExplorerToolStripMenuItem.Click += new System.EventHandler(this.processExplorerToolStripMenuItem_Click);
            // 
            // wiresharkToolStripMenuItem
            // 
            this.wiresharkToolStripMenuItem.Name = "wiresharkToolStripMenuItem";
            this.wiresharkToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.wiresharkToolStripMenuItem.Text = "Wireshark";
            this.wiresharkToolStripMenuItem.Click += new System.EventHandler(this.wiresharkToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem1
            // 
            this.справкаToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.справкаПоСемафорамToolStripMenuItem,
            this.оПрограммеToolStripMenuItem1});
            this.справкаToolStripMenuItem1.Name = "справкаToolStripMenuItem1";
            this.справкаToolStripMenuItem1.Size = new System.Drawing.Size(65, 20);
            this.справкаToolStripMenuItem1.Text = "Справка";
            // 
            // справкаПоСемафорамToolStripMenuItem
            // 
            this.справкаПоСемафорамToolStripMenuItem.Name = "справкаПоСемафорамToolStripMenuItem";
            this.справкаПоСемафорамToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.справкаПоСемафорамToolStripMenuItem.Text = "Справка по семафорам";
            this.справкаПоСемафорамToolStripMenuItem.Click += new System.EventHandler(this.справкаПоСемафорамToolStripMenuItem_Click);
            // 
            // оПрограммеToolStripMenuItem1
            // 
            this.оПрограммеToolStripMenuItem1.Name = "оПрограммеToolStripMenuItem1";
            this.оПрограммеToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.оПрограммеToolStripMenuItem1.Text = "О программе...";
            this.оПрограммеToolStripMenuItem1.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wTHToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem1.Text = " ";
            // 
            // wTHToolStripMenuItem
            // 
            this.wTHToolStripMenuItem.Name = "wTHToolStripMenuItem";
            this.wTHToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.wTHToolStripMenuItem.Text = "WTH?";
            this.wTHToolStripMenuItem.Click += new System.EventHandler(this.wTHToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ник для добавления в отчет*:";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(136, 331);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(159, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "Скачать свежак";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Семафоры:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 466);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(511, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(19, 17);
            this.toolStripStatusLabel1.Text = "    ";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel3.Text = "Usergate не запущен.";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(277, 17);
            this.toolStripStatusLabel4.Spring = true;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabel2.Text = "Uptime";
            this.toolStripStatusLabel2.ToolTipText = "Клик левой кнопкой мыши скопирует информацию в буфер обмена";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxDump
            // 
            this.checkBoxDump.AutoSize = true;
            this.checkBoxDump.Location = new System.Drawing.Point(6, 19);
            this.checkBoxDump.Name = "checkBoxDump";
            this.checkBoxDump.Size = new System.Drawing.Size(145, 17);
            this.checkBoxDump.TabIndex = 9;
            this.checkBoxDump.Text = "Добавить дамп памяти";
            this.checkBoxDump.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonOpenLog);
            this.groupBox1.Controls.Add(this.buttonDelLog);
            this.groupBox1.Controls.Add(this.buttonBackup);
            this.groupBox1.Controls.Add(this.buttonKill);
            this.groupBox1.Controls.Add(this.buttonRestart);
            this.groupBox1.Controls.Add(this.buttonStart);
            this.groupBox1.Controls.Add(this.buttonStop);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(130, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 230);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Манипуляции с Usergate:";
            // 
            // buttonOpenLog
            // 
            this.buttonOpenLog.Location = new System.Drawing.Point(6, 168);
            this.buttonOpenLog.Name = "buttonOpenLog";
            this.buttonOpenLog.Size = new System.Drawing.Size(159, 23);
            this.buttonOpenLog.TabIndex = 19;
            this.buttonOpenLog.Text = "Открыть основной лог";
            this.buttonOpenLog.UseVisualStyleBackColor = true;
            this.buttonOpenLog.Click += new System.EventHandler(this.buttonOpenLog_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.Location = new System.Drawing.Point(6, 197);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(159, 23);
            this.buttonBackup.TabIndex = 19;
            this.buttonBackup.Text = "BackUp настроек и БД";
            this.buttonBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // buttonKill
            // 
            this.buttonKill.Location = new System.Drawing.Point(6, 139);
            this.buttonKill.Name = "buttonKill";
            this.buttonKill.Size = new System.Drawing.Size(159, 23);
            this.buttonKill.TabIndex = 3;
            this.buttonKill.Text = "Убить процесс";
            this.buttonKill.UseVisualStyleBackColor = true;
            this.buttonKill.Click += new System.EventHandler(this.buttonKill_Click);
            // 
            // buttonRestart
            // 
            this.buttonRestart.Location = new System.Drawing.Point(6, 77);
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.Size = new System.Drawing.Size(159, 23);
            this.buttonRestart.TabIndex = 2;
            this.buttonRestart.Text = "Перезапустить службу";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(6, 48);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(159, 23);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Запустить службу";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(6, 19);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(159, 23);
            this.buttonStop.TabIndex = 0;
            this.buttonStop.Text = "Остановить службу";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // maskedTextBoxNick
            // 
            this.maskedTextBoxNick.BeepOnError = true;
            this.maskedTextBoxNick.Location = new System.Drawing.Point(6, 126);
            this.maskedTextBoxNick.Mask = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA";
            this.maskedTextBoxNick.Name = "maskedTextBoxNick";
            this.maskedTextBoxNick.PromptChar = ' ';
            this.maskedTextBoxNick.Size = new System.Drawing.Size(182, 20);
            this.maskedTextBoxNick.TabIndex = 12;
            this.maskedTextBoxNick.Click += new System.EventHandler(this.maskedTextBoxNick_Click);
            // 
            // checkBoxDelzip
            // 
            this.checkBoxDelzip.AutoSize = true;
            this.checkBoxDelzip.Location = new System.Drawing.Point(6, 88);
            this.checkBoxDelzip.Name = "checkBoxDelzip";
            this.checkBoxDelzip.Size = new System.Drawing.Size(182, 17);
            this.checkBoxDelzip.TabIndex = 13;
            this.checkBoxDelzip.Text = "Удалить отчет после отправки";
            this.checkBoxDelzip.UseVisualStyleBackColor = true;
            this.checkBoxDelzip.CheckedChanged += new System.EventHandler(this.checkBoxDelzip_CheckedChanged);
            // 
            // checkBoxSend
            // 
            this.checkBoxSend.AutoSize = true;
            this.checkBoxSend.Location = new System.Drawing.Point(6, 65);
            this.checkBoxSend.Name = "checkBoxSend";
            this.checkBoxSend.Size = new System.Drawing.Size(165, 17);
            this.checkBoxSend.TabIndex = 14;
            this.checkBoxSend.Text = "Отправить отчет в Fendeza";
            this.checkBoxSend.UseVisualStyleBackColor = true;
            this.checkBoxSend.CheckedChanged += new System.EventHandler(this.checkBoxSend_CheckedChanged);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Программа не смогла самостоятельно обнаружить установленный usergate. Укажите пожалуйста каталог, в который установлен usergate:";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonAddFile);
            this.groupBox2.Controls.Add(this.textBoxComment);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.checkBoxDump);
            this.groupBox2.Controls.Add(this.checkBoxDBInclude);
            this.groupBox2.Controls.Add(this.maskedTextBoxNick);
            this.groupBox2.Controls.Add(this.checkBoxDelzip);
            this.groupBox2.Controls.Add(this.checkBoxSend);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(307, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 264);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Настройки отчета:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Комментарий:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipTitle = "Helper";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "Helper";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemScreenshot,
            this.оПрограммеToolStripMenuItem,
            this.выходToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(178, 70);
            // 
            // toolStripMenuItemScreenshot
            // 
            this.toolStripMenuItemScreenshot.Name = "toolStripMenuItemScreenshot";
            this.toolStripMenuItemScreenshot.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItemScreenshot.Text = "Сделать скриншот";
            this.toolStripMenuItemScreenshot.Click += new System.EventHandler(this.toolStripMenuItemScreenshot_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.оПрограммеToolStripMenuItem.Text = "О программе...";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // checkBoxMainSem
            // 
            this.checkBoxMainSem.AutoSize = true;
            this.checkBoxMainSem.Location = new System.Drawing.Point(7, 395);
            this.checkBoxMainSem.Name = "checkBoxMainSem";
            this.checkBoxMainSem.Size = new System.Drawing.Size(185, 17);
            this.checkBoxMainSem.TabIndex = 19;
            this.checkBoxMainSem.Text = "Включить основные семафоры";
            this.checkBoxMainSem.UseVisualStyleBackColor = true;
            this.checkBoxMainSem.CheckedChanged += new System.EventHandler(this.checkBoxMainSem_CheckedChanged);
            // 
            // buttonAddFile
            // 
            this.buttonAddFile.Location = new System.Drawing.Point(6, 236);
            this.buttonAddFile.Name = "buttonAddFile";
            this.buttonAddFile.Size = new System.Drawing.Size(159, 23);
            this.buttonAddFile.TabIndex = 20;
            this.buttonAddFile.Text = "Добавить файл в отчет...";
            this.buttonAddFile.UseVisualStyleBackColor = true;
            this.buttonAddFile.Click += new System.EventHandler(this.buttonAddFile_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 488);
            this.Controls.Add(this.checkBoxMainSem);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBarDownload);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Helper";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStripMenuItem стороннийСофтToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processExplorerToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem wiresharkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBoxDump;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonKill;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxNick;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.CheckBox checkBoxDelzip;
        private System.Windows.Forms.CheckBox checkBoxSend;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBoxDBInclude;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemScreenshot;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonOpenLog;
        private System.Windows.Forms.Button buttonDelLog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripMenuItem справкаПоСемафорамToolStripMenuItem;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.CheckBox checkBoxMainSem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wTHToolStripMenuItem;
        private System.Windows.Forms.Button buttonAddFile;
    }
}
