namespace POS
{
    partial class SupplierWiseItems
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierWiseItems));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFSupp = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTSupp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTItem = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Supplier";
            // 
            // cmbFSupp
            // 
            this.cmbFSupp.Location = new System.Drawing.Point(130, 15);
            this.cmbFSupp.Name = "cmbFSupp";
            this.cmbFSupp.Size = new System.Drawing.Size(200, 22);
            this.cmbFSupp.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Supplier";
            // 
            // cmbTSupp
            // 
            this.cmbTSupp.Location = new System.Drawing.Point(130, 45);
            this.cmbTSupp.Name = "cmbTSupp";
            this.cmbTSupp.Size = new System.Drawing.Size(200, 22);
            this.cmbTSupp.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "From Item";
            // 
            // txtFItem
            // 
            this.txtFItem.Location = new System.Drawing.Point(130, 75);
            this.txtFItem.Name = "txtFItem";
            this.txtFItem.Size = new System.Drawing.Size(200, 22);
            this.txtFItem.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "To Item";
            // 
            // txtTItem
            // 
            this.txtTItem.Location = new System.Drawing.Point(130, 105);
            this.txtTItem.Name = "txtTItem";
            this.txtTItem.Size = new System.Drawing.Size(200, 22);
            this.txtTItem.TabIndex = 7;
            // 
            // SupplierWiseItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.Controls.Add(this.txtTItem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTSupp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFSupp);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SupplierWiseItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Supplier Wise Items";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbFSupp;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbTSupp;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtFItem;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtTItem;
    }
}
