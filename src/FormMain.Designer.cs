namespace dummyReader
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            textBoxStatus = new System.Windows.Forms.TextBox();
            radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            imageListControls = new System.Windows.Forms.ImageList(components);
            textBoxClock = new System.Windows.Forms.TextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            textBoxInstance = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            textBoxFlowURL = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            radButtonGetDBInfo = new Telerik.WinControls.UI.RadButton();
            radButtonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            textBoxMysqlServer = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            timerDatafeed = new System.Windows.Forms.Timer(components);
            bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            toolTip = new System.Windows.Forms.ToolTip(components);
            pictureBoxDeleteStock = new System.Windows.Forms.PictureBox();
            radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            radPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            radButtonReadNow = new Telerik.WinControls.UI.RadButton();
            radPageQuotes = new Telerik.WinControls.UI.RadPageViewPage();
            textBox3 = new System.Windows.Forms.TextBox();
            buttonExportStocks = new System.Windows.Forms.Button();
            buttonImportStocks = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            gridStocks = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label12 = new System.Windows.Forms.Label();
            comboBoxTopics = new System.Windows.Forms.ComboBox();
            buttonAddStock = new System.Windows.Forms.Button();
            label11 = new System.Windows.Forms.Label();
            textBoxSymbol = new System.Windows.Forms.TextBox();
            radPageTopics = new Telerik.WinControls.UI.RadPageViewPage();
            buttonAddTopic = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            textBoxTopic = new System.Windows.Forms.TextBox();
            radPageBloomberg = new Telerik.WinControls.UI.RadPageViewPage();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            textBoxApiPassword = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            textBoxApiUserid = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            radPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            imageListStatus = new System.Windows.Forms.ImageList(components);
            saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            openFileDialogExport = new System.Windows.Forms.OpenFileDialog();
            timerTestDatabase = new System.Windows.Forms.Timer(components);
            bgWorkerTestDatabase = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)radButtonPlayPause).BeginInit();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radButtonGetDBInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radButtonTestDBConnect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDBStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeleteStock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radPageViewMain).BeginInit();
            radPageViewMain.SuspendLayout();
            radPageRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radGroupBox2).BeginInit();
            radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radButtonReadNow).BeginInit();
            radPageQuotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridStocks).BeginInit();
            radPageTopics.SuspendLayout();
            radPageBloomberg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDatafeedInterval).BeginInit();
            radPageSetup.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxStatus
            // 
            textBoxStatus.BackColor = System.Drawing.Color.LemonChiffon;
            textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxStatus.Location = new System.Drawing.Point(28, 50);
            textBoxStatus.Multiline = true;
            textBoxStatus.Name = "textBoxStatus";
            textBoxStatus.ReadOnly = true;
            textBoxStatus.Size = new System.Drawing.Size(400, 110);
            textBoxStatus.TabIndex = 0;
            textBoxStatus.TabStop = false;
            // 
            // radButtonPlayPause
            // 
            radButtonPlayPause.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radButtonPlayPause.ImageIndex = 3;
            radButtonPlayPause.ImageList = imageListControls;
            radButtonPlayPause.Location = new System.Drawing.Point(213, 51);
            radButtonPlayPause.Name = "radButtonPlayPause";
            radButtonPlayPause.RootElement.ControlBounds = new System.Drawing.Rectangle(213, 51, 110, 24);
            radButtonPlayPause.Size = new System.Drawing.Size(34, 37);
            radButtonPlayPause.TabIndex = 1;
            radButtonPlayPause.Click += new System.EventHandler(radButtonPlayPause_Click);
            // 
            // imageListControls
            // 
            imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            imageListControls.Images.SetKeyName(0, "");
            imageListControls.Images.SetKeyName(1, "");
            imageListControls.Images.SetKeyName(2, "");
            imageListControls.Images.SetKeyName(3, "");
            imageListControls.Images.SetKeyName(4, "");
            // 
            // textBoxClock
            // 
            textBoxClock.BackColor = System.Drawing.Color.LemonChiffon;
            textBoxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxClock.Location = new System.Drawing.Point(28, 47);
            textBoxClock.Name = "textBoxClock";
            textBoxClock.ReadOnly = true;
            textBoxClock.Size = new System.Drawing.Size(161, 44);
            textBoxClock.TabIndex = 0;
            textBoxClock.TabStop = false;
            textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(textBoxInstance);
            groupBox5.Controls.Add(label1);
            groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox5.Location = new System.Drawing.Point(8, 3);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(464, 64);
            groupBox5.TabIndex = 0;
            groupBox5.TabStop = false;
            groupBox5.Text = "Instance";
            // 
            // textBoxInstance
            // 
            textBoxInstance.BackColor = System.Drawing.Color.White;
            textBoxInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxInstance.Location = new System.Drawing.Point(77, 24);
            textBoxInstance.Name = "textBoxInstance";
            textBoxInstance.Size = new System.Drawing.Size(272, 22);
            textBoxInstance.TabIndex = 34;
            textBoxInstance.TextChanged += new System.EventHandler(textBoxInstance_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(8, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(45, 16);
            label1.TabIndex = 35;
            label1.Text = "Name";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(comboBoxContentGroup);
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox1.Location = new System.Drawing.Point(7, 253);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(465, 61);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Content Group";
            // 
            // comboBoxContentGroup
            // 
            comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxContentGroup.Enabled = false;
            comboBoxContentGroup.FormattingEnabled = true;
            comboBoxContentGroup.Location = new System.Drawing.Point(12, 25);
            comboBoxContentGroup.Name = "comboBoxContentGroup";
            comboBoxContentGroup.Size = new System.Drawing.Size(321, 24);
            comboBoxContentGroup.Sorted = true;
            comboBoxContentGroup.TabIndex = 16;
            comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(comboBoxContentGroup_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(textBoxFlowURL);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(radButtonGetDBInfo);
            groupBox3.Controls.Add(radButtonTestDBConnect);
            groupBox3.Controls.Add(textBoxMysqlDatabase);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(textBoxMysqlPassword);
            groupBox3.Controls.Add(textBoxMysqlUserid);
            groupBox3.Controls.Add(textBoxMysqlServer);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(label7);
            groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox3.Location = new System.Drawing.Point(7, 73);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(465, 174);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "MySQL";
            // 
            // textBoxFlowURL
            // 
            textBoxFlowURL.BackColor = System.Drawing.Color.White;
            textBoxFlowURL.Location = new System.Drawing.Point(78, 21);
            textBoxFlowURL.Name = "textBoxFlowURL";
            textBoxFlowURL.Size = new System.Drawing.Size(255, 22);
            textBoxFlowURL.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(9, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(66, 16);
            label2.TabIndex = 41;
            label2.Text = "Flow URL";
            // 
            // radButtonGetDBInfo
            // 
            radButtonGetDBInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radButtonGetDBInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radButtonGetDBInfo.Location = new System.Drawing.Point(345, 21);
            radButtonGetDBInfo.Name = "radButtonGetDBInfo";
            radButtonGetDBInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(345, 21, 110, 24);
            radButtonGetDBInfo.Size = new System.Drawing.Size(107, 37);
            radButtonGetDBInfo.TabIndex = 5;
            radButtonGetDBInfo.Text = "Get DB Info from Flow URL";
            radButtonGetDBInfo.TextWrap = true;
            radButtonGetDBInfo.Click += new System.EventHandler(radButtonGetDBInfo_Click);
            // 
            // radButtonTestDBConnect
            // 
            radButtonTestDBConnect.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radButtonTestDBConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radButtonTestDBConnect.Location = new System.Drawing.Point(345, 122);
            radButtonTestDBConnect.Name = "radButtonTestDBConnect";
            radButtonTestDBConnect.RootElement.ControlBounds = new System.Drawing.Rectangle(345, 122, 110, 24);
            radButtonTestDBConnect.Size = new System.Drawing.Size(107, 37);
            radButtonTestDBConnect.TabIndex = 37;
            radButtonTestDBConnect.Text = "Test Connection";
            radButtonTestDBConnect.Click += new System.EventHandler(buttonTestDBConnect_Click);
            // 
            // textBoxMysqlDatabase
            // 
            textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            textBoxMysqlDatabase.Location = new System.Drawing.Point(78, 79);
            textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            textBoxMysqlDatabase.Size = new System.Drawing.Size(255, 22);
            textBoxMysqlDatabase.TabIndex = 2;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Location = new System.Drawing.Point(9, 81);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(68, 16);
            label8.TabIndex = 35;
            label8.Text = "Database";
            // 
            // textBoxMysqlPassword
            // 
            textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            textBoxMysqlPassword.Location = new System.Drawing.Point(78, 137);
            textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            textBoxMysqlPassword.PasswordChar = '*';
            textBoxMysqlPassword.Size = new System.Drawing.Size(255, 22);
            textBoxMysqlPassword.TabIndex = 4;
            textBoxMysqlPassword.Text = "YOUR_DB_PASSWORD";
            // 
            // textBoxMysqlUserid
            // 
            textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            textBoxMysqlUserid.Location = new System.Drawing.Point(78, 108);
            textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            textBoxMysqlUserid.Size = new System.Drawing.Size(255, 22);
            textBoxMysqlUserid.TabIndex = 3;
            // 
            // textBoxMysqlServer
            // 
            textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            textBoxMysqlServer.Location = new System.Drawing.Point(78, 50);
            textBoxMysqlServer.Name = "textBoxMysqlServer";
            textBoxMysqlServer.Size = new System.Drawing.Size(255, 22);
            textBoxMysqlServer.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(9, 111);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(48, 16);
            label4.TabIndex = 32;
            label4.Text = "Userid";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Location = new System.Drawing.Point(9, 140);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(68, 16);
            label6.TabIndex = 33;
            label6.Text = "Password";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Location = new System.Drawing.Point(9, 53);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(48, 16);
            label7.TabIndex = 31;
            label7.Text = "Server";
            // 
            // label10
            // 
            label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(60, 467);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(190, 24);
            label10.TabIndex = 5;
            label10.Text = "Database Connection";
            // 
            // pictureBoxDBStatus
            // 
            pictureBoxDBStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            pictureBoxDBStatus.ErrorImage = null;
            pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            pictureBoxDBStatus.Location = new System.Drawing.Point(22, 463);
            pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            pictureBoxDBStatus.TabIndex = 7;
            pictureBoxDBStatus.TabStop = false;
            // 
            // timerDatafeed
            // 
            timerDatafeed.Interval = 1000;
            timerDatafeed.Tick += new System.EventHandler(timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerDatafeed_DoWork);
            bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerLoading_DoWork);
            bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorkerLoading_RunWorkerCompleted);
            // 
            // pictureBoxDeleteStock
            // 
            pictureBoxDeleteStock.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDeleteStock.Image")));
            pictureBoxDeleteStock.Location = new System.Drawing.Point(10, 52);
            pictureBoxDeleteStock.Name = "pictureBoxDeleteStock";
            pictureBoxDeleteStock.Size = new System.Drawing.Size(22, 22);
            pictureBoxDeleteStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxDeleteStock.TabIndex = 81;
            pictureBoxDeleteStock.TabStop = false;
            toolTip.SetToolTip(pictureBoxDeleteStock, "Delete selected leader in grid");
            pictureBoxDeleteStock.Click += new System.EventHandler(pictureBoxDeleteStock_Click);
            // 
            // radPageViewMain
            // 
            radPageViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            radPageViewMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radPageViewMain.Controls.Add(radPageRun);
            radPageViewMain.Controls.Add(radPageQuotes);
            radPageViewMain.Controls.Add(radPageTopics);
            radPageViewMain.Controls.Add(radPageBloomberg);
            radPageViewMain.Controls.Add(radPageSetup);
            radPageViewMain.DefaultPage = radPageRun;
            radPageViewMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radPageViewMain.Location = new System.Drawing.Point(0, 0);
            radPageViewMain.Name = "radPageViewMain";
            radPageViewMain.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 400, 300);
            radPageViewMain.SelectedPage = radPageRun;
            radPageViewMain.Size = new System.Drawing.Size(500, 452);
            radPageViewMain.TabIndex = 0;
            radPageViewMain.SelectedPageChanged += new System.EventHandler(radPageViewMain_SelectedPageChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(radPageViewMain.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // radPageRun
            // 
            radPageRun.Controls.Add(radGroupBox2);
            radPageRun.Controls.Add(radGroupBox1);
            radPageRun.ItemSize = new System.Drawing.SizeF(41F, 28F);
            radPageRun.Location = new System.Drawing.Point(10, 37);
            radPageRun.Name = "radPageRun";
            radPageRun.Size = new System.Drawing.Size(479, 404);
            radPageRun.Text = "Run";
            // 
            // radGroupBox2
            // 
            radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBox2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radGroupBox2.Controls.Add(textBoxStatus);
            radGroupBox2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            radGroupBox2.HeaderText = "Status";
            radGroupBox2.Location = new System.Drawing.Point(12, 167);
            radGroupBox2.Name = "radGroupBox2";
            radGroupBox2.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 167, 200, 100);
            radGroupBox2.Size = new System.Drawing.Size(456, 183);
            radGroupBox2.TabIndex = 9;
            radGroupBox2.Text = "Status";
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radGroupBox1.Controls.Add(radButtonReadNow);
            radGroupBox1.Controls.Add(textBoxClock);
            radGroupBox1.Controls.Add(radButtonPlayPause);
            radGroupBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            radGroupBox1.HeaderText = "Countdown";
            radGroupBox1.Location = new System.Drawing.Point(12, 25);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 25, 200, 100);
            radGroupBox1.Size = new System.Drawing.Size(456, 114);
            radGroupBox1.TabIndex = 8;
            radGroupBox1.Text = "Countdown";
            // 
            // radButtonReadNow
            // 
            radButtonReadNow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            radButtonReadNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radButtonReadNow.Location = new System.Drawing.Point(294, 51);
            radButtonReadNow.Name = "radButtonReadNow";
            radButtonReadNow.RootElement.ControlBounds = new System.Drawing.Rectangle(294, 51, 110, 24);
            radButtonReadNow.Size = new System.Drawing.Size(134, 38);
            radButtonReadNow.TabIndex = 38;
            radButtonReadNow.Text = "Read Now";
            radButtonReadNow.Click += new System.EventHandler(buttonReadNow_Click);
            // 
            // radPageQuotes
            // 
            radPageQuotes.BackColor = System.Drawing.Color.White;
            radPageQuotes.Controls.Add(textBox3);
            radPageQuotes.Controls.Add(buttonExportStocks);
            radPageQuotes.Controls.Add(buttonImportStocks);
            radPageQuotes.Controls.Add(pictureBoxDeleteStock);
            radPageQuotes.Controls.Add(textBox1);
            radPageQuotes.Controls.Add(gridStocks);
            radPageQuotes.Controls.Add(label12);
            radPageQuotes.Controls.Add(comboBoxTopics);
            radPageQuotes.Controls.Add(buttonAddStock);
            radPageQuotes.Controls.Add(label11);
            radPageQuotes.Controls.Add(textBoxSymbol);
            radPageQuotes.ItemSize = new System.Drawing.SizeF(60F, 28F);
            radPageQuotes.Location = new System.Drawing.Point(10, 37);
            radPageQuotes.Name = "radPageQuotes";
            radPageQuotes.Size = new System.Drawing.Size(479, 404);
            radPageQuotes.Text = "Quotes";
            // 
            // textBox3
            // 
            textBox3.BackColor = System.Drawing.Color.White;
            textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox3.Location = new System.Drawing.Point(349, 98);
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(122, 95);
            textBox3.TabIndex = 84;
            textBox3.TabStop = false;
            textBox3.Text = "Stocks can be imported/exported to/from text files. Text files have one Bloomberg symbol per line.";
            // 
            // buttonExportStocks
            // 
            buttonExportStocks.Location = new System.Drawing.Point(349, 228);
            buttonExportStocks.Name = "buttonExportStocks";
            buttonExportStocks.Size = new System.Drawing.Size(122, 23);
            buttonExportStocks.TabIndex = 83;
            buttonExportStocks.Text = "Export";
            buttonExportStocks.UseVisualStyleBackColor = true;
            buttonExportStocks.Click += new System.EventHandler(buttonExportStocks_Click);
            // 
            // buttonImportStocks
            // 
            buttonImportStocks.Location = new System.Drawing.Point(349, 199);
            buttonImportStocks.Name = "buttonImportStocks";
            buttonImportStocks.Size = new System.Drawing.Size(122, 23);
            buttonImportStocks.TabIndex = 82;
            buttonImportStocks.Text = "Import";
            buttonImportStocks.UseVisualStyleBackColor = true;
            buttonImportStocks.Click += new System.EventHandler(buttonImportStocks_Click);
            // 
            // textBox1
            // 
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox1.Location = new System.Drawing.Point(349, 14);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(122, 52);
            textBox1.TabIndex = 80;
            textBox1.TabStop = false;
            textBox1.Text = "Only topics created with this Reader will be displayed.";
            // 
            // gridStocks
            // 
            gridStocks.AllowUserToAddRows = false;
            gridStocks.AllowUserToDeleteRows = false;
            gridStocks.AllowUserToResizeRows = false;
            gridStocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            gridStocks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridStocks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn2});
            gridStocks.Location = new System.Drawing.Point(7, 50);
            gridStocks.Name = "gridStocks";
            gridStocks.RowHeadersWidth = 25;
            gridStocks.Size = new System.Drawing.Size(330, 346);
            gridStocks.StandardTab = true;
            gridStocks.TabIndex = 78;
            gridStocks.TabStop = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Stocks";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 284;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 17);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(43, 16);
            label12.TabIndex = 79;
            label12.Text = "Topic";
            // 
            // comboBoxTopics
            // 
            comboBoxTopics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxTopics.FormattingEnabled = true;
            comboBoxTopics.ItemHeight = 15;
            comboBoxTopics.Location = new System.Drawing.Point(63, 14);
            comboBoxTopics.Name = "comboBoxTopics";
            comboBoxTopics.Size = new System.Drawing.Size(274, 23);
            comboBoxTopics.Sorted = true;
            comboBoxTopics.TabIndex = 74;
            comboBoxTopics.SelectedIndexChanged += new System.EventHandler(comboBoxTopics_SelectedIndexChanged);
            // 
            // buttonAddStock
            // 
            buttonAddStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonAddStock.Location = new System.Drawing.Point(349, 366);
            buttonAddStock.Name = "buttonAddStock";
            buttonAddStock.Size = new System.Drawing.Size(122, 30);
            buttonAddStock.TabIndex = 76;
            buttonAddStock.Text = "Add Stock (F5)";
            buttonAddStock.UseVisualStyleBackColor = true;
            buttonAddStock.Click += new System.EventHandler(buttonAddStock_Click);
            // 
            // label11
            // 
            label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(346, 316);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(54, 16);
            label11.TabIndex = 77;
            label11.Text = "Symbol";
            // 
            // textBoxSymbol
            // 
            textBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            textBoxSymbol.Location = new System.Drawing.Point(349, 335);
            textBoxSymbol.Name = "textBoxSymbol";
            textBoxSymbol.Size = new System.Drawing.Size(122, 21);
            textBoxSymbol.TabIndex = 75;
            // 
            // radPageTopics
            // 
            radPageTopics.BackColor = System.Drawing.Color.White;
            radPageTopics.Controls.Add(buttonAddTopic);
            radPageTopics.Controls.Add(label9);
            radPageTopics.Controls.Add(textBoxTopic);
            radPageTopics.ItemSize = new System.Drawing.SizeF(56F, 28F);
            radPageTopics.Location = new System.Drawing.Point(10, 37);
            radPageTopics.Name = "radPageTopics";
            radPageTopics.Size = new System.Drawing.Size(479, 404);
            radPageTopics.Text = "Topics";
            // 
            // buttonAddTopic
            // 
            buttonAddTopic.Location = new System.Drawing.Point(370, 14);
            buttonAddTopic.Name = "buttonAddTopic";
            buttonAddTopic.Size = new System.Drawing.Size(93, 23);
            buttonAddTopic.TabIndex = 66;
            buttonAddTopic.Text = "Add Topic";
            buttonAddTopic.UseVisualStyleBackColor = true;
            buttonAddTopic.Click += new System.EventHandler(buttonAddTopic_Click);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 17);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(43, 16);
            label9.TabIndex = 67;
            label9.Text = "Topic";
            // 
            // textBoxTopic
            // 
            textBoxTopic.Location = new System.Drawing.Point(63, 14);
            textBoxTopic.Name = "textBoxTopic";
            textBoxTopic.Size = new System.Drawing.Size(283, 21);
            textBoxTopic.TabIndex = 65;
            // 
            // radPageBloomberg
            // 
            radPageBloomberg.Controls.Add(label15);
            radPageBloomberg.Controls.Add(label16);
            radPageBloomberg.Controls.Add(numericUpDownDatafeedInterval);
            radPageBloomberg.Controls.Add(textBoxApiPassword);
            radPageBloomberg.Controls.Add(label14);
            radPageBloomberg.Controls.Add(textBoxApiUserid);
            radPageBloomberg.Controls.Add(label5);
            radPageBloomberg.ItemSize = new System.Drawing.SizeF(82F, 28F);
            radPageBloomberg.Location = new System.Drawing.Point(10, 37);
            radPageBloomberg.Name = "radPageBloomberg";
            radPageBloomberg.Size = new System.Drawing.Size(479, 404);
            radPageBloomberg.Text = "Bloomberg";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(12, 88);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(79, 16);
            label15.TabIndex = 46;
            label15.Text = "Read every";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = System.Drawing.Color.Transparent;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new System.Drawing.Point(148, 89);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(60, 16);
            label16.TabIndex = 47;
            label16.Text = "seconds";
            // 
            // numericUpDownDatafeedInterval
            // 
            numericUpDownDatafeedInterval.BackColor = System.Drawing.Color.White;
            numericUpDownDatafeedInterval.Location = new System.Drawing.Point(95, 86);
            numericUpDownDatafeedInterval.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            numericUpDownDatafeedInterval.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            numericUpDownDatafeedInterval.Size = new System.Drawing.Size(50, 21);
            numericUpDownDatafeedInterval.TabIndex = 45;
            numericUpDownDatafeedInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericUpDownDatafeedInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(numericUpDownDatafeedInterval_ValueChanged_1);
            // 
            // textBoxApiPassword
            // 
            textBoxApiPassword.BackColor = System.Drawing.Color.White;
            textBoxApiPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxApiPassword.Location = new System.Drawing.Point(95, 46);
            textBoxApiPassword.Name = "textBoxApiPassword";
            textBoxApiPassword.Size = new System.Drawing.Size(242, 22);
            textBoxApiPassword.TabIndex = 1;
            textBoxApiPassword.TextChanged += new System.EventHandler(textBoxApiPassword_TextChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new System.Drawing.Point(12, 49);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(68, 16);
            label14.TabIndex = 44;
            label14.Text = "Password";
            // 
            // textBoxApiUserid
            // 
            textBoxApiUserid.BackColor = System.Drawing.Color.White;
            textBoxApiUserid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxApiUserid.Location = new System.Drawing.Point(95, 18);
            textBoxApiUserid.Name = "textBoxApiUserid";
            textBoxApiUserid.Size = new System.Drawing.Size(242, 22);
            textBoxApiUserid.TabIndex = 0;
            textBoxApiUserid.TextChanged += new System.EventHandler(textBoxApiUserid_TextChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(12, 21);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(48, 16);
            label5.TabIndex = 37;
            label5.Text = "Userid";
            // 
            // radPageSetup
            // 
            radPageSetup.Controls.Add(groupBox5);
            radPageSetup.Controls.Add(groupBox1);
            radPageSetup.Controls.Add(groupBox3);
            radPageSetup.ItemSize = new System.Drawing.SizeF(52F, 28F);
            radPageSetup.Location = new System.Drawing.Point(10, 37);
            radPageSetup.Name = "radPageSetup";
            radPageSetup.Size = new System.Drawing.Size(479, 404);
            radPageSetup.Text = "Setup";
            // 
            // imageListStatus
            // 
            imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            imageListStatus.Images.SetKeyName(0, "green_light.png");
            imageListStatus.Images.SetKeyName(1, "red_light.png");
            // 
            // timerTestDatabase
            // 
            timerTestDatabase.Interval = 300000;
            timerTestDatabase.Tick += new System.EventHandler(timerTestDatabase_Tick);
            // 
            // bgWorkerTestDatabase
            // 
            bgWorkerTestDatabase.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerTestDatabase_DoWork);
            bgWorkerTestDatabase.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorkerTestDatabase_RunWorkerCompleted);
            // 
            // FormMain
            // 
            AcceptButton = radButtonReadNow;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Gainsboro;
            ClientSize = new System.Drawing.Size(499, 508);
            Controls.Add(radPageViewMain);
            Controls.Add(pictureBoxDBStatus);
            Controls.Add(label10);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FormMain";
            Text = "Bloomberg Reader";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormMain_FormClosed);
            Load += new System.EventHandler(FormMain_Load);
            KeyUp += new System.Windows.Forms.KeyEventHandler(FormMain_KeyUp);
            ((System.ComponentModel.ISupportInitialize)radButtonPlayPause).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radButtonGetDBInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)radButtonTestDBConnect).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDBStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeleteStock).EndInit();
            ((System.ComponentModel.ISupportInitialize)radPageViewMain).EndInit();
            radPageViewMain.ResumeLayout(false);
            radPageRun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radGroupBox2).EndInit();
            radGroupBox2.ResumeLayout(false);
            radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radButtonReadNow).EndInit();
            radPageQuotes.ResumeLayout(false);
            radPageQuotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridStocks).EndInit();
            radPageTopics.ResumeLayout(false);
            radPageTopics.PerformLayout();
            radPageBloomberg.ResumeLayout(false);
            radPageBloomberg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDatafeedInterval).EndInit();
            radPageSetup.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxInstance;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageRun;
        private Telerik.WinControls.UI.RadPageViewPage radPageSetup;
        private Telerik.WinControls.UI.RadButton radButtonTestDBConnect;
        private Telerik.WinControls.UI.RadButton radButtonReadNow;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.ImageList imageListStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton radButtonGetDBInfo;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private Telerik.WinControls.UI.RadPageViewPage radPageQuotes;
        private System.Windows.Forms.PictureBox pictureBoxDeleteStock;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridView gridStocks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxTopics;
        private System.Windows.Forms.Button buttonAddStock;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxSymbol;
        private Telerik.WinControls.UI.RadPageViewPage radPageTopics;
        private System.Windows.Forms.Button buttonAddTopic;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxTopic;
        private Telerik.WinControls.UI.RadPageViewPage radPageBloomberg;
        private System.Windows.Forms.TextBox textBoxApiUserid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button buttonExportStocks;
        private System.Windows.Forms.Button buttonImportStocks;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
        private System.Windows.Forms.OpenFileDialog openFileDialogExport;
        private System.Windows.Forms.Timer timerTestDatabase;
        private System.ComponentModel.BackgroundWorker bgWorkerTestDatabase;
        private System.Windows.Forms.TextBox textBoxApiPassword;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
    }
}
