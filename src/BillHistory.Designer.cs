namespace POS
{
    partial class BillHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillHistory));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFrmCode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbToCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Code";
            // 
            // cmbFrmCode
            // 
            this.cmbFrmCode.Location = new System.Drawing.Point(130, 15);
            this.cmbFrmCode.Name = "cmbFrmCode";
            this.cmbFrmCode.Size = new System.Drawing.Size(200, 22);
            this.cmbFrmCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Code";
            // 
            // cmbToCode
            // 
            this.cmbToCode.Location = new System.Drawing.Point(130, 45);
            this.cmbToCode.Name = "cmbToCode";
            this.cmbToCode.Size = new System.Drawing.Size(200, 22);
            this.cmbToCode.TabIndex = 3;
            // 
            // BillHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 90);
            this.Controls.Add(this.cmbToCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFrmCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BillHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill History";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbFrmCode;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbToCode;
    }
}
