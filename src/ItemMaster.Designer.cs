namespace POS
{
    partial class ItemMaster
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMaster));
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkQSItem = new System.Windows.Forms.CheckBox();
            this.chkORate = new System.Windows.Forms.CheckBox();
            this.chkPOSBalance = new System.Windows.Forms.CheckBox();
            this.chkCItem = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMaxLevel = new System.Windows.Forms.TextBox();
            this.txtRLevel = new System.Windows.Forms.TextBox();
            this.txtMinLevel = new System.Windows.Forms.TextBox();
            this.txtRQty = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtBARCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEANCode = new System.Windows.Forms.TextBox();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPCost = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.cmbUOM = new System.Windows.Forms.ComboBox();
            this.cmbIGroup = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPos2 = new System.Windows.Forms.TextBox();
            this.txtPos1 = new System.Windows.Forms.TextBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.btnImage = new System.Windows.Forms.Button();
            this.btnBColor = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pbBrand = new System.Windows.Forms.PictureBox();
            this.chkPItem = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtNDays = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rateListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.costCentreWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPrintWithOnlySubItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.label23 = new System.Windows.Forms.Label();
            this.dateMFG = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbPurcTax = new System.Windows.Forms.ComboBox();
            this.txtOpnBal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.dgvPOSACTIVE = new System.Windows.Forms.DataGridView();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dateExpiry = new System.Windows.Forms.DateTimePicker();
            this.label30 = new System.Windows.Forms.Label();
            this.dgvITEMLIST = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtICode = new System.Windows.Forms.TextBox();
            this.cmbICategory = new System.Windows.Forms.ComboBox();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkExpire = new System.Windows.Forms.CheckBox();
            this.lblRateII = new System.Windows.Forms.Label();
            this.txtSecondRate = new System.Windows.Forms.TextBox();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.btnSCMaster = new System.Windows.Forms.Button();
            this.cmbDisc = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblRateIII = new System.Windows.Forms.Label();
            this.txtThirdRate = new System.Windows.Forms.TextBox();
            this.txtAName = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.cmbDiscount = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbITYPE = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.cmbSTCODE = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.btnCSET = new System.Windows.Forms.Button();
            this.chkTRACKINVENTORY = new System.Windows.Forms.CheckBox();
            this.itemPrintSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phelpSUPP = new System.Windows.Forms.PictureBox();
            this.txtSUPPNAME = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtSUPPCODE = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.rbtnA = new System.Windows.Forms.RadioButton();
            this.rbtnP = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.txtMRD = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtLPCost = new System.Windows.Forms.TextBox();
            this.cmbPurDisc = new System.Windows.Forms.ComboBox();
            this.txtPMRD = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMANUFACT = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.grpBoxPM = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtCESS = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.PRODUCTPIC = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.dgvMRP = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label49 = new System.Windows.Forms.Label();
            this.dgvBarcode = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveImage = new System.Windows.Forms.Button();
            this.btnTEMPMRP = new System.Windows.Forms.Button();
            this.chkPNTNAME = new System.Windows.Forms.CheckBox();
            this.tssLSP = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLSP = new System.Windows.Forms.ToolStripButton();
            this.tssLPP = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLPP = new System.Windows.Forms.ToolStripButton();
            this.categoryWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierWiseItemListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbRackLocation = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOSACTIVE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMLIST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phelpSUPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.captionTxtMaxLevel = new System.Windows.Forms.Label();
            this.captionTxtRLevel = new System.Windows.Forms.Label();
            this.captionTxtMinLevel = new System.Windows.Forms.Label();
            this.captionTxtRQty = new System.Windows.Forms.Label();
            this.captionTxtBARCode = new System.Windows.Forms.Label();
            this.captionTxtEANCode = new System.Windows.Forms.Label();
            this.captionTxtSCode = new System.Windows.Forms.Label();
            this.captionTxtDescription = new System.Windows.Forms.Label();
            this.captionTxtPCost = new System.Windows.Forms.Label();
            this.captionTxtMRP = new System.Windows.Forms.Label();
            this.captionCmbUOM = new System.Windows.Forms.Label();
            this.captionCmbIGroup = new System.Windows.Forms.Label();
            this.captionTxtPos2 = new System.Windows.Forms.Label();
            this.captionTxtPos1 = new System.Windows.Forms.Label();
            this.captionTxtOrderNo = new System.Windows.Forms.Label();
            this.captionTxtNDays = new System.Windows.Forms.Label();
            this.captionCmbType = new System.Windows.Forms.Label();
            this.captionDateMFG = new System.Windows.Forms.Label();
            this.captionCmbPurcTax = new System.Windows.Forms.Label();
            this.captionTxtOpnBal = new System.Windows.Forms.Label();
            this.captionCmbBrand = new System.Windows.Forms.Label();
            this.captionDateExpiry = new System.Windows.Forms.Label();
            this.captionTxtICode = new System.Windows.Forms.Label();
            this.captionCmbICategory = new System.Windows.Forms.Label();
            this.captionTxtSecondRate = new System.Windows.Forms.Label();
            this.captionCmbColor = new System.Windows.Forms.Label();
            this.captionCmbSize = new System.Windows.Forms.Label();
            this.captionCmbDisc = new System.Windows.Forms.Label();
            this.captionTxtDisc = new System.Windows.Forms.Label();
            this.captionTxtThirdRate = new System.Windows.Forms.Label();
            this.captionTxtAName = new System.Windows.Forms.Label();
            this.captionCmbDiscount = new System.Windows.Forms.Label();
            this.captionCmbITYPE = new System.Windows.Forms.Label();
            this.captionTxtHSN = new System.Windows.Forms.Label();
            this.captionCmbSTCODE = new System.Windows.Forms.Label();
            this.captionTxtRate = new System.Windows.Forms.Label();
            this.captionCmbPOS = new System.Windows.Forms.Label();
            this.captionTxtSUPPNAME = new System.Windows.Forms.Label();
            this.captionTxtSUPPCODE = new System.Windows.Forms.Label();
            this.captionTxtMRD = new System.Windows.Forms.Label();
            this.captionTxtLPCost = new System.Windows.Forms.Label();
            this.captionCmbPurDisc = new System.Windows.Forms.Label();
            this.captionTxtPMRD = new System.Windows.Forms.Label();
            this.captionTxtMANUFACT = new System.Windows.Forms.Label();
            this.captionTxtCESS = new System.Windows.Forms.Label();
            this.captionCmbRackLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Visible = false;
            // 
            // chkQSItem
            // 
            this.chkQSItem.Location = new System.Drawing.Point(262, 30);
            this.chkQSItem.Name = "chkQSItem";
            this.chkQSItem.Size = new System.Drawing.Size(230, 22);
            this.chkQSItem.TabIndex = 1;
            this.chkQSItem.Text = "QSItem";
            // 
            // chkORate
            // 
            this.chkORate.Location = new System.Drawing.Point(512, 30);
            this.chkORate.Name = "chkORate";
            this.chkORate.Size = new System.Drawing.Size(230, 22);
            this.chkORate.TabIndex = 2;
            this.chkORate.Text = "ORate";
            // 
            // chkPOSBalance
            // 
            this.chkPOSBalance.Location = new System.Drawing.Point(12, 58);
            this.chkPOSBalance.Name = "chkPOSBalance";
            this.chkPOSBalance.Size = new System.Drawing.Size(230, 22);
            this.chkPOSBalance.TabIndex = 3;
            this.chkPOSBalance.Text = "POSBalance";
            // 
            // chkCItem
            // 
            this.chkCItem.Location = new System.Drawing.Point(262, 58);
            this.chkCItem.Name = "chkCItem";
            this.chkCItem.Size = new System.Drawing.Size(230, 22);
            this.chkCItem.TabIndex = 4;
            this.chkCItem.Text = "CItem";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(512, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(230, 22);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            // 
            // txtMaxLevel
            // 
            this.txtMaxLevel.Location = new System.Drawing.Point(112, 86);
            this.txtMaxLevel.Name = "txtMaxLevel";
            this.txtMaxLevel.Size = new System.Drawing.Size(130, 22);
            this.txtMaxLevel.TabIndex = 6;
            // 
            // txtRLevel
            // 
            this.txtRLevel.Location = new System.Drawing.Point(362, 86);
            this.txtRLevel.Name = "txtRLevel";
            this.txtRLevel.Size = new System.Drawing.Size(130, 22);
            this.txtRLevel.TabIndex = 7;
            // 
            // txtMinLevel
            // 
            this.txtMinLevel.Location = new System.Drawing.Point(612, 86);
            this.txtMinLevel.Name = "txtMinLevel";
            this.txtMinLevel.Size = new System.Drawing.Size(130, 22);
            this.txtMinLevel.TabIndex = 8;
            // 
            // txtRQty
            // 
            this.txtRQty.Location = new System.Drawing.Point(112, 114);
            this.txtRQty.Name = "txtRQty";
            this.txtRQty.Size = new System.Drawing.Size(130, 22);
            this.txtRQty.TabIndex = 9;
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
            // panel2
            // 
            this.panel2.Name = "panel2";
            // 
            // txtBARCode
            // 
            this.txtBARCode.Location = new System.Drawing.Point(362, 114);
            this.txtBARCode.Name = "txtBARCode";
            this.txtBARCode.Size = new System.Drawing.Size(130, 22);
            this.txtBARCode.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Visible = false;
            // 
            // txtEANCode
            // 
            this.txtEANCode.Location = new System.Drawing.Point(612, 114);
            this.txtEANCode.Name = "txtEANCode";
            this.txtEANCode.Size = new System.Drawing.Size(130, 22);
            this.txtEANCode.TabIndex = 11;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(112, 142);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(130, 22);
            this.txtSCode.TabIndex = 12;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(362, 142);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(130, 22);
            this.txtDescription.TabIndex = 13;
            // 
            // txtPCost
            // 
            this.txtPCost.Location = new System.Drawing.Point(612, 142);
            this.txtPCost.Name = "txtPCost";
            this.txtPCost.Size = new System.Drawing.Size(130, 22);
            this.txtPCost.TabIndex = 14;
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(112, 170);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(130, 22);
            this.txtMRP.TabIndex = 15;
            // 
            // cmbUOM
            // 
            this.cmbUOM.Location = new System.Drawing.Point(362, 170);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(130, 22);
            this.cmbUOM.TabIndex = 16;
            // 
            // cmbIGroup
            // 
            this.cmbIGroup.Location = new System.Drawing.Point(612, 170);
            this.cmbIGroup.Name = "cmbIGroup";
            this.cmbIGroup.Size = new System.Drawing.Size(130, 22);
            this.cmbIGroup.TabIndex = 17;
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
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Visible = false;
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
            // panel3
            // 
            this.panel3.Name = "panel3";
            // 
            // txtPos2
            // 
            this.txtPos2.Location = new System.Drawing.Point(112, 198);
            this.txtPos2.Name = "txtPos2";
            this.txtPos2.Size = new System.Drawing.Size(130, 22);
            this.txtPos2.TabIndex = 18;
            // 
            // txtPos1
            // 
            this.txtPos1.Location = new System.Drawing.Point(362, 198);
            this.txtPos1.Name = "txtPos1";
            this.txtPos1.Size = new System.Drawing.Size(130, 22);
            this.txtPos1.TabIndex = 19;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(612, 198);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(130, 22);
            this.txtOrderNo.TabIndex = 20;
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(12, 226);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(230, 22);
            this.btnImage.TabIndex = 21;
            this.btnImage.Text = "Image";
            this.btnImage.UseVisualStyleBackColor = true;
            // 
            // btnBColor
            // 
            this.btnBColor.Location = new System.Drawing.Point(262, 226);
            this.btnBColor.Name = "btnBColor";
            this.btnBColor.Size = new System.Drawing.Size(230, 22);
            this.btnBColor.TabIndex = 22;
            this.btnBColor.Text = "BColor";
            this.btnBColor.UseVisualStyleBackColor = true;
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
            // pbBrand
            // 
            this.pbBrand.Location = new System.Drawing.Point(262, 310);
            this.pbBrand.Name = "pbBrand";
            this.pbBrand.Size = new System.Drawing.Size(22, 22);
            this.pbBrand.TabIndex = 23;
            this.pbBrand.BackColor = System.Drawing.Color.SteelBlue;
            this.pbBrand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrand.TabStop = false;
            // 
            // chkPItem
            // 
            this.chkPItem.Location = new System.Drawing.Point(542, 226);
            this.chkPItem.Name = "chkPItem";
            this.chkPItem.Size = new System.Drawing.Size(230, 22);
            this.chkPItem.TabIndex = 24;
            this.chkPItem.Text = "PItem";
            // 
            // panel5
            // 
            this.panel5.Name = "panel5";
            // 
            // txtNDays
            // 
            this.txtNDays.Location = new System.Drawing.Point(112, 254);
            this.txtNDays.Name = "txtNDays";
            this.txtNDays.Size = new System.Drawing.Size(130, 22);
            this.txtNDays.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Visible = false;
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(362, 254);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(130, 22);
            this.cmbType.TabIndex = 26;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(512, 254);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(22, 22);
            this.pictureBox5.TabIndex = 27;
            this.pictureBox5.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripButton1, this.toolStripDropDownButton1, this.toolStripAlert, this.toolStripButton3, this.toolStripDropDownButton2, this.tssLSP, this.tsbLSP, this.tssLPP, this.tsbLPP});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 28;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Tool Strip Button1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.itemPrintToolStripMenuItem, this.categoryWisePrintToolStripMenuItem, this.groupWisePrintToolStripMenuItem, this.rateListToolStripMenuItem, this.costCentreWisePrintToolStripMenuItem, this.itemPrintWithOnlySubItemToolStripMenuItem, this.englishToolStripMenuItem, this.hindiToolStripMenuItem, this.itemPrintSetToolStripMenuItem, this.categoryWiseItemListImageToolStripMenuItem, this.groupWiseItemListImageToolStripMenuItem, this.supplierWiseItemListToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Tool Strip Drop Down Button1";
            // 
            // itemPrintToolStripMenuItem
            // 
            this.itemPrintToolStripMenuItem.Name = "itemPrintToolStripMenuItem";
            this.itemPrintToolStripMenuItem.Text = "Item Print";
            // 
            // categoryWisePrintToolStripMenuItem
            // 
            this.categoryWisePrintToolStripMenuItem.Name = "categoryWisePrintToolStripMenuItem";
            this.categoryWisePrintToolStripMenuItem.Text = "Category Wise Print";
            // 
            // groupWisePrintToolStripMenuItem
            // 
            this.groupWisePrintToolStripMenuItem.Name = "groupWisePrintToolStripMenuItem";
            this.groupWisePrintToolStripMenuItem.Text = "Group Wise Print";
            // 
            // rateListToolStripMenuItem
            // 
            this.rateListToolStripMenuItem.Name = "rateListToolStripMenuItem";
            this.rateListToolStripMenuItem.Text = "Rate List";
            // 
            // costCentreWisePrintToolStripMenuItem
            // 
            this.costCentreWisePrintToolStripMenuItem.Name = "costCentreWisePrintToolStripMenuItem";
            this.costCentreWisePrintToolStripMenuItem.Text = "Cost Centre Wise Print";
            // 
            // itemPrintWithOnlySubItemToolStripMenuItem
            // 
            this.itemPrintWithOnlySubItemToolStripMenuItem.Name = "itemPrintWithOnlySubItemToolStripMenuItem";
            this.itemPrintWithOnlySubItemToolStripMenuItem.Text = "Item Print With Only Sub Item";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Text = "Tool Strip Alert";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Visible = false;
            // 
            // dateMFG
            // 
            this.dateMFG.Location = new System.Drawing.Point(642, 254);
            this.dateMFG.Name = "dateMFG";
            this.dateMFG.Size = new System.Drawing.Size(130, 22);
            this.dateMFG.TabIndex = 29;
            this.dateMFG.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.Visible = false;
            // 
            // cmbPurcTax
            // 
            this.cmbPurcTax.Location = new System.Drawing.Point(112, 282);
            this.cmbPurcTax.Name = "cmbPurcTax";
            this.cmbPurcTax.Size = new System.Drawing.Size(130, 22);
            this.cmbPurcTax.TabIndex = 30;
            // 
            // txtOpnBal
            // 
            this.txtOpnBal.Location = new System.Drawing.Point(362, 282);
            this.txtOpnBal.Name = "txtOpnBal";
            this.txtOpnBal.Size = new System.Drawing.Size(130, 22);
            this.txtOpnBal.TabIndex = 31;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(512, 282);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(230, 22);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Tool Strip Button3";
            // 
            // cmbBrand
            // 
            this.cmbBrand.Location = new System.Drawing.Point(112, 310);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(130, 22);
            this.cmbBrand.TabIndex = 33;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(762, 170);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(762, 394);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.TabStop = false;
            // 
            // dateExpiry
            // 
            this.dateExpiry.Location = new System.Drawing.Point(422, 310);
            this.dateExpiry.Name = "dateExpiry";
            this.dateExpiry.Size = new System.Drawing.Size(130, 22);
            this.dateExpiry.TabIndex = 36;
            this.dateExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(572, 310);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(230, 22);
            this.btnOk.TabIndex = 37;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(12, 338);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(230, 22);
            this.btnReset.TabIndex = 38;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(262, 338);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 22);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(512, 338);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(230, 22);
            this.btnClear.TabIndex = 40;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(12, 366);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(230, 22);
            this.btnDel.TabIndex = 41;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(262, 366);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(230, 22);
            this.btnExit.TabIndex = 42;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // txtICode
            // 
            this.txtICode.Location = new System.Drawing.Point(612, 366);
            this.txtICode.Name = "txtICode";
            this.txtICode.Size = new System.Drawing.Size(130, 22);
            this.txtICode.TabIndex = 43;
            // 
            // cmbICategory
            // 
            this.cmbICategory.Location = new System.Drawing.Point(112, 394);
            this.cmbICategory.Name = "cmbICategory";
            this.cmbICategory.Size = new System.Drawing.Size(130, 22);
            this.cmbICategory.TabIndex = 44;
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
            // chkExpire
            // 
            this.chkExpire.Location = new System.Drawing.Point(262, 394);
            this.chkExpire.Name = "chkExpire";
            this.chkExpire.Size = new System.Drawing.Size(230, 22);
            this.chkExpire.TabIndex = 45;
            this.chkExpire.Text = "Expire";
            // 
            // lblRateII
            // 
            this.lblRateII.Location = new System.Drawing.Point(512, 394);
            this.lblRateII.Name = "lblRateII";
            this.lblRateII.Size = new System.Drawing.Size(230, 22);
            this.lblRateII.TabIndex = 46;
            // 
            // txtSecondRate
            // 
            this.txtSecondRate.Location = new System.Drawing.Point(112, 422);
            this.txtSecondRate.Name = "txtSecondRate";
            this.txtSecondRate.Size = new System.Drawing.Size(130, 22);
            this.txtSecondRate.TabIndex = 47;
            // 
            // cmbColor
            // 
            this.cmbColor.Location = new System.Drawing.Point(362, 422);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(130, 22);
            this.cmbColor.TabIndex = 48;
            // 
            // cmbSize
            // 
            this.cmbSize.Location = new System.Drawing.Point(612, 422);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(130, 22);
            this.cmbSize.TabIndex = 49;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(12, 450);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(230, 22);
            this.lblColor.TabIndex = 50;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(262, 450);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(230, 22);
            this.lblSize.TabIndex = 51;
            // 
            // btnSCMaster
            // 
            this.btnSCMaster.Location = new System.Drawing.Point(762, 422);
            this.btnSCMaster.Name = "btnSCMaster";
            this.btnSCMaster.Size = new System.Drawing.Size(100, 22);
            this.btnSCMaster.TabIndex = 50;
            this.btnSCMaster.Text = "Color/Size";
            this.btnSCMaster.UseVisualStyleBackColor = true;
            this.btnSCMaster.Click += new System.EventHandler(this.btnSCMaster_Click);
            // 
            // cmbDisc
            // 
            this.cmbDisc.Location = new System.Drawing.Point(612, 450);
            this.cmbDisc.Name = "cmbDisc";
            this.cmbDisc.Size = new System.Drawing.Size(130, 22);
            this.cmbDisc.TabIndex = 52;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Visible = false;
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(112, 478);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(130, 22);
            this.txtDisc.TabIndex = 53;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.Visible = false;
            // 
            // lblRateIII
            // 
            this.lblRateIII.Location = new System.Drawing.Point(262, 478);
            this.lblRateIII.Name = "lblRateIII";
            this.lblRateIII.Size = new System.Drawing.Size(230, 22);
            this.lblRateIII.TabIndex = 54;
            // 
            // txtThirdRate
            // 
            this.txtThirdRate.Location = new System.Drawing.Point(612, 478);
            this.txtThirdRate.Name = "txtThirdRate";
            this.txtThirdRate.Size = new System.Drawing.Size(130, 22);
            this.txtThirdRate.TabIndex = 55;
            // 
            // txtAName
            // 
            this.txtAName.Location = new System.Drawing.Point(112, 506);
            this.txtAName.Name = "txtAName";
            this.txtAName.Size = new System.Drawing.Size(130, 22);
            this.txtAName.TabIndex = 56;
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.Location = new System.Drawing.Point(362, 506);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(130, 22);
            this.cmbDiscount.TabIndex = 57;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Visible = false;
            // 
            // cmbITYPE
            // 
            this.cmbITYPE.Location = new System.Drawing.Point(612, 506);
            this.cmbITYPE.Name = "cmbITYPE";
            this.cmbITYPE.Size = new System.Drawing.Size(130, 22);
            this.cmbITYPE.TabIndex = 58;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Visible = false;
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(112, 534);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(130, 22);
            this.txtHSN.TabIndex = 59;
            // 
            // cmbSTCODE
            // 
            this.cmbSTCODE.Location = new System.Drawing.Point(362, 534);
            this.cmbSTCODE.Name = "cmbSTCODE";
            this.cmbSTCODE.Size = new System.Drawing.Size(130, 22);
            this.cmbSTCODE.TabIndex = 60;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            this.label41.Visible = false;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(512, 534);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(230, 22);
            this.chkActive.TabIndex = 61;
            this.chkActive.Text = "Active";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.Visible = false;
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(112, 562);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(130, 22);
            this.txtRate.TabIndex = 62;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(362, 562);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(130, 22);
            this.cmbPOS.TabIndex = 63;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.Visible = false;
            // 
            // btnCSET
            // 
            this.btnCSET.Location = new System.Drawing.Point(512, 562);
            this.btnCSET.Name = "btnCSET";
            this.btnCSET.Size = new System.Drawing.Size(230, 22);
            this.btnCSET.TabIndex = 64;
            this.btnCSET.Text = "CSET";
            this.btnCSET.UseVisualStyleBackColor = true;
            // 
            // chkTRACKINVENTORY
            // 
            this.chkTRACKINVENTORY.Location = new System.Drawing.Point(12, 590);
            this.chkTRACKINVENTORY.Name = "chkTRACKINVENTORY";
            this.chkTRACKINVENTORY.Size = new System.Drawing.Size(230, 22);
            this.chkTRACKINVENTORY.TabIndex = 65;
            this.chkTRACKINVENTORY.Text = "TRACKINVENTORY";
            // 
            // itemPrintSetToolStripMenuItem
            // 
            this.itemPrintSetToolStripMenuItem.Name = "itemPrintSetToolStripMenuItem";
            this.itemPrintSetToolStripMenuItem.Text = "Item Print Set";
            // 
            // phelpSUPP
            // 
            this.phelpSUPP.Location = new System.Drawing.Point(262, 590);
            this.phelpSUPP.Name = "phelpSUPP";
            this.phelpSUPP.Size = new System.Drawing.Size(22, 22);
            this.phelpSUPP.TabIndex = 66;
            this.phelpSUPP.BackColor = System.Drawing.Color.SteelBlue;
            this.phelpSUPP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.phelpSUPP.TabStop = false;
            // 
            // txtSUPPNAME
            // 
            this.txtSUPPNAME.Location = new System.Drawing.Point(392, 590);
            this.txtSUPPNAME.Name = "txtSUPPNAME";
            this.txtSUPPNAME.Size = new System.Drawing.Size(130, 22);
            this.txtSUPPNAME.TabIndex = 67;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Name = "label46";
            this.label46.Visible = false;
            // 
            // txtSUPPCODE
            // 
            this.txtSUPPCODE.Location = new System.Drawing.Point(642, 590);
            this.txtSUPPCODE.Name = "txtSUPPCODE";
            this.txtSUPPCODE.Size = new System.Drawing.Size(130, 22);
            this.txtSUPPCODE.TabIndex = 68;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            this.label45.Visible = false;
            // 
            // rbtnA
            // 
            this.rbtnA.Location = new System.Drawing.Point(12, 618);
            this.rbtnA.Name = "rbtnA";
            this.rbtnA.Size = new System.Drawing.Size(230, 22);
            this.rbtnA.TabIndex = 69;
            this.rbtnA.Text = "A";
            // 
            // rbtnP
            // 
            this.rbtnP.Location = new System.Drawing.Point(262, 618);
            this.rbtnP.Name = "rbtnP";
            this.rbtnP.Size = new System.Drawing.Size(230, 22);
            this.rbtnP.TabIndex = 70;
            this.rbtnP.Text = "P";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            this.label47.Visible = false;
            // 
            // txtMRD
            // 
            this.txtMRD.Location = new System.Drawing.Point(612, 618);
            this.txtMRD.Name = "txtMRD";
            this.txtMRD.Size = new System.Drawing.Size(130, 22);
            this.txtMRD.TabIndex = 71;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.Visible = false;
            // 
            // txtLPCost
            // 
            this.txtLPCost.Location = new System.Drawing.Point(112, 646);
            this.txtLPCost.Name = "txtLPCost";
            this.txtLPCost.Size = new System.Drawing.Size(130, 22);
            this.txtLPCost.TabIndex = 72;
            // 
            // cmbPurDisc
            // 
            this.cmbPurDisc.Location = new System.Drawing.Point(362, 646);
            this.cmbPurDisc.Name = "cmbPurDisc";
            this.cmbPurDisc.Size = new System.Drawing.Size(130, 22);
            this.cmbPurDisc.TabIndex = 73;
            // 
            // txtPMRD
            // 
            this.txtPMRD.Location = new System.Drawing.Point(612, 646);
            this.txtPMRD.Name = "txtPMRD";
            this.txtPMRD.Size = new System.Drawing.Size(130, 22);
            this.txtPMRD.TabIndex = 74;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Name = "label58";
            this.label58.Visible = false;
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
            // Column7
            // 
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            // 
            // txtMANUFACT
            // 
            this.txtMANUFACT.Location = new System.Drawing.Point(112, 674);
            this.txtMANUFACT.Name = "txtMANUFACT";
            this.txtMANUFACT.Size = new System.Drawing.Size(130, 22);
            this.txtMANUFACT.TabIndex = 75;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Name = "label44";
            this.label44.Visible = false;
            // 
            // grpBoxPM
            // 
            this.grpBoxPM.Name = "grpBoxPM";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Name = "label57";
            this.label57.Visible = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Name = "label56";
            this.label56.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Name = "label55";
            this.label55.Visible = false;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Name = "label52";
            this.label52.Visible = false;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.Visible = false;
            // 
            // txtCESS
            // 
            this.txtCESS.Location = new System.Drawing.Point(362, 674);
            this.txtCESS.Name = "txtCESS";
            this.txtCESS.Size = new System.Drawing.Size(130, 22);
            this.txtCESS.TabIndex = 76;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            this.label43.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Name = "label59";
            this.label59.Visible = false;
            // 
            // PRODUCTPIC
            // 
            this.PRODUCTPIC.Location = new System.Drawing.Point(512, 674);
            this.PRODUCTPIC.Name = "PRODUCTPIC";
            this.PRODUCTPIC.Size = new System.Drawing.Size(22, 22);
            this.PRODUCTPIC.TabIndex = 77;
            this.PRODUCTPIC.BackColor = System.Drawing.Color.SteelBlue;
            this.PRODUCTPIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PRODUCTPIC.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Name = "label42";
            this.label42.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Column14";
            this.Column14.Name = "Column14";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.Visible = false;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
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
            // btnRemoveImage
            // 
            this.btnRemoveImage.Location = new System.Drawing.Point(542, 674);
            this.btnRemoveImage.Name = "btnRemoveImage";
            this.btnRemoveImage.Size = new System.Drawing.Size(230, 22);
            this.btnRemoveImage.TabIndex = 78;
            this.btnRemoveImage.Text = "Remove Image";
            this.btnRemoveImage.UseVisualStyleBackColor = true;
            // 
            // btnTEMPMRP
            // 
            this.btnTEMPMRP.Location = new System.Drawing.Point(12, 702);
            this.btnTEMPMRP.Name = "btnTEMPMRP";
            this.btnTEMPMRP.Size = new System.Drawing.Size(230, 22);
            this.btnTEMPMRP.TabIndex = 79;
            this.btnTEMPMRP.Text = "TEMPMRP";
            this.btnTEMPMRP.UseVisualStyleBackColor = true;
            // 
            // chkPNTNAME
            // 
            this.chkPNTNAME.Location = new System.Drawing.Point(262, 702);
            this.chkPNTNAME.Name = "chkPNTNAME";
            this.chkPNTNAME.Size = new System.Drawing.Size(230, 22);
            this.chkPNTNAME.TabIndex = 80;
            this.chkPNTNAME.Text = "PNTNAME";
            // 
            // tssLSP
            // 
            this.tssLSP.Name = "tssLSP";
            // 
            // tsbLSP
            // 
            this.tsbLSP.Name = "tsbLSP";
            this.tsbLSP.Text = "LSP";
            // 
            // tssLPP
            // 
            this.tssLPP.Name = "tssLPP";
            // 
            // tsbLPP
            // 
            this.tsbLPP.Name = "tsbLPP";
            this.tsbLPP.Text = "LPP";
            // 
            // categoryWiseItemListImageToolStripMenuItem
            // 
            this.categoryWiseItemListImageToolStripMenuItem.Name = "categoryWiseItemListImageToolStripMenuItem";
            this.categoryWiseItemListImageToolStripMenuItem.Text = "Category Wise Item List Image";
            // 
            // groupWiseItemListImageToolStripMenuItem
            // 
            this.groupWiseItemListImageToolStripMenuItem.Name = "groupWiseItemListImageToolStripMenuItem";
            this.groupWiseItemListImageToolStripMenuItem.Text = "Group Wise Item List Image";
            // 
            // supplierWiseItemListToolStripMenuItem
            // 
            this.supplierWiseItemListToolStripMenuItem.Name = "supplierWiseItemListToolStripMenuItem";
            this.supplierWiseItemListToolStripMenuItem.Text = "Supplier Wise Item List";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Name = "label60";
            this.label60.Visible = false;
            // 
            // cmbRackLocation
            // 
            this.cmbRackLocation.Location = new System.Drawing.Point(612, 702);
            this.cmbRackLocation.Name = "cmbRackLocation";
            this.cmbRackLocation.Size = new System.Drawing.Size(130, 22);
            this.cmbRackLocation.TabIndex = 81;
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "POS Code";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Rate";
            this.Column11.Name = "Column11";
            // 
            // dgvPOSACTIVE
            // 
            this.dgvPOSACTIVE.AllowUserToAddRows = false;
            this.dgvPOSACTIVE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPOSACTIVE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column10, this.Column11});
            this.dgvPOSACTIVE.Location = new System.Drawing.Point(12, 738);
            this.dgvPOSACTIVE.Name = "dgvPOSACTIVE";
            this.dgvPOSACTIVE.Size = new System.Drawing.Size(976, 150);
            this.dgvPOSACTIVE.TabIndex = 82;
            // 
            // dgvITEMLIST
            // 
            this.dgvITEMLIST.AllowUserToAddRows = false;
            this.dgvITEMLIST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEMLIST.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8});
            this.dgvITEMLIST.Location = new System.Drawing.Point(12, 896);
            this.dgvITEMLIST.Name = "dgvITEMLIST";
            this.dgvITEMLIST.Size = new System.Drawing.Size(976, 150);
            this.dgvITEMLIST.TabIndex = 83;
            // 
            // dgvMRP
            // 
            this.dgvMRP.AllowUserToAddRows = false;
            this.dgvMRP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMRP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn2, this.Column14});
            this.dgvMRP.Location = new System.Drawing.Point(12, 1054);
            this.dgvMRP.Name = "dgvMRP";
            this.dgvMRP.Size = new System.Drawing.Size(976, 150);
            this.dgvMRP.TabIndex = 84;
            // 
            // dgvBarcode
            // 
            this.dgvBarcode.AllowUserToAddRows = false;
            this.dgvBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column9, this.Column12, this.Column13});
            this.dgvBarcode.Location = new System.Drawing.Point(12, 1212);
            this.dgvBarcode.Name = "dgvBarcode";
            this.dgvBarcode.Size = new System.Drawing.Size(976, 150);
            this.dgvBarcode.TabIndex = 85;
            this.phelpSUPP.Click += new System.EventHandler(this.phelpSUPP_Click);
            this.txtPCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurCost_KeyPress);
            this.txtPCost.Leave += new System.EventHandler(this.txtPCost_Leave);
            this.txtPCost.TextChanged += new System.EventHandler(this.txtPCost_TextChanged);
            this.cmbPurDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPurDisc_KeyDown);
            this.cmbPurDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPurDisc_KeyPress);
            this.cmbPurDisc.TextChanged += new System.EventHandler(this.cmbPurDisc_TextChanged);
            this.txtPMRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPMRD_KeyPress);
            this.txtPMRD.TextChanged += new System.EventHandler(this.txtPMRD_TextChanged);
            this.txtLPCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLPCost_KeyPress);
            this.txtLPCost.Leave += new System.EventHandler(this.txtLPCost_Leave);
            this.rbtnP.CheckedChanged += new System.EventHandler(this.rbtnP_CheckedChanged);
            this.rbtnA.CheckedChanged += new System.EventHandler(this.rbtnA_CheckedChanged);
            this.txtMRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRD_KeyPress);
            this.txtMRD.Leave += new System.EventHandler(this.txtMRD_Leave);
            this.txtMRD.TextChanged += new System.EventHandler(this.txtMRD_TextChanged);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.PRODUCTPIC.Click += new System.EventHandler(this.PRODUCTPIC_Click);
            this.tsbLSP.Click += new System.EventHandler(this.tsbLSP_Click);
            this.tsbLPP.Click += new System.EventHandler(this.tsbLPP_Click);
            this.txtHSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHSN_KeyPress);
            this.groupWisePrintToolStripMenuItem.Click += new System.EventHandler(this.groupWisePrintToolStripMenuItem_Click);
            this.categoryWiseItemListImageToolStripMenuItem.Click += new System.EventHandler(this.categoryWiseItemListImageToolStripMenuItem_Click);
            this.groupWiseItemListImageToolStripMenuItem.Click += new System.EventHandler(this.groupWiseItemListImageToolStripMenuItem_Click);
            this.supplierWiseItemListToolStripMenuItem.Click += new System.EventHandler(this.supplierWiseItemListToolStripMenuItem_Click);
            this.dgvPOSACTIVE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPOSACTIVE_DataBindingComplete);
            this.dgvPOSACTIVE.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPOSACTIVE_CellClick);
            this.dgvPOSACTIVE.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPOSACTIVE_EditingControlShowing);
            this.dgvITEMLIST.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dgvITEMLIST.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.txtCESS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCESS_KeyPress);
            this.txtCESS.Leave += new System.EventHandler(this.txtCESS_Leave);
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtMRP.Leave += new System.EventHandler(this.txtMRP_Leave);
            this.txtMRP.TextChanged += new System.EventHandler(this.txtMRP_TextChanged);
            this.txtOpnBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpnBal_KeyPress);
            this.txtMinLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinLevel_KeyPress);
            this.txtMaxLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxLevel_KeyPress);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            this.btnBColor.Click += new System.EventHandler(this.btnBColor_Click);
            this.chkCItem.CheckedChanged += new System.EventHandler(this.chkCItem_CheckedChanged);
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            this.cmbIGroup.TextChanged += new System.EventHandler(this.cmbIGroup_TextChanged);
            this.cmbIGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIGroup_KeyPress);
            this.cmbIGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbIGroup_MouseClick);
            this.txtICode.TextChanged += new System.EventHandler(this.txtICode_TextChanged);
            this.txtICode.Leave += new System.EventHandler(this.txtICode_Leave);
            this.txtICode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICode_KeyPress);
            this.cmbPurcTax.TextChanged += new System.EventHandler(this.cmbPurcTax_TextChanged);
            this.cmbPurcTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPurcTax_KeyPress);
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            this.cmbUOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUOM_KeyPress);
            this.cmbUOM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbUOM_MouseClick);
            this.cmbICategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbICategory_KeyPress);
            this.cmbICategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbICategory_MouseClick);
            this.cmbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBrand_KeyPress);
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.itemPrintToolStripMenuItem.Click += new System.EventHandler(this.itemPrintToolStripMenuItem_Click);
            this.itemPrintSetToolStripMenuItem.Click += new System.EventHandler(this.itemPrintSetToolStripMenuItem_Click);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pbBrand.Click += new System.EventHandler(this.pictureBox4_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            this.txtNDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNDays_KeyPress);
            this.txtSecondRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecondRate_KeyPress);
            this.cmbDisc.TextChanged += new System.EventHandler(this.cmbDisc_TextChanged);
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            this.categoryWisePrintToolStripMenuItem.Click += new System.EventHandler(this.categoryWisePrintToolStripMenuItem_Click);
            this.txtThirdRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThirdRate_KeyPress);
            this.toolStripAlert.Click += new System.EventHandler(this.toolStripAlert_Click);
            this.txtBARCode.TextChanged += new System.EventHandler(this.txtBARCode_TextChanged);
            this.cmbDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDiscount_KeyPress);
            this.cmbDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDiscount_KeyDown);
            this.cmbITYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbITYPE_KeyPress);
            this.cmbITYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbITYPE_KeyDown);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbSTCODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTCODE_KeyPress);
            this.cmbSTCODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTCODE_KeyDown);
            this.btnCSET.Click += new System.EventHandler(this.btnCSET_Click);
            this.btnTEMPMRP.Click += new System.EventHandler(this.btnTEMPMRP_Click);
            this.btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
            // 
            // captionTxtMaxLevel
            // 
            this.captionTxtMaxLevel.Location = new System.Drawing.Point(12, 89);
            this.captionTxtMaxLevel.Name = "captionTxtMaxLevel";
            this.captionTxtMaxLevel.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMaxLevel.Text = "Max Level";
            // 
            // captionTxtRLevel
            // 
            this.captionTxtRLevel.Location = new System.Drawing.Point(262, 89);
            this.captionTxtRLevel.Name = "captionTxtRLevel";
            this.captionTxtRLevel.Size = new System.Drawing.Size(98, 16);
            this.captionTxtRLevel.Text = "R Level";
            // 
            // captionTxtMinLevel
            // 
            this.captionTxtMinLevel.Location = new System.Drawing.Point(512, 89);
            this.captionTxtMinLevel.Name = "captionTxtMinLevel";
            this.captionTxtMinLevel.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMinLevel.Text = "Min Level";
            // 
            // captionTxtRQty
            // 
            this.captionTxtRQty.Location = new System.Drawing.Point(12, 117);
            this.captionTxtRQty.Name = "captionTxtRQty";
            this.captionTxtRQty.Size = new System.Drawing.Size(98, 16);
            this.captionTxtRQty.Text = "R Qty";
            // 
            // captionTxtBARCode
            // 
            this.captionTxtBARCode.Location = new System.Drawing.Point(262, 117);
            this.captionTxtBARCode.Name = "captionTxtBARCode";
            this.captionTxtBARCode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtBARCode.Text = "BAR Code";
            // 
            // captionTxtEANCode
            // 
            this.captionTxtEANCode.Location = new System.Drawing.Point(512, 117);
            this.captionTxtEANCode.Name = "captionTxtEANCode";
            this.captionTxtEANCode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtEANCode.Text = "EAN Code";
            // 
            // captionTxtSCode
            // 
            this.captionTxtSCode.Location = new System.Drawing.Point(12, 145);
            this.captionTxtSCode.Name = "captionTxtSCode";
            this.captionTxtSCode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSCode.Text = "S Code";
            // 
            // captionTxtDescription
            // 
            this.captionTxtDescription.Location = new System.Drawing.Point(262, 145);
            this.captionTxtDescription.Name = "captionTxtDescription";
            this.captionTxtDescription.Size = new System.Drawing.Size(98, 16);
            this.captionTxtDescription.Text = "Description";
            // 
            // captionTxtPCost
            // 
            this.captionTxtPCost.Location = new System.Drawing.Point(512, 145);
            this.captionTxtPCost.Name = "captionTxtPCost";
            this.captionTxtPCost.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPCost.Text = "P Cost";
            // 
            // captionTxtMRP
            // 
            this.captionTxtMRP.Location = new System.Drawing.Point(12, 173);
            this.captionTxtMRP.Name = "captionTxtMRP";
            this.captionTxtMRP.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMRP.Text = "MRP";
            // 
            // captionCmbUOM
            // 
            this.captionCmbUOM.Location = new System.Drawing.Point(262, 173);
            this.captionCmbUOM.Name = "captionCmbUOM";
            this.captionCmbUOM.Size = new System.Drawing.Size(98, 16);
            this.captionCmbUOM.Text = "UOM";
            // 
            // captionCmbIGroup
            // 
            this.captionCmbIGroup.Location = new System.Drawing.Point(512, 173);
            this.captionCmbIGroup.Name = "captionCmbIGroup";
            this.captionCmbIGroup.Size = new System.Drawing.Size(98, 16);
            this.captionCmbIGroup.Text = "I Group";
            // 
            // captionTxtPos2
            // 
            this.captionTxtPos2.Location = new System.Drawing.Point(12, 201);
            this.captionTxtPos2.Name = "captionTxtPos2";
            this.captionTxtPos2.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPos2.Text = "Pos2";
            // 
            // captionTxtPos1
            // 
            this.captionTxtPos1.Location = new System.Drawing.Point(262, 201);
            this.captionTxtPos1.Name = "captionTxtPos1";
            this.captionTxtPos1.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPos1.Text = "Pos1";
            // 
            // captionTxtOrderNo
            // 
            this.captionTxtOrderNo.Location = new System.Drawing.Point(512, 201);
            this.captionTxtOrderNo.Name = "captionTxtOrderNo";
            this.captionTxtOrderNo.Size = new System.Drawing.Size(98, 16);
            this.captionTxtOrderNo.Text = "Order No";
            // 
            // captionTxtNDays
            // 
            this.captionTxtNDays.Location = new System.Drawing.Point(12, 257);
            this.captionTxtNDays.Name = "captionTxtNDays";
            this.captionTxtNDays.Size = new System.Drawing.Size(98, 16);
            this.captionTxtNDays.Text = "N Days";
            // 
            // captionCmbType
            // 
            this.captionCmbType.Location = new System.Drawing.Point(262, 257);
            this.captionCmbType.Name = "captionCmbType";
            this.captionCmbType.Size = new System.Drawing.Size(98, 16);
            this.captionCmbType.Text = "Type";
            // 
            // captionDateMFG
            // 
            this.captionDateMFG.Location = new System.Drawing.Point(542, 257);
            this.captionDateMFG.Name = "captionDateMFG";
            this.captionDateMFG.Size = new System.Drawing.Size(98, 16);
            this.captionDateMFG.Text = "MFG";
            // 
            // captionCmbPurcTax
            // 
            this.captionCmbPurcTax.Location = new System.Drawing.Point(12, 285);
            this.captionCmbPurcTax.Name = "captionCmbPurcTax";
            this.captionCmbPurcTax.Size = new System.Drawing.Size(98, 16);
            this.captionCmbPurcTax.Text = "Purc Tax";
            // 
            // captionTxtOpnBal
            // 
            this.captionTxtOpnBal.Location = new System.Drawing.Point(262, 285);
            this.captionTxtOpnBal.Name = "captionTxtOpnBal";
            this.captionTxtOpnBal.Size = new System.Drawing.Size(98, 16);
            this.captionTxtOpnBal.Text = "Opn Bal";
            // 
            // captionCmbBrand
            // 
            this.captionCmbBrand.Location = new System.Drawing.Point(12, 313);
            this.captionCmbBrand.Name = "captionCmbBrand";
            this.captionCmbBrand.Size = new System.Drawing.Size(98, 16);
            this.captionCmbBrand.Text = "Brand";
            // 
            // captionDateExpiry
            // 
            this.captionDateExpiry.Location = new System.Drawing.Point(322, 313);
            this.captionDateExpiry.Name = "captionDateExpiry";
            this.captionDateExpiry.Size = new System.Drawing.Size(98, 16);
            this.captionDateExpiry.Text = "Expiry";
            // 
            // captionTxtICode
            // 
            this.captionTxtICode.Location = new System.Drawing.Point(512, 369);
            this.captionTxtICode.Name = "captionTxtICode";
            this.captionTxtICode.Size = new System.Drawing.Size(98, 16);
            this.captionTxtICode.Text = "I Code";
            // 
            // captionCmbICategory
            // 
            this.captionCmbICategory.Location = new System.Drawing.Point(12, 397);
            this.captionCmbICategory.Name = "captionCmbICategory";
            this.captionCmbICategory.Size = new System.Drawing.Size(98, 16);
            this.captionCmbICategory.Text = "I Category";
            // 
            // captionTxtSecondRate
            // 
            this.captionTxtSecondRate.Location = new System.Drawing.Point(12, 425);
            this.captionTxtSecondRate.Name = "captionTxtSecondRate";
            this.captionTxtSecondRate.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSecondRate.Text = "Second Rate";
            // 
            // captionCmbColor
            // 
            this.captionCmbColor.Location = new System.Drawing.Point(262, 425);
            this.captionCmbColor.Name = "captionCmbColor";
            this.captionCmbColor.Size = new System.Drawing.Size(98, 16);
            this.captionCmbColor.Text = "Color";
            // 
            // captionCmbSize
            // 
            this.captionCmbSize.Location = new System.Drawing.Point(512, 425);
            this.captionCmbSize.Name = "captionCmbSize";
            this.captionCmbSize.Size = new System.Drawing.Size(98, 16);
            this.captionCmbSize.Text = "Size";
            // 
            // captionCmbDisc
            // 
            this.captionCmbDisc.Location = new System.Drawing.Point(512, 453);
            this.captionCmbDisc.Name = "captionCmbDisc";
            this.captionCmbDisc.Size = new System.Drawing.Size(98, 16);
            this.captionCmbDisc.Text = "Disc";
            // 
            // captionTxtDisc
            // 
            this.captionTxtDisc.Location = new System.Drawing.Point(12, 481);
            this.captionTxtDisc.Name = "captionTxtDisc";
            this.captionTxtDisc.Size = new System.Drawing.Size(98, 16);
            this.captionTxtDisc.Text = "Disc";
            // 
            // captionTxtThirdRate
            // 
            this.captionTxtThirdRate.Location = new System.Drawing.Point(512, 481);
            this.captionTxtThirdRate.Name = "captionTxtThirdRate";
            this.captionTxtThirdRate.Size = new System.Drawing.Size(98, 16);
            this.captionTxtThirdRate.Text = "Third Rate";
            // 
            // captionTxtAName
            // 
            this.captionTxtAName.Location = new System.Drawing.Point(12, 509);
            this.captionTxtAName.Name = "captionTxtAName";
            this.captionTxtAName.Size = new System.Drawing.Size(98, 16);
            this.captionTxtAName.Text = "A Name";
            // 
            // captionCmbDiscount
            // 
            this.captionCmbDiscount.Location = new System.Drawing.Point(262, 509);
            this.captionCmbDiscount.Name = "captionCmbDiscount";
            this.captionCmbDiscount.Size = new System.Drawing.Size(98, 16);
            this.captionCmbDiscount.Text = "Discount";
            // 
            // captionCmbITYPE
            // 
            this.captionCmbITYPE.Location = new System.Drawing.Point(512, 509);
            this.captionCmbITYPE.Name = "captionCmbITYPE";
            this.captionCmbITYPE.Size = new System.Drawing.Size(98, 16);
            this.captionCmbITYPE.Text = "ITYPE";
            // 
            // captionTxtHSN
            // 
            this.captionTxtHSN.Location = new System.Drawing.Point(12, 537);
            this.captionTxtHSN.Name = "captionTxtHSN";
            this.captionTxtHSN.Size = new System.Drawing.Size(98, 16);
            this.captionTxtHSN.Text = "HSN";
            // 
            // captionCmbSTCODE
            // 
            this.captionCmbSTCODE.Location = new System.Drawing.Point(262, 537);
            this.captionCmbSTCODE.Name = "captionCmbSTCODE";
            this.captionCmbSTCODE.Size = new System.Drawing.Size(98, 16);
            this.captionCmbSTCODE.Text = "STCODE";
            // 
            // captionTxtRate
            // 
            this.captionTxtRate.Location = new System.Drawing.Point(12, 565);
            this.captionTxtRate.Name = "captionTxtRate";
            this.captionTxtRate.Size = new System.Drawing.Size(98, 16);
            this.captionTxtRate.Text = "Rate";
            // 
            // captionCmbPOS
            // 
            this.captionCmbPOS.Location = new System.Drawing.Point(262, 565);
            this.captionCmbPOS.Name = "captionCmbPOS";
            this.captionCmbPOS.Size = new System.Drawing.Size(98, 16);
            this.captionCmbPOS.Text = "POS";
            // 
            // captionTxtSUPPNAME
            // 
            this.captionTxtSUPPNAME.Location = new System.Drawing.Point(292, 593);
            this.captionTxtSUPPNAME.Name = "captionTxtSUPPNAME";
            this.captionTxtSUPPNAME.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSUPPNAME.Text = "Supplier NAME";
            // 
            // captionTxtSUPPCODE
            // 
            this.captionTxtSUPPCODE.Location = new System.Drawing.Point(542, 593);
            this.captionTxtSUPPCODE.Name = "captionTxtSUPPCODE";
            this.captionTxtSUPPCODE.Size = new System.Drawing.Size(98, 16);
            this.captionTxtSUPPCODE.Text = "Supplier CODE";
            // 
            // captionTxtMRD
            // 
            this.captionTxtMRD.Location = new System.Drawing.Point(512, 621);
            this.captionTxtMRD.Name = "captionTxtMRD";
            this.captionTxtMRD.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMRD.Text = "MRD";
            // 
            // captionTxtLPCost
            // 
            this.captionTxtLPCost.Location = new System.Drawing.Point(12, 649);
            this.captionTxtLPCost.Name = "captionTxtLPCost";
            this.captionTxtLPCost.Size = new System.Drawing.Size(98, 16);
            this.captionTxtLPCost.Text = "LP Cost";
            // 
            // captionCmbPurDisc
            // 
            this.captionCmbPurDisc.Location = new System.Drawing.Point(262, 649);
            this.captionCmbPurDisc.Name = "captionCmbPurDisc";
            this.captionCmbPurDisc.Size = new System.Drawing.Size(98, 16);
            this.captionCmbPurDisc.Text = "Pur Disc";
            // 
            // captionTxtPMRD
            // 
            this.captionTxtPMRD.Location = new System.Drawing.Point(512, 649);
            this.captionTxtPMRD.Name = "captionTxtPMRD";
            this.captionTxtPMRD.Size = new System.Drawing.Size(98, 16);
            this.captionTxtPMRD.Text = "PMRD";
            // 
            // captionTxtMANUFACT
            // 
            this.captionTxtMANUFACT.Location = new System.Drawing.Point(12, 677);
            this.captionTxtMANUFACT.Name = "captionTxtMANUFACT";
            this.captionTxtMANUFACT.Size = new System.Drawing.Size(98, 16);
            this.captionTxtMANUFACT.Text = "MANUFACT";
            // 
            // captionTxtCESS
            // 
            this.captionTxtCESS.Location = new System.Drawing.Point(262, 677);
            this.captionTxtCESS.Name = "captionTxtCESS";
            this.captionTxtCESS.Size = new System.Drawing.Size(98, 16);
            this.captionTxtCESS.Text = "CESS";
            // 
            // captionCmbRackLocation
            // 
            this.captionCmbRackLocation.Location = new System.Drawing.Point(512, 705);
            this.captionCmbRackLocation.Name = "captionCmbRackLocation";
            this.captionCmbRackLocation.Size = new System.Drawing.Size(98, 16);
            this.captionCmbRackLocation.Text = "Rack Location";
            // 
            // ItemMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.captionTxtMaxLevel);
            this.Controls.Add(this.captionTxtRLevel);
            this.Controls.Add(this.captionTxtMinLevel);
            this.Controls.Add(this.captionTxtRQty);
            this.Controls.Add(this.captionTxtBARCode);
            this.Controls.Add(this.captionTxtEANCode);
            this.Controls.Add(this.captionTxtSCode);
            this.Controls.Add(this.captionTxtDescription);
            this.Controls.Add(this.captionTxtPCost);
            this.Controls.Add(this.captionTxtMRP);
            this.Controls.Add(this.captionCmbUOM);
            this.Controls.Add(this.captionCmbIGroup);
            this.Controls.Add(this.captionTxtPos2);
            this.Controls.Add(this.captionTxtPos1);
            this.Controls.Add(this.captionTxtOrderNo);
            this.Controls.Add(this.captionTxtNDays);
            this.Controls.Add(this.captionCmbType);
            this.Controls.Add(this.captionDateMFG);
            this.Controls.Add(this.captionCmbPurcTax);
            this.Controls.Add(this.captionTxtOpnBal);
            this.Controls.Add(this.captionCmbBrand);
            this.Controls.Add(this.captionDateExpiry);
            this.Controls.Add(this.captionTxtICode);
            this.Controls.Add(this.captionCmbICategory);
            this.Controls.Add(this.captionTxtSecondRate);
            this.Controls.Add(this.captionCmbColor);
            this.Controls.Add(this.captionCmbSize);
            this.Controls.Add(this.captionCmbDisc);
            this.Controls.Add(this.captionTxtDisc);
            this.Controls.Add(this.captionTxtThirdRate);
            this.Controls.Add(this.captionTxtAName);
            this.Controls.Add(this.captionCmbDiscount);
            this.Controls.Add(this.captionCmbITYPE);
            this.Controls.Add(this.captionTxtHSN);
            this.Controls.Add(this.captionCmbSTCODE);
            this.Controls.Add(this.captionTxtRate);
            this.Controls.Add(this.captionCmbPOS);
            this.Controls.Add(this.captionTxtSUPPNAME);
            this.Controls.Add(this.captionTxtSUPPCODE);
            this.Controls.Add(this.captionTxtMRD);
            this.Controls.Add(this.captionTxtLPCost);
            this.Controls.Add(this.captionCmbPurDisc);
            this.Controls.Add(this.captionTxtPMRD);
            this.Controls.Add(this.captionTxtMANUFACT);
            this.Controls.Add(this.captionTxtCESS);
            this.Controls.Add(this.captionCmbRackLocation);
            this.Controls.Add(this.dgvBarcode);
            this.Controls.Add(this.dgvMRP);
            this.Controls.Add(this.dgvITEMLIST);
            this.Controls.Add(this.dgvPOSACTIVE);
            this.Controls.Add(this.cmbRackLocation);
            this.Controls.Add(this.chkPNTNAME);
            this.Controls.Add(this.btnTEMPMRP);
            this.Controls.Add(this.btnRemoveImage);
            this.Controls.Add(this.PRODUCTPIC);
            this.Controls.Add(this.txtCESS);
            this.Controls.Add(this.txtMANUFACT);
            this.Controls.Add(this.txtPMRD);
            this.Controls.Add(this.cmbPurDisc);
            this.Controls.Add(this.txtLPCost);
            this.Controls.Add(this.txtMRD);
            this.Controls.Add(this.rbtnP);
            this.Controls.Add(this.rbtnA);
            this.Controls.Add(this.txtSUPPCODE);
            this.Controls.Add(this.txtSUPPNAME);
            this.Controls.Add(this.phelpSUPP);
            this.Controls.Add(this.chkTRACKINVENTORY);
            this.Controls.Add(this.btnCSET);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.cmbSTCODE);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.cmbITYPE);
            this.Controls.Add(this.cmbDiscount);
            this.Controls.Add(this.txtAName);
            this.Controls.Add(this.txtThirdRate);
            this.Controls.Add(this.lblRateIII);
            this.Controls.Add(this.txtDisc);
            this.Controls.Add(this.cmbDisc);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.btnSCMaster);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cmbSize);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.txtSecondRate);
            this.Controls.Add(this.lblRateII);
            this.Controls.Add(this.chkExpire);
            this.Controls.Add(this.cmbICategory);
            this.Controls.Add(this.txtICode);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dateExpiry);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.cmbBrand);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtOpnBal);
            this.Controls.Add(this.cmbPurcTax);
            this.Controls.Add(this.dateMFG);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.txtNDays);
            this.Controls.Add(this.chkPItem);
            this.Controls.Add(this.pbBrand);
            this.Controls.Add(this.btnBColor);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.txtPos1);
            this.Controls.Add(this.txtPos2);
            this.Controls.Add(this.cmbIGroup);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.txtPCost);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtSCode);
            this.Controls.Add(this.txtEANCode);
            this.Controls.Add(this.txtBARCode);
            this.Controls.Add(this.txtRQty);
            this.Controls.Add(this.txtMinLevel);
            this.Controls.Add(this.txtRLevel);
            this.Controls.Add(this.txtMaxLevel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkCItem);
            this.Controls.Add(this.chkPOSBalance);
            this.Controls.Add(this.chkORate);
            this.Controls.Add(this.chkQSItem);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ItemMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Master";
            this.Load += new System.EventHandler(this.Item_Master_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Item_Master_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOSACTIVE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMLIST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phelpSUPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label captionTxtMaxLevel;
        private System.Windows.Forms.Label captionTxtRLevel;
        private System.Windows.Forms.Label captionTxtMinLevel;
        private System.Windows.Forms.Label captionTxtRQty;
        private System.Windows.Forms.Label captionTxtBARCode;
        private System.Windows.Forms.Label captionTxtEANCode;
        private System.Windows.Forms.Label captionTxtSCode;
        private System.Windows.Forms.Label captionTxtDescription;
        private System.Windows.Forms.Label captionTxtPCost;
        private System.Windows.Forms.Label captionTxtMRP;
        private System.Windows.Forms.Label captionCmbUOM;
        private System.Windows.Forms.Label captionCmbIGroup;
        private System.Windows.Forms.Label captionTxtPos2;
        private System.Windows.Forms.Label captionTxtPos1;
        private System.Windows.Forms.Label captionTxtOrderNo;
        private System.Windows.Forms.Label captionTxtNDays;
        private System.Windows.Forms.Label captionCmbType;
        private System.Windows.Forms.Label captionDateMFG;
        private System.Windows.Forms.Label captionCmbPurcTax;
        private System.Windows.Forms.Label captionTxtOpnBal;
        private System.Windows.Forms.Label captionCmbBrand;
        private System.Windows.Forms.Label captionDateExpiry;
        private System.Windows.Forms.Label captionTxtICode;
        private System.Windows.Forms.Label captionCmbICategory;
        private System.Windows.Forms.Label captionTxtSecondRate;
        private System.Windows.Forms.Label captionCmbColor;
        private System.Windows.Forms.Label captionCmbSize;
        private System.Windows.Forms.Button btnSCMaster;
        private System.Windows.Forms.Label captionCmbDisc;
        private System.Windows.Forms.Label captionTxtDisc;
        private System.Windows.Forms.Label captionTxtThirdRate;
        private System.Windows.Forms.Label captionTxtAName;
        private System.Windows.Forms.Label captionCmbDiscount;
        private System.Windows.Forms.Label captionCmbITYPE;
        private System.Windows.Forms.Label captionTxtHSN;
        private System.Windows.Forms.Label captionCmbSTCODE;
        private System.Windows.Forms.Label captionTxtRate;
        private System.Windows.Forms.Label captionCmbPOS;
        private System.Windows.Forms.Label captionTxtSUPPNAME;
        private System.Windows.Forms.Label captionTxtSUPPCODE;
        private System.Windows.Forms.Label captionTxtMRD;
        private System.Windows.Forms.Label captionTxtLPCost;
        private System.Windows.Forms.Label captionCmbPurDisc;
        private System.Windows.Forms.Label captionTxtPMRD;
        private System.Windows.Forms.Label captionTxtMANUFACT;
        private System.Windows.Forms.Label captionTxtCESS;
        private System.Windows.Forms.Label captionCmbRackLocation;
    }
}
