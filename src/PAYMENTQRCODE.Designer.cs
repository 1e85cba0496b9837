namespace POS
{
    partial class PAYMENTQRCODE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAYMENTQRCODE));
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccDetail = new System.Windows.Forms.TextBox();
            this.chkAltDisplay = new System.Windows.Forms.CheckBox();
            this.chkACCOUNTQR = new System.Windows.Forms.CheckBox();
            this.chkUPIQR = new System.Windows.Forms.CheckBox();
            this.pbSHARE = new System.Windows.Forms.PictureBox();
            this.pbPAYBYUPI = new System.Windows.Forms.PictureBox();
            this.pbPAYMENTQRCODE = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbSHARE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYBYUPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccName
            // 
            this.txtAccName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccName.Enabled = false;
            this.txtAccName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccName.ForeColor = System.Drawing.Color.DarkGray;
            this.txtAccName.Location = new System.Drawing.Point(8, 9);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.Size = new System.Drawing.Size(331, 14);
            this.txtAccName.TabIndex = 6;
            this.txtAccName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAccDetail
            // 
            this.txtAccDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccDetail.Enabled = false;
            this.txtAccDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccDetail.ForeColor = System.Drawing.Color.DarkGray;
            this.txtAccDetail.Location = new System.Drawing.Point(8, 252);
            this.txtAccDetail.Name = "txtAccDetail";
            this.txtAccDetail.Size = new System.Drawing.Size(331, 14);
            this.txtAccDetail.TabIndex = 7;
            this.txtAccDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAltDisplay
            // 
            this.chkAltDisplay.AutoSize = true;
            this.chkAltDisplay.BackColor = System.Drawing.Color.Transparent;
            this.chkAltDisplay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAltDisplay.ForeColor = System.Drawing.Color.White;
            this.chkAltDisplay.Location = new System.Drawing.Point(217, 272);
            this.chkAltDisplay.Name = "chkAltDisplay";
            this.chkAltDisplay.Size = new System.Drawing.Size(123, 19);
            this.chkAltDisplay.TabIndex = 8;
            this.chkAltDisplay.Text = "Secondary Display";
            this.chkAltDisplay.UseVisualStyleBackColor = false;
            // 
            // chkACCOUNTQR
            // 
            this.chkACCOUNTQR.AutoSize = true;
            this.chkACCOUNTQR.BackColor = System.Drawing.Color.Transparent;
            this.chkACCOUNTQR.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkACCOUNTQR.ForeColor = System.Drawing.Color.White;
            this.chkACCOUNTQR.Location = new System.Drawing.Point(4, 272);
            this.chkACCOUNTQR.Name = "chkACCOUNTQR";
            this.chkACCOUNTQR.Size = new System.Drawing.Size(89, 19);
            this.chkACCOUNTQR.TabIndex = 10;
            this.chkACCOUNTQR.Text = "Account QR";
            this.chkACCOUNTQR.UseVisualStyleBackColor = false;
            this.chkACCOUNTQR.CheckedChanged += new System.EventHandler(this.chkACCOUNTQR_CheckedChanged);
            // 
            // chkUPIQR
            // 
            this.chkUPIQR.AutoSize = true;
            this.chkUPIQR.BackColor = System.Drawing.Color.Transparent;
            this.chkUPIQR.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUPIQR.ForeColor = System.Drawing.Color.White;
            this.chkUPIQR.Location = new System.Drawing.Point(124, 272);
            this.chkUPIQR.Name = "chkUPIQR";
            this.chkUPIQR.Size = new System.Drawing.Size(63, 19);
            this.chkUPIQR.TabIndex = 11;
            this.chkUPIQR.Text = "UPI QR";
            this.chkUPIQR.UseVisualStyleBackColor = false;
            this.chkUPIQR.CheckedChanged += new System.EventHandler(this.chkUPIQR_CheckedChanged);
            // 
            // pbSHARE
            // 
            this.pbSHARE.BackColor = System.Drawing.Color.Transparent;
            this.pbSHARE.Image = global::POS.Properties.Resources.share_icon;
            this.pbSHARE.Location = new System.Drawing.Point(294, 115);
            this.pbSHARE.Name = "pbSHARE";
            this.pbSHARE.Size = new System.Drawing.Size(45, 48);
            this.pbSHARE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSHARE.TabIndex = 9;
            this.pbSHARE.TabStop = false;
            // 
            // pbPAYBYUPI
            // 
            this.pbPAYBYUPI.Image = global::POS.Properties.Resources.paybyupi;
            this.pbPAYBYUPI.Location = new System.Drawing.Point(8, 293);
            this.pbPAYBYUPI.Name = "pbPAYBYUPI";
            this.pbPAYBYUPI.Size = new System.Drawing.Size(331, 150);
            this.pbPAYBYUPI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPAYBYUPI.TabIndex = 5;
            this.pbPAYBYUPI.TabStop = false;
            // 
            // pbPAYMENTQRCODE
            // 
            this.pbPAYMENTQRCODE.Location = new System.Drawing.Point(55, 30);
            this.pbPAYMENTQRCODE.Name = "pbPAYMENTQRCODE";
            this.pbPAYMENTQRCODE.Size = new System.Drawing.Size(236, 216);
            this.pbPAYMENTQRCODE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPAYMENTQRCODE.TabIndex = 2;
            this.pbPAYMENTQRCODE.TabStop = false;
            // 
            // PAYMENTQRCODE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(347, 450);
            this.Controls.Add(this.chkUPIQR);
            this.Controls.Add(this.chkACCOUNTQR);
            this.Controls.Add(this.pbSHARE);
            this.Controls.Add(this.chkAltDisplay);
            this.Controls.Add(this.txtAccDetail);
            this.Controls.Add(this.txtAccName);
            this.Controls.Add(this.pbPAYBYUPI);
            this.Controls.Add(this.pbPAYMENTQRCODE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PAYMENTQRCODE";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT QR CODE";
            this.Load += new System.EventHandler(this.PAYMENTQRCODE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAYMENTQRCODE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbSHARE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYBYUPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pbPAYMENTQRCODE;
        private System.Windows.Forms.PictureBox pbPAYBYUPI;
        private System.Windows.Forms.TextBox txtAccName;
        private System.Windows.Forms.TextBox txtAccDetail;
        private System.Windows.Forms.CheckBox chkAltDisplay;
        private System.Windows.Forms.PictureBox pbSHARE;
        private System.Windows.Forms.CheckBox chkACCOUNTQR;
        private System.Windows.Forms.CheckBox chkUPIQR;
    }
}
