namespace POS
{
    partial class StockItemCheckList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockItemCheckList));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbfrmCode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbtoCode = new System.Windows.Forms.ComboBox();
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
            // cmbfrmCode
            // 
            this.cmbfrmCode.Location = new System.Drawing.Point(130, 15);
            this.cmbfrmCode.Name = "cmbfrmCode";
            this.cmbfrmCode.Size = new System.Drawing.Size(200, 22);
            this.cmbfrmCode.TabIndex = 1;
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
            // cmbtoCode
            // 
            this.cmbtoCode.Location = new System.Drawing.Point(130, 45);
            this.cmbtoCode.Name = "cmbtoCode";
            this.cmbtoCode.Size = new System.Drawing.Size(200, 22);
            this.cmbtoCode.TabIndex = 3;
            // 
            // StockItemCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 90);
            this.Controls.Add(this.cmbtoCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbfrmCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "StockItemCheckList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Item Check List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbfrmCode;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbtoCode;
    }
}
