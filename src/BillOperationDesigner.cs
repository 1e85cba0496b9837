/*
 * Builds the Bill Operation window: a toolbar and a four-tab control whose pages hold a till list,
 * a bill list, a grid and action buttons, then attaches each control's event handlers.
 */
namespace POS
{
    partial class BillOperation
    {
        public delegate void delPassData(string str, System.Windows.Forms.ComboBox scode, string fm);
        public delegate void delPassData1(string str, System.Windows.Forms.ComboBox scode, string fm);
        public delegate void delPassData2(string str, System.Windows.Forms.ComboBox scode, string fm);

        /// <summary>
        /// The four jobs of the screen, one tab each, in the order the tab handlers number them: settle a
        /// pending bill (0), undo a settlement (1), cancel a pending bill (2, its caption is what
        /// btrnBOk_Click checks) and undo a cancellation (3).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillOperation));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnUBSClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dgvUBS = new System.Windows.Forms.DataGridView();
            this.btnBClose = new System.Windows.Forms.Button();
            this.btrnBOk = new System.Windows.Forms.Button();
            this.btnUBClose = new System.Windows.Forms.Button();
            this.btnUBOk = new System.Windows.Forms.Button();
            this.dgvUBC = new System.Windows.Forms.DataGridView();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbComment = new System.Windows.Forms.ComboBox();
            this.txtUCName = new System.Windows.Forms.TextBox();
            this.txtCCode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtBCustName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cmbUBComments = new System.Windows.Forms.ComboBox();
            this.txtUBCustName = new System.Windows.Forms.TextBox();
            this.txtUBCustId = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbTBName = new System.Windows.Forms.ComboBox();
            this.txtTAmt = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMSMode = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.txtCustCredit = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbCBank = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.txtSAmt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTSBAmt = new System.Windows.Forms.TextBox();
            this.txtVoucher = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBalAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGrossPay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBillNo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNTotal = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbUBillNo = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbUPOS = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNAmt = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbBBillNo = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbBPOS = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtUBNAmt = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbUBBillNo = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbUBPOS = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNextBill = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbCCode = new System.Windows.Forms.ComboBox();
            this.txtBCId = new System.Windows.Forms.TextBox();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label39 = new System.Windows.Forms.Label();
            this.dgvBC = new System.Windows.Forms.DataGridView();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBC)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripNew, this.toolStripButton2, this.toolStripButton4, this.toolStripDropDownButton1, this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "";
            this.toolStripButton2.Visible = false;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "";
            this.toolStripButton4.Visible = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Language";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Close";
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.englishToolStripMenuItem, this.hindiToolStripMenuItem});
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Text = "Hindi";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Bill Settlement";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Undo Bill Settlement";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Bill Cancellation";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Undo Bill Cancellation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 6;
            this.label1.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOS.Location = new System.Drawing.Point(82, 12);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(120, 22);
            this.cmbPOS.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(222, 15);
            this.label2.Name = "label2";
            this.label2.TabIndex = 8;
            this.label2.Text = "Bill No.";
            // 
            // cmbBillNo
            // 
            this.cmbBillNo.Location = new System.Drawing.Point(292, 12);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbBillNo.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(442, 15);
            this.label12.Name = "label12";
            this.label12.TabIndex = 10;
            this.label12.Text = "Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(492, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker1.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(632, 15);
            this.label5.Name = "label5";
            this.label5.TabIndex = 12;
            this.label5.Text = "Voucher No.";
            // 
            // txtVoucher
            // 
            this.txtVoucher.ReadOnly = true;
            this.txtVoucher.Location = new System.Drawing.Point(722, 12);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(120, 22);
            this.txtVoucher.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 47);
            this.label3.Name = "label3";
            this.label3.TabIndex = 14;
            this.label3.Text = "Gross Amount";
            // 
            // txtGrossPay
            // 
            this.txtGrossPay.ReadOnly = true;
            this.txtGrossPay.Location = new System.Drawing.Point(112, 44);
            this.txtGrossPay.Name = "txtGrossPay";
            this.txtGrossPay.Size = new System.Drawing.Size(120, 22);
            this.txtGrossPay.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(252, 47);
            this.label4.Name = "label4";
            this.label4.TabIndex = 16;
            this.label4.Text = "Balance";
            // 
            // txtBalAmt
            // 
            this.txtBalAmt.ReadOnly = true;
            this.txtBalAmt.Location = new System.Drawing.Point(322, 44);
            this.txtBalAmt.Name = "txtBalAmt";
            this.txtBalAmt.Size = new System.Drawing.Size(120, 22);
            this.txtBalAmt.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(462, 47);
            this.label10.Name = "label10";
            this.label10.TabIndex = 18;
            this.label10.Text = "To be Settled";
            // 
            // txtTSBAmt
            // 
            this.txtTSBAmt.Location = new System.Drawing.Point(562, 44);
            this.txtTSBAmt.Name = "txtTSBAmt";
            this.txtTSBAmt.Size = new System.Drawing.Size(120, 22);
            this.txtTSBAmt.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 110);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.Text = "Settlement";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 25);
            this.label6.Name = "label6";
            this.label6.TabIndex = 21;
            this.label6.Text = "Settle Mode";
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(110, 22);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(150, 22);
            this.cmbSMode.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Name = "label7";
            this.label7.TabIndex = 23;
            this.label7.Text = "Settled Amount";
            // 
            // txtSAmt
            // 
            this.txtSAmt.ReadOnly = true;
            this.txtSAmt.Location = new System.Drawing.Point(110, 52);
            this.txtSAmt.Name = "txtSAmt";
            this.txtSAmt.Size = new System.Drawing.Size(150, 22);
            this.txtSAmt.TabIndex = 24;
            // 
            // chkMSMode
            // 
            this.chkMSMode.AutoSize = true;
            this.chkMSMode.Location = new System.Drawing.Point(10, 82);
            this.chkMSMode.Name = "chkMSMode";
            this.chkMSMode.TabIndex = 25;
            this.chkMSMode.Text = "Multiple Settlement Mode";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(382, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 110);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.Text = "Customer";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 25);
            this.label17.Name = "label17";
            this.label17.TabIndex = 27;
            this.label17.Text = "Code";
            // 
            // cmbCCode
            // 
            this.cmbCCode.Location = new System.Drawing.Point(80, 22);
            this.cmbCCode.Name = "cmbCCode";
            this.cmbCCode.Size = new System.Drawing.Size(130, 22);
            this.cmbCCode.TabIndex = 28;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::POS.Properties.Resources.help;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(214, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 55);
            this.label16.Name = "label16";
            this.label16.TabIndex = 29;
            this.label16.Text = "Name";
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(80, 52);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(250, 22);
            this.txtCName.TabIndex = 30;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 85);
            this.label40.Name = "label40";
            this.label40.TabIndex = 31;
            this.label40.Text = "Card No.";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(80, 85);
            this.label42.Name = "label42";
            this.label42.TabIndex = 32;
            this.label42.Text = "";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(200, 85);
            this.label41.Name = "label41";
            this.label41.TabIndex = 33;
            this.label41.Text = "Card Balance";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(290, 85);
            this.label43.Name = "label43";
            this.label43.TabIndex = 34;
            this.label43.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(12, 194);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(360, 90);
            this.groupBox4.TabIndex = 35;
            this.groupBox4.Text = "Multiple Settlement";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 25);
            this.label11.Name = "label11";
            this.label11.TabIndex = 36;
            this.label11.Text = "Cash";
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(70, 22);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(80, 22);
            this.txtCash.TabIndex = 37;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(180, 25);
            this.label21.Name = "label21";
            this.label21.TabIndex = 38;
            this.label21.Text = "Credit Card";
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(265, 22);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(80, 22);
            this.txtCredit.TabIndex = 39;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 57);
            this.label22.Name = "label22";
            this.label22.TabIndex = 40;
            this.label22.Text = "Cheque";
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(70, 54);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(80, 22);
            this.txtCheque.TabIndex = 41;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(180, 57);
            this.label23.Name = "label23";
            this.label23.TabIndex = 42;
            this.label23.Text = "Cust. Credit";
            // 
            // txtCustCredit
            // 
            this.txtCustCredit.Location = new System.Drawing.Point(265, 54);
            this.txtCustCredit.Name = "txtCustCredit";
            this.txtCustCredit.Size = new System.Drawing.Size(80, 22);
            this.txtCustCredit.TabIndex = 43;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(382, 194);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 90);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.Text = "Cheque";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 25);
            this.label8.Name = "label8";
            this.label8.TabIndex = 45;
            this.label8.Text = "Cheque No.";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(100, 22);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(150, 22);
            this.txtChequeNo.TabIndex = 46;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 57);
            this.label30.Name = "label30";
            this.label30.TabIndex = 47;
            this.label30.Text = "Bank";
            // 
            // cmbCBank
            // 
            this.cmbCBank.Location = new System.Drawing.Point(100, 54);
            this.cmbCBank.Name = "cmbCBank";
            this.cmbCBank.Size = new System.Drawing.Size(250, 22);
            this.cmbCBank.TabIndex = 48;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(12, 290);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(770, 56);
            this.groupBox5.TabIndex = 49;
            this.groupBox5.Text = "Transfer";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 25);
            this.label13.Name = "label13";
            this.label13.TabIndex = 50;
            this.label13.Text = "Bank";
            // 
            // cmbTBName
            // 
            this.cmbTBName.Location = new System.Drawing.Point(60, 22);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.Size = new System.Drawing.Size(200, 22);
            this.cmbTBName.TabIndex = 51;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(280, 25);
            this.label31.Name = "label31";
            this.label31.TabIndex = 52;
            this.label31.Text = "Amount";
            // 
            // txtTAmt
            // 
            this.txtTAmt.Location = new System.Drawing.Point(340, 22);
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.Size = new System.Drawing.Size(100, 22);
            this.txtTAmt.TabIndex = 53;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(440, 25);
            this.label9.Name = "label9";
            this.label9.TabIndex = 54;
            this.label9.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(500, 22);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 22);
            this.txtRemark.TabIndex = 55;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column7, this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6});
            this.dataGridView1.Location = new System.Drawing.Point(12, 354);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(770, 110);
            this.dataGridView1.TabIndex = 56;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Type";
            this.Column7.Name = "Column7";
            this.Column7.Width = 95;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Amount";
            this.Column1.Name = "Column1";
            this.Column1.Width = 95;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Settle Mode";
            this.Column2.Name = "Column2";
            this.Column2.Width = 95;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Voucher No.";
            this.Column3.Name = "Column3";
            this.Column3.Width = 95;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Date";
            this.Column4.Name = "Column4";
            this.Column4.Width = 95;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Cheque No.";
            this.Column5.Name = "Column5";
            this.Column5.Width = 95;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Remark";
            this.Column6.Name = "Column6";
            this.Column6.Width = 95;
            // 
            // btnNextBill
            // 
            this.btnNextBill.Location = new System.Drawing.Point(500, 472);
            this.btnNextBill.Name = "btnNextBill";
            this.btnNextBill.Size = new System.Drawing.Size(90, 30);
            this.btnNextBill.TabIndex = 57;
            this.btnNextBill.Text = "Next";
            this.btnNextBill.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(596, 472);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 58;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(692, 472);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 59;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 15);
            this.label14.Name = "label14";
            this.label14.TabIndex = 60;
            this.label14.Text = "POS";
            // 
            // cmbUPOS
            // 
            this.cmbUPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUPOS.Location = new System.Drawing.Point(82, 12);
            this.cmbUPOS.Name = "cmbUPOS";
            this.cmbUPOS.Size = new System.Drawing.Size(120, 22);
            this.cmbUPOS.TabIndex = 61;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(222, 15);
            this.label15.Name = "label15";
            this.label15.TabIndex = 62;
            this.label15.Text = "Bill No.";
            // 
            // cmbUBillNo
            // 
            this.cmbUBillNo.Location = new System.Drawing.Point(292, 12);
            this.cmbUBillNo.Name = "cmbUBillNo";
            this.cmbUBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbUBillNo.TabIndex = 63;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(442, 15);
            this.label39.Name = "label39";
            this.label39.TabIndex = 64;
            this.label39.Text = "Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(492, 12);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker2.TabIndex = 65;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(632, 15);
            this.label18.Name = "label18";
            this.label18.TabIndex = 66;
            this.label18.Text = "Net Total";
            // 
            // txtNTotal
            // 
            this.txtNTotal.ReadOnly = true;
            this.txtNTotal.Location = new System.Drawing.Point(712, 12);
            this.txtNTotal.Name = "txtNTotal";
            this.txtNTotal.Size = new System.Drawing.Size(120, 22);
            this.txtNTotal.TabIndex = 67;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 47);
            this.label19.Name = "label19";
            this.label19.TabIndex = 68;
            this.label19.Text = "Customer";
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(82, 44);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.Size = new System.Drawing.Size(120, 22);
            this.txtCCode.TabIndex = 69;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(222, 47);
            this.label20.Name = "label20";
            this.label20.TabIndex = 70;
            this.label20.Text = "Name";
            // 
            // txtUCName
            // 
            this.txtUCName.Location = new System.Drawing.Point(292, 44);
            this.txtUCName.Name = "txtUCName";
            this.txtUCName.Size = new System.Drawing.Size(200, 22);
            this.txtUCName.TabIndex = 71;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(512, 47);
            this.label24.Name = "label24";
            this.label24.TabIndex = 72;
            this.label24.Text = "Comment";
            // 
            // cmbComment
            // 
            this.cmbComment.Location = new System.Drawing.Point(582, 44);
            this.cmbComment.Name = "cmbComment";
            this.cmbComment.Size = new System.Drawing.Size(240, 22);
            this.cmbComment.TabIndex = 73;
            // 
            // dgvUBS
            // 
            this.dgvUBS.AllowUserToAddRows = false;
            this.dgvUBS.AllowUserToDeleteRows = false;
            this.dgvUBS.BackgroundColor = System.Drawing.Color.White;
            this.dgvUBS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUBS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column14, this.Column17, this.Column18, this.Column19, this.Column20, this.Column21, this.Column27, this.Column28, this.Column31});
            this.dgvUBS.Location = new System.Drawing.Point(12, 80);
            this.dgvUBS.Name = "dgvUBS";
            this.dgvUBS.ReadOnly = true;
            this.dgvUBS.RowHeadersVisible = false;
            this.dgvUBS.Size = new System.Drawing.Size(770, 300);
            this.dgvUBS.TabIndex = 74;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Item Code";
            this.Column14.Name = "Column14";
            this.Column14.Width = 95;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Item Description";
            this.Column17.Name = "Column17";
            this.Column17.Width = 200;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Quantity";
            this.Column18.Name = "Column18";
            this.Column18.Width = 95;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "MRP";
            this.Column19.Name = "Column19";
            this.Column19.Width = 95;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Rate";
            this.Column20.Name = "Column20";
            this.Column20.Width = 95;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Net Amount";
            this.Column21.Name = "Column21";
            this.Column21.Width = 95;
            // 
            // Column27
            // 
            this.Column27.HeaderText = "Voucher No.";
            this.Column27.Name = "Column27";
            this.Column27.Width = 95;
            // 
            // Column28
            // 
            this.Column28.HeaderText = "Settle Type";
            this.Column28.Name = "Column28";
            this.Column28.Width = 95;
            // 
            // Column31
            // 
            this.Column31.HeaderText = "Type";
            this.Column31.Name = "Column31";
            this.Column31.Width = 95;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(596, 390);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 75;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnUBSClose
            // 
            this.btnUBSClose.Location = new System.Drawing.Point(692, 390);
            this.btnUBSClose.Name = "btnUBSClose";
            this.btnUBSClose.Size = new System.Drawing.Size(90, 30);
            this.btnUBSClose.TabIndex = 76;
            this.btnUBSClose.Text = "Close";
            this.btnUBSClose.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 15);
            this.label25.Name = "label25";
            this.label25.TabIndex = 77;
            this.label25.Text = "POS";
            // 
            // cmbBPOS
            // 
            this.cmbBPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBPOS.Location = new System.Drawing.Point(82, 12);
            this.cmbBPOS.Name = "cmbBPOS";
            this.cmbBPOS.Size = new System.Drawing.Size(120, 22);
            this.cmbBPOS.TabIndex = 78;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(222, 15);
            this.label26.Name = "label26";
            this.label26.TabIndex = 79;
            this.label26.Text = "Bill No.";
            // 
            // cmbBBillNo
            // 
            this.cmbBBillNo.Location = new System.Drawing.Point(292, 12);
            this.cmbBBillNo.Name = "cmbBBillNo";
            this.cmbBBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbBBillNo.TabIndex = 80;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(442, 15);
            this.label27.Name = "label27";
            this.label27.TabIndex = 81;
            this.label27.Text = "Net Amount";
            // 
            // txtNAmt
            // 
            this.txtNAmt.ReadOnly = true;
            this.txtNAmt.Location = new System.Drawing.Point(532, 12);
            this.txtNAmt.Name = "txtNAmt";
            this.txtNAmt.Size = new System.Drawing.Size(120, 22);
            this.txtNAmt.TabIndex = 82;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 47);
            this.label28.Name = "label28";
            this.label28.TabIndex = 83;
            this.label28.Text = "Customer";
            // 
            // txtBCId
            // 
            this.txtBCId.Location = new System.Drawing.Point(82, 44);
            this.txtBCId.Name = "txtBCId";
            this.txtBCId.Size = new System.Drawing.Size(120, 22);
            this.txtBCId.TabIndex = 84;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::POS.Properties.Resources.help;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(206, 44);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(240, 47);
            this.label29.Name = "label29";
            this.label29.TabIndex = 85;
            this.label29.Text = "Name";
            // 
            // txtBCustName
            // 
            this.txtBCustName.Location = new System.Drawing.Point(290, 44);
            this.txtBCustName.Name = "txtBCustName";
            this.txtBCustName.Size = new System.Drawing.Size(200, 22);
            this.txtBCustName.TabIndex = 86;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(502, 47);
            this.label32.Name = "label32";
            this.label32.TabIndex = 87;
            this.label32.Text = "Comment";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(572, 44);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(250, 22);
            this.txtComment.TabIndex = 88;
            // 
            // dgvBC
            // 
            this.dgvBC.AllowUserToAddRows = false;
            this.dgvBC.AllowUserToDeleteRows = false;
            this.dgvBC.BackgroundColor = System.Drawing.Color.White;
            this.dgvBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column8, this.Column9, this.Column10, this.Column33, this.Column11, this.Column12, this.Column13, this.Column16, this.Column32});
            this.dgvBC.Location = new System.Drawing.Point(12, 80);
            this.dgvBC.Name = "dgvBC";
            this.dgvBC.ReadOnly = true;
            this.dgvBC.RowHeadersVisible = false;
            this.dgvBC.Size = new System.Drawing.Size(770, 300);
            this.dgvBC.TabIndex = 89;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Item Code";
            this.Column8.Name = "Column8";
            this.Column8.Width = 95;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Item Description";
            this.Column9.Name = "Column9";
            this.Column9.Width = 200;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Quantity";
            this.Column10.Name = "Column10";
            this.Column10.Width = 95;
            // 
            // Column33
            // 
            this.Column33.HeaderText = "MRP";
            this.Column33.Name = "Column33";
            this.Column33.Width = 95;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Rate";
            this.Column11.Name = "Column11";
            this.Column11.Width = 95;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Disc %";
            this.Column12.Name = "Column12";
            this.Column12.Width = 95;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Tax %";
            this.Column13.Name = "Column13";
            this.Column13.Width = 95;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Net Amount";
            this.Column16.Name = "Column16";
            this.Column16.Width = 95;
            // 
            // Column32
            // 
            this.Column32.HeaderText = "Type";
            this.Column32.Name = "Column32";
            this.Column32.Width = 95;
            // 
            // btrnBOk
            // 
            this.btrnBOk.Location = new System.Drawing.Point(596, 390);
            this.btrnBOk.Name = "btrnBOk";
            this.btrnBOk.Size = new System.Drawing.Size(90, 30);
            this.btrnBOk.TabIndex = 90;
            this.btrnBOk.Text = "OK";
            this.btrnBOk.UseVisualStyleBackColor = true;
            // 
            // btnBClose
            // 
            this.btnBClose.Location = new System.Drawing.Point(692, 390);
            this.btnBClose.Name = "btnBClose";
            this.btnBClose.Size = new System.Drawing.Size(90, 30);
            this.btnBClose.TabIndex = 91;
            this.btnBClose.Text = "Close";
            this.btnBClose.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 15);
            this.label38.Name = "label38";
            this.label38.TabIndex = 92;
            this.label38.Text = "POS";
            // 
            // cmbUBPOS
            // 
            this.cmbUBPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUBPOS.Location = new System.Drawing.Point(82, 12);
            this.cmbUBPOS.Name = "cmbUBPOS";
            this.cmbUBPOS.Size = new System.Drawing.Size(120, 22);
            this.cmbUBPOS.TabIndex = 93;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(222, 15);
            this.label37.Name = "label37";
            this.label37.TabIndex = 94;
            this.label37.Text = "Bill No.";
            // 
            // cmbUBBillNo
            // 
            this.cmbUBBillNo.Location = new System.Drawing.Point(292, 12);
            this.cmbUBBillNo.Name = "cmbUBBillNo";
            this.cmbUBBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbUBBillNo.TabIndex = 95;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(442, 15);
            this.label36.Name = "label36";
            this.label36.TabIndex = 96;
            this.label36.Text = "Net Amount";
            // 
            // txtUBNAmt
            // 
            this.txtUBNAmt.ReadOnly = true;
            this.txtUBNAmt.Location = new System.Drawing.Point(532, 12);
            this.txtUBNAmt.Name = "txtUBNAmt";
            this.txtUBNAmt.Size = new System.Drawing.Size(120, 22);
            this.txtUBNAmt.TabIndex = 97;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 47);
            this.label33.Name = "label33";
            this.label33.TabIndex = 98;
            this.label33.Text = "Customer";
            // 
            // txtUBCustId
            // 
            this.txtUBCustId.Location = new System.Drawing.Point(82, 44);
            this.txtUBCustId.Name = "txtUBCustId";
            this.txtUBCustId.Size = new System.Drawing.Size(120, 22);
            this.txtUBCustId.TabIndex = 99;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::POS.Properties.Resources.help;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(206, 44);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(240, 47);
            this.label34.Name = "label34";
            this.label34.TabIndex = 100;
            this.label34.Text = "Name";
            // 
            // txtUBCustName
            // 
            this.txtUBCustName.Location = new System.Drawing.Point(290, 44);
            this.txtUBCustName.Name = "txtUBCustName";
            this.txtUBCustName.Size = new System.Drawing.Size(200, 22);
            this.txtUBCustName.TabIndex = 101;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(502, 47);
            this.label35.Name = "label35";
            this.label35.TabIndex = 102;
            this.label35.Text = "Comment";
            // 
            // cmbUBComments
            // 
            this.cmbUBComments.Location = new System.Drawing.Point(572, 44);
            this.cmbUBComments.Name = "cmbUBComments";
            this.cmbUBComments.Size = new System.Drawing.Size(250, 22);
            this.cmbUBComments.TabIndex = 103;
            // 
            // dgvUBC
            // 
            this.dgvUBC.AllowUserToAddRows = false;
            this.dgvUBC.AllowUserToDeleteRows = false;
            this.dgvUBC.BackgroundColor = System.Drawing.Color.White;
            this.dgvUBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column22, this.Column23, this.Column24, this.Column35, this.Column25, this.Column29, this.Column30, this.Column26, this.Column15});
            this.dgvUBC.Location = new System.Drawing.Point(12, 80);
            this.dgvUBC.Name = "dgvUBC";
            this.dgvUBC.ReadOnly = true;
            this.dgvUBC.RowHeadersVisible = false;
            this.dgvUBC.Size = new System.Drawing.Size(770, 300);
            this.dgvUBC.TabIndex = 104;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Item Code";
            this.Column22.Name = "Column22";
            this.Column22.Width = 95;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Item Description";
            this.Column23.Name = "Column23";
            this.Column23.Width = 200;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Quantity";
            this.Column24.Name = "Column24";
            this.Column24.Width = 95;
            // 
            // Column35
            // 
            this.Column35.HeaderText = "MRP";
            this.Column35.Name = "Column35";
            this.Column35.Width = 95;
            // 
            // Column25
            // 
            this.Column25.HeaderText = "Rate";
            this.Column25.Name = "Column25";
            this.Column25.Width = 95;
            // 
            // Column29
            // 
            this.Column29.HeaderText = "Disc %";
            this.Column29.Name = "Column29";
            this.Column29.Width = 95;
            // 
            // Column30
            // 
            this.Column30.HeaderText = "Tax %";
            this.Column30.Name = "Column30";
            this.Column30.Width = 95;
            // 
            // Column26
            // 
            this.Column26.HeaderText = "Net Amount";
            this.Column26.Name = "Column26";
            this.Column26.Width = 95;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Type";
            this.Column15.Name = "Column15";
            this.Column15.Width = 95;
            // 
            // btnUBOk
            // 
            this.btnUBOk.Location = new System.Drawing.Point(596, 390);
            this.btnUBOk.Name = "btnUBOk";
            this.btnUBOk.Size = new System.Drawing.Size(90, 30);
            this.btnUBOk.TabIndex = 105;
            this.btnUBOk.Text = "OK";
            this.btnUBOk.UseVisualStyleBackColor = true;
            // 
            // btnUBClose
            // 
            this.btnUBClose.Location = new System.Drawing.Point(692, 390);
            this.btnUBClose.Name = "btnUBClose";
            this.btnUBClose.Size = new System.Drawing.Size(90, 30);
            this.btnUBClose.TabIndex = 106;
            this.btnUBClose.Text = "Close";
            this.btnUBClose.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbSMode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtSAmt);
            this.groupBox1.Controls.Add(this.chkMSMode);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.cmbCCode);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtCName);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtChequeNo);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.cmbCBank);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtCash);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txtCredit);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtCheque);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.txtCustCredit);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cmbTBName);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.txtTAmt);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtRemark);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmbPOS);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmbBillNo);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtVoucher);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtGrossPay);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtBalAmt);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtTSBAmt);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.btnNextBill);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.cmbUPOS);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.cmbUBillNo);
            this.tabPage5.Controls.Add(this.label39);
            this.tabPage5.Controls.Add(this.dateTimePicker2);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.txtNTotal);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.txtCCode);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.txtUCName);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.cmbComment);
            this.tabPage5.Controls.Add(this.dgvUBS);
            this.tabPage5.Controls.Add(this.btnOk);
            this.tabPage5.Controls.Add(this.btnUBSClose);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.cmbBPOS);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.cmbBBillNo);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.txtNAmt);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.txtBCId);
            this.tabPage3.Controls.Add(this.pictureBox2);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.txtBCustName);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.txtComment);
            this.tabPage3.Controls.Add(this.dgvBC);
            this.tabPage3.Controls.Add(this.btrnBOk);
            this.tabPage3.Controls.Add(this.btnBClose);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.cmbUBPOS);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.cmbUBBillNo);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.txtUBNAmt);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.txtUBCustId);
            this.tabPage2.Controls.Add(this.pictureBox3);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.txtUBCustName);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.cmbUBComments);
            this.tabPage2.Controls.Add(this.dgvUBC);
            this.tabPage2.Controls.Add(this.btnUBOk);
            this.tabPage2.Controls.Add(this.btnUBClose);
            // 
            // BillOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BillOperation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Operation";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            this.btnUBSClose.Click += new System.EventHandler(this.btnUBSClose_Click);
            this.btnUBClose.Click += new System.EventHandler(this.btnUBClose_Click);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.btrnBOk.Click += new System.EventHandler(this.btrnBOk_Click);
            this.cmbBBillNo.MouseHover += new System.EventHandler(this.cmbBBillNo_MouseHover);
            this.cmbBBillNo.TextChanged += new System.EventHandler(this.cmbBBillNo_TextChanged);
            this.cmbBBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBBillNo_KeyPress);
            this.cmbBBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBBillNo_KeyDown);
            this.cmbUBBillNo.MouseHover += new System.EventHandler(this.cmbUBBillNo_MouseHover);
            this.cmbUBBillNo.TextChanged += new System.EventHandler(this.cmbUBBillNo_TextChanged);
            this.cmbUBBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBBillNo_KeyPress);
            this.cmbUBBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUBBillNo_KeyDown);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.cmbUBillNo.MouseHover += new System.EventHandler(this.cmbUBillNo_MouseHover);
            this.cmbUBillNo.TextChanged += new System.EventHandler(this.cmbUBillNo_TextChanged);
            this.cmbUBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBillNo_KeyPress);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnUBOk.Click += new System.EventHandler(this.btnUBOk_Click);
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            this.btnBClose.Click += new System.EventHandler(this.btnBClose_Click);
            this.cmbPOS.SelectedIndexChanged += new System.EventHandler(this.cmbPOS_SelectedIndexChanged);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbBillNo.TextChanged += new System.EventHandler(this.cmbBillNo_TextChanged);
            this.cmbBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBillNo_KeyPress);
            this.cmbBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBillNo_KeyDown);
            this.btnNextBill.Click += new System.EventHandler(this.btnNextBill_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.cmbUPOS.SelectedIndexChanged += new System.EventHandler(this.cmbUPOS_SelectedIndexChanged);
            this.cmbUPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUPOS_KeyPress);
            this.cmbUPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUPOS_KeyDown);
            this.cmbBPOS.TextChanged += new System.EventHandler(this.cmbBPOS_TextChanged);
            this.cmbBPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBPOS_KeyPress);
            this.cmbBPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBPOS_KeyDown);
            this.cmbUBPOS.TextChanged += new System.EventHandler(this.cmbUBPOS_TextChanged);
            this.cmbUBPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBPOS_KeyPress);
            this.cmbUBPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUBPOS_KeyDown);
            this.cmbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbComment_KeyPress);
            this.txtVoucher.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVoucher_KeyPress);
            this.txtVoucher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucher_KeyDown);
            this.txtTSBAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTSBAmt_KeyPress);
            this.txtTSBAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTSBAmt_KeyDown);
            this.txtGrossPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrossPay_KeyPress);
            this.txtGrossPay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrossPay_KeyDown);
            this.cmbCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCCode_KeyPress);
            this.cmbCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCCode_KeyDown);
            this.cmbCCode.TextChanged += new System.EventHandler(this.cmbCCode_TextChanged);
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            this.txtCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCName_KeyDown);
            this.cmbSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSMode_KeyPress);
            this.cmbSMode.TextChanged += new System.EventHandler(this.cmbSMode_TextChanged);
            this.cmbCBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCBank_KeyPress);
            this.txtTAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAmt_KeyPress);
            this.cmbTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTBName_KeyPress);
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
            this.txtCash.TextChanged += new System.EventHandler(this.txtCash_TextChanged);
            this.txtCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCredit_KeyPress);
            this.txtCredit.TextChanged += new System.EventHandler(this.txtCredit_TextChanged);
            this.txtBalAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBalAmt_KeyPress);
            this.txtBalAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBalAmt_KeyDown);
            this.txtNTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNTotal_KeyPress);
            this.txtNTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNTotal_KeyDown);
            this.txtCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCode_KeyPress);
            this.txtCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCCode_KeyDown);
            this.txtUCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUCName_KeyPress);
            this.txtUCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUCName_KeyDown);
            this.txtNAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNAmt_KeyPress);
            this.txtNAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNAmt_KeyDown);
            this.txtUBNAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBNAmt_KeyPress);
            this.txtUBNAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBNAmt_KeyDown);
            this.txtUBCustId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBCustId_KeyPress);
            this.txtUBCustId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBCustId_KeyDown);
            this.txtUBCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBCustName_KeyPress);
            this.txtUBCustName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBCustName_KeyDown);
            this.txtBCId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBCId_KeyPress);
            this.txtBCId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBCId_KeyDown);
            this.txtBCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBCustName_KeyPress);
            this.txtBCustName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBCustName_KeyDown);
            this.chkMSMode.CheckedChanged += new System.EventHandler(this.chkMSMode_CheckedChanged);
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            this.txtSAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSAmt_KeyPress);
            this.txtSAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSAmt_KeyDown);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            this.txtCustCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustCredit_KeyPress);
            this.txtCustCredit.TextChanged += new System.EventHandler(this.txtCustCredit_TextChanged);
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            this.txtCheque.TextChanged += new System.EventHandler(this.txtCheque_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Bill_Operation_KeyDown);
            this.Load += new System.EventHandler(this.Bill_Operation_Load);
            this.chkMSMode.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBC)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
