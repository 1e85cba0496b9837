namespace POS
{
    partial class ReceiptIssueSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptIssueSummary));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbfrmItem = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbtoItem = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbReportOn = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbROItem = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Location";
            // 
            // cmbLocation
            // 
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(160, 18);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(200, 22);
            this.cmbLocation.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "From";
            // 
            // cmbfrmItem
            // 
            this.cmbfrmItem.FormattingEnabled = true;
            this.cmbfrmItem.Location = new System.Drawing.Point(160, 50);
            this.cmbfrmItem.Name = "cmbfrmItem";
            this.cmbfrmItem.Size = new System.Drawing.Size(200, 22);
            this.cmbfrmItem.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "To";
            // 
            // cmbtoItem
            // 
            this.cmbtoItem.FormattingEnabled = true;
            this.cmbtoItem.Location = new System.Drawing.Point(160, 82);
            this.cmbtoItem.Name = "cmbtoItem";
            this.cmbtoItem.Size = new System.Drawing.Size(200, 22);
            this.cmbtoItem.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "From Date";
            // 
            // dateFRM
            // 
            this.dateFRM.CustomFormat = "dd MMMM yyyy";
            this.dateFRM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFRM.Location = new System.Drawing.Point(160, 114);
            this.dateFRM.Name = "dateFRM";
            this.dateFRM.Size = new System.Drawing.Size(200, 22);
            this.dateFRM.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "To Date";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(160, 146);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(200, 22);
            this.dateTO.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "Report On";
            // 
            // cmbReportOn
            // 
            this.cmbReportOn.FormattingEnabled = true;
            this.cmbReportOn.Items.AddRange(new object[] {
            "Item Wise",
            "Group Wise",
            "Item Wise(Group)"});
            this.cmbReportOn.Location = new System.Drawing.Point(160, 178);
            this.cmbReportOn.Name = "cmbReportOn";
            this.cmbReportOn.Size = new System.Drawing.Size(200, 22);
            this.cmbReportOn.TabIndex = 11;
            this.cmbReportOn.Text = "Item Wise";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "Range Of";
            // 
            // cmbROItem
            // 
            this.cmbROItem.FormattingEnabled = true;
            this.cmbROItem.Items.AddRange(new object[] {
            "Item Code",
            "Particular"});
            this.cmbROItem.Location = new System.Drawing.Point(160, 210);
            this.cmbROItem.Name = "cmbROItem";
            this.cmbROItem.Size = new System.Drawing.Size(200, 22);
            this.cmbROItem.TabIndex = 13;
            this.cmbROItem.Text = "Item Code";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(160, 252);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "SHOW";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(280, 252);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ReceiptIssueSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(430, 297);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbROItem);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbReportOn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbtoItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbfrmItem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ReceiptIssueSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECEIPT ISSUE SUMMARY REPORT";
            this.Load += new System.EventHandler(this.ReceiptIssueSummary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReceiptIssueSummary_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbfrmItem;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbtoItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateFRM;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbReportOn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbROItem;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
