namespace POS
{
    partial class DiscountMaster
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountMaster));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbPCode = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbDisc = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.chkAllItems = new System.Windows.Forms.CheckBox();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.grbAppOn = new System.Windows.Forms.GroupBox();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.grbType = new System.Windows.Forms.GroupBox();
            this.rbtnOpen = new System.Windows.Forms.RadioButton();
            this.rbtnFixed = new System.Windows.Forms.RadioButton();
            this.grbRange = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.grbFilter = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbGrp = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbCat = new System.Windows.Forms.ComboBox();
            this.grbDW = new System.Windows.Forms.GroupBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePicker8 = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnITEMCODE = new System.Windows.Forms.RadioButton();
            this.rbtnIDESC = new System.Windows.Forms.RadioButton();
            this.rbtnIBARCODE = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGRIDSEARCH = new System.Windows.Forms.TextBox();
            this.dgvDISCOUNT = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbAppOn.SuspendLayout();
            this.grbType.SuspendLayout();
            this.grbRange.SuspendLayout();
            this.grbFilter.SuspendLayout();
            this.grbDW.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDISCOUNT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "Print";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.cmbPCode);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.cmbDisc);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txtDiscount);
            this.panel1.Controls.Add(this.chkAllItems);
            this.panel1.Controls.Add(this.radioButton14);
            this.panel1.Controls.Add(this.radioButton13);
            this.panel1.Controls.Add(this.grbAppOn);
            this.panel1.Controls.Add(this.grbType);
            this.panel1.Controls.Add(this.grbRange);
            this.panel1.Controls.Add(this.grbFilter);
            this.panel1.Controls.Add(this.grbDW);
            this.panel1.Location = new System.Drawing.Point(8, 32);
            this.panel1.Name = "panel1";
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Size = new System.Drawing.Size(984, 150);
            this.panel1.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 12);
            this.label22.Name = "label22";
            this.label22.Text = "POS Code";
            // 
            // cmbPCode
            // 
            this.cmbPCode.Location = new System.Drawing.Point(110, 8);
            this.cmbPCode.Name = "cmbPCode";
            this.cmbPCode.Size = new System.Drawing.Size(150, 21);
            this.cmbPCode.TabIndex = 0;
            this.cmbPCode.TextChanged += new System.EventHandler(this.cmbPCode_TextChanged);
            this.cmbPCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPCode_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 40);
            this.label23.Name = "label23";
            this.label23.Text = "Discount Code";
            // 
            // cmbDisc
            // 
            this.cmbDisc.Location = new System.Drawing.Point(110, 36);
            this.cmbDisc.Name = "cmbDisc";
            this.cmbDisc.Size = new System.Drawing.Size(150, 21);
            this.cmbDisc.TabIndex = 1;
            this.cmbDisc.TextChanged += new System.EventHandler(this.cmbDisc_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 68);
            this.label24.Name = "label24";
            this.label24.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 64);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 96);
            this.label25.Name = "label25";
            this.label25.Text = "Status";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Items.AddRange(new object[] {
            "A-Active",
            "I-InActive"});
            this.cmbStatus.Location = new System.Drawing.Point(110, 92);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(150, 21);
            this.cmbStatus.TabIndex = 3;
            this.cmbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStatus_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 124);
            this.label26.Name = "label26";
            this.label26.Text = "Discount (%)";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(110, 120);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(80, 20);
            this.txtDiscount.TabIndex = 4;
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            // 
            // chkAllItems
            // 
            this.chkAllItems.AutoSize = true;
            this.chkAllItems.Location = new System.Drawing.Point(200, 122);
            this.chkAllItems.Name = "chkAllItems";
            this.chkAllItems.Size = new System.Drawing.Size(85, 17);
            this.chkAllItems.TabIndex = 5;
            this.chkAllItems.Text = "All Items";
            this.chkAllItems.UseVisualStyleBackColor = true;
            this.chkAllItems.CheckedChanged += new System.EventHandler(this.chkAllItems_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Location = new System.Drawing.Point(380, 10);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(50, 17);
            this.radioButton14.TabIndex = 6;
            this.radioButton14.Text = "Auto";
            this.radioButton14.UseVisualStyleBackColor = true;
            this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(450, 10);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(64, 17);
            this.radioButton13.TabIndex = 7;
            this.radioButton13.Text = "Manual";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // grbAppOn
            // 
            this.grbAppOn.Controls.Add(this.radioButton12);
            this.grbAppOn.Controls.Add(this.radioButton11);
            this.grbAppOn.Controls.Add(this.radioButton10);
            this.grbAppOn.Location = new System.Drawing.Point(380, 34);
            this.grbAppOn.Name = "grbAppOn";
            this.grbAppOn.Size = new System.Drawing.Size(230, 45);
            this.grbAppOn.TabIndex = 8;
            this.grbAppOn.Text = "Applicable On";
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(8, 18);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(50, 17);
            this.radioButton12.TabIndex = 0;
            this.radioButton12.Text = "Item";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(70, 18);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(78, 17);
            this.radioButton11.TabIndex = 1;
            this.radioButton11.Text = "Category";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(155, 18);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(57, 17);
            this.radioButton10.TabIndex = 2;
            this.radioButton10.Text = "Group";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // grbType
            // 
            this.grbType.Controls.Add(this.rbtnOpen);
            this.grbType.Controls.Add(this.rbtnFixed);
            this.grbType.Location = new System.Drawing.Point(380, 82);
            this.grbType.Name = "grbType";
            this.grbType.Size = new System.Drawing.Size(140, 45);
            this.grbType.TabIndex = 9;
            this.grbType.Text = "Type";
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.AutoSize = true;
            this.rbtnOpen.Location = new System.Drawing.Point(8, 18);
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.Size = new System.Drawing.Size(50, 17);
            this.rbtnOpen.TabIndex = 0;
            this.rbtnOpen.Text = "Open";
            this.rbtnOpen.UseVisualStyleBackColor = true;
            this.rbtnOpen.CheckedChanged += new System.EventHandler(this.rbtnOpen_CheckedChanged);
            // 
            // rbtnFixed
            // 
            this.rbtnFixed.AutoSize = true;
            this.rbtnFixed.Location = new System.Drawing.Point(70, 18);
            this.rbtnFixed.Name = "rbtnFixed";
            this.rbtnFixed.Size = new System.Drawing.Size(57, 17);
            this.rbtnFixed.TabIndex = 1;
            this.rbtnFixed.Text = "Fixed";
            this.rbtnFixed.UseVisualStyleBackColor = true;
            this.rbtnFixed.CheckedChanged += new System.EventHandler(this.rbtnFixed_CheckedChanged);
            // 
            // grbRange
            // 
            this.grbRange.Controls.Add(this.label14);
            this.grbRange.Controls.Add(this.txtFrom);
            this.grbRange.Controls.Add(this.label15);
            this.grbRange.Controls.Add(this.txtTo);
            this.grbRange.Location = new System.Drawing.Point(525, 82);
            this.grbRange.Name = "grbRange";
            this.grbRange.Size = new System.Drawing.Size(200, 45);
            this.grbRange.TabIndex = 10;
            this.grbRange.Text = "Range";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 21);
            this.label14.Name = "label14";
            this.label14.Text = "From";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(40, 17);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(55, 20);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrom_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(105, 21);
            this.label15.Name = "label15";
            this.label15.Text = "To";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(130, 17);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(55, 20);
            this.txtTo.TabIndex = 1;
            this.txtTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTo_KeyPress);
            // 
            // grbFilter
            // 
            this.grbFilter.Controls.Add(this.label16);
            this.grbFilter.Controls.Add(this.cmbGrp);
            this.grbFilter.Controls.Add(this.label17);
            this.grbFilter.Controls.Add(this.cmbCat);
            this.grbFilter.Location = new System.Drawing.Point(620, 4);
            this.grbFilter.Name = "grbFilter";
            this.grbFilter.Size = new System.Drawing.Size(200, 75);
            this.grbFilter.TabIndex = 11;
            this.grbFilter.Text = "Filter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 22);
            this.label16.Name = "label16";
            this.label16.Text = "Group";
            // 
            // cmbGrp
            // 
            this.cmbGrp.Location = new System.Drawing.Point(70, 18);
            this.cmbGrp.Name = "cmbGrp";
            this.cmbGrp.Size = new System.Drawing.Size(120, 21);
            this.cmbGrp.TabIndex = 0;
            this.cmbGrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGrp_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 48);
            this.label17.Name = "label17";
            this.label17.Text = "Category";
            // 
            // cmbCat
            // 
            this.cmbCat.Location = new System.Drawing.Point(70, 44);
            this.cmbCat.Name = "cmbCat";
            this.cmbCat.Size = new System.Drawing.Size(120, 21);
            this.cmbCat.TabIndex = 1;
            this.cmbCat.TextChanged += new System.EventHandler(this.cmbCat_TextChanged);
            this.cmbCat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCat_KeyPress);
            // 
            // grbDW
            // 
            this.grbDW.Controls.Add(this.checkedListBox2);
            this.grbDW.Location = new System.Drawing.Point(830, 4);
            this.grbDW.Name = "grbDW";
            this.grbDW.Size = new System.Drawing.Size(145, 140);
            this.grbDW.TabIndex = 12;
            this.grbDW.Text = "Days";
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.Items.AddRange(new object[] {
            "Mon",
            "Tue",
            "Wed",
            "Thu",
            "Fri",
            "Sat",
            "Sun"});
            this.checkedListBox2.Location = new System.Drawing.Point(6, 18);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Size = new System.Drawing.Size(132, 115);
            this.checkedListBox2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.dateTimePicker8);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.dateTimePicker7);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.dateTimePicker6);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.dateTimePicker5);
            this.panel5.Location = new System.Drawing.Point(8, 186);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(620, 34);
            this.panel5.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 10);
            this.label18.Name = "label18";
            this.label18.Text = "From Date";
            // 
            // dateTimePicker8
            // 
            this.dateTimePicker8.Location = new System.Drawing.Point(70, 6);
            this.dateTimePicker8.Name = "dateTimePicker8";
            this.dateTimePicker8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker8.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker8.Size = new System.Drawing.Size(95, 20);
            this.dateTimePicker8.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(172, 10);
            this.label19.Name = "label19";
            this.label19.Text = "To Date";
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.Location = new System.Drawing.Point(222, 6);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker7.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker7.Size = new System.Drawing.Size(95, 20);
            this.dateTimePicker7.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(325, 10);
            this.label21.Name = "label21";
            this.label21.Text = "From Time";
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Location = new System.Drawing.Point(390, 6);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker6.CustomFormat = "HH:mm";
            this.dateTimePicker6.ShowUpDown = true;
            this.dateTimePicker6.Size = new System.Drawing.Size(85, 20);
            this.dateTimePicker6.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(480, 10);
            this.label20.Name = "label20";
            this.label20.Text = "To Time";
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Location = new System.Drawing.Point(530, 6);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker5.CustomFormat = "HH:mm";
            this.dateTimePicker5.ShowUpDown = true;
            this.dateTimePicker5.Size = new System.Drawing.Size(85, 20);
            this.dateTimePicker5.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnITEMCODE);
            this.groupBox1.Controls.Add(this.rbtnIDESC);
            this.groupBox1.Controls.Add(this.rbtnIBARCODE);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtGRIDSEARCH);
            this.groupBox1.Location = new System.Drawing.Point(634, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 42);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Search";
            // 
            // rbtnITEMCODE
            // 
            this.rbtnITEMCODE.AutoSize = true;
            this.rbtnITEMCODE.Location = new System.Drawing.Point(6, 16);
            this.rbtnITEMCODE.Name = "rbtnITEMCODE";
            this.rbtnITEMCODE.Size = new System.Drawing.Size(50, 17);
            this.rbtnITEMCODE.TabIndex = 0;
            this.rbtnITEMCODE.Text = "Code";
            this.rbtnITEMCODE.UseVisualStyleBackColor = true;
            // 
            // rbtnIDESC
            // 
            this.rbtnIDESC.AutoSize = true;
            this.rbtnIDESC.Location = new System.Drawing.Point(62, 16);
            this.rbtnIDESC.Name = "rbtnIDESC";
            this.rbtnIDESC.Size = new System.Drawing.Size(57, 17);
            this.rbtnIDESC.TabIndex = 1;
            this.rbtnIDESC.Text = "Desc.";
            this.rbtnIDESC.UseVisualStyleBackColor = true;
            // 
            // rbtnIBARCODE
            // 
            this.rbtnIBARCODE.AutoSize = true;
            this.rbtnIBARCODE.Location = new System.Drawing.Point(125, 16);
            this.rbtnIBARCODE.Name = "rbtnIBARCODE";
            this.rbtnIBARCODE.Size = new System.Drawing.Size(71, 17);
            this.rbtnIBARCODE.TabIndex = 2;
            this.rbtnIBARCODE.Text = "Barcode";
            this.rbtnIBARCODE.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Find";
            // 
            // txtGRIDSEARCH
            // 
            this.txtGRIDSEARCH.Location = new System.Drawing.Point(232, 14);
            this.txtGRIDSEARCH.Name = "txtGRIDSEARCH";
            this.txtGRIDSEARCH.Size = new System.Drawing.Size(118, 20);
            this.txtGRIDSEARCH.TabIndex = 3;
            // 
            // dgvDISCOUNT
            // 
            this.dgvDISCOUNT.AllowUserToAddRows = false;
            this.dgvDISCOUNT.AllowUserToResizeRows = false;
            this.dgvDISCOUNT.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvDISCOUNT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDISCOUNT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column15,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column13,
            this.Column11,
            this.Column12,
            this.Column14,
            this.Column16});
            this.dgvDISCOUNT.Location = new System.Drawing.Point(8, 226);
            this.dgvDISCOUNT.Name = "dgvDISCOUNT";
            this.dgvDISCOUNT.Size = new System.Drawing.Size(984, 360);
            this.dgvDISCOUNT.TabIndex = 4;
            this.dgvDISCOUNT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Particular";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Rate";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Disc.(%)";
            this.Column4.Name = "Column4";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Disc.(Amt.)";
            this.Column15.Name = "Column15";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Billed";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Free Qty.";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Free Item";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Happy Rate";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "OFF. BILLED";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "OFF. DISC.(%)";
            this.Column10.Name = "Column10";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "OFF. DISC.(AMT.)";
            this.Column13.Name = "Column13";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "OFF. BILLED (S)";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "OFF. DISC. (S)(%)";
            this.Column12.Name = "Column12";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "OFF. DISC. (S)(AMT.)";
            this.Column14.Name = "Column14";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Select";
            this.Column16.Name = "Column16";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(560, 596);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Location = new System.Drawing.Point(668, 596);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 32);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::POS.Properties.Resources.delete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(776, 596);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(884, 596);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DiscountMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvDISCOUNT);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiscountMaster";
            this.Text = "Discount Master";
            this.Load += new System.EventHandler(this.discount_master_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.discount_master_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Discount_Master_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbAppOn.ResumeLayout(false);
            this.grbAppOn.PerformLayout();
            this.grbType.ResumeLayout(false);
            this.grbType.PerformLayout();
            this.grbRange.ResumeLayout(false);
            this.grbRange.PerformLayout();
            this.grbFilter.ResumeLayout(false);
            this.grbFilter.PerformLayout();
            this.grbDW.ResumeLayout(false);
            this.grbDW.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDISCOUNT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
