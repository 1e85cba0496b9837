namespace POS
{
    partial class TransferData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferData));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.txtFromDatabase = new System.Windows.Forms.TextBox();
            this.txtToDatabase = new System.Windows.Forms.TextBox();
            this.chkSeriesMaster = new System.Windows.Forms.CheckBox();
            this.chkGroupMaster = new System.Windows.Forms.CheckBox();
            this.chkCategoryMaster = new System.Windows.Forms.CheckBox();
            this.chkItemMaster = new System.Windows.Forms.CheckBox();
            this.chkSupplierMaster = new System.Windows.Forms.CheckBox();
            this.chkEmployeeMaster = new System.Windows.Forms.CheckBox();
            this.chkPOSInfo = new System.Windows.Forms.CheckBox();
            this.chkReferenceNo = new System.Windows.Forms.CheckBox();
            this.chkBillType = new System.Windows.Forms.CheckBox();
            this.chkReportPrinterSetup = new System.Windows.Forms.CheckBox();
            this.chkSettlementMaster = new System.Windows.Forms.CheckBox();
            this.chkSCSMaster = new System.Windows.Forms.CheckBox();
            this.dgvTerminalList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkRoundOff = new System.Windows.Forms.CheckBox();
            this.chkDefaultLocation = new System.Windows.Forms.CheckBox();
            this.chkAssignLocation = new System.Windows.Forms.CheckBox();
            this.chkdefaultpos = new System.Windows.Forms.CheckBox();
            this.chkMailSetup = new System.Windows.Forms.CheckBox();
            this.chksetgroup = new System.Windows.Forms.CheckBox();
            this.chkactivefeature = new System.Windows.Forms.CheckBox();
            this.chkAttributes = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.chktcsetup = new System.Windows.Forms.CheckBox();
            this.chktcstructure = new System.Windows.Forms.CheckBox();
            this.chkchoosestate = new System.Windows.Forms.CheckBox();
            this.chkuommaster = new System.Windows.Forms.CheckBox();
            this.chkConfigApi = new System.Windows.Forms.CheckBox();
            this.chkConfigSMSText = new System.Windows.Forms.CheckBox();
            this.chkItemDiscOrder = new System.Windows.Forms.CheckBox();
            this.chkDefDiscMargin = new System.Windows.Forms.CheckBox();
            this.chkMasterData = new System.Windows.Forms.CheckBox();
            this.chkTransactionData = new System.Windows.Forms.CheckBox();
            this.chkCheckDisc = new System.Windows.Forms.CheckBox();
            this.chkTitle = new System.Windows.Forms.CheckBox();
            this.chkUserHelp = new System.Windows.Forms.CheckBox();
            this.chkDiscountMaster = new System.Windows.Forms.CheckBox();
            this.chkInvoiceType = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminalList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripButton3,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(902, 25);
            this.toolStrip1.TabIndex = 88;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.Image = global::POS.Properties.Resources.print;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Print";
            // 
            // txtFromDatabase
            // 
            this.txtFromDatabase.Enabled = false;
            this.txtFromDatabase.Location = new System.Drawing.Point(12, 56);
            this.txtFromDatabase.Name = "txtFromDatabase";
            this.txtFromDatabase.Size = new System.Drawing.Size(356, 22);
            this.txtFromDatabase.TabIndex = 1;
            // 
            // txtToDatabase
            // 
            this.txtToDatabase.Enabled = false;
            this.txtToDatabase.Location = new System.Drawing.Point(12, 102);
            this.txtToDatabase.Name = "txtToDatabase";
            this.txtToDatabase.Size = new System.Drawing.Size(356, 22);
            this.txtToDatabase.TabIndex = 2;
            // 
            // chkSeriesMaster
            // 
            this.chkSeriesMaster.AutoSize = true;
            this.chkSeriesMaster.Checked = true;
            this.chkSeriesMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSeriesMaster.Location = new System.Drawing.Point(12, 143);
            this.chkSeriesMaster.Name = "chkSeriesMaster";
            this.chkSeriesMaster.Size = new System.Drawing.Size(98, 18);
            this.chkSeriesMaster.TabIndex = 3;
            this.chkSeriesMaster.Text = "Series Master";
            this.chkSeriesMaster.UseVisualStyleBackColor = true;
            // 
            // chkGroupMaster
            // 
            this.chkGroupMaster.AutoSize = true;
            this.chkGroupMaster.Checked = true;
            this.chkGroupMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroupMaster.Location = new System.Drawing.Point(12, 423);
            this.chkGroupMaster.Name = "chkGroupMaster";
            this.chkGroupMaster.Size = new System.Drawing.Size(99, 18);
            this.chkGroupMaster.TabIndex = 15;
            this.chkGroupMaster.Text = "Group Master";
            this.chkGroupMaster.UseVisualStyleBackColor = true;
            // 
            // chkCategoryMaster
            // 
            this.chkCategoryMaster.AutoSize = true;
            this.chkCategoryMaster.Checked = true;
            this.chkCategoryMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCategoryMaster.Location = new System.Drawing.Point(12, 166);
            this.chkCategoryMaster.Name = "chkCategoryMaster";
            this.chkCategoryMaster.Size = new System.Drawing.Size(115, 18);
            this.chkCategoryMaster.TabIndex = 4;
            this.chkCategoryMaster.Text = "Category Master";
            this.chkCategoryMaster.UseVisualStyleBackColor = true;
            // 
            // chkItemMaster
            // 
            this.chkItemMaster.AutoSize = true;
            this.chkItemMaster.Checked = true;
            this.chkItemMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemMaster.Location = new System.Drawing.Point(12, 447);
            this.chkItemMaster.Name = "chkItemMaster";
            this.chkItemMaster.Size = new System.Drawing.Size(92, 18);
            this.chkItemMaster.TabIndex = 16;
            this.chkItemMaster.Text = "Item Master";
            this.chkItemMaster.UseVisualStyleBackColor = true;
            // 
            // chkSupplierMaster
            // 
            this.chkSupplierMaster.AutoSize = true;
            this.chkSupplierMaster.Checked = true;
            this.chkSupplierMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSupplierMaster.Location = new System.Drawing.Point(198, 143);
            this.chkSupplierMaster.Name = "chkSupplierMaster";
            this.chkSupplierMaster.Size = new System.Drawing.Size(109, 18);
            this.chkSupplierMaster.TabIndex = 21;
            this.chkSupplierMaster.Text = "Supplier Master";
            this.chkSupplierMaster.UseVisualStyleBackColor = true;
            // 
            // chkEmployeeMaster
            // 
            this.chkEmployeeMaster.AutoSize = true;
            this.chkEmployeeMaster.Checked = true;
            this.chkEmployeeMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmployeeMaster.Location = new System.Drawing.Point(12, 258);
            this.chkEmployeeMaster.Name = "chkEmployeeMaster";
            this.chkEmployeeMaster.Size = new System.Drawing.Size(119, 18);
            this.chkEmployeeMaster.TabIndex = 8;
            this.chkEmployeeMaster.Text = "Employee Master";
            this.chkEmployeeMaster.UseVisualStyleBackColor = true;
            // 
            // chkPOSInfo
            // 
            this.chkPOSInfo.AutoSize = true;
            this.chkPOSInfo.Checked = true;
            this.chkPOSInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPOSInfo.Location = new System.Drawing.Point(12, 189);
            this.chkPOSInfo.Name = "chkPOSInfo";
            this.chkPOSInfo.Size = new System.Drawing.Size(75, 18);
            this.chkPOSInfo.TabIndex = 5;
            this.chkPOSInfo.Text = "POS Info";
            this.chkPOSInfo.UseVisualStyleBackColor = true;
            // 
            // chkReferenceNo
            // 
            this.chkReferenceNo.AutoSize = true;
            this.chkReferenceNo.Checked = true;
            this.chkReferenceNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReferenceNo.Location = new System.Drawing.Point(12, 471);
            this.chkReferenceNo.Name = "chkReferenceNo";
            this.chkReferenceNo.Size = new System.Drawing.Size(105, 18);
            this.chkReferenceNo.TabIndex = 17;
            this.chkReferenceNo.Text = "Reference No.";
            this.chkReferenceNo.UseVisualStyleBackColor = true;
            // 
            // chkBillType
            // 
            this.chkBillType.AutoSize = true;
            this.chkBillType.Checked = true;
            this.chkBillType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBillType.Location = new System.Drawing.Point(12, 542);
            this.chkBillType.Name = "chkBillType";
            this.chkBillType.Size = new System.Drawing.Size(111, 18);
            this.chkBillType.TabIndex = 20;
            this.chkBillType.Text = "Bill Type Master";
            this.chkBillType.UseVisualStyleBackColor = true;
            // 
            // chkReportPrinterSetup
            // 
            this.chkReportPrinterSetup.AutoSize = true;
            this.chkReportPrinterSetup.Checked = true;
            this.chkReportPrinterSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReportPrinterSetup.Location = new System.Drawing.Point(12, 212);
            this.chkReportPrinterSetup.Name = "chkReportPrinterSetup";
            this.chkReportPrinterSetup.Size = new System.Drawing.Size(140, 18);
            this.chkReportPrinterSetup.TabIndex = 6;
            this.chkReportPrinterSetup.Text = "Report Printer Setup";
            this.chkReportPrinterSetup.UseVisualStyleBackColor = true;
            // 
            // chkSettlementMaster
            // 
            this.chkSettlementMaster.AutoSize = true;
            this.chkSettlementMaster.Checked = true;
            this.chkSettlementMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSettlementMaster.Location = new System.Drawing.Point(12, 235);
            this.chkSettlementMaster.Name = "chkSettlementMaster";
            this.chkSettlementMaster.Size = new System.Drawing.Size(128, 18);
            this.chkSettlementMaster.TabIndex = 7;
            this.chkSettlementMaster.Text = "Settlement Master";
            this.chkSettlementMaster.UseVisualStyleBackColor = true;
            // 
            // chkSCSMaster
            // 
            this.chkSCSMaster.AutoSize = true;
            this.chkSCSMaster.Checked = true;
            this.chkSCSMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSCSMaster.Location = new System.Drawing.Point(12, 494);
            this.chkSCSMaster.Name = "chkSCSMaster";
            this.chkSCSMaster.Size = new System.Drawing.Size(87, 18);
            this.chkSCSMaster.TabIndex = 18;
            this.chkSCSMaster.Text = "SCS Master";
            this.chkSCSMaster.UseVisualStyleBackColor = true;
            // 
            // dgvTerminalList
            // 
            this.dgvTerminalList.AllowUserToAddRows = false;
            this.dgvTerminalList.AllowUserToDeleteRows = false;
            this.dgvTerminalList.AllowUserToResizeRows = false;
            this.dgvTerminalList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvTerminalList.ColumnHeadersHeight = 30;
            this.dgvTerminalList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTerminalList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgvTerminalList.Location = new System.Drawing.Point(374, 37);
            this.dgvTerminalList.Name = "dgvTerminalList";
            this.dgvTerminalList.RowHeadersWidth = 20;
            this.dgvTerminalList.Size = new System.Drawing.Size(523, 228);
            this.dgvTerminalList.TabIndex = 103;
            this.dgvTerminalList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTerminalList_CellContentClick);
            this.dgvTerminalList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTerminalList_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Terminal File ";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Terminal DB";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "From DB";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Text = "Choose";
            this.Column3.UseColumnTextForButtonValue = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "To DB";
            this.Column4.Name = "Column4";
            this.Column4.Text = "Choose";
            this.Column4.UseColumnTextForButtonValue = true;
            this.Column4.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 14);
            this.label1.TabIndex = 104;
            this.label1.Text = "From Database";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 105;
            this.label2.Text = "To Database";
            // 
            // chkRoundOff
            // 
            this.chkRoundOff.AutoSize = true;
            this.chkRoundOff.Checked = true;
            this.chkRoundOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRoundOff.Location = new System.Drawing.Point(12, 281);
            this.chkRoundOff.Name = "chkRoundOff";
            this.chkRoundOff.Size = new System.Drawing.Size(82, 18);
            this.chkRoundOff.TabIndex = 9;
            this.chkRoundOff.Text = "Round Off";
            this.chkRoundOff.UseVisualStyleBackColor = true;
            // 
            // chkDefaultLocation
            // 
            this.chkDefaultLocation.AutoSize = true;
            this.chkDefaultLocation.Checked = true;
            this.chkDefaultLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultLocation.Location = new System.Drawing.Point(198, 166);
            this.chkDefaultLocation.Name = "chkDefaultLocation";
            this.chkDefaultLocation.Size = new System.Drawing.Size(115, 18);
            this.chkDefaultLocation.TabIndex = 22;
            this.chkDefaultLocation.Text = "Default Location";
            this.chkDefaultLocation.UseVisualStyleBackColor = true;
            // 
            // chkAssignLocation
            // 
            this.chkAssignLocation.AutoSize = true;
            this.chkAssignLocation.Checked = true;
            this.chkAssignLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssignLocation.Location = new System.Drawing.Point(12, 304);
            this.chkAssignLocation.Name = "chkAssignLocation";
            this.chkAssignLocation.Size = new System.Drawing.Size(110, 18);
            this.chkAssignLocation.TabIndex = 10;
            this.chkAssignLocation.Text = "Assign Location";
            this.chkAssignLocation.UseVisualStyleBackColor = true;
            // 
            // chkdefaultpos
            // 
            this.chkdefaultpos.AutoSize = true;
            this.chkdefaultpos.Checked = true;
            this.chkdefaultpos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkdefaultpos.Location = new System.Drawing.Point(198, 189);
            this.chkdefaultpos.Name = "chkdefaultpos";
            this.chkdefaultpos.Size = new System.Drawing.Size(92, 18);
            this.chkdefaultpos.TabIndex = 23;
            this.chkdefaultpos.Text = "Default POS";
            this.chkdefaultpos.UseVisualStyleBackColor = true;
            // 
            // chkMailSetup
            // 
            this.chkMailSetup.AutoSize = true;
            this.chkMailSetup.Checked = true;
            this.chkMailSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMailSetup.Location = new System.Drawing.Point(12, 327);
            this.chkMailSetup.Name = "chkMailSetup";
            this.chkMailSetup.Size = new System.Drawing.Size(82, 18);
            this.chkMailSetup.TabIndex = 11;
            this.chkMailSetup.Text = "Mail Setup";
            this.chkMailSetup.UseVisualStyleBackColor = true;
            // 
            // chksetgroup
            // 
            this.chksetgroup.AutoSize = true;
            this.chksetgroup.Checked = true;
            this.chksetgroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chksetgroup.Location = new System.Drawing.Point(198, 212);
            this.chksetgroup.Name = "chksetgroup";
            this.chksetgroup.Size = new System.Drawing.Size(82, 18);
            this.chksetgroup.TabIndex = 24;
            this.chksetgroup.Text = "Set Group";
            this.chksetgroup.UseVisualStyleBackColor = true;
            // 
            // chkactivefeature
            // 
            this.chkactivefeature.AutoSize = true;
            this.chkactivefeature.Checked = true;
            this.chkactivefeature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkactivefeature.Location = new System.Drawing.Point(12, 375);
            this.chkactivefeature.Name = "chkactivefeature";
            this.chkactivefeature.Size = new System.Drawing.Size(106, 18);
            this.chkactivefeature.TabIndex = 13;
            this.chkactivefeature.Text = "Active Feature";
            this.chkactivefeature.UseVisualStyleBackColor = true;
            // 
            // chkAttributes
            // 
            this.chkAttributes.AutoSize = true;
            this.chkAttributes.Checked = true;
            this.chkAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAttributes.Location = new System.Drawing.Point(198, 258);
            this.chkAttributes.Name = "chkAttributes";
            this.chkAttributes.Size = new System.Drawing.Size(81, 18);
            this.chkAttributes.TabIndex = 26;
            this.chkAttributes.Text = "Attributes";
            this.chkAttributes.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(448, 271);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTransfer.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransfer.Image = global::POS.Properties.Resources.transfer;
            this.btnTransfer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTransfer.Location = new System.Drawing.Point(374, 271);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(75, 45);
            this.btnTransfer.TabIndex = 38;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // chktcsetup
            // 
            this.chktcsetup.AutoSize = true;
            this.chktcsetup.Checked = true;
            this.chktcsetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chktcsetup.Location = new System.Drawing.Point(12, 351);
            this.chktcsetup.Name = "chktcsetup";
            this.chktcsetup.Size = new System.Drawing.Size(115, 18);
            this.chktcsetup.TabIndex = 12;
            this.chktcsetup.Text = "Tax Code Setup";
            this.chktcsetup.UseVisualStyleBackColor = true;
            // 
            // chktcstructure
            // 
            this.chktcstructure.AutoSize = true;
            this.chktcstructure.Checked = true;
            this.chktcstructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chktcstructure.Location = new System.Drawing.Point(198, 235);
            this.chktcstructure.Name = "chktcstructure";
            this.chktcstructure.Size = new System.Drawing.Size(134, 18);
            this.chktcstructure.TabIndex = 25;
            this.chktcstructure.Text = "Tax Code Structure";
            this.chktcstructure.UseVisualStyleBackColor = true;
            // 
            // chkchoosestate
            // 
            this.chkchoosestate.AutoSize = true;
            this.chkchoosestate.Checked = true;
            this.chkchoosestate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkchoosestate.Location = new System.Drawing.Point(12, 399);
            this.chkchoosestate.Name = "chkchoosestate";
            this.chkchoosestate.Size = new System.Drawing.Size(100, 18);
            this.chkchoosestate.TabIndex = 14;
            this.chkchoosestate.Text = "Choose State";
            this.chkchoosestate.UseVisualStyleBackColor = true;
            // 
            // chkuommaster
            // 
            this.chkuommaster.AutoSize = true;
            this.chkuommaster.Checked = true;
            this.chkuommaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkuommaster.Location = new System.Drawing.Point(198, 281);
            this.chkuommaster.Name = "chkuommaster";
            this.chkuommaster.Size = new System.Drawing.Size(91, 18);
            this.chkuommaster.TabIndex = 27;
            this.chkuommaster.Text = "Uom Master";
            this.chkuommaster.UseVisualStyleBackColor = true;
            // 
            // chkConfigApi
            // 
            this.chkConfigApi.AutoSize = true;
            this.chkConfigApi.Checked = true;
            this.chkConfigApi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfigApi.Location = new System.Drawing.Point(198, 305);
            this.chkConfigApi.Name = "chkConfigApi";
            this.chkConfigApi.Size = new System.Drawing.Size(83, 18);
            this.chkConfigApi.TabIndex = 28;
            this.chkConfigApi.Text = "Config API";
            this.chkConfigApi.UseVisualStyleBackColor = true;
            // 
            // chkConfigSMSText
            // 
            this.chkConfigSMSText.AutoSize = true;
            this.chkConfigSMSText.Checked = true;
            this.chkConfigSMSText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfigSMSText.Location = new System.Drawing.Point(198, 328);
            this.chkConfigSMSText.Name = "chkConfigSMSText";
            this.chkConfigSMSText.Size = new System.Drawing.Size(149, 18);
            this.chkConfigSMSText.TabIndex = 29;
            this.chkConfigSMSText.Text = "Config. Sms Text Data";
            this.chkConfigSMSText.UseVisualStyleBackColor = true;
            // 
            // chkItemDiscOrder
            // 
            this.chkItemDiscOrder.AutoSize = true;
            this.chkItemDiscOrder.Checked = true;
            this.chkItemDiscOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemDiscOrder.Location = new System.Drawing.Point(198, 352);
            this.chkItemDiscOrder.Name = "chkItemDiscOrder";
            this.chkItemDiscOrder.Size = new System.Drawing.Size(116, 18);
            this.chkItemDiscOrder.TabIndex = 30;
            this.chkItemDiscOrder.Text = "Item Disc. Order";
            this.chkItemDiscOrder.UseVisualStyleBackColor = true;
            // 
            // chkDefDiscMargin
            // 
            this.chkDefDiscMargin.AutoSize = true;
            this.chkDefDiscMargin.Checked = true;
            this.chkDefDiscMargin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefDiscMargin.Location = new System.Drawing.Point(198, 376);
            this.chkDefDiscMargin.Name = "chkDefDiscMargin";
            this.chkDefDiscMargin.Size = new System.Drawing.Size(117, 18);
            this.chkDefDiscMargin.TabIndex = 31;
            this.chkDefDiscMargin.Text = "Def. Disc. Margin";
            this.chkDefDiscMargin.UseVisualStyleBackColor = true;
            // 
            // chkMasterData
            // 
            this.chkMasterData.AutoSize = true;
            this.chkMasterData.Checked = true;
            this.chkMasterData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMasterData.Location = new System.Drawing.Point(198, 400);
            this.chkMasterData.Name = "chkMasterData";
            this.chkMasterData.Size = new System.Drawing.Size(91, 18);
            this.chkMasterData.TabIndex = 32;
            this.chkMasterData.Text = "Master Data";
            this.chkMasterData.UseVisualStyleBackColor = true;
            // 
            // chkTransactionData
            // 
            this.chkTransactionData.AutoSize = true;
            this.chkTransactionData.Checked = true;
            this.chkTransactionData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTransactionData.Location = new System.Drawing.Point(198, 424);
            this.chkTransactionData.Name = "chkTransactionData";
            this.chkTransactionData.Size = new System.Drawing.Size(118, 18);
            this.chkTransactionData.TabIndex = 33;
            this.chkTransactionData.Text = "Transaction Data";
            this.chkTransactionData.UseVisualStyleBackColor = true;
            // 
            // chkCheckDisc
            // 
            this.chkCheckDisc.AutoSize = true;
            this.chkCheckDisc.Checked = true;
            this.chkCheckDisc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckDisc.Location = new System.Drawing.Point(198, 448);
            this.chkCheckDisc.Name = "chkCheckDisc";
            this.chkCheckDisc.Size = new System.Drawing.Size(84, 18);
            this.chkCheckDisc.TabIndex = 34;
            this.chkCheckDisc.Text = "Check Disc";
            this.chkCheckDisc.UseVisualStyleBackColor = true;
            // 
            // chkTitle
            // 
            this.chkTitle.AutoSize = true;
            this.chkTitle.Checked = true;
            this.chkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTitle.Location = new System.Drawing.Point(198, 471);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(50, 18);
            this.chkTitle.TabIndex = 35;
            this.chkTitle.Text = "Title";
            this.chkTitle.UseVisualStyleBackColor = true;
            // 
            // chkUserHelp
            // 
            this.chkUserHelp.AutoSize = true;
            this.chkUserHelp.Checked = true;
            this.chkUserHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUserHelp.Location = new System.Drawing.Point(198, 495);
            this.chkUserHelp.Name = "chkUserHelp";
            this.chkUserHelp.Size = new System.Drawing.Size(78, 18);
            this.chkUserHelp.TabIndex = 36;
            this.chkUserHelp.Text = "User Help";
            this.chkUserHelp.UseVisualStyleBackColor = true;
            // 
            // chkDiscountMaster
            // 
            this.chkDiscountMaster.AutoSize = true;
            this.chkDiscountMaster.Checked = true;
            this.chkDiscountMaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscountMaster.Location = new System.Drawing.Point(12, 518);
            this.chkDiscountMaster.Name = "chkDiscountMaster";
            this.chkDiscountMaster.Size = new System.Drawing.Size(113, 18);
            this.chkDiscountMaster.TabIndex = 19;
            this.chkDiscountMaster.Text = "Discount Master";
            this.chkDiscountMaster.UseVisualStyleBackColor = true;
            // 
            // chkInvoiceType
            // 
            this.chkInvoiceType.AutoSize = true;
            this.chkInvoiceType.Checked = true;
            this.chkInvoiceType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInvoiceType.Location = new System.Drawing.Point(198, 519);
            this.chkInvoiceType.Name = "chkInvoiceType";
            this.chkInvoiceType.Size = new System.Drawing.Size(97, 18);
            this.chkInvoiceType.TabIndex = 37;
            this.chkInvoiceType.Text = "Invoice Type";
            this.chkInvoiceType.UseVisualStyleBackColor = true;
            // 
            // TransferData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(902, 567);
            this.Controls.Add(this.chkInvoiceType);
            this.Controls.Add(this.chkDiscountMaster);
            this.Controls.Add(this.chkUserHelp);
            this.Controls.Add(this.chkTitle);
            this.Controls.Add(this.chkCheckDisc);
            this.Controls.Add(this.chkTransactionData);
            this.Controls.Add(this.chkMasterData);
            this.Controls.Add(this.chkDefDiscMargin);
            this.Controls.Add(this.chkItemDiscOrder);
            this.Controls.Add(this.chkConfigSMSText);
            this.Controls.Add(this.chkConfigApi);
            this.Controls.Add(this.chkuommaster);
            this.Controls.Add(this.chkchoosestate);
            this.Controls.Add(this.chktcstructure);
            this.Controls.Add(this.chktcsetup);
            this.Controls.Add(this.chkAttributes);
            this.Controls.Add(this.chkactivefeature);
            this.Controls.Add(this.chksetgroup);
            this.Controls.Add(this.chkMailSetup);
            this.Controls.Add(this.chkdefaultpos);
            this.Controls.Add(this.chkAssignLocation);
            this.Controls.Add(this.chkDefaultLocation);
            this.Controls.Add(this.chkRoundOff);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvTerminalList);
            this.Controls.Add(this.chkSCSMaster);
            this.Controls.Add(this.chkSettlementMaster);
            this.Controls.Add(this.chkReportPrinterSetup);
            this.Controls.Add(this.chkBillType);
            this.Controls.Add(this.chkReferenceNo);
            this.Controls.Add(this.chkPOSInfo);
            this.Controls.Add(this.chkEmployeeMaster);
            this.Controls.Add(this.chkSupplierMaster);
            this.Controls.Add(this.chkItemMaster);
            this.Controls.Add(this.chkCategoryMaster);
            this.Controls.Add(this.chkGroupMaster);
            this.Controls.Add(this.chkSeriesMaster);
            this.Controls.Add(this.txtToDatabase);
            this.Controls.Add(this.txtFromDatabase);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TransferData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Data";
            this.Load += new System.EventHandler(this.TransferData_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferData_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminalList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.TextBox txtFromDatabase;
        private System.Windows.Forms.TextBox txtToDatabase;
        private System.Windows.Forms.CheckBox chkSeriesMaster;
        private System.Windows.Forms.CheckBox chkGroupMaster;
        private System.Windows.Forms.CheckBox chkCategoryMaster;
        private System.Windows.Forms.CheckBox chkItemMaster;
        private System.Windows.Forms.CheckBox chkSupplierMaster;
        private System.Windows.Forms.CheckBox chkEmployeeMaster;
        private System.Windows.Forms.CheckBox chkPOSInfo;
        private System.Windows.Forms.CheckBox chkReferenceNo;
        private System.Windows.Forms.CheckBox chkBillType;
        private System.Windows.Forms.CheckBox chkReportPrinterSetup;
        private System.Windows.Forms.CheckBox chkSettlementMaster;
        private System.Windows.Forms.CheckBox chkSCSMaster;
        private System.Windows.Forms.DataGridView dgvTerminalList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkRoundOff;
        private System.Windows.Forms.CheckBox chkDefaultLocation;
        private System.Windows.Forms.CheckBox chkAssignLocation;
        private System.Windows.Forms.CheckBox chkdefaultpos;
        private System.Windows.Forms.CheckBox chkMailSetup;
        private System.Windows.Forms.CheckBox chksetgroup;
        private System.Windows.Forms.CheckBox chkactivefeature;
        private System.Windows.Forms.CheckBox chkAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column3;
        private System.Windows.Forms.DataGridViewButtonColumn Column4;
        private System.Windows.Forms.CheckBox chktcsetup;
        private System.Windows.Forms.CheckBox chktcstructure;
        private System.Windows.Forms.CheckBox chkchoosestate;
        private System.Windows.Forms.CheckBox chkuommaster;
        private System.Windows.Forms.CheckBox chkConfigApi;
        private System.Windows.Forms.CheckBox chkConfigSMSText;
        private System.Windows.Forms.CheckBox chkItemDiscOrder;
        private System.Windows.Forms.CheckBox chkDefDiscMargin;
        private System.Windows.Forms.CheckBox chkMasterData;
        private System.Windows.Forms.CheckBox chkTransactionData;
        private System.Windows.Forms.CheckBox chkCheckDisc;
        private System.Windows.Forms.CheckBox chkTitle;
        private System.Windows.Forms.CheckBox chkUserHelp;
        private System.Windows.Forms.CheckBox chkDiscountMaster;
        private System.Windows.Forms.CheckBox chkInvoiceType;
    }
}
