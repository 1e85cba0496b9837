namespace POS
{
    partial class SaleReport_HSN_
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReport_HSN_));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFRMBILL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTOBILL = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateFRM = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Bill";
            // 
            // txtFRMBILL
            // 
            this.txtFRMBILL.Location = new System.Drawing.Point(130, 15);
            this.txtFRMBILL.Name = "txtFRMBILL";
            this.txtFRMBILL.Size = new System.Drawing.Size(200, 22);
            this.txtFRMBILL.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Bill";
            // 
            // txtTOBILL
            // 
            this.txtTOBILL.Location = new System.Drawing.Point(130, 45);
            this.txtTOBILL.Name = "txtTOBILL";
            this.txtTOBILL.Size = new System.Drawing.Size(200, 22);
            this.txtTOBILL.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "From Date";
            // 
            // dateFRM
            // 
            this.dateFRM.Location = new System.Drawing.Point(130, 75);
            this.dateFRM.Name = "dateFRM";
            this.dateFRM.Size = new System.Drawing.Size(200, 22);
            this.dateFRM.TabIndex = 5;
            // 
            // SaleReport_HSN_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 120);
            this.Controls.Add(this.dateFRM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTOBILL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFRMBILL);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleReport_HSN_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Report (HSN)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtFRMBILL;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtTOBILL;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dateFRM;
    }
}
