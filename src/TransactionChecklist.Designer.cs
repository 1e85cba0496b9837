namespace POS
{
    partial class TransactionChecklist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionChecklist));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfrmsupplier = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txttoSupplier = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtfrmItem = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txttoItem = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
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
            this.label2.Text = "From Supplier";
            // 
            // txtfrmsupplier
            // 
            this.txtfrmsupplier.Location = new System.Drawing.Point(160, 50);
            this.txtfrmsupplier.Name = "txtfrmsupplier";
            this.txtfrmsupplier.Size = new System.Drawing.Size(200, 22);
            this.txtfrmsupplier.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "To Supplier";
            // 
            // txttoSupplier
            // 
            this.txttoSupplier.Location = new System.Drawing.Point(160, 82);
            this.txttoSupplier.Name = "txttoSupplier";
            this.txttoSupplier.Size = new System.Drawing.Size(200, 22);
            this.txttoSupplier.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "From Item";
            // 
            // txtfrmItem
            // 
            this.txtfrmItem.Location = new System.Drawing.Point(160, 114);
            this.txtfrmItem.Name = "txtfrmItem";
            this.txtfrmItem.Size = new System.Drawing.Size(200, 22);
            this.txtfrmItem.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "To Item";
            // 
            // txttoItem
            // 
            this.txttoItem.Location = new System.Drawing.Point(160, 146);
            this.txttoItem.Name = "txttoItem";
            this.txttoItem.Size = new System.Drawing.Size(200, 22);
            this.txttoItem.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "From Date";
            // 
            // dateFRM
            // 
            this.dateFRM.CustomFormat = "dd MMMM yyyy";
            this.dateFRM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFRM.Location = new System.Drawing.Point(160, 178);
            this.dateFRM.Name = "dateFRM";
            this.dateFRM.Size = new System.Drawing.Size(200, 22);
            this.dateFRM.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "To Date";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(160, 210);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(200, 22);
            this.dateTO.TabIndex = 13;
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
            // TransactionChecklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(430, 297);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txttoItem);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtfrmItem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txttoSupplier);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtfrmsupplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TransactionChecklist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSACTION CHECK LIST";
            this.Load += new System.EventHandler(this.TransactionChecklist_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransactionChecklist_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtfrmsupplier;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txttoSupplier;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtfrmItem;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txttoItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateFRM;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
