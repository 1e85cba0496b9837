namespace POS
{
    partial class SaleReport_HSN_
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReport_HSN_));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbReport = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFRMBILL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTOBILL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report";
            // 
            // cmbReport
            // 
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Items.AddRange(new object[] {
            "HSN",
            "HSN/BILL"});
            this.cmbReport.Location = new System.Drawing.Point(150, 15);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(220, 22);
            this.cmbReport.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "POS Code";
            // 
            // cmbPOS
            // 
            this.cmbPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOS.Location = new System.Drawing.Point(150, 45);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(220, 22);
            this.cmbPOS.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "From Bill (F1)";
            // 
            // txtFRMBILL
            // 
            this.txtFRMBILL.Location = new System.Drawing.Point(150, 75);
            this.txtFRMBILL.Name = "txtFRMBILL";
            this.txtFRMBILL.Size = new System.Drawing.Size(220, 22);
            this.txtFRMBILL.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "To Bill (F2)";
            // 
            // txtTOBILL
            // 
            this.txtTOBILL.Location = new System.Drawing.Point(150, 105);
            this.txtTOBILL.Name = "txtTOBILL";
            this.txtTOBILL.Size = new System.Drawing.Size(220, 22);
            this.txtTOBILL.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "From Date";
            // 
            // dateFRM
            // 
            this.dateFRM.CustomFormat = "dd MMMM yyyy";
            this.dateFRM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFRM.Location = new System.Drawing.Point(150, 135);
            this.dateFRM.Name = "dateFRM";
            this.dateFRM.Size = new System.Drawing.Size(220, 22);
            this.dateFRM.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "To Date";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(150, 165);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(220, 22);
            this.dateTO.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "Items (MI: main)";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "",
            "MI"});
            this.cmbType.Location = new System.Drawing.Point(150, 195);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(220, 22);
            this.cmbType.TabIndex = 13;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 230);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Show";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SaleReport_HSN_
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(390, 270);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTOBILL);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFRMBILL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReport);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SaleReport_HSN_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Report (HSN)";
            this.Load += new System.EventHandler(this.SaleReport_HSN__Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaleReport_HSN__KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbReport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtFRMBILL;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtTOBILL;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dateFRM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
