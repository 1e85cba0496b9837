namespace POS
{
    partial class TransferIssue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferIssue));
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.btnRefHelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtICode = new System.Windows.Forms.TextBox();
            this.btnItemHelp = new System.Windows.Forms.Button();
            this.txtIDesc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvITEMENTRY = new System.Windows.Forms.DataGridView();
            this.Item_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMENTRY)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Location";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(100, 15);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(180, 22);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(320, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "Date";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(400, 15);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(100, 22);
            this.txtDate.TabIndex = 3;
            this.txtDate.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Ref No";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(100, 45);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(180, 22);
            this.txtRefNo.TabIndex = 5;
            // 
            // btnRefHelp
            // 
            this.btnRefHelp.Location = new System.Drawing.Point(282, 45);
            this.btnRefHelp.Name = "btnRefHelp";
            this.btnRefHelp.Size = new System.Drawing.Size(22, 22);
            this.btnRefHelp.TabStop = false;
            this.btnRefHelp.Text = "...";
            this.btnRefHelp.UseVisualStyleBackColor = true;
            this.btnRefHelp.Click += new System.EventHandler(this.btnRefHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Item Code";
            // 
            // txtICode
            // 
            this.txtICode.Location = new System.Drawing.Point(100, 85);
            this.txtICode.Name = "txtICode";
            this.txtICode.Size = new System.Drawing.Size(130, 22);
            this.txtICode.TabIndex = 7;
            this.txtICode.Leave += new System.EventHandler(this.txtICode_Leave);
            // 
            // btnItemHelp
            // 
            this.btnItemHelp.Location = new System.Drawing.Point(232, 85);
            this.btnItemHelp.Name = "btnItemHelp";
            this.btnItemHelp.Size = new System.Drawing.Size(22, 22);
            this.btnItemHelp.TabStop = false;
            this.btnItemHelp.Text = "...";
            this.btnItemHelp.UseVisualStyleBackColor = true;
            this.btnItemHelp.Click += new System.EventHandler(this.btnItemHelp_Click);
            // 
            // txtIDesc
            // 
            this.txtIDesc.Location = new System.Drawing.Point(260, 85);
            this.txtIDesc.Name = "txtIDesc";
            this.txtIDesc.ReadOnly = true;
            this.txtIDesc.Size = new System.Drawing.Size(240, 22);
            this.txtIDesc.TabIndex = 8;
            this.txtIDesc.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(100, 115);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.ReadOnly = true;
            this.txtMRP.Size = new System.Drawing.Size(80, 22);
            this.txtMRP.TabIndex = 10;
            this.txtMRP.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "Quantity";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 3;
            this.numericUpDown1.Location = new System.Drawing.Point(260, 115);
            this.numericUpDown1.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(100, 22);
            this.numericUpDown1.TabIndex = 12;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::POS.Properties.Resources.add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(430, 113);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 26);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvITEMENTRY
            // 
            this.dgvITEMENTRY.AllowUserToAddRows = false;
            this.dgvITEMENTRY.AllowUserToResizeRows = false;
            this.dgvITEMENTRY.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvITEMENTRY.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvITEMENTRY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEMENTRY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item_Code,
            this.Item_Description,
            this.MRP,
            this.Quantity});
            this.dgvITEMENTRY.Location = new System.Drawing.Point(12, 150);
            this.dgvITEMENTRY.Name = "dgvITEMENTRY";
            this.dgvITEMENTRY.ReadOnly = true;
            this.dgvITEMENTRY.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvITEMENTRY.Size = new System.Drawing.Size(488, 230);
            this.dgvITEMENTRY.TabIndex = 14;
            // 
            // Item_Code
            // 
            this.Item_Code.FillWeight = 25F;
            this.Item_Code.HeaderText = "Code";
            this.Item_Code.Name = "Item_Code";
            this.Item_Code.ReadOnly = true;
            // 
            // Item_Description
            // 
            this.Item_Description.FillWeight = 45F;
            this.Item_Description.HeaderText = "Description";
            this.Item_Description.Name = "Item_Description";
            this.Item_Description.ReadOnly = true;
            // 
            // MRP
            // 
            this.MRP.FillWeight = 15F;
            this.MRP.HeaderText = "MRP";
            this.MRP.Name = "MRP";
            this.MRP.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.FillWeight = 15F;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(290, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(400, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TransferIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(514, 436);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvITEMENTRY);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtIDesc);
            this.Controls.Add(this.btnItemHelp);
            this.Controls.Add(this.txtICode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRefHelp);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TransferIssue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Issue";
            this.Load += new System.EventHandler(this.TransferIssue_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferIssue_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMENTRY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.Button btnRefHelp;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtICode;
        private System.Windows.Forms.Button btnItemHelp;
        private System.Windows.Forms.TextBox txtIDesc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dgvITEMENTRY;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn MRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
