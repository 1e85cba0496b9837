namespace POS
{
    partial class POSMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSMaster));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPOSCode = new System.Windows.Forms.TextBox();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompanyCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBillHeader = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBillFooter = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBillSeries = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRefundSeries = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtReturnSeries = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOrderSeries = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvPOS = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOS)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "POS Code";
            // 
            // txtPOSCode
            // 
            this.txtPOSCode.Location = new System.Drawing.Point(120, 15);
            this.txtPOSCode.MaxLength = 200;
            this.txtPOSCode.Name = "txtPOSCode";
            this.txtPOSCode.Size = new System.Drawing.Size(150, 22);
            this.txtPOSCode.TabIndex = 1;
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Location = new System.Drawing.Point(290, 17);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(100, 18);
            this.chkDefault.TabIndex = 2;
            this.chkDefault.Text = "Default POS";
            this.chkDefault.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Company Name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(120, 43);
            this.txtCompanyName.MaxLength = 200;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(300, 22);
            this.txtCompanyName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Company Code";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Location = new System.Drawing.Point(120, 71);
            this.txtCompanyCode.MaxLength = 200;
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new System.Drawing.Size(150, 22);
            this.txtCompanyCode.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Bill Header";
            // 
            // txtBillHeader
            // 
            this.txtBillHeader.Location = new System.Drawing.Point(120, 99);
            this.txtBillHeader.MaxLength = 200;
            this.txtBillHeader.Name = "txtBillHeader";
            this.txtBillHeader.Size = new System.Drawing.Size(300, 22);
            this.txtBillHeader.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Bill Footer";
            // 
            // txtBillFooter
            // 
            this.txtBillFooter.Location = new System.Drawing.Point(120, 127);
            this.txtBillFooter.MaxLength = 200;
            this.txtBillFooter.Name = "txtBillFooter";
            this.txtBillFooter.Size = new System.Drawing.Size(300, 22);
            this.txtBillFooter.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "Location";
            // 
            // cmbLocation
            // 
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(120, 155);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(180, 22);
            this.cmbLocation.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Settlement Mode";
            // 
            // cmbSMode
            // 
            this.cmbSMode.FormattingEnabled = true;
            this.cmbSMode.Location = new System.Drawing.Point(120, 183);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(180, 22);
            this.cmbSMode.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "Bill No.";
            // 
            // txtBillSeries
            // 
            this.txtBillSeries.Location = new System.Drawing.Point(120, 211);
            this.txtBillSeries.MaxLength = 200;
            this.txtBillSeries.Name = "txtBillSeries";
            this.txtBillSeries.Size = new System.Drawing.Size(100, 22);
            this.txtBillSeries.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(240, 214);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "Refund Bill No.";
            // 
            // txtRefundSeries
            // 
            this.txtRefundSeries.Location = new System.Drawing.Point(350, 211);
            this.txtRefundSeries.MaxLength = 200;
            this.txtRefundSeries.Name = "txtRefundSeries";
            this.txtRefundSeries.Size = new System.Drawing.Size(100, 22);
            this.txtRefundSeries.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 242);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "Sale Return No.";
            // 
            // txtReturnSeries
            // 
            this.txtReturnSeries.Location = new System.Drawing.Point(120, 239);
            this.txtReturnSeries.MaxLength = 200;
            this.txtReturnSeries.Name = "txtReturnSeries";
            this.txtReturnSeries.Size = new System.Drawing.Size(100, 22);
            this.txtReturnSeries.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(240, 242);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Order No.";
            // 
            // txtOrderSeries
            // 
            this.txtOrderSeries.Location = new System.Drawing.Point(350, 239);
            this.txtOrderSeries.MaxLength = 200;
            this.txtOrderSeries.Name = "txtOrderSeries";
            this.txtOrderSeries.Size = new System.Drawing.Size(100, 22);
            this.txtOrderSeries.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(97, 274);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 28);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(182, 274);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 28);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(267, 274);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvPOS
            // 
            this.dgvPOS.AllowUserToAddRows = false;
            this.dgvPOS.AllowUserToDeleteRows = false;
            this.dgvPOS.AutoGenerateColumns = false;
            this.dgvPOS.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPOS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvPOS.Location = new System.Drawing.Point(12, 312);
            this.dgvPOS.Name = "dgvPOS";
            this.dgvPOS.ReadOnly = true;
            this.dgvPOS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPOS.Size = new System.Drawing.Size(560, 220);
            this.dgvPOS.TabIndex = 17;
            this.dgvPOS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPOS_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "POS Code";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Company Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Location";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 110;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Settlement Mode";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Default";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 55;
            // 
            // POSMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(584, 544);
            this.Controls.Add(this.dgvPOS);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderSeries);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtReturnSeries);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtRefundSeries);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtBillSeries);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbSMode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBillFooter);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBillHeader);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCompanyCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.txtPOSCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "POSMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POS Master";
            this.Load += new System.EventHandler(this.POSMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPOSCode;
        private System.Windows.Forms.CheckBox chkDefault;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompanyCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBillHeader;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBillFooter;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSMode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBillSeries;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRefundSeries;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtReturnSeries;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOrderSeries;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvPOS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
