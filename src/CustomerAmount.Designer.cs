namespace POS
{
    partial class CustomerAmount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerAmount));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFrmCust = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbToCust = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Customer";
            // 
            // cmbFrmCust
            // 
            this.cmbFrmCust.Location = new System.Drawing.Point(130, 15);
            this.cmbFrmCust.Name = "cmbFrmCust";
            this.cmbFrmCust.Size = new System.Drawing.Size(200, 22);
            this.cmbFrmCust.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Customer";
            // 
            // cmbToCust
            // 
            this.cmbToCust.Location = new System.Drawing.Point(130, 45);
            this.cmbToCust.Name = "cmbToCust";
            this.cmbToCust.Size = new System.Drawing.Size(200, 22);
            this.cmbToCust.TabIndex = 3;
            // 
            // CustomerAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 90);
            this.Controls.Add(this.cmbToCust);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFrmCust);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerAmount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Amount";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbFrmCust;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbToCust;
    }
}
