namespace POS
{
    partial class TransactionChecklist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionChecklist));
            this.label1 = new System.Windows.Forms.Label();
            this.txtfrmsupplier = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txttoSupplier = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtfrmItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txttoItem = new System.Windows.Forms.TextBox();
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
            // txtfrmsupplier
            // 
            this.txtfrmsupplier.Location = new System.Drawing.Point(130, 15);
            this.txtfrmsupplier.Name = "txtfrmsupplier";
            this.txtfrmsupplier.Size = new System.Drawing.Size(200, 22);
            this.txtfrmsupplier.TabIndex = 1;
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
            // txttoSupplier
            // 
            this.txttoSupplier.Location = new System.Drawing.Point(130, 45);
            this.txttoSupplier.Name = "txttoSupplier";
            this.txttoSupplier.Size = new System.Drawing.Size(200, 22);
            this.txttoSupplier.TabIndex = 3;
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
            // txtfrmItem
            // 
            this.txtfrmItem.Location = new System.Drawing.Point(130, 75);
            this.txtfrmItem.Name = "txtfrmItem";
            this.txtfrmItem.Size = new System.Drawing.Size(200, 22);
            this.txtfrmItem.TabIndex = 5;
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
            // txttoItem
            // 
            this.txttoItem.Location = new System.Drawing.Point(130, 105);
            this.txttoItem.Name = "txttoItem";
            this.txttoItem.Size = new System.Drawing.Size(200, 22);
            this.txttoItem.TabIndex = 7;
            // 
            // TransactionChecklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.Controls.Add(this.txttoItem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtfrmItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txttoSupplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtfrmsupplier);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TransactionChecklist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transaction Checklist";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtfrmsupplier;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txttoSupplier;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtfrmItem;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txttoItem;
    }
}
