namespace POS
{
    partial class StockStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockStatus));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFrmCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbtoCode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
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
            // cmbtoCode
            // 
            this.cmbtoCode.FormattingEnabled = true;
            this.cmbtoCode.Location = new System.Drawing.Point(160, 82);
            this.cmbtoCode.Name = "cmbtoCode";
            this.cmbtoCode.Size = new System.Drawing.Size(200, 22);
            this.cmbtoCode.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "As On Date";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(160, 114);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(200, 22);
            this.dateTO.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(160, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "SHOW";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(280, 156);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // StockStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(430, 201);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbtoCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbFrmCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "StockStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOCK STATUS REPORT";
            this.Load += new System.EventHandler(this.StockStatus_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockStatus_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbFrmCode;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbtoCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
