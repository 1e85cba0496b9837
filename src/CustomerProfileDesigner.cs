/*
 * Lays out the CustomerProfile form as one scrolling page. Inputs sit in rows 28 pixels apart,
 * three to a row, most with a caption label beside them. Below them come six data grids starting
 * at y 766 and then a nine-page tab control, each 158 pixels below the one before. The numbered
 * labels and panel2 are created and hidden but never added to any container, and the tab pages get
 * no controls, so none of these shows.
 */
namespace POS
{
    partial class CustomerProfile
    {
        /// <summary>
        /// Controls implementing ISupportInitialize stay between BeginInit and EndInit, with layout
        /// suspended, until every property is set. Handlers are attached only after the controls'
        /// own properties are set, so setting Text or SelectedIndex here raises none of them. The
        /// client area is 1000 by 720 with AutoScroll, so everything below y 720, including all the
        /// grids, is reached by scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerProfile));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.detailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.datagrid = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.NDTFMembers = new System.Windows.Forms.NumericUpDown();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtPersonality = new System.Windows.Forms.TextBox();
            this.txtLifeStyle = new System.Windows.Forms.TextBox();
            this.txtEducation = new System.Windows.Forms.TextBox();
            this.txtProfession = new System.Windows.Forms.TextBox();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtVNo = new System.Windows.Forms.TextBox();
            this.cmbVType = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.rtxtComment = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txtCCredit = new System.Windows.Forms.TextBox();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.cmbCCRating = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbCustSource = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnF = new System.Windows.Forms.RadioButton();
            this.rbtnM = new System.Windows.Forms.RadioButton();
            this.txtSpouseName = new System.Windows.Forms.TextBox();
            this.dateDOB = new System.Windows.Forms.DateTimePicker();
            this.dateMARRIAGE = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dateSDOB = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cmbLocality = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.rtxtCustDislike = new System.Windows.Forms.RichTextBox();
            this.rtxtCustLike = new System.Windows.Forms.RichTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtIdentifier = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbRCard = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.cmbCustCode = new System.Windows.Forms.ComboBox();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picCUSTIMAGE = new System.Windows.Forms.PictureBox();
            this.label48 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.listBill = new System.Windows.Forms.ListBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnCat = new System.Windows.Forms.RadioButton();
            this.rbtnGrp = new System.Windows.Forms.RadioButton();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbMemType = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtSMob = new System.Windows.Forms.TextBox();
            this.txtTIN = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cmbMS = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSCHOOLNAME = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbCT = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbGRT = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.checkNO = new System.Windows.Forms.CheckBox();
            this.checkYES = new System.Windows.Forms.CheckBox();
            this.txtPANNO = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtAADHARNO = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.chkACTIVEDISC = new System.Windows.Forms.CheckBox();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkTAXACTIVE = new System.Windows.Forms.CheckBox();
            this.cmbStateType = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.rbtnCUSTM = new System.Windows.Forms.RadioButton();
            this.rbtnCUSTN = new System.Windows.Forms.RadioButton();
            this.listCUSTOMER = new System.Windows.Forms.ListBox();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label54 = new System.Windows.Forms.Label();
            this.txtFATHERNAME = new System.Windows.Forms.TextBox();
            this.cmbSection = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cmbDEFCUST = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtAdmissionNo = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.cmbOpnBalType = new System.Windows.Forms.ComboBox();
            this.txtOpnBal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCUSTIMAGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.captionDateTimePicker6 = new System.Windows.Forms.Label();
            this.captionNDTFMembers = new System.Windows.Forms.Label();
            this.captionTxtRemarks = new System.Windows.Forms.Label();
            this.captionTxtPersonality = new System.Windows.Forms.Label();
            this.captionTxtLifeStyle = new System.Windows.Forms.Label();
            this.captionTxtEducation = new System.Windows.Forms.Label();
            this.captionTxtProfession = new System.Windows.Forms.Label();
            this.captionTxtDesignation = new System.Windows.Forms.Label();
            this.captionTxtCompany = new System.Windows.Forms.Label();
            this.captionTxtVNo = new System.Windows.Forms.Label();
            this.captionCmbVType = new System.Windows.Forms.Label();
            this.captionRtxtComment = new System.Windows.Forms.Label();
            this.captionTxtCCredit = new System.Windows.Forms.Label();
            this.captionDateTimePicker5 = new System.Windows.Forms.Label();
            this.captionDateTimePicker4 = new System.Windows.Forms.Label();
            this.captionCmbCategory = new System.Windows.Forms.Label();
            this.captionCmbCCRating = new System.Windows.Forms.Label();
            this.captionCmbCustSource = new System.Windows.Forms.Label();
            this.captionTxtSpouseName = new System.Windows.Forms.Label();
            this.captionDateDOB = new System.Windows.Forms.Label();
            this.captionDateMARRIAGE = new System.Windows.Forms.Label();
            this.captionDateSDOB = new System.Windows.Forms.Label();
            this.captionTxtPhoneNo = new System.Windows.Forms.Label();
            this.captionTxtMobileNo = new System.Windows.Forms.Label();
            this.captionCmbCountry = new System.Windows.Forms.Label();
            this.captionCmbLocality = new System.Windows.Forms.Label();
            this.captionCmbState = new System.Windows.Forms.Label();
            this.captionCmbCity = new System.Windows.Forms.Label();
            this.captionTxtAddress = new System.Windows.Forms.Label();
            this.captionCmbTitle = new System.Windows.Forms.Label();
            this.captionTxtCName = new System.Windows.Forms.Label();
            this.captionRtxtCustDislike = new System.Windows.Forms.Label();
            this.captionRtxtCustLike = new System.Windows.Forms.Label();
            this.captionTxtIdentifier = new System.Windows.Forms.Label();
            this.captionTxtEmailId = new System.Windows.Forms.Label();
            this.captionCmbRCard = new System.Windows.Forms.Label();
            this.captionCmbCustCode = new System.Windows.Forms.Label();
            this.captionListBill = new System.Windows.Forms.Label();
            this.captionCheckedListBox1 = new System.Windows.Forms.Label();
            this.captionCmbPOS = new System.Windows.Forms.Label();
            this.captionDateTimePicker7 = new System.Windows.Forms.Label();
            this.captionCmbMemType = new System.Windows.Forms.Label();
            this.captionTxtPoint = new System.Windows.Forms.Label();
            this.captionTxtValue = new System.Windows.Forms.Label();
            this.captionTxtSMob = new System.Windows.Forms.Label();
            this.captionTxtTIN = new System.Windows.Forms.Label();
            this.captionCmbMS = new System.Windows.Forms.Label();
            this.captionTxtSCode = new System.Windows.Forms.Label();
            this.captionTxtSCHOOLNAME = new System.Windows.Forms.Label();
            this.captionCmbCT = new System.Windows.Forms.Label();
            this.captionCmbGRT = new System.Windows.Forms.Label();
            this.captionTxtPANNO = new System.Windows.Forms.Label();
            this.captionTxtAADHARNO = new System.Windows.Forms.Label();
            this.captionCmbStateType = new System.Windows.Forms.Label();
            this.captionListCUSTOMER = new System.Windows.Forms.Label();
            this.captionTxtFATHERNAME = new System.Windows.Forms.Label();
            this.captionCmbSection = new System.Windows.Forms.Label();
            this.captionCmbClass = new System.Windows.Forms.Label();
            this.captionCmbDEFCUST = new System.Windows.Forms.Label();
            this.captionTxtAdmissionNo = new System.Windows.Forms.Label();
            this.captionCmbOpnBalType = new System.Windows.Forms.Label();
            this.captionTxtOpnBal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripButton1, this.toolStripButton2, this.toolStripDropDownButton1, this.toolStripButton3, this.toolStripDropDownButton2});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Tool Strip Button1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Tool Strip Button2";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.detailToolStripMenuItem, this.summaryToolStripMenuItem, this.englishToolStripMenuItem, this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Tool Strip Drop Down Button1";
            // 
            // detailToolStripMenuItem
            // 
            this.detailToolStripMenuItem.Name = "detailToolStripMenuItem";
            this.detailToolStripMenuItem.Text = "Detail";
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Text = "Summary";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 30);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(230, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(262, 30);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(230, 22);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(512, 30);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(230, 22);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 22);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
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
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Tab Page3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.Visible = false;
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Location = new System.Drawing.Point(362, 58);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker6.TabIndex = 5;
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Tab Page4";
            this.tabPage4.UseVisualStyleBackColor = true;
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
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Tab Page5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(512, 58);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(22, 22);
            this.pictureBox7.TabIndex = 6;
            this.pictureBox7.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox7.TabStop = false;
            // 
            // NDTFMembers
            // 
            this.NDTFMembers.Location = new System.Drawing.Point(642, 58);
            this.NDTFMembers.Name = "NDTFMembers";
            this.NDTFMembers.Size = new System.Drawing.Size(130, 22);
            this.NDTFMembers.TabIndex = 7;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(112, 86);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(130, 22);
            this.txtRemarks.TabIndex = 8;
            // 
            // txtPersonality
            // 
            this.txtPersonality.Location = new System.Drawing.Point(362, 86);
            this.txtPersonality.Name = "txtPersonality";
            this.txtPersonality.Size = new System.Drawing.Size(130, 22);
            this.txtPersonality.TabIndex = 9;
            // 
            // txtLifeStyle
            // 
            this.txtLifeStyle.Location = new System.Drawing.Point(612, 86);
            this.txtLifeStyle.Name = "txtLifeStyle";
            this.txtLifeStyle.Size = new System.Drawing.Size(130, 22);
            this.txtLifeStyle.TabIndex = 10;
            // 
            // txtEducation
            // 
            this.txtEducation.Location = new System.Drawing.Point(112, 114);
            this.txtEducation.Name = "txtEducation";
            this.txtEducation.Size = new System.Drawing.Size(130, 22);
            this.txtEducation.TabIndex = 11;
            // 
            // txtProfession
            // 
            this.txtProfession.Location = new System.Drawing.Point(362, 114);
            this.txtProfession.Name = "txtProfession";
            this.txtProfession.Size = new System.Drawing.Size(130, 22);
            this.txtProfession.TabIndex = 12;
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(612, 114);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(130, 22);
            this.txtDesignation.TabIndex = 13;
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(112, 142);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(130, 22);
            this.txtCompany.TabIndex = 14;
            // 
            // txtVNo
            // 
            this.txtVNo.Location = new System.Drawing.Point(362, 142);
            this.txtVNo.Name = "txtVNo";
            this.txtVNo.Size = new System.Drawing.Size(130, 22);
            this.txtVNo.TabIndex = 15;
            // 
            // cmbVType
            // 
            this.cmbVType.Location = new System.Drawing.Point(612, 142);
            this.cmbVType.Name = "cmbVType";
            this.cmbVType.Size = new System.Drawing.Size(130, 22);
            this.cmbVType.TabIndex = 16;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Visible = false;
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
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            this.label31.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Visible = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Tab Page6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Tab Page7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "Tab Page8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // rtxtComment
            // 
            this.rtxtComment.Location = new System.Drawing.Point(112, 170);
            this.rtxtComment.Name = "rtxtComment";
            this.rtxtComment.Size = new System.Drawing.Size(130, 60);
            this.rtxtComment.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(262, 170);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(22, 22);
            this.pictureBox5.TabIndex = 18;
            this.pictureBox5.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(292, 170);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(22, 22);
            this.pictureBox4.TabIndex = 19;
            this.pictureBox4.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(322, 170);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.TabIndex = 20;
            this.pictureBox3.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.TabStop = false;
            // 
            // txtCCredit
            // 
            this.txtCCredit.Location = new System.Drawing.Point(452, 170);
            this.txtCCredit.Name = "txtCCredit";
            this.txtCCredit.Size = new System.Drawing.Size(130, 22);
            this.txtCCredit.TabIndex = 21;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Location = new System.Drawing.Point(702, 170);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker5.TabIndex = 22;
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new System.Drawing.Point(112, 198);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker4.TabIndex = 23;
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(362, 198);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(130, 22);
            this.cmbCategory.TabIndex = 24;
            // 
            // cmbCCRating
            // 
            this.cmbCCRating.Location = new System.Drawing.Point(612, 198);
            this.cmbCCRating.Name = "cmbCCRating";
            this.cmbCCRating.Size = new System.Drawing.Size(130, 22);
            this.cmbCCRating.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Visible = false;
            // 
            // cmbCustSource
            // 
            this.cmbCustSource.Location = new System.Drawing.Point(112, 226);
            this.cmbCustSource.Name = "cmbCustSource";
            this.cmbCustSource.Size = new System.Drawing.Size(130, 22);
            this.cmbCustSource.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(262, 220);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 32);
            // 
            // rbtnF
            // 
            this.rbtnF.Location = new System.Drawing.Point(0, 6);
            this.rbtnF.Name = "rbtnF";
            this.rbtnF.Size = new System.Drawing.Size(230, 22);
            this.rbtnF.TabIndex = 27;
            this.rbtnF.Text = "F";
            // 
            // rbtnM
            // 
            this.rbtnM.Location = new System.Drawing.Point(250, 6);
            this.rbtnM.Name = "rbtnM";
            this.rbtnM.Size = new System.Drawing.Size(230, 22);
            this.rbtnM.TabIndex = 28;
            this.rbtnM.Text = "M";
            // 
            // txtSpouseName
            // 
            this.txtSpouseName.Location = new System.Drawing.Point(112, 254);
            this.txtSpouseName.Name = "txtSpouseName";
            this.txtSpouseName.Size = new System.Drawing.Size(130, 22);
            this.txtSpouseName.TabIndex = 29;
            // 
            // dateDOB
            // 
            this.dateDOB.Location = new System.Drawing.Point(362, 254);
            this.dateDOB.Name = "dateDOB";
            this.dateDOB.Size = new System.Drawing.Size(130, 22);
            this.dateDOB.TabIndex = 30;
            this.dateDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dateMARRIAGE
            // 
            this.dateMARRIAGE.Location = new System.Drawing.Point(612, 254);
            this.dateMARRIAGE.Name = "dateMARRIAGE";
            this.dateMARRIAGE.Size = new System.Drawing.Size(130, 22);
            this.dateMARRIAGE.TabIndex = 31;
            this.dateMARRIAGE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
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
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Visible = false;
            // 
            // dateSDOB
            // 
            this.dateSDOB.Location = new System.Drawing.Point(112, 282);
            this.dateSDOB.Name = "dateSDOB";
            this.dateSDOB.Size = new System.Drawing.Size(130, 22);
            this.dateSDOB.TabIndex = 32;
            this.dateSDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Visible = false;
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(362, 282);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(130, 22);
            this.txtPhoneNo.TabIndex = 33;
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(612, 282);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(130, 22);
            this.txtMobileNo.TabIndex = 34;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Visible = false;
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(112, 310);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(130, 22);
            this.cmbCountry.TabIndex = 35;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(542, 310);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.TabStop = false;
            // 
            // cmbLocality
            // 
            this.cmbLocality.Location = new System.Drawing.Point(392, 310);
            this.cmbLocality.Name = "cmbLocality";
            this.cmbLocality.Size = new System.Drawing.Size(130, 22);
            this.cmbLocality.TabIndex = 37;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(262, 310);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.TabStop = false;
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(672, 310);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(130, 22);
            this.cmbState.TabIndex = 39;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Visible = false;
            // 
            // cmbCity
            // 
            this.cmbCity.Location = new System.Drawing.Point(112, 338);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(130, 22);
            this.cmbCity.TabIndex = 40;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Visible = false;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(362, 338);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(130, 22);
            this.txtAddress.TabIndex = 41;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Visible = false;
            // 
            // cmbTitle
            // 
            this.cmbTitle.Location = new System.Drawing.Point(612, 338);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(130, 22);
            this.cmbTitle.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Visible = false;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(112, 366);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(130, 22);
            this.txtCName.TabIndex = 43;
            // 
            // rtxtCustDislike
            // 
            this.rtxtCustDislike.Location = new System.Drawing.Point(362, 366);
            this.rtxtCustDislike.Name = "rtxtCustDislike";
            this.rtxtCustDislike.Size = new System.Drawing.Size(130, 60);
            this.rtxtCustDislike.TabIndex = 44;
            // 
            // rtxtCustLike
            // 
            this.rtxtCustLike.Location = new System.Drawing.Point(612, 366);
            this.rtxtCustLike.Name = "rtxtCustLike";
            this.rtxtCustLike.Size = new System.Drawing.Size(130, 60);
            this.rtxtCustLike.TabIndex = 45;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.Visible = false;
            // 
            // txtIdentifier
            // 
            this.txtIdentifier.Location = new System.Drawing.Point(112, 394);
            this.txtIdentifier.Name = "txtIdentifier";
            this.txtIdentifier.Size = new System.Drawing.Size(130, 22);
            this.txtIdentifier.TabIndex = 46;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Name = "label42";
            this.label42.Visible = false;
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(362, 394);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(130, 22);
            this.txtEmailId.TabIndex = 47;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            this.label41.Visible = false;
            // 
            // cmbRCard
            // 
            this.cmbRCard.Location = new System.Drawing.Point(612, 394);
            this.cmbRCard.Name = "cmbRCard";
            this.cmbRCard.Size = new System.Drawing.Size(130, 22);
            this.cmbRCard.TabIndex = 48;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            this.label43.Visible = false;
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Tool Strip Button3";
            // 
            // cmbCustCode
            // 
            this.cmbCustCode.Location = new System.Drawing.Point(112, 422);
            this.cmbCustCode.Name = "cmbCustCode";
            this.cmbCustCode.Size = new System.Drawing.Size(130, 22);
            this.cmbCustCode.TabIndex = 49;
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Text = "Tool Strip Drop Down Button2";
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
            // picCUSTIMAGE
            // 
            this.picCUSTIMAGE.Location = new System.Drawing.Point(262, 422);
            this.picCUSTIMAGE.Name = "picCUSTIMAGE";
            this.picCUSTIMAGE.Size = new System.Drawing.Size(22, 22);
            this.picCUSTIMAGE.TabIndex = 50;
            this.picCUSTIMAGE.BackColor = System.Drawing.Color.SteelBlue;
            this.picCUSTIMAGE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCUSTIMAGE.TabStop = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.Visible = false;
            // 
            // listBill
            // 
            this.listBill.Location = new System.Drawing.Point(392, 422);
            this.listBill.Name = "listBill";
            this.listBill.Size = new System.Drawing.Size(130, 60);
            this.listBill.TabIndex = 51;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            this.label47.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Name = "label46";
            this.label46.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            this.label45.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Name = "label44";
            this.label44.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Visible = false;
            // 
            // tabPage9
            // 
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "Tab Page9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(542, 416);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(460, 32);
            // 
            // rbtnCat
            // 
            this.rbtnCat.Location = new System.Drawing.Point(0, 6);
            this.rbtnCat.Name = "rbtnCat";
            this.rbtnCat.Size = new System.Drawing.Size(230, 22);
            this.rbtnCat.TabIndex = 52;
            this.rbtnCat.Text = "Cat";
            // 
            // rbtnGrp
            // 
            this.rbtnGrp.Location = new System.Drawing.Point(230, 6);
            this.rbtnGrp.Name = "rbtnGrp";
            this.rbtnGrp.Size = new System.Drawing.Size(230, 22);
            this.rbtnGrp.TabIndex = 53;
            this.rbtnGrp.Text = "Grp";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Column16";
            this.Column16.Name = "Column16";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Column17";
            this.Column17.Name = "Column17";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Location = new System.Drawing.Point(362, 450);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(130, 60);
            this.checkedListBox1.TabIndex = 54;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(512, 450);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(230, 22);
            this.checkBox1.TabIndex = 55;
            this.checkBox1.Text = "Check Box1";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(112, 478);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbPOS.TabIndex = 56;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.Visible = false;
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.Location = new System.Drawing.Point(362, 478);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(130, 22);
            this.dateTimePicker7.TabIndex = 57;
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.Visible = false;
            // 
            // cmbMemType
            // 
            this.cmbMemType.Location = new System.Drawing.Point(612, 478);
            this.cmbMemType.Name = "cmbMemType";
            this.cmbMemType.Size = new System.Drawing.Size(130, 22);
            this.cmbMemType.TabIndex = 58;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.Visible = false;
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(112, 506);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(130, 22);
            this.txtPoint.TabIndex = 59;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(362, 506);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(130, 22);
            this.txtValue.TabIndex = 60;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Name = "label52";
            this.label52.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Name = "label55";
            this.label55.Visible = false;
            // 
            // txtSMob
            // 
            this.txtSMob.Location = new System.Drawing.Point(612, 506);
            this.txtSMob.Name = "txtSMob";
            this.txtSMob.Size = new System.Drawing.Size(130, 22);
            this.txtSMob.TabIndex = 61;
            // 
            // txtTIN
            // 
            this.txtTIN.Location = new System.Drawing.Point(112, 534);
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.Size = new System.Drawing.Size(130, 22);
            this.txtTIN.TabIndex = 62;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Name = "label57";
            this.label57.Visible = false;
            // 
            // cmbMS
            // 
            this.cmbMS.Location = new System.Drawing.Point(362, 534);
            this.cmbMS.Name = "cmbMS";
            this.cmbMS.Size = new System.Drawing.Size(130, 22);
            this.cmbMS.TabIndex = 63;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Name = "label58";
            this.label58.Visible = false;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(612, 534);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(130, 22);
            this.txtSCode.TabIndex = 64;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Visible = false;
            // 
            // txtSCHOOLNAME
            // 
            this.txtSCHOOLNAME.Location = new System.Drawing.Point(112, 562);
            this.txtSCHOOLNAME.Name = "txtSCHOOLNAME";
            this.txtSCHOOLNAME.Size = new System.Drawing.Size(130, 22);
            this.txtSCHOOLNAME.TabIndex = 65;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Name = "label59";
            this.label59.Visible = false;
            // 
            // cmbCT
            // 
            this.cmbCT.Location = new System.Drawing.Point(362, 562);
            this.cmbCT.Name = "cmbCT";
            this.cmbCT.Size = new System.Drawing.Size(130, 22);
            this.cmbCT.TabIndex = 66;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Name = "label61";
            this.label61.Visible = false;
            // 
            // cmbGRT
            // 
            this.cmbGRT.Location = new System.Drawing.Point(612, 562);
            this.cmbGRT.Name = "cmbGRT";
            this.cmbGRT.Size = new System.Drawing.Size(130, 22);
            this.cmbGRT.TabIndex = 67;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Name = "label60";
            this.label60.Visible = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Name = "label62";
            this.label62.Visible = false;
            // 
            // checkNO
            // 
            this.checkNO.Location = new System.Drawing.Point(12, 590);
            this.checkNO.Name = "checkNO";
            this.checkNO.Size = new System.Drawing.Size(230, 22);
            this.checkNO.TabIndex = 68;
            this.checkNO.Text = "Check NO";
            // 
            // checkYES
            // 
            this.checkYES.Location = new System.Drawing.Point(262, 590);
            this.checkYES.Name = "checkYES";
            this.checkYES.Size = new System.Drawing.Size(230, 22);
            this.checkYES.TabIndex = 69;
            this.checkYES.Text = "Check YES";
            // 
            // txtPANNO
            // 
            this.txtPANNO.Location = new System.Drawing.Point(612, 590);
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(130, 22);
            this.txtPANNO.TabIndex = 70;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Name = "label64";
            this.label64.Visible = false;
            // 
            // txtAADHARNO
            // 
            this.txtAADHARNO.Location = new System.Drawing.Point(112, 618);
            this.txtAADHARNO.Name = "txtAADHARNO";
            this.txtAADHARNO.Size = new System.Drawing.Size(130, 22);
            this.txtAADHARNO.TabIndex = 71;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Name = "label63";
            this.label63.Visible = false;
            // 
            // chkACTIVEDISC
            // 
            this.chkACTIVEDISC.Location = new System.Drawing.Point(262, 618);
            this.chkACTIVEDISC.Name = "chkACTIVEDISC";
            this.chkACTIVEDISC.Size = new System.Drawing.Size(230, 22);
            this.chkACTIVEDISC.TabIndex = 72;
            this.chkACTIVEDISC.Text = "ACTIVEDISC";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Discount";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Group Code";
            this.Column3.Name = "Column3";
            // 
            // chkTAXACTIVE
            // 
            this.chkTAXACTIVE.Location = new System.Drawing.Point(512, 618);
            this.chkTAXACTIVE.Name = "chkTAXACTIVE";
            this.chkTAXACTIVE.Size = new System.Drawing.Size(230, 22);
            this.chkTAXACTIVE.TabIndex = 73;
            this.chkTAXACTIVE.Text = "TAXACTIVE";
            // 
            // cmbStateType
            // 
            this.cmbStateType.Location = new System.Drawing.Point(112, 646);
            this.cmbStateType.Name = "cmbStateType";
            this.cmbStateType.Size = new System.Drawing.Size(130, 22);
            this.cmbStateType.TabIndex = 74;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.Visible = false;
            // 
            // rbtnCUSTM
            // 
            this.rbtnCUSTM.Location = new System.Drawing.Point(262, 646);
            this.rbtnCUSTM.Name = "rbtnCUSTM";
            this.rbtnCUSTM.Size = new System.Drawing.Size(230, 22);
            this.rbtnCUSTM.TabIndex = 75;
            this.rbtnCUSTM.Text = "CUSTM";
            // 
            // rbtnCUSTN
            // 
            this.rbtnCUSTN.Location = new System.Drawing.Point(512, 646);
            this.rbtnCUSTN.Name = "rbtnCUSTN";
            this.rbtnCUSTN.Size = new System.Drawing.Size(230, 22);
            this.rbtnCUSTN.TabIndex = 76;
            this.rbtnCUSTN.Text = "CUSTN";
            // 
            // listCUSTOMER
            // 
            this.listCUSTOMER.Location = new System.Drawing.Point(112, 674);
            this.listCUSTOMER.Name = "listCUSTOMER";
            this.listCUSTOMER.Size = new System.Drawing.Size(130, 60);
            this.listCUSTOMER.TabIndex = 77;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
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
            // Column11
            // 
            this.Column11.HeaderText = "Column11";
            this.Column11.Name = "Column11";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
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
            // Column14
            // 
            this.Column14.HeaderText = "Column14";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Column15";
            this.Column15.Name = "Column15";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.Visible = false;
            // 
            // txtFATHERNAME
            // 
            this.txtFATHERNAME.Location = new System.Drawing.Point(362, 674);
            this.txtFATHERNAME.Name = "txtFATHERNAME";
            this.txtFATHERNAME.Size = new System.Drawing.Size(130, 22);
            this.txtFATHERNAME.TabIndex = 78;
            // 
            // cmbSection
            // 
            this.cmbSection.Location = new System.Drawing.Point(612, 674);
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.Size = new System.Drawing.Size(130, 22);
            this.cmbSection.TabIndex = 79;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Name = "label65";
            this.label65.Visible = false;
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(112, 702);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(130, 22);
            this.cmbClass.TabIndex = 80;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Name = "label56";
            this.label56.Visible = false;
            // 
            // cmbDEFCUST
            // 
            this.cmbDEFCUST.Location = new System.Drawing.Point(362, 702);
            this.cmbDEFCUST.Name = "cmbDEFCUST";
            this.cmbDEFCUST.Size = new System.Drawing.Size(130, 22);
            this.cmbDEFCUST.TabIndex = 81;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Name = "label78";
            this.label78.Visible = false;
            // 
            // txtAdmissionNo
            // 
            this.txtAdmissionNo.Location = new System.Drawing.Point(612, 702);
            this.txtAdmissionNo.Name = "txtAdmissionNo";
            this.txtAdmissionNo.Size = new System.Drawing.Size(130, 22);
            this.txtAdmissionNo.TabIndex = 82;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Name = "label66";
            this.label66.Visible = false;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Name = "label67";
            this.label67.Visible = false;
            // 
            // cmbOpnBalType
            // 
            this.cmbOpnBalType.Location = new System.Drawing.Point(112, 730);
            this.cmbOpnBalType.Name = "cmbOpnBalType";
            this.cmbOpnBalType.Size = new System.Drawing.Size(130, 22);
            this.cmbOpnBalType.TabIndex = 83;
            // 
            // txtOpnBal
            // 
            this.txtOpnBal.Location = new System.Drawing.Point(362, 730);
            this.txtOpnBal.Name = "txtOpnBal";
            this.txtOpnBal.Size = new System.Drawing.Size(130, 22);
            this.txtOpnBal.TabIndex = 84;
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagrid.Location = new System.Drawing.Point(12, 766);
            this.datagrid.Name = "datagrid";
            this.datagrid.Size = new System.Drawing.Size(976, 150);
            this.datagrid.TabIndex = 85;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column2, this.Column3});
            this.dataGridView2.Location = new System.Drawing.Point(12, 924);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(976, 150);
            this.dataGridView2.TabIndex = 86;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column4, this.Column5, this.Column6});
            this.dataGridView3.Location = new System.Drawing.Point(12, 1082);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(976, 150);
            this.dataGridView3.TabIndex = 87;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column7, this.Column9, this.Column10, this.Column18, this.Column19, this.Column11});
            this.dataGridView4.Location = new System.Drawing.Point(12, 1240);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(976, 150);
            this.dataGridView4.TabIndex = 88;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column1, this.Column8, this.Column12, this.Column13, this.Column14, this.Column15});
            this.dataGridView1.Location = new System.Drawing.Point(12, 1398);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(976, 150);
            this.dataGridView1.TabIndex = 89;
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column16, this.Column17});
            this.dataGridView5.Location = new System.Drawing.Point(12, 1556);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(976, 150);
            this.dataGridView5.TabIndex = 90;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7, this.tabPage8, this.tabPage9});
            this.tabControl1.Location = new System.Drawing.Point(12, 1714);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(976, 60);
            this.tabControl1.TabIndex = 91;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            this.txtCCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCredit_KeyPress);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.cmbCustCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCustCode_KeyPress);
            this.cmbCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCustCode_KeyDown);
            this.cmbCustCode.TextChanged += new System.EventHandler(this.cmbCustCode_TextChanged);
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.txtEmailId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailId_KeyPress);
            this.txtPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            this.txtMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            this.txtMobileNo.Leave += new System.EventHandler(this.txtMobileNo_Leave);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView2_DataError);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView3_DataError);
            this.dataGridView4.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView4_DataError);
            this.cmbClass.Leave += new System.EventHandler(this.cmbClass_Leave);
            this.cmbDEFCUST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDEFCUST_KeyPress);
            this.cmbDEFCUST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDEFCUST_KeyDown);
            this.cmbSection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSection_KeyPress);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.txtSCHOOLNAME.Leave += new System.EventHandler(this.txtSCHOOLNAME_Leave);
            this.dataGridView5.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView5_DataError);
            this.datagrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.datagrid_DataError);
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.summaryToolStripMenuItem.Click += new System.EventHandler(this.summaryToolStripMenuItem_Click);
            this.detailToolStripMenuItem.Click += new System.EventHandler(this.detailToolStripMenuItem_Click);
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            this.cmbCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCity_KeyPress);
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            this.cmbState.TextChanged += new System.EventHandler(this.cmbState_TextChanged);
            this.rtxtCustLike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustLike_KeyPress);
            this.rtxtCustDislike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustDislike_KeyPress);
            this.cmbCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCountry_KeyPress);
            this.txtSpouseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpouseName_KeyPress);
            this.txtDesignation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDesignation_KeyPress);
            this.picCUSTIMAGE.Click += new System.EventHandler(this.picCUSTIMAGE_Click);
            this.txtProfession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProfession_KeyPress);
            this.txtLifeStyle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLifeStyle_KeyPress);
            this.txtPersonality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonality_KeyPress);
            this.cmbTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTitle_KeyPress);
            this.cmbTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTitle_KeyDown);
            this.listBill.SelectedIndexChanged += new System.EventHandler(this.listBill_SelectedIndexChanged);
            this.rbtnGrp.CheckedChanged += new System.EventHandler(this.rbtnGrp_CheckedChanged);
            this.rbtnCat.CheckedChanged += new System.EventHandler(this.rbtnCat_CheckedChanged);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            this.txtPoint.Leave += new System.EventHandler(this.txtPoint_Leave);
            this.txtSMob.TextChanged += new System.EventHandler(this.txtSMob_TextChanged);
            this.txtSMob.Leave += new System.EventHandler(this.txtSMob_Leave);
            this.cmbMS.TextChanged += new System.EventHandler(this.cmbMS_TextChanged);
            this.cmbCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCT_KeyDown);
            this.cmbCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCT_KeyPress);
            this.checkYES.CheckedChanged += new System.EventHandler(this.checkYES_CheckedChanged);
            this.checkNO.CheckedChanged += new System.EventHandler(this.checkNO_CheckedChanged);
            this.cmbStateType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStateType_KeyPress);
            this.cmbStateType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStateType_KeyDown);
            this.txtTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTIN_KeyPress);
            this.txtSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCode_KeyPress);
            this.cmbOpnBalType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOpnBalType_KeyDown);
            this.cmbOpnBalType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOpnBalType_KeyPress);
            this.txtOpnBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpnBal_KeyPress);
            this.txtOpnBal.Leave += new System.EventHandler(this.txtOpnBal_Leave);
            // 
            // captionDateTimePicker6
            // 
            this.captionDateTimePicker6.Location = new System.Drawing.Point(262, 61);
            this.captionDateTimePicker6.Name = "captionDateTimePicker6";
            this.captionDateTimePicker6.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker6.Text = "Time Picker6";
            // 
            // captionNDTFMembers
            // 
            this.captionNDTFMembers.Location = new System.Drawing.Point(542, 61);
            this.captionNDTFMembers.Name = "captionNDTFMembers";
            this.captionNDTFMembers.Size = new System.Drawing.Size(98, 16);
            this.captionNDTFMembers.Text = "NDTF Members";
            // 
            // captionTxtRemarks
            // 
            this.captionTxtRemarks.Location = new System.Drawing.Point(12, 89);
            this.captionTxtRemarks.Name = "captionTxtRemarks";
            this.captionTxtRemarks.Size = new System.Drawing.Size(98, 16);
            this.captionTxtRemarks.Text = "Remarks";
            // 
            // captionTxtPersonality
            // 
            this.captionTxtPersonality.Location = new System.Drawing.Point(262, 89);
            this.captionTxtPersonality.Name = "captionTxtPersonality";
            this.captionTxtPersonality.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPersonality.Text = "Personality";
            // 
            // captionTxtLifeStyle
            // 
            this.captionTxtLifeStyle.Location = new System.Drawing.Point(512, 89);
            this.captionTxtLifeStyle.Name = "captionTxtLifeStyle";
            this.captionTxtLifeStyle.Size = new System.Drawing.Size(98, 16);
            this.captionTxtLifeStyle.Text = "Life Style";
            // 
            // captionTxtEducation
            // 
            this.captionTxtEducation.Location = new System.Drawing.Point(12, 117);
            this.captionTxtEducation.Name = "captionTxtEducation";
            this.captionTxtEducation.Size = new System.Drawing.Size(98, 16);
            this.captionTxtEducation.Text = "Education";
            // 
            // captionTxtProfession
            // 
            this.captionTxtProfession.Location = new System.Drawing.Point(262, 117);
            this.captionTxtProfession.Name = "captionTxtProfession";
            this.captionTxtProfession.Size = new System.Drawing.Size(98, 16);
            this.captionTxtProfession.Text = "Profession";
            // 
            // captionTxtDesignation
            // 
            this.captionTxtDesignation.Location = new System.Drawing.Point(512, 117);
            this.captionTxtDesignation.Name = "captionTxtDesignation";
            this.captionTxtDesignation.Size = new System.Drawing.Size(98, 16);
            this.captionTxtDesignation.Text = "Designation";
            // 
            // captionTxtCompany
            // 
            this.captionTxtCompany.Location = new System.Drawing.Point(12, 145);
            this.captionTxtCompany.Name = "captionTxtCompany";
            this.captionTxtCompany.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCompany.Text = "Company";
            // 
            // captionTxtVNo
            // 
            this.captionTxtVNo.Location = new System.Drawing.Point(262, 145);
            this.captionTxtVNo.Name = "captionTxtVNo";
            this.captionTxtVNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtVNo.Text = "V No";
            // 
            // captionCmbVType
            // 
            this.captionCmbVType.Location = new System.Drawing.Point(512, 145);
            this.captionCmbVType.Name = "captionCmbVType";
            this.captionCmbVType.Size = new System.Drawing.Size(98, 16);
            this.captionCmbVType.Text = "V Type";
            // 
            // captionRtxtComment
            // 
            this.captionRtxtComment.Location = new System.Drawing.Point(12, 173);
            this.captionRtxtComment.Name = "captionRtxtComment";
            this.captionRtxtComment.Size = new System.Drawing.Size(98, 16);
            this.captionRtxtComment.Text = "Rtxt Comment";
            // 
            // captionTxtCCredit
            // 
            this.captionTxtCCredit.Location = new System.Drawing.Point(352, 173);
            this.captionTxtCCredit.Name = "captionTxtCCredit";
            this.captionTxtCCredit.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCCredit.Text = "C Credit";
            // 
            // captionDateTimePicker5
            // 
            this.captionDateTimePicker5.Location = new System.Drawing.Point(602, 173);
            this.captionDateTimePicker5.Name = "captionDateTimePicker5";
            this.captionDateTimePicker5.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker5.Text = "Time Picker5";
            // 
            // captionDateTimePicker4
            // 
            this.captionDateTimePicker4.Location = new System.Drawing.Point(12, 201);
            this.captionDateTimePicker4.Name = "captionDateTimePicker4";
            this.captionDateTimePicker4.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker4.Text = "Time Picker4";
            // 
            // captionCmbCategory
            // 
            this.captionCmbCategory.Location = new System.Drawing.Point(262, 201);
            this.captionCmbCategory.Name = "captionCmbCategory";
            this.captionCmbCategory.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCategory.Text = "Category";
            // 
            // captionCmbCCRating
            // 
            this.captionCmbCCRating.Location = new System.Drawing.Point(512, 201);
            this.captionCmbCCRating.Name = "captionCmbCCRating";
            this.captionCmbCCRating.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCCRating.Text = "CC Rating";
            // 
            // captionCmbCustSource
            // 
            this.captionCmbCustSource.Location = new System.Drawing.Point(12, 229);
            this.captionCmbCustSource.Name = "captionCmbCustSource";
            this.captionCmbCustSource.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCustSource.Text = "Cust Source";
            // 
            // captionTxtSpouseName
            // 
            this.captionTxtSpouseName.Location = new System.Drawing.Point(12, 257);
            this.captionTxtSpouseName.Name = "captionTxtSpouseName";
            this.captionTxtSpouseName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSpouseName.Text = "Spouse Name";
            // 
            // captionDateDOB
            // 
            this.captionDateDOB.Location = new System.Drawing.Point(262, 257);
            this.captionDateDOB.Name = "captionDateDOB";
            this.captionDateDOB.Size = new System.Drawing.Size(98, 16);
            this.captionDateDOB.Text = "DOB";
            // 
            // captionDateMARRIAGE
            // 
            this.captionDateMARRIAGE.Location = new System.Drawing.Point(512, 257);
            this.captionDateMARRIAGE.Name = "captionDateMARRIAGE";
            this.captionDateMARRIAGE.Size = new System.Drawing.Size(98, 16);
            this.captionDateMARRIAGE.Text = "MARRIAGE";
            // 
            // captionDateSDOB
            // 
            this.captionDateSDOB.Location = new System.Drawing.Point(12, 285);
            this.captionDateSDOB.Name = "captionDateSDOB";
            this.captionDateSDOB.Size = new System.Drawing.Size(98, 16);
            this.captionDateSDOB.Text = "SDOB";
            // 
            // captionTxtPhoneNo
            // 
            this.captionTxtPhoneNo.Location = new System.Drawing.Point(262, 285);
            this.captionTxtPhoneNo.Name = "captionTxtPhoneNo";
            this.captionTxtPhoneNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPhoneNo.Text = "Phone No";
            // 
            // captionTxtMobileNo
            // 
            this.captionTxtMobileNo.Location = new System.Drawing.Point(512, 285);
            this.captionTxtMobileNo.Name = "captionTxtMobileNo";
            this.captionTxtMobileNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMobileNo.Text = "Mobile No";
            // 
            // captionCmbCountry
            // 
            this.captionCmbCountry.Location = new System.Drawing.Point(12, 313);
            this.captionCmbCountry.Name = "captionCmbCountry";
            this.captionCmbCountry.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCountry.Text = "Country";
            // 
            // captionCmbLocality
            // 
            this.captionCmbLocality.Location = new System.Drawing.Point(292, 313);
            this.captionCmbLocality.Name = "captionCmbLocality";
            this.captionCmbLocality.Size = new System.Drawing.Size(98, 16);
            this.captionCmbLocality.Text = "Locality";
            // 
            // captionCmbState
            // 
            this.captionCmbState.Location = new System.Drawing.Point(572, 313);
            this.captionCmbState.Name = "captionCmbState";
            this.captionCmbState.Size = new System.Drawing.Size(98, 16);
            this.captionCmbState.Text = "State";
            // 
            // captionCmbCity
            // 
            this.captionCmbCity.Location = new System.Drawing.Point(12, 341);
            this.captionCmbCity.Name = "captionCmbCity";
            this.captionCmbCity.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCity.Text = "City";
            // 
            // captionTxtAddress
            // 
            this.captionTxtAddress.Location = new System.Drawing.Point(262, 341);
            this.captionTxtAddress.Name = "captionTxtAddress";
            this.captionTxtAddress.Size = new System.Drawing.Size(98, 16);
            this.captionTxtAddress.Text = "Address";
            // 
            // captionCmbTitle
            // 
            this.captionCmbTitle.Location = new System.Drawing.Point(512, 341);
            this.captionCmbTitle.Name = "captionCmbTitle";
            this.captionCmbTitle.Size = new System.Drawing.Size(98, 16);
            this.captionCmbTitle.Text = "Title";
            // 
            // captionTxtCName
            // 
            this.captionTxtCName.Location = new System.Drawing.Point(12, 369);
            this.captionTxtCName.Name = "captionTxtCName";
            this.captionTxtCName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCName.Text = "C Name";
            // 
            // captionRtxtCustDislike
            // 
            this.captionRtxtCustDislike.Location = new System.Drawing.Point(262, 369);
            this.captionRtxtCustDislike.Name = "captionRtxtCustDislike";
            this.captionRtxtCustDislike.Size = new System.Drawing.Size(98, 16);
            this.captionRtxtCustDislike.Text = "Rtxt Cust Dislike";
            // 
            // captionRtxtCustLike
            // 
            this.captionRtxtCustLike.Location = new System.Drawing.Point(512, 369);
            this.captionRtxtCustLike.Name = "captionRtxtCustLike";
            this.captionRtxtCustLike.Size = new System.Drawing.Size(98, 16);
            this.captionRtxtCustLike.Text = "Rtxt Cust Like";
            // 
            // captionTxtIdentifier
            // 
            this.captionTxtIdentifier.Location = new System.Drawing.Point(12, 397);
            this.captionTxtIdentifier.Name = "captionTxtIdentifier";
            this.captionTxtIdentifier.Size = new System.Drawing.Size(98, 16);
            this.captionTxtIdentifier.Text = "Identifier";
            // 
            // captionTxtEmailId
            // 
            this.captionTxtEmailId.Location = new System.Drawing.Point(262, 397);
            this.captionTxtEmailId.Name = "captionTxtEmailId";
            this.captionTxtEmailId.Size = new System.Drawing.Size(98, 16);
            this.captionTxtEmailId.Text = "Email Id";
            // 
            // captionCmbRCard
            // 
            this.captionCmbRCard.Location = new System.Drawing.Point(512, 397);
            this.captionCmbRCard.Name = "captionCmbRCard";
            this.captionCmbRCard.Size = new System.Drawing.Size(98, 16);
            this.captionCmbRCard.Text = "R Card";
            // 
            // captionCmbCustCode
            // 
            this.captionCmbCustCode.Location = new System.Drawing.Point(12, 425);
            this.captionCmbCustCode.Name = "captionCmbCustCode";
            this.captionCmbCustCode.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCustCode.Text = "Cust Code";
            // 
            // captionListBill
            // 
            this.captionListBill.Location = new System.Drawing.Point(292, 425);
            this.captionListBill.Name = "captionListBill";
            this.captionListBill.Size = new System.Drawing.Size(98, 16);
            this.captionListBill.Text = "List Bill";
            // 
            // captionCheckedListBox1
            // 
            this.captionCheckedListBox1.Location = new System.Drawing.Point(262, 453);
            this.captionCheckedListBox1.Name = "captionCheckedListBox1";
            this.captionCheckedListBox1.Size = new System.Drawing.Size(98, 16);
            this.captionCheckedListBox1.Text = "Checked List Box1";
            // 
            // captionCmbPOS
            // 
            this.captionCmbPOS.Location = new System.Drawing.Point(12, 481);
            this.captionCmbPOS.Name = "captionCmbPOS";
            this.captionCmbPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbPOS.Text = "POS";
            // 
            // captionDateTimePicker7
            // 
            this.captionDateTimePicker7.Location = new System.Drawing.Point(262, 481);
            this.captionDateTimePicker7.Name = "captionDateTimePicker7";
            this.captionDateTimePicker7.Size = new System.Drawing.Size(98, 16);
            this.captionDateTimePicker7.Text = "Time Picker7";
            // 
            // captionCmbMemType
            // 
            this.captionCmbMemType.Location = new System.Drawing.Point(512, 481);
            this.captionCmbMemType.Name = "captionCmbMemType";
            this.captionCmbMemType.Size = new System.Drawing.Size(98, 16);
            this.captionCmbMemType.Text = "Mem Type";
            // 
            // captionTxtPoint
            // 
            this.captionTxtPoint.Location = new System.Drawing.Point(12, 509);
            this.captionTxtPoint.Name = "captionTxtPoint";
            this.captionTxtPoint.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPoint.Text = "Point";
            // 
            // captionTxtValue
            // 
            this.captionTxtValue.Location = new System.Drawing.Point(262, 509);
            this.captionTxtValue.Name = "captionTxtValue";
            this.captionTxtValue.Size = new System.Drawing.Size(98, 16);
            this.captionTxtValue.Text = "Value";
            // 
            // captionTxtSMob
            // 
            this.captionTxtSMob.Location = new System.Drawing.Point(512, 509);
            this.captionTxtSMob.Name = "captionTxtSMob";
            this.captionTxtSMob.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSMob.Text = "S Mob";
            // 
            // captionTxtTIN
            // 
            this.captionTxtTIN.Location = new System.Drawing.Point(12, 537);
            this.captionTxtTIN.Name = "captionTxtTIN";
            this.captionTxtTIN.Size = new System.Drawing.Size(98, 16);
            this.captionTxtTIN.Text = "TIN";
            // 
            // captionCmbMS
            // 
            this.captionCmbMS.Location = new System.Drawing.Point(262, 537);
            this.captionCmbMS.Name = "captionCmbMS";
            this.captionCmbMS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbMS.Text = "MS";
            // 
            // captionTxtSCode
            // 
            this.captionTxtSCode.Location = new System.Drawing.Point(512, 537);
            this.captionTxtSCode.Name = "captionTxtSCode";
            this.captionTxtSCode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSCode.Text = "S Code";
            // 
            // captionTxtSCHOOLNAME
            // 
            this.captionTxtSCHOOLNAME.Location = new System.Drawing.Point(12, 565);
            this.captionTxtSCHOOLNAME.Name = "captionTxtSCHOOLNAME";
            this.captionTxtSCHOOLNAME.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSCHOOLNAME.Text = "SCHOOLNAME";
            // 
            // captionCmbCT
            // 
            this.captionCmbCT.Location = new System.Drawing.Point(262, 565);
            this.captionCmbCT.Name = "captionCmbCT";
            this.captionCmbCT.Size = new System.Drawing.Size(98, 16);
            this.captionCmbCT.Text = "CT";
            // 
            // captionCmbGRT
            // 
            this.captionCmbGRT.Location = new System.Drawing.Point(512, 565);
            this.captionCmbGRT.Name = "captionCmbGRT";
            this.captionCmbGRT.Size = new System.Drawing.Size(98, 16);
            this.captionCmbGRT.Text = "GRT";
            // 
            // captionTxtPANNO
            // 
            this.captionTxtPANNO.Location = new System.Drawing.Point(512, 593);
            this.captionTxtPANNO.Name = "captionTxtPANNO";
            this.captionTxtPANNO.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPANNO.Text = "PANNO";
            // 
            // captionTxtAADHARNO
            // 
            this.captionTxtAADHARNO.Location = new System.Drawing.Point(12, 621);
            this.captionTxtAADHARNO.Name = "captionTxtAADHARNO";
            this.captionTxtAADHARNO.Size = new System.Drawing.Size(98, 16);
            this.captionTxtAADHARNO.Text = "AADHARNO";
            // 
            // captionCmbStateType
            // 
            this.captionCmbStateType.Location = new System.Drawing.Point(12, 649);
            this.captionCmbStateType.Name = "captionCmbStateType";
            this.captionCmbStateType.Size = new System.Drawing.Size(98, 16);
            this.captionCmbStateType.Text = "State Type";
            // 
            // captionListCUSTOMER
            // 
            this.captionListCUSTOMER.Location = new System.Drawing.Point(12, 677);
            this.captionListCUSTOMER.Name = "captionListCUSTOMER";
            this.captionListCUSTOMER.Size = new System.Drawing.Size(98, 16);
            this.captionListCUSTOMER.Text = "List CUSTOMER";
            // 
            // captionTxtFATHERNAME
            // 
            this.captionTxtFATHERNAME.Location = new System.Drawing.Point(262, 677);
            this.captionTxtFATHERNAME.Name = "captionTxtFATHERNAME";
            this.captionTxtFATHERNAME.Size = new System.Drawing.Size(98, 16);
            this.captionTxtFATHERNAME.Text = "FATHERNAME";
            // 
            // captionCmbSection
            // 
            this.captionCmbSection.Location = new System.Drawing.Point(512, 677);
            this.captionCmbSection.Name = "captionCmbSection";
            this.captionCmbSection.Size = new System.Drawing.Size(98, 16);
            this.captionCmbSection.Text = "Section";
            // 
            // captionCmbClass
            // 
            this.captionCmbClass.Location = new System.Drawing.Point(12, 705);
            this.captionCmbClass.Name = "captionCmbClass";
            this.captionCmbClass.Size = new System.Drawing.Size(98, 16);
            this.captionCmbClass.Text = "Class";
            // 
            // captionCmbDEFCUST
            // 
            this.captionCmbDEFCUST.Location = new System.Drawing.Point(262, 705);
            this.captionCmbDEFCUST.Name = "captionCmbDEFCUST";
            this.captionCmbDEFCUST.Size = new System.Drawing.Size(98, 16);
            this.captionCmbDEFCUST.Text = "DEFCUST";
            // 
            // captionTxtAdmissionNo
            // 
            this.captionTxtAdmissionNo.Location = new System.Drawing.Point(512, 705);
            this.captionTxtAdmissionNo.Name = "captionTxtAdmissionNo";
            this.captionTxtAdmissionNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtAdmissionNo.Text = "Admission No";
            // 
            // captionCmbOpnBalType
            // 
            this.captionCmbOpnBalType.Location = new System.Drawing.Point(12, 733);
            this.captionCmbOpnBalType.Name = "captionCmbOpnBalType";
            this.captionCmbOpnBalType.Size = new System.Drawing.Size(98, 16);
            this.captionCmbOpnBalType.Text = "Opn Bal Type";
            // 
            // captionTxtOpnBal
            // 
            this.captionTxtOpnBal.Location = new System.Drawing.Point(262, 733);
            this.captionTxtOpnBal.Name = "captionTxtOpnBal";
            this.captionTxtOpnBal.Size = new System.Drawing.Size(98, 16);
            this.captionTxtOpnBal.Text = "Opn Bal";
            // 
            // CustomerProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.captionDateTimePicker6);
            this.Controls.Add(this.captionNDTFMembers);
            this.Controls.Add(this.captionTxtRemarks);
            this.Controls.Add(this.captionTxtPersonality);
            this.Controls.Add(this.captionTxtLifeStyle);
            this.Controls.Add(this.captionTxtEducation);
            this.Controls.Add(this.captionTxtProfession);
            this.Controls.Add(this.captionTxtDesignation);
            this.Controls.Add(this.captionTxtCompany);
            this.Controls.Add(this.captionTxtVNo);
            this.Controls.Add(this.captionCmbVType);
            this.Controls.Add(this.captionRtxtComment);
            this.Controls.Add(this.captionTxtCCredit);
            this.Controls.Add(this.captionDateTimePicker5);
            this.Controls.Add(this.captionDateTimePicker4);
            this.Controls.Add(this.captionCmbCategory);
            this.Controls.Add(this.captionCmbCCRating);
            this.Controls.Add(this.captionCmbCustSource);
            this.Controls.Add(this.captionTxtSpouseName);
            this.Controls.Add(this.captionDateDOB);
            this.Controls.Add(this.captionDateMARRIAGE);
            this.Controls.Add(this.captionDateSDOB);
            this.Controls.Add(this.captionTxtPhoneNo);
            this.Controls.Add(this.captionTxtMobileNo);
            this.Controls.Add(this.captionCmbCountry);
            this.Controls.Add(this.captionCmbLocality);
            this.Controls.Add(this.captionCmbState);
            this.Controls.Add(this.captionCmbCity);
            this.Controls.Add(this.captionTxtAddress);
            this.Controls.Add(this.captionCmbTitle);
            this.Controls.Add(this.captionTxtCName);
            this.Controls.Add(this.captionRtxtCustDislike);
            this.Controls.Add(this.captionRtxtCustLike);
            this.Controls.Add(this.captionTxtIdentifier);
            this.Controls.Add(this.captionTxtEmailId);
            this.Controls.Add(this.captionCmbRCard);
            this.Controls.Add(this.captionCmbCustCode);
            this.Controls.Add(this.captionListBill);
            this.Controls.Add(this.captionCheckedListBox1);
            this.Controls.Add(this.captionCmbPOS);
            this.Controls.Add(this.captionDateTimePicker7);
            this.Controls.Add(this.captionCmbMemType);
            this.Controls.Add(this.captionTxtPoint);
            this.Controls.Add(this.captionTxtValue);
            this.Controls.Add(this.captionTxtSMob);
            this.Controls.Add(this.captionTxtTIN);
            this.Controls.Add(this.captionCmbMS);
            this.Controls.Add(this.captionTxtSCode);
            this.Controls.Add(this.captionTxtSCHOOLNAME);
            this.Controls.Add(this.captionCmbCT);
            this.Controls.Add(this.captionCmbGRT);
            this.Controls.Add(this.captionTxtPANNO);
            this.Controls.Add(this.captionTxtAADHARNO);
            this.Controls.Add(this.captionCmbStateType);
            this.Controls.Add(this.captionListCUSTOMER);
            this.Controls.Add(this.captionTxtFATHERNAME);
            this.Controls.Add(this.captionCmbSection);
            this.Controls.Add(this.captionCmbClass);
            this.Controls.Add(this.captionCmbDEFCUST);
            this.Controls.Add(this.captionTxtAdmissionNo);
            this.Controls.Add(this.captionCmbOpnBalType);
            this.Controls.Add(this.captionTxtOpnBal);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dataGridView5);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView4);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.datagrid);
            this.Controls.Add(this.txtOpnBal);
            this.Controls.Add(this.cmbOpnBalType);
            this.Controls.Add(this.txtAdmissionNo);
            this.Controls.Add(this.cmbDEFCUST);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.cmbSection);
            this.Controls.Add(this.txtFATHERNAME);
            this.Controls.Add(this.listCUSTOMER);
            this.Controls.Add(this.rbtnCUSTN);
            this.Controls.Add(this.rbtnCUSTM);
            this.Controls.Add(this.cmbStateType);
            this.Controls.Add(this.chkTAXACTIVE);
            this.Controls.Add(this.chkACTIVEDISC);
            this.Controls.Add(this.txtAADHARNO);
            this.Controls.Add(this.txtPANNO);
            this.Controls.Add(this.checkYES);
            this.Controls.Add(this.checkNO);
            this.Controls.Add(this.cmbGRT);
            this.Controls.Add(this.cmbCT);
            this.Controls.Add(this.txtSCHOOLNAME);
            this.Controls.Add(this.txtSCode);
            this.Controls.Add(this.cmbMS);
            this.Controls.Add(this.txtTIN);
            this.Controls.Add(this.txtSMob);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.cmbMemType);
            this.Controls.Add(this.dateTimePicker7);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkedListBox1);
            this.groupBox3.Controls.Add(this.rbtnGrp);
            this.groupBox3.Controls.Add(this.rbtnCat);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.listBill);
            this.Controls.Add(this.picCUSTIMAGE);
            this.Controls.Add(this.cmbCustCode);
            this.Controls.Add(this.cmbRCard);
            this.Controls.Add(this.txtEmailId);
            this.Controls.Add(this.txtIdentifier);
            this.Controls.Add(this.rtxtCustLike);
            this.Controls.Add(this.rtxtCustDislike);
            this.Controls.Add(this.txtCName);
            this.Controls.Add(this.cmbTitle);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmbLocality);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.txtMobileNo);
            this.Controls.Add(this.txtPhoneNo);
            this.Controls.Add(this.dateSDOB);
            this.Controls.Add(this.dateMARRIAGE);
            this.Controls.Add(this.dateDOB);
            this.Controls.Add(this.txtSpouseName);
            this.groupBox1.Controls.Add(this.rbtnM);
            this.groupBox1.Controls.Add(this.rbtnF);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbCustSource);
            this.Controls.Add(this.cmbCCRating);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.dateTimePicker4);
            this.Controls.Add(this.dateTimePicker5);
            this.Controls.Add(this.txtCCredit);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.rtxtComment);
            this.Controls.Add(this.cmbVType);
            this.Controls.Add(this.txtVNo);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtDesignation);
            this.Controls.Add(this.txtProfession);
            this.Controls.Add(this.txtEducation);
            this.Controls.Add(this.txtLifeStyle);
            this.Controls.Add(this.txtPersonality);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.NDTFMembers);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.dateTimePicker6);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Profile";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Customer_Profile_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnImage_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Customer_Profile_KeyDown);
            this.Load += new System.EventHandler(this.Customer_Profile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCUSTIMAGE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each caption label sits 100 pixels left of the input it names and 3 pixels lower, and is
        /// 98 wide so it ends just before that input; txtRemarks at (112, 86) gets its caption at
        /// (12, 89).
        /// </summary>
        private System.Windows.Forms.Label captionDateTimePicker6;
        private System.Windows.Forms.Label captionNDTFMembers;
        private System.Windows.Forms.Label captionTxtRemarks;
        private System.Windows.Forms.Label captionTxtPersonality;
        private System.Windows.Forms.Label captionTxtLifeStyle;
        private System.Windows.Forms.Label captionTxtEducation;
        private System.Windows.Forms.Label captionTxtProfession;
        private System.Windows.Forms.Label captionTxtDesignation;
        private System.Windows.Forms.Label captionTxtCompany;
        private System.Windows.Forms.Label captionTxtVNo;
        private System.Windows.Forms.Label captionCmbVType;
        private System.Windows.Forms.Label captionRtxtComment;
        private System.Windows.Forms.Label captionTxtCCredit;
        private System.Windows.Forms.Label captionDateTimePicker5;
        private System.Windows.Forms.Label captionDateTimePicker4;
        private System.Windows.Forms.Label captionCmbCategory;
        private System.Windows.Forms.Label captionCmbCCRating;
        private System.Windows.Forms.Label captionCmbCustSource;
        private System.Windows.Forms.Label captionTxtSpouseName;
        private System.Windows.Forms.Label captionDateDOB;
        private System.Windows.Forms.Label captionDateMARRIAGE;
        private System.Windows.Forms.Label captionDateSDOB;
        private System.Windows.Forms.Label captionTxtPhoneNo;
        private System.Windows.Forms.Label captionTxtMobileNo;
        private System.Windows.Forms.Label captionCmbCountry;
        private System.Windows.Forms.Label captionCmbLocality;
        private System.Windows.Forms.Label captionCmbState;
        private System.Windows.Forms.Label captionCmbCity;
        private System.Windows.Forms.Label captionTxtAddress;
        private System.Windows.Forms.Label captionCmbTitle;
        private System.Windows.Forms.Label captionTxtCName;
        private System.Windows.Forms.Label captionRtxtCustDislike;
        private System.Windows.Forms.Label captionRtxtCustLike;
        private System.Windows.Forms.Label captionTxtIdentifier;
        private System.Windows.Forms.Label captionTxtEmailId;
        private System.Windows.Forms.Label captionCmbRCard;
        private System.Windows.Forms.Label captionCmbCustCode;
        private System.Windows.Forms.Label captionListBill;
        private System.Windows.Forms.Label captionCheckedListBox1;
        private System.Windows.Forms.Label captionCmbPOS;
        private System.Windows.Forms.Label captionDateTimePicker7;
        private System.Windows.Forms.Label captionCmbMemType;
        private System.Windows.Forms.Label captionTxtPoint;
        private System.Windows.Forms.Label captionTxtValue;
        private System.Windows.Forms.Label captionTxtSMob;
        private System.Windows.Forms.Label captionTxtTIN;
        private System.Windows.Forms.Label captionCmbMS;
        private System.Windows.Forms.Label captionTxtSCode;
        private System.Windows.Forms.Label captionTxtSCHOOLNAME;
        private System.Windows.Forms.Label captionCmbCT;
        private System.Windows.Forms.Label captionCmbGRT;
        private System.Windows.Forms.Label captionTxtPANNO;
        private System.Windows.Forms.Label captionTxtAADHARNO;
        private System.Windows.Forms.Label captionCmbStateType;
        private System.Windows.Forms.Label captionListCUSTOMER;
        private System.Windows.Forms.Label captionTxtFATHERNAME;
        private System.Windows.Forms.Label captionCmbSection;
        private System.Windows.Forms.Label captionCmbClass;
        private System.Windows.Forms.Label captionCmbDEFCUST;
        private System.Windows.Forms.Label captionTxtAdmissionNo;
        private System.Windows.Forms.Label captionCmbOpnBalType;
        private System.Windows.Forms.Label captionTxtOpnBal;
    }
}
