namespace POS
{
    partial class PRODUCTGROUPSALE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRODUCTGROUPSALE));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFROMCODE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTOCODE = new System.Windows.Forms.TextBox();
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
            // txtFROMCODE
            // 
            this.txtFROMCODE.Location = new System.Drawing.Point(130, 15);
            this.txtFROMCODE.Name = "txtFROMCODE";
            this.txtFROMCODE.Size = new System.Drawing.Size(200, 22);
            this.txtFROMCODE.TabIndex = 1;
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
            // txtTOCODE
            // 
            this.txtTOCODE.Location = new System.Drawing.Point(130, 45);
            this.txtTOCODE.Name = "txtTOCODE";
            this.txtTOCODE.Size = new System.Drawing.Size(200, 22);
            this.txtTOCODE.TabIndex = 3;
            // 
            // PRODUCTGROUPSALE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 90);
            this.Controls.Add(this.txtTOCODE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFROMCODE);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PRODUCTGROUPSALE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Group Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtFROMCODE;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtTOCODE;
    }
}
