namespace POS
{
    partial class MSMODE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MSMODE));
            this.chkPaymentQR = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkPaymentQR
            // 
            this.chkPaymentQR.Location = new System.Drawing.Point(12, 15);
            this.chkPaymentQR.Name = "chkPaymentQR";
            this.chkPaymentQR.Size = new System.Drawing.Size(200, 22);
            this.chkPaymentQR.TabIndex = 0;
            this.chkPaymentQR.Text = "Payment QR";
            // 
            // MSMODE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(230, 52);
            this.Controls.Add(this.chkPaymentQR);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MSMODE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multiple Settlement Mode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox chkPaymentQR;
    }
}
