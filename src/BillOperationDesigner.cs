namespace POS
{
    partial class BillOperation
    {
        public delegate void delPassData(string str, System.Windows.Forms.ComboBox scode, string fm);
        public delegate void delPassData1(string str, System.Windows.Forms.ComboBox scode, string fm);
        public delegate void delPassData2(string str, System.Windows.Forms.ComboBox scode, string fm);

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUBSClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dgvUBS = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnBClose = new System.Windows.Forms.Button();
            this.btrnBOk = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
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
            this.panel3 = new System.Windows.Forms.Panel();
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
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.txtSAmt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTSBAmt = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtNTotal = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbUBillNo = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbUPOS = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtNAmt = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbBBillNo = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbBPOS = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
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
            this.captionCmbComment = new System.Windows.Forms.Label();
            this.captionTxtUCName = new System.Windows.Forms.Label();
            this.captionTxtCCode = new System.Windows.Forms.Label();
            this.captionTxtComment = new System.Windows.Forms.Label();
            this.captionTxtBCustName = new System.Windows.Forms.Label();
            this.captionCmbUBComments = new System.Windows.Forms.Label();
            this.captionTxtUBCustName = new System.Windows.Forms.Label();
            this.captionTxtUBCustId = new System.Windows.Forms.Label();
            this.captionTxtRemark = new System.Windows.Forms.Label();
            this.captionCmbTBName = new System.Windows.Forms.Label();
            this.captionTxtTAmt = new System.Windows.Forms.Label();
            this.captionTxtCash = new System.Windows.Forms.Label();
            this.captionTxtCredit = new System.Windows.Forms.Label();
            this.captionTxtCheque = new System.Windows.Forms.Label();
            this.captionTxtCustCredit = new System.Windows.Forms.Label();
            this.captionTxtChequeNo = new System.Windows.Forms.Label();
            this.captionCmbCBank = new System.Windows.Forms.Label();
            this.captionTextBox5 = new System.Windows.Forms.Label();
            this.captionTxtCName = new System.Windows.Forms.Label();
            this.captionTextBox11 = new System.Windows.Forms.Label();
            this.captionCmbSMode = new System.Windows.Forms.Label();
            this.captionTxtSAmt = new System.Windows.Forms.Label();
            this.captionTxtTSBAmt = new System.Windows.Forms.Label();
            this.captionTxtVoucher = new System.Windows.Forms.Label();
            this.captionTxtBalAmt = new System.Windows.Forms.Label();
            this.captionTxtGrossPay = new System.Windows.Forms.Label();
            this.captionCmbBillNo = new System.Windows.Forms.Label();
            this.captionCmbPOS = new System.Windows.Forms.Label();
            this.captionTxtNTotal = new System.Windows.Forms.Label();
            this.captionCmbUBillNo = new System.Windows.Forms.Label();
            this.captionCmbUPOS = new System.Windows.Forms.Label();
            this.captionTxtNAmt = new System.Windows.Forms.Label();
            this.captionCmbBBillNo = new System.Windows.Forms.Label();
            this.captionCmbBPOS = new System.Windows.Forms.Label();
            this.captionTxtUBNAmt = new System.Windows.Forms.Label();
            this.captionCmbUBBillNo = new System.Windows.Forms.Label();
            this.captionCmbUBPOS = new System.Windows.Forms.Label();
            this.captionCmbCCode = new System.Windows.Forms.Label();
            this.captionTxtBCId = new System.Windows.Forms.Label();
            this.captionDateTimePicker1 = new System.Windows.Forms.Label();
            this.captionDateTimePicker2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripClose, this.toolStripButton2, this.toolStripNew, this.toolStripButton4, this.toolStripDropDownButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripClose
            // 
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Tool Strip Close";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Tool Strip Button2";
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Tab Page1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Tab Page2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Tab Page3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Tab Page5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Name = "panel4";
            // 
            // btnUBSClose
            // 
            this.btnUBSClose.Location = new System.Drawing.Point(12, 30);
            this.btnUBSClose.Name = "btnUBSClose";
            this.btnUBSClose.Size = new System.Drawing.Size(230, 22);
            this.btnUBSClose.TabIndex = 1;
            this.btnUBSClose.Text = "UBSClose";
            this.btnUBSClose.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(262, 30);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(230, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Name = "panel7";
            // 
            // btnBClose
            // 
            this.btnBClose.Location = new System.Drawing.Point(512, 30);
            this.btnBClose.Name = "btnBClose";
            this.btnBClose.Size = new System.Drawing.Size(230, 22);
            this.btnBClose.TabIndex = 3;
            this.btnBClose.Text = "BClose";
            this.btnBClose.UseVisualStyleBackColor = true;
            // 
            // btrnBOk
            // 
            this.btrnBOk.Location = new System.Drawing.Point(12, 58);
            this.btrnBOk.Name = "btrnBOk";
            this.btrnBOk.Size = new System.Drawing.Size(230, 22);
            this.btrnBOk.TabIndex = 4;
            this.btrnBOk.Text = "Btrn BOk";
            this.btrnBOk.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Name = "panel10";
            // 
            // btnUBClose
            // 
            this.btnUBClose.Location = new System.Drawing.Point(262, 58);
            this.btnUBClose.Name = "btnUBClose";
            this.btnUBClose.Size = new System.Drawing.Size(230, 22);
            this.btnUBClose.TabIndex = 5;
            this.btnUBClose.Text = "UBClose";
            this.btnUBClose.UseVisualStyleBackColor = true;
            // 
            // btnUBOk
            // 
            this.btnUBOk.Location = new System.Drawing.Point(512, 58);
            this.btnUBOk.Name = "btnUBOk";
            this.btnUBOk.Size = new System.Drawing.Size(230, 22);
            this.btnUBOk.TabIndex = 6;
            this.btnUBOk.Text = "UBOk";
            this.btnUBOk.UseVisualStyleBackColor = true;
            // 
            // toolStripNew
            // 
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "Tool Strip New";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "Tool Strip Button4";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            // 
            // cmbComment
            // 
            this.cmbComment.Location = new System.Drawing.Point(112, 86);
            this.cmbComment.Name = "cmbComment";
            this.cmbComment.Size = new System.Drawing.Size(130, 22);
            this.cmbComment.TabIndex = 7;
            // 
            // txtUCName
            // 
            this.txtUCName.Location = new System.Drawing.Point(362, 86);
            this.txtUCName.Name = "txtUCName";
            this.txtUCName.Size = new System.Drawing.Size(130, 22);
            this.txtUCName.TabIndex = 8;
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(612, 86);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.Size = new System.Drawing.Size(130, 22);
            this.txtCCode.TabIndex = 9;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Visible = false;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(112, 114);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(130, 22);
            this.txtComment.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(262, 114);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.TabStop = false;
            // 
            // txtBCustName
            // 
            this.txtBCustName.Location = new System.Drawing.Point(392, 114);
            this.txtBCustName.Name = "txtBCustName";
            this.txtBCustName.Size = new System.Drawing.Size(130, 22);
            this.txtBCustName.TabIndex = 12;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(542, 114);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.TabStop = false;
            // 
            // cmbUBComments
            // 
            this.cmbUBComments.Location = new System.Drawing.Point(672, 114);
            this.cmbUBComments.Name = "cmbUBComments";
            this.cmbUBComments.Size = new System.Drawing.Size(130, 22);
            this.cmbUBComments.TabIndex = 14;
            // 
            // txtUBCustName
            // 
            this.txtUBCustName.Location = new System.Drawing.Point(112, 142);
            this.txtUBCustName.Name = "txtUBCustName";
            this.txtUBCustName.Size = new System.Drawing.Size(130, 22);
            this.txtUBCustName.TabIndex = 15;
            // 
            // txtUBCustId
            // 
            this.txtUBCustId.Location = new System.Drawing.Point(362, 142);
            this.txtUBCustId.Name = "txtUBCustId";
            this.txtUBCustId.Size = new System.Drawing.Size(130, 22);
            this.txtUBCustId.TabIndex = 16;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(612, 142);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(130, 22);
            this.txtRemark.TabIndex = 17;
            // 
            // groupBox5
            // 
            this.groupBox5.Name = "groupBox5";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Visible = false;
            // 
            // cmbTBName
            // 
            this.cmbTBName.Location = new System.Drawing.Point(112, 170);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.Size = new System.Drawing.Size(130, 22);
            this.cmbTBName.TabIndex = 18;
            // 
            // txtTAmt
            // 
            this.txtTAmt.Location = new System.Drawing.Point(362, 170);
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.Size = new System.Drawing.Size(130, 22);
            this.txtTAmt.TabIndex = 19;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            this.label31.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Name = "groupBox4";
            // 
            // chkMSMode
            // 
            this.chkMSMode.Location = new System.Drawing.Point(512, 170);
            this.chkMSMode.Name = "chkMSMode";
            this.chkMSMode.Size = new System.Drawing.Size(230, 22);
            this.chkMSMode.TabIndex = 20;
            this.chkMSMode.Text = "MSMode";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Visible = false;
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(112, 198);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(130, 22);
            this.txtCash.TabIndex = 21;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Visible = false;
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(362, 198);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(130, 22);
            this.txtCredit.TabIndex = 22;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(612, 198);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(130, 22);
            this.txtCheque.TabIndex = 23;
            // 
            // txtCustCredit
            // 
            this.txtCustCredit.Location = new System.Drawing.Point(112, 226);
            this.txtCustCredit.Name = "txtCustCredit";
            this.txtCustCredit.Size = new System.Drawing.Size(130, 22);
            this.txtCustCredit.TabIndex = 24;
            // 
            // groupBox3
            // 
            this.groupBox3.Name = "groupBox3";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(362, 226);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(130, 22);
            this.txtChequeNo.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Visible = false;
            // 
            // cmbCBank
            // 
            this.cmbCBank.Location = new System.Drawing.Point(612, 226);
            this.cmbCBank.Name = "cmbCBank";
            this.cmbCBank.Size = new System.Drawing.Size(130, 22);
            this.cmbCBank.TabIndex = 26;
            // 
            // groupBox2
            // 
            this.groupBox2.Name = "groupBox2";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 254);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.TabStop = false;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(142, 254);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(130, 22);
            this.textBox5.TabIndex = 28;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(392, 254);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(130, 22);
            this.txtCName.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Visible = false;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(642, 254);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(130, 22);
            this.textBox11.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(112, 282);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(130, 22);
            this.cmbSMode.TabIndex = 31;
            // 
            // txtSAmt
            // 
            this.txtSAmt.Location = new System.Drawing.Point(362, 282);
            this.txtSAmt.Name = "txtSAmt";
            this.txtSAmt.Size = new System.Drawing.Size(130, 22);
            this.txtSAmt.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Visible = false;
            // 
            // txtTSBAmt
            // 
            this.txtTSBAmt.Location = new System.Drawing.Point(612, 282);
            this.txtTSBAmt.Name = "txtTSBAmt";
            this.txtTSBAmt.Size = new System.Drawing.Size(130, 22);
            this.txtTSBAmt.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            // 
            // txtVoucher
            // 
            this.txtVoucher.Location = new System.Drawing.Point(112, 310);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(130, 22);
            this.txtVoucher.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Visible = false;
            // 
            // txtBalAmt
            // 
            this.txtBalAmt.Location = new System.Drawing.Point(362, 310);
            this.txtBalAmt.Name = "txtBalAmt";
            this.txtBalAmt.Size = new System.Drawing.Size(130, 22);
            this.txtBalAmt.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Visible = false;
            // 
            // txtGrossPay
            // 
            this.txtGrossPay.Location = new System.Drawing.Point(612, 310);
            this.txtGrossPay.Name = "txtGrossPay";
            this.txtGrossPay.Size = new System.Drawing.Size(130, 22);
            this.txtGrossPay.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Visible = false;
            // 
            // cmbBillNo
            // 
            this.cmbBillNo.Location = new System.Drawing.Point(112, 338);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbBillNo.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Visible = false;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(362, 338);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbPOS.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Name = "panel5";
            // 
            // txtNTotal
            // 
            this.txtNTotal.Location = new System.Drawing.Point(612, 338);
            this.txtNTotal.Name = "txtNTotal";
            this.txtNTotal.Size = new System.Drawing.Size(130, 22);
            this.txtNTotal.TabIndex = 39;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Visible = false;
            // 
            // cmbUBillNo
            // 
            this.cmbUBillNo.Location = new System.Drawing.Point(112, 366);
            this.cmbUBillNo.Name = "cmbUBillNo";
            this.cmbUBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbUBillNo.TabIndex = 40;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Visible = false;
            // 
            // cmbUPOS
            // 
            this.cmbUPOS.Location = new System.Drawing.Point(362, 366);
            this.cmbUPOS.Name = "cmbUPOS";
            this.cmbUPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbUPOS.TabIndex = 41;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Name = "panel8";
            // 
            // txtNAmt
            // 
            this.txtNAmt.Location = new System.Drawing.Point(612, 366);
            this.txtNAmt.Name = "txtNAmt";
            this.txtNAmt.Size = new System.Drawing.Size(130, 22);
            this.txtNAmt.TabIndex = 42;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Visible = false;
            // 
            // cmbBBillNo
            // 
            this.cmbBBillNo.Location = new System.Drawing.Point(112, 394);
            this.cmbBBillNo.Name = "cmbBBillNo";
            this.cmbBBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbBBillNo.TabIndex = 43;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.Visible = false;
            // 
            // cmbBPOS
            // 
            this.cmbBPOS.Location = new System.Drawing.Point(362, 394);
            this.cmbBPOS.Name = "cmbBPOS";
            this.cmbBPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbBPOS.TabIndex = 44;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.Visible = false;
            // 
            // panel11
            // 
            this.panel11.Name = "panel11";
            // 
            // txtUBNAmt
            // 
            this.txtUBNAmt.Location = new System.Drawing.Point(612, 394);
            this.txtUBNAmt.Name = "txtUBNAmt";
            this.txtUBNAmt.Size = new System.Drawing.Size(130, 22);
            this.txtUBNAmt.TabIndex = 45;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Visible = false;
            // 
            // cmbUBBillNo
            // 
            this.cmbUBBillNo.Location = new System.Drawing.Point(112, 422);
            this.cmbUBBillNo.Name = "cmbUBBillNo";
            this.cmbUBBillNo.Size = new System.Drawing.Size(130, 22);
            this.cmbUBBillNo.TabIndex = 46;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.Visible = false;
            // 
            // cmbUBPOS
            // 
            this.cmbUBPOS.Location = new System.Drawing.Point(362, 422);
            this.cmbUBPOS.Name = "cmbUBPOS";
            this.cmbUBPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbUBPOS.TabIndex = 47;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(512, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(230, 22);
            this.btnClose.TabIndex = 48;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnNextBill
            // 
            this.btnNextBill.Location = new System.Drawing.Point(12, 450);
            this.btnNextBill.Name = "btnNextBill";
            this.btnNextBill.Size = new System.Drawing.Size(230, 22);
            this.btnNextBill.TabIndex = 49;
            this.btnNextBill.Text = "Next Bill";
            this.btnNextBill.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(262, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 22);
            this.btnSave.TabIndex = 50;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // cmbCCode
            // 
            this.cmbCCode.Location = new System.Drawing.Point(612, 450);
            this.cmbCCode.Name = "cmbCCode";
            this.cmbCCode.Size = new System.Drawing.Size(130, 22);
            this.cmbCCode.TabIndex = 51;
            // 
            // txtBCId
            // 
            this.txtBCId.Location = new System.Drawing.Point(112, 478);
            this.txtBCId.Name = "txtBCId";
            this.txtBCId.Size = new System.Drawing.Size(130, 22);
            this.txtBCId.TabIndex = 52;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.englishToolStripMenuItem, this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Tool Strip Drop Down Button1";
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
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(362, 478);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker1.TabIndex = 53;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(612, 478);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker2.TabIndex = 54;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            this.label43.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Name = "label42";
            this.label42.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            this.label41.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            // 
            // Column33
            // 
            this.Column33.HeaderText = "Column33";
            this.Column33.Name = "Column33";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Column11";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Column12";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Column13";
            this.Column13.Name = "Column13";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Column16";
            this.Column16.Name = "Column16";
            // 
            // Column32
            // 
            this.Column32.HeaderText = "Column32";
            this.Column32.Name = "Column32";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Column14";
            this.Column14.Name = "Column14";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Column17";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Column18";
            this.Column18.Name = "Column18";
            // 
            // Column19
            // 
            this.Column19.HeaderText = "Column19";
            this.Column19.Name = "Column19";
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Column20";
            this.Column20.Name = "Column20";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Column21";
            this.Column21.Name = "Column21";
            // 
            // Column27
            // 
            this.Column27.HeaderText = "Column27";
            this.Column27.Name = "Column27";
            // 
            // Column28
            // 
            this.Column28.HeaderText = "Column28";
            this.Column28.Name = "Column28";
            // 
            // Column31
            // 
            this.Column31.HeaderText = "Column31";
            this.Column31.Name = "Column31";
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Column22";
            this.Column22.Name = "Column22";
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Column23";
            this.Column23.Name = "Column23";
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Column24";
            this.Column24.Name = "Column24";
            // 
            // Column35
            // 
            this.Column35.HeaderText = "Column35";
            this.Column35.Name = "Column35";
            // 
            // Column25
            // 
            this.Column25.HeaderText = "Column25";
            this.Column25.Name = "Column25";
            // 
            // Column29
            // 
            this.Column29.HeaderText = "Column29";
            this.Column29.Name = "Column29";
            // 
            // Column30
            // 
            this.Column30.HeaderText = "Column30";
            this.Column30.Name = "Column30";
            // 
            // Column26
            // 
            this.Column26.HeaderText = "Column26";
            this.Column26.Name = "Column26";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Column15";
            this.Column15.Name = "Column15";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 514);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(976, 150);
            this.dataGridView1.TabIndex = 55;
            // 
            // dgvUBS
            // 
            this.dgvUBS.AllowUserToAddRows = false;
            this.dgvUBS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUBS.Location = new System.Drawing.Point(12, 672);
            this.dgvUBS.Name = "dgvUBS";
            this.dgvUBS.Size = new System.Drawing.Size(976, 150);
            this.dgvUBS.TabIndex = 56;
            // 
            // dgvUBC
            // 
            this.dgvUBC.AllowUserToAddRows = false;
            this.dgvUBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column7, this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6});
            this.dgvUBC.Location = new System.Drawing.Point(12, 830);
            this.dgvUBC.Name = "dgvUBC";
            this.dgvUBC.Size = new System.Drawing.Size(976, 150);
            this.dgvUBC.TabIndex = 57;
            // 
            // dgvBC
            // 
            this.dgvBC.AllowUserToAddRows = false;
            this.dgvBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column8, this.Column9, this.Column10, this.Column33, this.Column11, this.Column12, this.Column13, this.Column16, this.Column32, this.Column14, this.Column17, this.Column18, this.Column19, this.Column20, this.Column21, this.Column27, this.Column28, this.Column31, this.Column22, this.Column23, this.Column24, this.Column35, this.Column25, this.Column29, this.Column30, this.Column26, this.Column15});
            this.dgvBC.Location = new System.Drawing.Point(12, 988);
            this.dgvBC.Name = "dgvBC";
            this.dgvBC.Size = new System.Drawing.Size(976, 150);
            this.dgvBC.TabIndex = 58;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage5});
            this.tabControl1.Location = new System.Drawing.Point(12, 1146);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(976, 60);
            this.tabControl1.TabIndex = 59;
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
            // 
            // captionCmbComment
            // 
            this.captionCmbComment.Location = new System.Drawing.Point(12, 89);
            this.captionCmbComment.Name = "captionCmbComment";
            this.captionCmbComment.Size = new System.Drawing.Size(98, 16);
            this.captionCmbComment.Text = "Comment";
            // 
            // captionTxtUCName
            // 
            this.captionTxtUCName.Location = new System.Drawing.Point(262, 89);
            this.captionTxtUCName.Name = "captionTxtUCName";
            this.captionTxtUCName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtUCName.Text = "UC Name";
            // 
            // captionTxtCCode
            // 
            this.captionTxtCCode.Location = new System.Drawing.Point(512, 89);
            this.captionTxtCCode.Name = "captionTxtCCode";
            this.captionTxtCCode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCCode.Text = "C Code";
            // 
            // captionTxtComment
            // 
            this.captionTxtComment.Location = new System.Drawing.Point(12, 117);
            this.captionTxtComment.Name = "captionTxtComment";
            this.captionTxtComment.Size = new System.Drawing.Size(98, 16);
            this.captionTxtComment.Text = "Comment";
            // 
            // captionTxtBCustName
            // 
            this.captionTxtBCustName.Location = new System.Drawing.Point(292, 117);
            this.captionTxtBCustName.Name = "captionTxtBCustName";
            this.captionTxtBCustName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtBCustName.Text = "B Cust Name";
            // 
            // captionCmbUBComments
            // 
            this.captionCmbUBComments.Location = new System.Drawing.Point(572, 117);
            this.captionCmbUBComments.Name = "captionCmbUBComments";
            this.captionCmbUBComments.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUBComments.Text = "UB Comments";
            // 
            // captionTxtUBCustName
            // 
            this.captionTxtUBCustName.Location = new System.Drawing.Point(12, 145);
            this.captionTxtUBCustName.Name = "captionTxtUBCustName";
            this.captionTxtUBCustName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtUBCustName.Text = "UB Cust Name";
            // 
            // captionTxtUBCustId
            // 
            this.captionTxtUBCustId.Location = new System.Drawing.Point(262, 145);
            this.captionTxtUBCustId.Name = "captionTxtUBCustId";
            this.captionTxtUBCustId.Size = new System.Drawing.Size(98, 16);
            this.captionTxtUBCustId.Text = "UB Cust Id";
            // 
            // captionTxtRemark
            // 
            this.captionTxtRemark.Location = new System.Drawing.Point(512, 145);
            this.captionTxtRemark.Name = "captionTxtRemark";
            this.captionTxtRemark.Size = new System.Drawing.Size(98, 16);
            this.captionTxtRemark.Text = "Remark";
            // 
            // captionCmbTBName
            // 
            this.captionCmbTBName.Location = new System.Drawing.Point(12, 173);
            this.captionCmbTBName.Name = "captionCmbTBName";
            this.captionCmbTBName.Size = new System.Drawing.Size(98, 16);
            this.captionCmbTBName.Text = "TB Name";
            // 
            // captionTxtTAmt
            // 
            this.captionTxtTAmt.Location = new System.Drawing.Point(262, 173);
            this.captionTxtTAmt.Name = "captionTxtTAmt";
            this.captionTxtTAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtTAmt.Text = "T Amt";
            // 
            // captionTxtCash
            // 
            this.captionTxtCash.Location = new System.Drawing.Point(12, 201);
            this.captionTxtCash.Name = "captionTxtCash";
            this.captionTxtCash.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCash.Text = "Cash";
            // 
            // captionTxtCredit
            // 
            this.captionTxtCredit.Location = new System.Drawing.Point(262, 201);
            this.captionTxtCredit.Name = "captionTxtCredit";
            this.captionTxtCredit.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCredit.Text = "Credit";
            // 
            // captionTxtCheque
            // 
            this.captionTxtCheque.Location = new System.Drawing.Point(512, 201);
            this.captionTxtCheque.Name = "captionTxtCheque";
            this.captionTxtCheque.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCheque.Text = "Cheque";
            // 
            // captionTxtCustCredit
            // 
            this.captionTxtCustCredit.Location = new System.Drawing.Point(12, 229);
            this.captionTxtCustCredit.Name = "captionTxtCustCredit";
            this.captionTxtCustCredit.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCustCredit.Text = "Cust Credit";
            // 
            // captionTxtChequeNo
            // 
            this.captionTxtChequeNo.Location = new System.Drawing.Point(262, 229);
            this.captionTxtChequeNo.Name = "captionTxtChequeNo";
            this.captionTxtChequeNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtChequeNo.Text = "Cheque No";
            // 
            // captionCmbCBank
            // 
            this.captionCmbCBank.Location = new System.Drawing.Point(512, 229);
            this.captionCmbCBank.Name = "captionCmbCBank";
            this.captionCmbCBank.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCBank.Text = "C Bank";
            // 
            // captionTextBox5
            // 
            this.captionTextBox5.Location = new System.Drawing.Point(42, 257);
            this.captionTextBox5.Name = "captionTextBox5";
            this.captionTextBox5.Size = new System.Drawing.Size(98, 16);
            this.captionTextBox5.Text = "Text Box5";
            // 
            // captionTxtCName
            // 
            this.captionTxtCName.Location = new System.Drawing.Point(292, 257);
            this.captionTxtCName.Name = "captionTxtCName";
            this.captionTxtCName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCName.Text = "C Name";
            // 
            // captionTextBox11
            // 
            this.captionTextBox11.Location = new System.Drawing.Point(542, 257);
            this.captionTextBox11.Name = "captionTextBox11";
            this.captionTextBox11.Size = new System.Drawing.Size(98, 16);
            this.captionTextBox11.Text = "Text Box11";
            // 
            // captionCmbSMode
            // 
            this.captionCmbSMode.Location = new System.Drawing.Point(12, 285);
            this.captionCmbSMode.Name = "captionCmbSMode";
            this.captionCmbSMode.Size = new System.Drawing.Size(98, 16);
            this.captionCmbSMode.Text = "S Mode";
            // 
            // captionTxtSAmt
            // 
            this.captionTxtSAmt.Location = new System.Drawing.Point(262, 285);
            this.captionTxtSAmt.Name = "captionTxtSAmt";
            this.captionTxtSAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSAmt.Text = "S Amt";
            // 
            // captionTxtTSBAmt
            // 
            this.captionTxtTSBAmt.Location = new System.Drawing.Point(512, 285);
            this.captionTxtTSBAmt.Name = "captionTxtTSBAmt";
            this.captionTxtTSBAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtTSBAmt.Text = "TSB Amt";
            // 
            // captionTxtVoucher
            // 
            this.captionTxtVoucher.Location = new System.Drawing.Point(12, 313);
            this.captionTxtVoucher.Name = "captionTxtVoucher";
            this.captionTxtVoucher.Size = new System.Drawing.Size(98, 16);
            this.captionTxtVoucher.Text = "Voucher";
            // 
            // captionTxtBalAmt
            // 
            this.captionTxtBalAmt.Location = new System.Drawing.Point(262, 313);
            this.captionTxtBalAmt.Name = "captionTxtBalAmt";
            this.captionTxtBalAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtBalAmt.Text = "Bal Amt";
            // 
            // captionTxtGrossPay
            // 
            this.captionTxtGrossPay.Location = new System.Drawing.Point(512, 313);
            this.captionTxtGrossPay.Name = "captionTxtGrossPay";
            this.captionTxtGrossPay.Size = new System.Drawing.Size(98, 16);
            this.captionTxtGrossPay.Text = "Gross Pay";
            // 
            // captionCmbBillNo
            // 
            this.captionCmbBillNo.Location = new System.Drawing.Point(12, 341);
            this.captionCmbBillNo.Name = "captionCmbBillNo";
            this.captionCmbBillNo.Size = new System.Drawing.Size(98, 16);
            this.captionCmbBillNo.Text = "Bill No";
            // 
            // captionCmbPOS
            // 
            this.captionCmbPOS.Location = new System.Drawing.Point(262, 341);
            this.captionCmbPOS.Name = "captionCmbPOS";
            this.captionCmbPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbPOS.Text = "POS";
            // 
            // captionTxtNTotal
            // 
            this.captionTxtNTotal.Location = new System.Drawing.Point(512, 341);
            this.captionTxtNTotal.Name = "captionTxtNTotal";
            this.captionTxtNTotal.Size = new System.Drawing.Size(98, 16);
            this.captionTxtNTotal.Text = "N Total";
            // 
            // captionCmbUBillNo
            // 
            this.captionCmbUBillNo.Location = new System.Drawing.Point(12, 369);
            this.captionCmbUBillNo.Name = "captionCmbUBillNo";
            this.captionCmbUBillNo.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUBillNo.Text = "U Bill No";
            // 
            // captionCmbUPOS
            // 
            this.captionCmbUPOS.Location = new System.Drawing.Point(262, 369);
            this.captionCmbUPOS.Name = "captionCmbUPOS";
            this.captionCmbUPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUPOS.Text = "UPOS";
            // 
            // captionTxtNAmt
            // 
            this.captionTxtNAmt.Location = new System.Drawing.Point(512, 369);
            this.captionTxtNAmt.Name = "captionTxtNAmt";
            this.captionTxtNAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtNAmt.Text = "N Amt";
            // 
            // captionCmbBBillNo
            // 
            this.captionCmbBBillNo.Location = new System.Drawing.Point(12, 397);
            this.captionCmbBBillNo.Name = "captionCmbBBillNo";
            this.captionCmbBBillNo.Size = new System.Drawing.Size(98, 16);
            this.captionCmbBBillNo.Text = "B Bill No";
            // 
            // captionCmbBPOS
            // 
            this.captionCmbBPOS.Location = new System.Drawing.Point(262, 397);
            this.captionCmbBPOS.Name = "captionCmbBPOS";
            this.captionCmbBPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbBPOS.Text = "BPOS";
            // 
            // captionTxtUBNAmt
            // 
            this.captionTxtUBNAmt.Location = new System.Drawing.Point(512, 397);
            this.captionTxtUBNAmt.Name = "captionTxtUBNAmt";
            this.captionTxtUBNAmt.Size = new System.Drawing.Size(98, 16);
            this.captionTxtUBNAmt.Text = "UBN Amt";
            // 
            // captionCmbUBBillNo
            // 
            this.captionCmbUBBillNo.Location = new System.Drawing.Point(12, 425);
            this.captionCmbUBBillNo.Name = "captionCmbUBBillNo";
            this.captionCmbUBBillNo.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUBBillNo.Text = "UB Bill No";
            // 
            // captionCmbUBPOS
            // 
            this.captionCmbUBPOS.Location = new System.Drawing.Point(262, 425);
            this.captionCmbUBPOS.Name = "captionCmbUBPOS";
            this.captionCmbUBPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUBPOS.Text = "UBPOS";
            // 
            // captionCmbCCode
            // 
            this.captionCmbCCode.Location = new System.Drawing.Point(512, 453);
            this.captionCmbCCode.Name = "captionCmbCCode";
            this.captionCmbCCode.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCCode.Text = "C Code";
            // 
            // captionTxtBCId
            // 
            this.captionTxtBCId.Location = new System.Drawing.Point(12, 481);
            this.captionTxtBCId.Name = "captionTxtBCId";
            this.captionTxtBCId.Size = new System.Drawing.Size(98, 16);
            this.captionTxtBCId.Text = "BC Id";
            // 
            // captionDateTimePicker1
            // 
            this.captionDateTimePicker1.Location = new System.Drawing.Point(262, 481);
            this.captionDateTimePicker1.Name = "captionDateTimePicker1";
            this.captionDateTimePicker1.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker1.Text = "Time Picker1";
            // 
            // captionDateTimePicker2
            // 
            this.captionDateTimePicker2.Location = new System.Drawing.Point(512, 481);
            this.captionDateTimePicker2.Name = "captionDateTimePicker2";
            this.captionDateTimePicker2.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker2.Text = "Time Picker2";
            // 
            // BillOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.captionCmbComment);
            this.Controls.Add(this.captionTxtUCName);
            this.Controls.Add(this.captionTxtCCode);
            this.Controls.Add(this.captionTxtComment);
            this.Controls.Add(this.captionTxtBCustName);
            this.Controls.Add(this.captionCmbUBComments);
            this.Controls.Add(this.captionTxtUBCustName);
            this.Controls.Add(this.captionTxtUBCustId);
            this.Controls.Add(this.captionTxtRemark);
            this.Controls.Add(this.captionCmbTBName);
            this.Controls.Add(this.captionTxtTAmt);
            this.Controls.Add(this.captionTxtCash);
            this.Controls.Add(this.captionTxtCredit);
            this.Controls.Add(this.captionTxtCheque);
            this.Controls.Add(this.captionTxtCustCredit);
            this.Controls.Add(this.captionTxtChequeNo);
            this.Controls.Add(this.captionCmbCBank);
            this.Controls.Add(this.captionTextBox5);
            this.Controls.Add(this.captionTxtCName);
            this.Controls.Add(this.captionTextBox11);
            this.Controls.Add(this.captionCmbSMode);
            this.Controls.Add(this.captionTxtSAmt);
            this.Controls.Add(this.captionTxtTSBAmt);
            this.Controls.Add(this.captionTxtVoucher);
            this.Controls.Add(this.captionTxtBalAmt);
            this.Controls.Add(this.captionTxtGrossPay);
            this.Controls.Add(this.captionCmbBillNo);
            this.Controls.Add(this.captionCmbPOS);
            this.Controls.Add(this.captionTxtNTotal);
            this.Controls.Add(this.captionCmbUBillNo);
            this.Controls.Add(this.captionCmbUPOS);
            this.Controls.Add(this.captionTxtNAmt);
            this.Controls.Add(this.captionCmbBBillNo);
            this.Controls.Add(this.captionCmbBPOS);
            this.Controls.Add(this.captionTxtUBNAmt);
            this.Controls.Add(this.captionCmbUBBillNo);
            this.Controls.Add(this.captionCmbUBPOS);
            this.Controls.Add(this.captionCmbCCode);
            this.Controls.Add(this.captionTxtBCId);
            this.Controls.Add(this.captionDateTimePicker1);
            this.Controls.Add(this.captionDateTimePicker2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dgvBC);
            this.Controls.Add(this.dgvUBC);
            this.Controls.Add(this.dgvUBS);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.txtBCId);
            this.Controls.Add(this.cmbCCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNextBill);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cmbUBPOS);
            this.Controls.Add(this.cmbUBBillNo);
            this.Controls.Add(this.txtUBNAmt);
            this.Controls.Add(this.cmbBPOS);
            this.Controls.Add(this.cmbBBillNo);
            this.Controls.Add(this.txtNAmt);
            this.Controls.Add(this.cmbUPOS);
            this.Controls.Add(this.cmbUBillNo);
            this.Controls.Add(this.txtNTotal);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.cmbBillNo);
            this.Controls.Add(this.txtGrossPay);
            this.Controls.Add(this.txtBalAmt);
            this.Controls.Add(this.txtVoucher);
            this.Controls.Add(this.txtTSBAmt);
            this.Controls.Add(this.txtSAmt);
            this.Controls.Add(this.cmbSMode);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.txtCName);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmbCBank);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.txtCustCredit);
            this.Controls.Add(this.txtCheque);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.txtCash);
            this.Controls.Add(this.chkMSMode);
            this.Controls.Add(this.txtTAmt);
            this.Controls.Add(this.cmbTBName);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtUBCustId);
            this.Controls.Add(this.txtUBCustName);
            this.Controls.Add(this.cmbUBComments);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.txtBCustName);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtCCode);
            this.Controls.Add(this.txtUCName);
            this.Controls.Add(this.cmbComment);
            this.Controls.Add(this.btnUBOk);
            this.Controls.Add(this.btnUBClose);
            this.Controls.Add(this.btrnBOk);
            this.Controls.Add(this.btnBClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnUBSClose);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BillOperation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Operation";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Bill_Operation_KeyDown);
            this.Load += new System.EventHandler(this.Bill_Operation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUBC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBC)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label captionCmbComment;
        private System.Windows.Forms.Label captionTxtUCName;
        private System.Windows.Forms.Label captionTxtCCode;
        private System.Windows.Forms.Label captionTxtComment;
        private System.Windows.Forms.Label captionTxtBCustName;
        private System.Windows.Forms.Label captionCmbUBComments;
        private System.Windows.Forms.Label captionTxtUBCustName;
        private System.Windows.Forms.Label captionTxtUBCustId;
        private System.Windows.Forms.Label captionTxtRemark;
        private System.Windows.Forms.Label captionCmbTBName;
        private System.Windows.Forms.Label captionTxtTAmt;
        private System.Windows.Forms.Label captionTxtCash;
        private System.Windows.Forms.Label captionTxtCredit;
        private System.Windows.Forms.Label captionTxtCheque;
        private System.Windows.Forms.Label captionTxtCustCredit;
        private System.Windows.Forms.Label captionTxtChequeNo;
        private System.Windows.Forms.Label captionCmbCBank;
        private System.Windows.Forms.Label captionTextBox5;
        private System.Windows.Forms.Label captionTxtCName;
        private System.Windows.Forms.Label captionTextBox11;
        private System.Windows.Forms.Label captionCmbSMode;
        private System.Windows.Forms.Label captionTxtSAmt;
        private System.Windows.Forms.Label captionTxtTSBAmt;
        private System.Windows.Forms.Label captionTxtVoucher;
        private System.Windows.Forms.Label captionTxtBalAmt;
        private System.Windows.Forms.Label captionTxtGrossPay;
        private System.Windows.Forms.Label captionCmbBillNo;
        private System.Windows.Forms.Label captionCmbPOS;
        private System.Windows.Forms.Label captionTxtNTotal;
        private System.Windows.Forms.Label captionCmbUBillNo;
        private System.Windows.Forms.Label captionCmbUPOS;
        private System.Windows.Forms.Label captionTxtNAmt;
        private System.Windows.Forms.Label captionCmbBBillNo;
        private System.Windows.Forms.Label captionCmbBPOS;
        private System.Windows.Forms.Label captionTxtUBNAmt;
        private System.Windows.Forms.Label captionCmbUBBillNo;
        private System.Windows.Forms.Label captionCmbUBPOS;
        private System.Windows.Forms.Label captionCmbCCode;
        private System.Windows.Forms.Label captionTxtBCId;
        private System.Windows.Forms.Label captionDateTimePicker1;
        private System.Windows.Forms.Label captionDateTimePicker2;
    }
}
