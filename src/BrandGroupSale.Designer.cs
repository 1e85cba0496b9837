namespace POS
{
    partial class BrandGroupSale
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.rbtnDaily = new System.Windows.Forms.RadioButton();
            this.rbtnPeriodically = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "POS Code";
            // 
            // cmbPOS
            // 
            this.cmbPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOS.Location = new System.Drawing.Point(150, 15);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(220, 22);
            this.cmbPOS.TabIndex = 1;
            // 
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Location = new System.Drawing.Point(150, 47);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new System.Drawing.Size(100, 18);
            this.rbtnDaily.TabIndex = 2;
            this.rbtnDaily.Text = "Daily";
            // 
            // rbtnPeriodically
            // 
            this.rbtnPeriodically.AutoSize = true;
            this.rbtnPeriodically.Location = new System.Drawing.Point(260, 47);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new System.Drawing.Size(100, 18);
            this.rbtnPeriodically.TabIndex = 3;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.CheckedChanged += new System.EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "From Date";
            // 
            // dateFRM
            // 
            this.dateFRM.CustomFormat = "dd MMMM yyyy";
            this.dateFRM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFRM.Location = new System.Drawing.Point(150, 75);
            this.dateFRM.Name = "dateFRM";
            this.dateFRM.Size = new System.Drawing.Size(220, 22);
            this.dateFRM.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "To Date";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(150, 105);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(220, 22);
            this.dateTO.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "Group";
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new System.Drawing.Point(150, 135);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(220, 22);
            this.cmbGroup.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "Brand";
            // 
            // cmbBrand
            // 
            this.cmbBrand.Location = new System.Drawing.Point(150, 165);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(220, 22);
            this.cmbBrand.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 200);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Show";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BrandGroupSale
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(390, 240);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbBrand);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.rbtnDaily);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BrandGroupSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brand Group Report";
            this.Load += new System.EventHandler(this.BrandGroupSale_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.RadioButton rbtnDaily;
        private System.Windows.Forms.RadioButton rbtnPeriodically;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateFRM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbBrand;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
