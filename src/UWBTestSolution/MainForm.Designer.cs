namespace UWBTestSolution
{
    partial class MainForm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbCh9 = new System.Windows.Forms.RadioButton();
            this.rbCh5 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbRxPortFinal = new System.Windows.Forms.RadioButton();
            this.rbRxPortCal = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbSelfTest = new System.Windows.Forms.RadioButton();
            this.rbTxStart = new System.Windows.Forms.RadioButton();
            this.rbRxContinous = new System.Windows.Forms.RadioButton();
            this.rbRxSingle = new System.Windows.Forms.RadioButton();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbDevice = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelSelfTest = new System.Windows.Forms.Panel();
            this.txtLoopbackCnt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panelCommon = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTxOutputPower = new System.Windows.Forms.TextBox();
            this.txtRxFilterNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDigitalAtten = new System.Windows.Forms.TextBox();
            this.txtRxPacketNumber = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbCableLoss = new System.Windows.Forms.GroupBox();
            this.txtCh9FinalLoss = new System.Windows.Forms.TextBox();
            this.txtCh9CalLoss = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCh5FinalLoss = new System.Windows.Forms.TextBox();
            this.txtCh5CalLoss = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.lblNotice = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSelfTest = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtPER = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSNR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRSSI = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphReset = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRx = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panelSelfTest.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.gbCableLoss.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panelRx.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(13, 247);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 232);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Anchor Setting";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbCh9);
            this.panel4.Controls.Add(this.rbCh5);
            this.panel4.Location = new System.Drawing.Point(29, 145);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(222, 47);
            this.panel4.TabIndex = 20;
            // 
            // rbCh9
            // 
            this.rbCh9.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCh9.Location = new System.Drawing.Point(113, 4);
            this.rbCh9.Name = "rbCh9";
            this.rbCh9.Size = new System.Drawing.Size(98, 40);
            this.rbCh9.TabIndex = 1;
            this.rbCh9.TabStop = true;
            this.rbCh9.Text = "9Ch";
            this.rbCh9.UseVisualStyleBackColor = true;
            this.rbCh9.CheckedChanged += new System.EventHandler(this.rbCh9_CheckedChanged);
            // 
            // rbCh5
            // 
            this.rbCh5.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCh5.Location = new System.Drawing.Point(4, 4);
            this.rbCh5.Name = "rbCh5";
            this.rbCh5.Size = new System.Drawing.Size(102, 40);
            this.rbCh5.TabIndex = 0;
            this.rbCh5.TabStop = true;
            this.rbCh5.Text = "5Ch";
            this.rbCh5.UseVisualStyleBackColor = true;
            this.rbCh5.CheckedChanged += new System.EventHandler(this.rbCh5_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbRxPortFinal);
            this.panel3.Controls.Add(this.rbRxPortCal);
            this.panel3.Location = new System.Drawing.Point(29, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(222, 47);
            this.panel3.TabIndex = 19;
            // 
            // rbRxPortFinal
            // 
            this.rbRxPortFinal.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRxPortFinal.Location = new System.Drawing.Point(113, 4);
            this.rbRxPortFinal.Name = "rbRxPortFinal";
            this.rbRxPortFinal.Size = new System.Drawing.Size(98, 40);
            this.rbRxPortFinal.TabIndex = 1;
            this.rbRxPortFinal.TabStop = true;
            this.rbRxPortFinal.Text = "Final";
            this.rbRxPortFinal.UseVisualStyleBackColor = true;
            this.rbRxPortFinal.CheckedChanged += new System.EventHandler(this.rbRxPortFinal_CheckedChanged);
            // 
            // rbRxPortCal
            // 
            this.rbRxPortCal.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRxPortCal.Location = new System.Drawing.Point(4, 4);
            this.rbRxPortCal.Name = "rbRxPortCal";
            this.rbRxPortCal.Size = new System.Drawing.Size(102, 40);
            this.rbRxPortCal.TabIndex = 0;
            this.rbRxPortCal.TabStop = true;
            this.rbRxPortCal.Text = "Cal";
            this.rbRxPortCal.UseVisualStyleBackColor = true;
            this.rbRxPortCal.CheckedChanged += new System.EventHandler(this.rbRxPortCal_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.btnInit);
            this.groupBox3.Controls.Add(this.btnStop);
            this.groupBox3.Location = new System.Drawing.Point(269, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(294, 199);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Measure";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbSelfTest);
            this.panel2.Controls.Add(this.rbTxStart);
            this.panel2.Controls.Add(this.rbRxContinous);
            this.panel2.Controls.Add(this.rbRxSingle);
            this.panel2.Location = new System.Drawing.Point(18, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(158, 151);
            this.panel2.TabIndex = 10;
            // 
            // rbSelfTest
            // 
            this.rbSelfTest.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSelfTest.Location = new System.Drawing.Point(3, 112);
            this.rbSelfTest.Name = "rbSelfTest";
            this.rbSelfTest.Size = new System.Drawing.Size(142, 33);
            this.rbSelfTest.TabIndex = 22;
            this.rbSelfTest.TabStop = true;
            this.rbSelfTest.Text = "Self-Test";
            this.rbSelfTest.UseVisualStyleBackColor = true;
            this.rbSelfTest.CheckedChanged += new System.EventHandler(this.rbSelfTest_CheckedChanged);
            // 
            // rbTxStart
            // 
            this.rbTxStart.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbTxStart.Location = new System.Drawing.Point(3, 77);
            this.rbTxStart.Name = "rbTxStart";
            this.rbTxStart.Size = new System.Drawing.Size(142, 33);
            this.rbTxStart.TabIndex = 21;
            this.rbTxStart.TabStop = true;
            this.rbTxStart.Text = "Tx Start";
            this.rbTxStart.UseVisualStyleBackColor = true;
            this.rbTxStart.CheckedChanged += new System.EventHandler(this.rbTxStart_CheckedChanged);
            // 
            // rbRxContinous
            // 
            this.rbRxContinous.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRxContinous.Location = new System.Drawing.Point(3, 42);
            this.rbRxContinous.Name = "rbRxContinous";
            this.rbRxContinous.Size = new System.Drawing.Size(142, 33);
            this.rbRxContinous.TabIndex = 20;
            this.rbRxContinous.TabStop = true;
            this.rbRxContinous.Text = "Rx (Continous)";
            this.rbRxContinous.UseVisualStyleBackColor = true;
            this.rbRxContinous.CheckedChanged += new System.EventHandler(this.rbRxContinous_CheckedChanged);
            // 
            // rbRxSingle
            // 
            this.rbRxSingle.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRxSingle.Location = new System.Drawing.Point(3, 6);
            this.rbRxSingle.Name = "rbRxSingle";
            this.rbRxSingle.Size = new System.Drawing.Size(142, 33);
            this.rbRxSingle.TabIndex = 19;
            this.rbRxSingle.TabStop = true;
            this.rbRxSingle.Text = "Rx (Single)";
            this.rbRxSingle.UseVisualStyleBackColor = true;
            this.rbRxSingle.CheckedChanged += new System.EventHandler(this.rbRxSingle_CheckedChanged);
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(182, 40);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(93, 58);
            this.btnInit.TabIndex = 8;
            this.btnInit.Text = "Init";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(182, 119);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(93, 58);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Channel Select";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Rx Port Select";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(19, 46);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(176, 36);
            this.btnConnect.TabIndex = 15;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(115, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 26);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.IntegralHeight = false;
            this.cbDevice.Location = new System.Drawing.Point(19, 13);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.Size = new System.Drawing.Size(93, 28);
            this.cbDevice.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1198, 113);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::UWBTestSolution.Properties.Resources.s3;
            this.pictureBox1.Location = new System.Drawing.Point(979, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 84);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Bookman Old Style", 28.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1192, 56);
            this.label1.TabIndex = 1;
            this.label1.Text = "UWB RF Test Solution";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelRx);
            this.groupBox2.Controls.Add(this.panelSelfTest);
            this.groupBox2.Controls.Add(this.panelCommon);
            this.groupBox2.Location = new System.Drawing.Point(12, 485);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(573, 182);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameter Setting";
            // 
            // panelSelfTest
            // 
            this.panelSelfTest.Controls.Add(this.txtLoopbackCnt);
            this.panelSelfTest.Controls.Add(this.label16);
            this.panelSelfTest.Location = new System.Drawing.Point(350, 39);
            this.panelSelfTest.Name = "panelSelfTest";
            this.panelSelfTest.Size = new System.Drawing.Size(214, 117);
            this.panelSelfTest.TabIndex = 19;
            // 
            // txtLoopbackCnt
            // 
            this.txtLoopbackCnt.Location = new System.Drawing.Point(5, 74);
            this.txtLoopbackCnt.Name = "txtLoopbackCnt";
            this.txtLoopbackCnt.Size = new System.Drawing.Size(70, 27);
            this.txtLoopbackCnt.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(3, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 40);
            this.label16.TabIndex = 0;
            this.label16.Text = "Loopback Count";
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.label10);
            this.panelCommon.Controls.Add(this.txtTxOutputPower);
            this.panelCommon.Controls.Add(this.txtRxFilterNumber);
            this.panelCommon.Controls.Add(this.label8);
            this.panelCommon.Controls.Add(this.txtDigitalAtten);
            this.panelCommon.Controls.Add(this.txtRxPacketNumber);
            this.panelCommon.Controls.Add(this.label9);
            this.panelCommon.Controls.Add(this.label7);
            this.panelCommon.Location = new System.Drawing.Point(8, 39);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new System.Drawing.Size(327, 117);
            this.panelCommon.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(239, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 44);
            this.label10.TabIndex = 24;
            this.label10.Text = "Tx Output Power";
            // 
            // txtTxOutputPower
            // 
            this.txtTxOutputPower.Location = new System.Drawing.Point(239, 74);
            this.txtTxOutputPower.Name = "txtTxOutputPower";
            this.txtTxOutputPower.Size = new System.Drawing.Size(70, 27);
            this.txtTxOutputPower.TabIndex = 25;
            this.txtTxOutputPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxOutputPower_KeyPress);
            // 
            // txtRxFilterNumber
            // 
            this.txtRxFilterNumber.Location = new System.Drawing.Point(163, 74);
            this.txtRxFilterNumber.Name = "txtRxFilterNumber";
            this.txtRxFilterNumber.Size = new System.Drawing.Size(70, 27);
            this.txtRxFilterNumber.TabIndex = 23;
            this.txtRxFilterNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RxFilterNumber_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(164, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 44);
            this.label8.TabIndex = 22;
            this.label8.Text = "Rx Filter Number";
            // 
            // txtDigitalAtten
            // 
            this.txtDigitalAtten.Location = new System.Drawing.Point(87, 74);
            this.txtDigitalAtten.Name = "txtDigitalAtten";
            this.txtDigitalAtten.Size = new System.Drawing.Size(70, 27);
            this.txtDigitalAtten.TabIndex = 20;
            this.txtDigitalAtten.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DigitalAtten_KeyPress);
            // 
            // txtRxPacketNumber
            // 
            this.txtRxPacketNumber.Location = new System.Drawing.Point(11, 74);
            this.txtRxPacketNumber.Name = "txtRxPacketNumber";
            this.txtRxPacketNumber.Size = new System.Drawing.Size(70, 27);
            this.txtRxPacketNumber.TabIndex = 18;
            this.txtRxPacketNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RxPacketNumber_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(96, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 44);
            this.label9.TabIndex = 15;
            this.label9.Text = "Digital Atten";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 44);
            this.label7.TabIndex = 13;
            this.label7.Text = "Rx Packet Number";
            // 
            // gbCableLoss
            // 
            this.gbCableLoss.Controls.Add(this.txtCh9FinalLoss);
            this.gbCableLoss.Controls.Add(this.txtCh9CalLoss);
            this.gbCableLoss.Controls.Add(this.label19);
            this.gbCableLoss.Controls.Add(this.label18);
            this.gbCableLoss.Controls.Add(this.txtCh5FinalLoss);
            this.gbCableLoss.Controls.Add(this.txtCh5CalLoss);
            this.gbCableLoss.Controls.Add(this.label17);
            this.gbCableLoss.Controls.Add(this.label13);
            this.gbCableLoss.Location = new System.Drawing.Point(1, 9);
            this.gbCableLoss.Name = "gbCableLoss";
            this.gbCableLoss.Size = new System.Drawing.Size(223, 130);
            this.gbCableLoss.TabIndex = 23;
            this.gbCableLoss.TabStop = false;
            this.gbCableLoss.Text = "Cable Loss";
            // 
            // txtCh9FinalLoss
            // 
            this.txtCh9FinalLoss.Location = new System.Drawing.Point(139, 91);
            this.txtCh9FinalLoss.Name = "txtCh9FinalLoss";
            this.txtCh9FinalLoss.Size = new System.Drawing.Size(65, 27);
            this.txtCh9FinalLoss.TabIndex = 7;
            this.txtCh9FinalLoss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCh9FinalLoss_KeyPress);
            // 
            // txtCh9CalLoss
            // 
            this.txtCh9CalLoss.Location = new System.Drawing.Point(64, 91);
            this.txtCh9CalLoss.Name = "txtCh9CalLoss";
            this.txtCh9CalLoss.Size = new System.Drawing.Size(65, 27);
            this.txtCh9CalLoss.TabIndex = 6;
            this.txtCh9CalLoss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCh9CalLoss_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 94);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(36, 20);
            this.label19.TabIndex = 5;
            this.label19.Text = "Ch9";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 20);
            this.label18.TabIndex = 4;
            this.label18.Text = "Ch5";
            // 
            // txtCh5FinalLoss
            // 
            this.txtCh5FinalLoss.Location = new System.Drawing.Point(139, 49);
            this.txtCh5FinalLoss.Name = "txtCh5FinalLoss";
            this.txtCh5FinalLoss.Size = new System.Drawing.Size(65, 27);
            this.txtCh5FinalLoss.TabIndex = 3;
            this.txtCh5FinalLoss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCh5FinalLoss_KeyPress);
            // 
            // txtCh5CalLoss
            // 
            this.txtCh5CalLoss.Location = new System.Drawing.Point(64, 49);
            this.txtCh5CalLoss.Name = "txtCh5CalLoss";
            this.txtCh5CalLoss.Size = new System.Drawing.Size(65, 27);
            this.txtCh5CalLoss.TabIndex = 2;
            this.txtCh5CalLoss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCh5CalLoss_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(139, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 20);
            this.label17.TabIndex = 1;
            this.label17.Text = "Final Port";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(63, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "Cal Port";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 681);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1228, 25);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 20);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(600, 19);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblNotice
            // 
            this.lblNotice.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblNotice.Location = new System.Drawing.Point(213, 49);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(353, 33);
            this.lblNotice.TabIndex = 15;
            this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblNotice);
            this.panel6.Controls.Add(this.cbDevice);
            this.panel6.Controls.Add(this.btnConnect);
            this.panel6.Controls.Add(this.btnRefresh);
            this.panel6.Location = new System.Drawing.Point(13, 139);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(572, 90);
            this.panel6.TabIndex = 14;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.txtSelfTest);
            this.panel5.Controls.Add(this.chart1);
            this.panel5.Controls.Add(this.txtPER);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.txtSNR);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.txtRSSI);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.menuStrip1);
            this.panel5.Location = new System.Drawing.Point(609, 139);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(601, 528);
            this.panel5.TabIndex = 15;
            // 
            // txtSelfTest
            // 
            this.txtSelfTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSelfTest.Location = new System.Drawing.Point(472, 483);
            this.txtSelfTest.Name = "txtSelfTest";
            this.txtSelfTest.ReadOnly = true;
            this.txtSelfTest.Size = new System.Drawing.Size(112, 27);
            this.txtSelfTest.TabIndex = 12;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(13, 40);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(571, 405);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // txtPER
            // 
            this.txtPER.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPER.Location = new System.Drawing.Point(322, 483);
            this.txtPER.Name = "txtPER";
            this.txtPER.ReadOnly = true;
            this.txtPER.Size = new System.Drawing.Size(112, 27);
            this.txtPER.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(172, 454);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "SNR";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSNR
            // 
            this.txtSNR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSNR.Location = new System.Drawing.Point(172, 483);
            this.txtSNR.Name = "txtSNR";
            this.txtSNR.ReadOnly = true;
            this.txtSNR.Size = new System.Drawing.Size(112, 27);
            this.txtSNR.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(16, 454);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "RSSI";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRSSI
            // 
            this.txtRSSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRSSI.Location = new System.Drawing.Point(19, 483);
            this.txtRSSI.Name = "txtRSSI";
            this.txtRSSI.ReadOnly = true;
            this.txtRSSI.Size = new System.Drawing.Size(112, 27);
            this.txtRSSI.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Location = new System.Drawing.Point(322, 454);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 17);
            this.label11.TabIndex = 7;
            this.label11.Text = "PER";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.Location = new System.Drawing.Point(472, 454);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 17);
            this.label12.TabIndex = 8;
            this.label12.Text = "Self-Test";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSave,
            this.menuGraphReset});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(599, 28);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(52, 24);
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuGraphReset
            // 
            this.menuGraphReset.Name = "menuGraphReset";
            this.menuGraphReset.Size = new System.Drawing.Size(99, 24);
            this.menuGraphReset.Text = "GraphReset";
            this.menuGraphReset.Click += new System.EventHandler(this.menuGraphReset_Click);
            // 
            // panelRx
            // 
            this.panelRx.Controls.Add(this.gbCableLoss);
            this.panelRx.Location = new System.Drawing.Point(338, 20);
            this.panelRx.Name = "panelRx";
            this.panelRx.Size = new System.Drawing.Size(234, 143);
            this.panelRx.TabIndex = 20;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1228, 706);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1240, 750);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UWB RF Test Solution";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panelSelfTest.ResumeLayout(false);
            this.panelSelfTest.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.gbCableLoss.ResumeLayout(false);
            this.gbCableLoss.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelRx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbDevice;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbRxContinous;
        private System.Windows.Forms.RadioButton rbRxSingle;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbCh9;
        private System.Windows.Forms.RadioButton rbCh5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbRxPortFinal;
        private System.Windows.Forms.RadioButton rbRxPortCal;
        private System.Windows.Forms.RadioButton rbSelfTest;
        private System.Windows.Forms.RadioButton rbTxStart;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel panelCommon;
        private System.Windows.Forms.GroupBox gbCableLoss;
        private System.Windows.Forms.TextBox txtCh5FinalLoss;
        private System.Windows.Forms.TextBox txtCh5CalLoss;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDigitalAtten;
        private System.Windows.Forms.TextBox txtRxPacketNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCh9FinalLoss;
        private System.Windows.Forms.TextBox txtCh9CalLoss;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtSelfTest;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TextBox txtPER;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSNR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRSSI;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuGraphReset;
        private System.Windows.Forms.TextBox txtRxFilterNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelSelfTest;
        private System.Windows.Forms.TextBox txtLoopbackCnt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTxOutputPower;
        private System.Windows.Forms.Panel panelRx;
    }
}
