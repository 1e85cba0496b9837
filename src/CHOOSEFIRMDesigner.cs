/*
 * Builds the borderless firm picker: one grid with two read-only text columns, no header row and
 * no blank new row, so Rows.Count counts only data rows. KeyPreview sends keys to the form's
 * KeyDown handler first, and Enter then reaches the grid's own handler.
 */
namespace POS
{
    partial class CHOOSEFIRM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHOOSEFIRM));
            this.dgvFirm = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFirm
            // 
            this.dgvFirm.AllowUserToAddRows = false;
            this.dgvFirm.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvFirm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirm.ColumnHeadersVisible = false;
            this.dgvFirm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvFirm.EnableHeadersVisualStyles = false;
            this.dgvFirm.Location = new System.Drawing.Point(2, 12);
            this.dgvFirm.Name = "dgvFirm";
            this.dgvFirm.Size = new System.Drawing.Size(572, 220);
            this.dgvFirm.TabIndex = 0;
            this.dgvFirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFirm_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Firm";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 400;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Session";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // CHOOSEFIRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(575, 262);
            this.Controls.Add(this.dgvFirm);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CHOOSEFIRM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHOOSE FIRM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CHOOSE_FIRM_FormClosed);
            this.Load += new System.EventHandler(this.CHOOSE_FIRM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CHOOSE_FIRM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Grid whose two columns load renames to Firm and Session and binds to the query result.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvFirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
