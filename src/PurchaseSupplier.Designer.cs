namespace POS
{
    partial class PurchaseSupplier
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseSupplier));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFSCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTSCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Supplier Code";
            // 
            // txtFSCode
            // 
            this.txtFSCode.Location = new System.Drawing.Point(130, 15);
            this.txtFSCode.Name = "txtFSCode";
            this.txtFSCode.Size = new System.Drawing.Size(200, 22);
            this.txtFSCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Supplier Code";
            // 
            // txtTSCode
            // 
            this.txtTSCode.Location = new System.Drawing.Point(130, 45);
            this.txtTSCode.Name = "txtTSCode";
            this.txtTSCode.Size = new System.Drawing.Size(200, 22);
            this.txtTSCode.TabIndex = 3;
            // 
            // PurchaseSupplier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 90);
            this.Controls.Add(this.txtTSCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFSCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PurchaseSupplier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Supplier";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtFSCode;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtTSCode;
    }
}
