namespace POS
{
    partial class StockReportCriteria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockReportCriteria));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFrmCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbToCode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbOrderNo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPaper = new System.Windows.Forms.ComboBox();
            this.btnSetSale = new System.Windows.Forms.Button();
            this.btnOrder = new System.Windows.Forms.Button();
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
            this.label1.Text = "POS Code";
            // 
            // cmbPOS
            // 
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(160, 18);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(200, 22);
            this.cmbPOS.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "From Code";
            // 
            // cmbFrmCode
            // 
            this.cmbFrmCode.FormattingEnabled = true;
            this.cmbFrmCode.Location = new System.Drawing.Point(160, 50);
            this.cmbFrmCode.Name = "cmbFrmCode";
            this.cmbFrmCode.Size = new System.Drawing.Size(200, 22);
            this.cmbFrmCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "To Code";
            // 
            // cmbToCode
            // 
            this.cmbToCode.FormattingEnabled = true;
            this.cmbToCode.Location = new System.Drawing.Point(160, 82);
            this.cmbToCode.Name = "cmbToCode";
            this.cmbToCode.Size = new System.Drawing.Size(200, 22);
            this.cmbToCode.TabIndex = 5;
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
            this.label6.Text = "Order No";
            // 
            // cmbOrderNo
            // 
            this.cmbOrderNo.FormattingEnabled = true;
            this.cmbOrderNo.Location = new System.Drawing.Point(160, 178);
            this.cmbOrderNo.Name = "cmbOrderNo";
            this.cmbOrderNo.Size = new System.Drawing.Size(200, 22);
            this.cmbOrderNo.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "Paper";
            // 
            // cmbPaper
            // 
            this.cmbPaper.FormattingEnabled = true;
            this.cmbPaper.Items.AddRange(new object[] {
            "A4",
            "A5"});
            this.cmbPaper.Location = new System.Drawing.Point(160, 210);
            this.cmbPaper.Name = "cmbPaper";
            this.cmbPaper.Size = new System.Drawing.Size(200, 22);
            this.cmbPaper.TabIndex = 13;
            this.cmbPaper.Text = "A4";
            // 
            // btnSetSale
            // 
            this.btnSetSale.Location = new System.Drawing.Point(160, 252);
            this.btnSetSale.Name = "btnSetSale";
            this.btnSetSale.Size = new System.Drawing.Size(100, 28);
            this.btnSetSale.TabIndex = 14;
            this.btnSetSale.Text = "SET ITEM SALE";
            this.btnSetSale.UseVisualStyleBackColor = true;
            this.btnSetSale.Click += new System.EventHandler(this.btnSetSale_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(280, 252);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(100, 28);
            this.btnOrder.TabIndex = 15;
            this.btnOrder.Text = "ORDER PRINT";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(400, 252);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // StockReportCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(550, 297);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.btnSetSale);
            this.Controls.Add(this.cmbPaper);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbOrderNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbToCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbFrmCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "StockReportCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOCK REPORTS";
            this.Load += new System.EventHandler(this.StockReportCriteria_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockReportCriteria_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFrmCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbToCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateFRM;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbOrderNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPaper;
        private System.Windows.Forms.Button btnSetSale;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Button btnClose;
    }
}
