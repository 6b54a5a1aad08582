namespace SolveLia
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.buttonReadNow = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimeOnair = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimeExpiry = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAPIKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonTestDBConnect = new System.Windows.Forms.Button();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPort = new System.Windows.Forms.TextBox();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageLeagues = new System.Windows.Forms.TabPage();
            this.gridLeagues = new System.Windows.Forms.DataGridView();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageListValidation = new System.Windows.Forms.ImageList(this.components);
            this.timerDaily = new System.Windows.Forms.Timer(this.components);
            this.timerHeartbeat = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxEnabled = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readTodaysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportABugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactSelveTraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ColumnLeaguesDatafeedCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLeaguesSTCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLeaguesSTName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabPageLeagues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnabled)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRun);
            this.tabControl.Controls.Add(this.tabPageSetup);
            this.tabControl.Controls.Add(this.tabPageLeagues);
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(506, 373);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageRun
            // 
            this.tabPageRun.BackColor = System.Drawing.Color.White;
            this.tabPageRun.Controls.Add(this.buttonReadNow);
            this.tabPageRun.Controls.Add(this.groupBox2);
            this.tabPageRun.Controls.Add(this.groupBox4);
            this.tabPageRun.Location = new System.Drawing.Point(4, 33);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRun.Size = new System.Drawing.Size(498, 336);
            this.tabPageRun.TabIndex = 0;
            this.tabPageRun.Text = "Run";
            this.tabPageRun.UseVisualStyleBackColor = true;
            // 
            // buttonReadNow
            // 
            this.buttonReadNow.Enabled = false;
            this.buttonReadNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReadNow.Location = new System.Drawing.Point(291, 59);
            this.buttonReadNow.Name = "buttonReadNow";
            this.buttonReadNow.Size = new System.Drawing.Size(116, 44);
            this.buttonReadNow.TabIndex = 3;
            this.buttonReadNow.Text = "Read Now";
            this.buttonReadNow.UseVisualStyleBackColor = true;
            this.buttonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxStatus);
            this.groupBox2.Location = new System.Drawing.Point(18, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 177);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(18, 42);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(429, 115);
            this.textBoxStatus.TabIndex = 0;
            this.textBoxStatus.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxClock);
            this.groupBox4.Location = new System.Drawing.Point(18, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(199, 114);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Countdown";
            // 
            // textBoxClock
            // 
            this.textBoxClock.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClock.Location = new System.Drawing.Point(18, 43);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(161, 44);
            this.textBoxClock.TabIndex = 0;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.BackColor = System.Drawing.Color.White;
            this.tabPageSetup.Controls.Add(this.groupBox1);
            this.tabPageSetup.Controls.Add(this.groupBox3);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 33);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(498, 336);
            this.tabPageSetup.TabIndex = 2;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimeOnair);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.dateTimeExpiry);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxAPIKey);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numericUpDownDatafeedInterval);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 130);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datafeed";
            // 
            // dateTimeOnair
            // 
            this.dateTimeOnair.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeOnair.Location = new System.Drawing.Point(92, 95);
            this.dateTimeOnair.Name = "dateTimeOnair";
            this.dateTimeOnair.ShowUpDown = true;
            this.dateTimeOnair.Size = new System.Drawing.Size(112, 22);
            this.dateTimeOnair.TabIndex = 38;
            this.dateTimeOnair.ValueChanged += new System.EventHandler(this.dateTimeOnair_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 16);
            this.label13.TabIndex = 41;
            this.label13.Text = "On-air Time";
            // 
            // dateTimeExpiry
            // 
            this.dateTimeExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeExpiry.Location = new System.Drawing.Point(341, 95);
            this.dateTimeExpiry.Name = "dateTimeExpiry";
            this.dateTimeExpiry.ShowUpDown = true;
            this.dateTimeExpiry.Size = new System.Drawing.Size(112, 22);
            this.dateTimeExpiry.TabIndex = 39;
            this.dateTimeExpiry.ValueChanged += new System.EventHandler(this.dateTimeExpiry_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "Expiry Time";
            // 
            // textBoxAPIKey
            // 
            this.textBoxAPIKey.BackColor = System.Drawing.Color.White;
            this.textBoxAPIKey.Location = new System.Drawing.Point(92, 59);
            this.textBoxAPIKey.Name = "textBoxAPIKey";
            this.textBoxAPIKey.Size = new System.Drawing.Size(361, 22);
            this.textBoxAPIKey.TabIndex = 36;
            this.textBoxAPIKey.TextChanged += new System.EventHandler(this.textBoxAPIKey_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 16);
            this.label3.TabIndex = 37;
            this.label3.Text = "API Key";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Read every";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(150, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "minutes";
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.BackColor = System.Drawing.Color.White;
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(92, 25);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownDatafeedInterval.TabIndex = 2;
            this.numericUpDownDatafeedInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonTestDBConnect);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPort);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(14, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(473, 177);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MySQL";
            // 
            // buttonTestDBConnect
            // 
            this.buttonTestDBConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestDBConnect.Location = new System.Drawing.Point(319, 24);
            this.buttonTestDBConnect.Name = "buttonTestDBConnect";
            this.buttonTestDBConnect.Size = new System.Drawing.Size(134, 46);
            this.buttonTestDBConnect.TabIndex = 36;
            this.buttonTestDBConnect.Text = "Test Connection";
            this.buttonTestDBConnect.UseVisualStyleBackColor = false;
            this.buttonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(78, 53);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlDatabase.TabIndex = 1;
            this.textBoxMysqlDatabase.TextChanged += new System.EventHandler(this.textBoxMysqlDatabase_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(9, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Database";
            // 
            // textBoxMysqlPort
            // 
            this.textBoxMysqlPort.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPort.Location = new System.Drawing.Point(78, 82);
            this.textBoxMysqlPort.Name = "textBoxMysqlPort";
            this.textBoxMysqlPort.Size = new System.Drawing.Size(55, 22);
            this.textBoxMysqlPort.TabIndex = 2;
            this.textBoxMysqlPort.TextChanged += new System.EventHandler(this.textBoxMysqlPort_TextChanged);
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(78, 140);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.Text = "<password>";
            this.textBoxMysqlPassword.TextChanged += new System.EventHandler(this.textBoxMysqlPassword_TextChanged);
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(78, 111);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlUserid.TabIndex = 3;
            this.textBoxMysqlUserid.TextChanged += new System.EventHandler(this.textBoxMysqlUserid_TextChanged);
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlServer.Location = new System.Drawing.Point(78, 24);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlServer.TabIndex = 0;
            this.textBoxMysqlServer.TextChanged += new System.EventHandler(this.textBoxMysqlServer_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Userid";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(9, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 30;
            this.label5.Text = "Port";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Password";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "Server";
            // 
            // tabPageLeagues
            // 
            this.tabPageLeagues.Controls.Add(this.gridLeagues);
            this.tabPageLeagues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageLeagues.Location = new System.Drawing.Point(4, 33);
            this.tabPageLeagues.Name = "tabPageLeagues";
            this.tabPageLeagues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLeagues.Size = new System.Drawing.Size(498, 336);
            this.tabPageLeagues.TabIndex = 3;
            this.tabPageLeagues.Text = "Leagues";
            this.tabPageLeagues.UseVisualStyleBackColor = true;
            // 
            // gridLeagues
            // 
            this.gridLeagues.AllowUserToAddRows = false;
            this.gridLeagues.AllowUserToDeleteRows = false;
            this.gridLeagues.AllowUserToResizeColumns = false;
            this.gridLeagues.AllowUserToResizeRows = false;
            this.gridLeagues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLeagues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLeaguesDatafeedCode,
            this.ColumnLeaguesSTCode,
            this.ColumnLeaguesSTName});
            this.gridLeagues.Location = new System.Drawing.Point(0, 0);
            this.gridLeagues.MultiSelect = false;
            this.gridLeagues.Name = "gridLeagues";
            this.gridLeagues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridLeagues.Size = new System.Drawing.Size(498, 336);
            this.gridLeagues.TabIndex = 0;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLoading.Controls.Add(this.pictureBoxLoading);
            this.panelLoading.Location = new System.Drawing.Point(0, 0);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(0, 0);
            this.panelLoading.TabIndex = 4;
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(119, 76);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(255, 257);
            this.pictureBoxLoading.TabIndex = 0;
            this.pictureBoxLoading.TabStop = false;
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "green_light.png");
            this.imageListStatus.Images.SetKeyName(1, "red_light.png");
            this.imageListStatus.Images.SetKeyName(2, "add.png");
            this.imageListStatus.Images.SetKeyName(3, "delete.png");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(60, 417);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 24);
            this.label10.TabIndex = 5;
            this.label10.Text = "Database Connection";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.ErrorImage = null;
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(22, 413);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDBStatus.TabIndex = 7;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // imageListValidation
            // 
            this.imageListValidation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListValidation.ImageStream")));
            this.imageListValidation.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListValidation.Images.SetKeyName(0, "dummy.png");
            this.imageListValidation.Images.SetKeyName(1, "greenLight.png");
            this.imageListValidation.Images.SetKeyName(2, "redLight.png");
            // 
            // timerDaily
            // 
            this.timerDaily.Enabled = true;
            this.timerDaily.Interval = 86400000;
            this.timerDaily.Tick += new System.EventHandler(this.timerDaily_Tick);
            // 
            // timerHeartbeat
            // 
            this.timerHeartbeat.Enabled = true;
            this.timerHeartbeat.Interval = 60000;
            this.timerHeartbeat.Tick += new System.EventHandler(this.timerHeartbeat_Tick);
            // 
            // pictureBoxEnabled
            // 
            this.pictureBoxEnabled.ErrorImage = null;
            this.pictureBoxEnabled.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEnabled.Image")));
            this.pictureBoxEnabled.Location = new System.Drawing.Point(308, 413);
            this.pictureBoxEnabled.Name = "pictureBoxEnabled";
            this.pictureBoxEnabled.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxEnabled.TabIndex = 9;
            this.pictureBoxEnabled.TabStop = false;
            this.pictureBoxEnabled.Click += new System.EventHandler(this.pictureBoxEnabled_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(346, 417);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 24);
            this.label9.TabIndex = 8;
            this.label9.Text = "Enabled";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(502, 24);
            this.menuStrip.TabIndex = 10;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readTodaysLogToolStripMenuItem,
            this.reportABugToolStripMenuItem,
            this.contactSelveTraToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // readTodaysLogToolStripMenuItem
            // 
            this.readTodaysLogToolStripMenuItem.Name = "readTodaysLogToolStripMenuItem";
            this.readTodaysLogToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.readTodaysLogToolStripMenuItem.Text = "Read Today's Log...";
            this.readTodaysLogToolStripMenuItem.Click += new System.EventHandler(this.readTodaysLogToolStripMenuItem_Click);
            // 
            // reportABugToolStripMenuItem
            // 
            this.reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            this.reportABugToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.reportABugToolStripMenuItem.Text = "Report a bug...";
            this.reportABugToolStripMenuItem.Click += new System.EventHandler(this.reportABugToolStripMenuItem_Click);
            // 
            // contactSelveTraToolStripMenuItem
            // 
            this.contactSelveTraToolStripMenuItem.Name = "contactSelveTraToolStripMenuItem";
            this.contactSelveTraToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.contactSelveTraToolStripMenuItem.Text = "Contact SelveTra...";
            this.contactSelveTraToolStripMenuItem.Click += new System.EventHandler(this.contactSelveTraToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // ColumnLeaguesDatafeedCode
            // 
            this.ColumnLeaguesDatafeedCode.HeaderText = "Datafeed Code";
            this.ColumnLeaguesDatafeedCode.Name = "ColumnLeaguesDatafeedCode";
            this.ColumnLeaguesDatafeedCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLeaguesDatafeedCode.Width = 80;
            // 
            // ColumnLeaguesSTCode
            // 
            this.ColumnLeaguesSTCode.HeaderText = "Super Ticker Code";
            this.ColumnLeaguesSTCode.Name = "ColumnLeaguesSTCode";
            this.ColumnLeaguesSTCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLeaguesSTCode.Width = 80;
            // 
            // ColumnLeaguesSTName
            // 
            this.ColumnLeaguesSTName.HeaderText = "Super Ticker Name";
            this.ColumnLeaguesSTName.Name = "ColumnLeaguesSTName";
            this.ColumnLeaguesSTName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLeaguesSTName.Width = 274;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(502, 454);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pictureBoxEnabled);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "SolveLia Reader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageRun.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageSetup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageLeagues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues)).EndInit();
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnabled)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageRun;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonTestDBConnect;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPort;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.Windows.Forms.Button buttonReadNow;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBoxLoading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList imageListValidation;
        private System.Windows.Forms.Timer timerDaily;
        private System.Windows.Forms.Timer timerHeartbeat;
        private System.Windows.Forms.TextBox textBoxAPIKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxEnabled;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readTodaysLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportABugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactSelveTraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dateTimeOnair;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dateTimeExpiry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPageLeagues;
        private System.Windows.Forms.DataGridView gridLeagues;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLeaguesDatafeedCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLeaguesSTCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLeaguesSTName;
    }
}
