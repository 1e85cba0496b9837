using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using POS;

namespace POS
{
    partial class Brand 
    {
        /// <summary>
        /// Every constructor replaces this with a connection built from dlac's connection string
        /// before it is used.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private ItemMaster ownerForm;
        private SupplierMaster ownerForm1;
        private CustomerProfile ownerForm2;
        private DayBookMngt ownerForm3;
        /// <summary>
        /// cell1 is the last selected row's value. description is the value handed back to the
        /// opener.
        /// </summary>
        public string cell1;
        public string description;
        /// <summary>
        /// set becomes the caption on load and picks the table. status is passed to the opener when
        /// closing.
        /// </summary>
        public string set;
        public string status;
        private IContainer components;
        private Panel panel1;
        private Label label1;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnNew;
        private Button btnSelect;
        private Button btnSave;
        private TextBox txtDescription;
        private DataGridView dgvBP;
        private DataGridViewTextBoxColumn Column1;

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
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Brand));
            panel1 = new Panel();
            btnSave = new Button();
            txtDescription = new TextBox();
            label1 = new Label();
            btnCancel = new Button();
            btnDelete = new Button();
            btnEdit = new Button();
            btnNew = new Button();
            btnSelect = new Button();
            dgvBP = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvBP).BeginInit();
            SuspendLayout();

            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(btnSave);
            panel1.Controls.Add(txtDescription);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(btnEdit);
            panel1.Controls.Add(btnNew);
            panel1.Controls.Add(btnSelect);
            panel1.Controls.Add(dgvBP);
            panel1.Location = new Point(3, 4);
            panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(424, 329);
            panel1.TabIndex = 0;

            btnSave.BackColor = SystemColors.ButtonHighlight;
            btnSave.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.ForeColor = System.Drawing.Color.Black;
            btnSave.Image = global::POS.Properties.Resources.save1;
            btnSave.ImageAlign = ContentAlignment.TopCenter;
            btnSave.Location = new Point(300, 53);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(102, 45);
            btnSave.TabIndex = 2;
            btnSave.Text = "SAVE";
            btnSave.TextAlign = ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);

            txtDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            txtDescription.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDescription.Location = new System.Drawing.Point(121, 6);
            txtDescription.MaxLength = 48;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(281, 27);
            txtDescription.TabIndex = 1;
            txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);

            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new Point(3, 9);
            label1.Name = "label1";
            label1.Size = new Size(112, 19);
            label1.TabIndex = 11;
            label1.Text = "DESCRIPTION*";

            btnCancel.BackColor = SystemColors.ButtonHighlight;
            btnCancel.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Image = global::POS.Properties.Resources.close_icon;
            btnCancel.ImageAlign = ContentAlignment.TopCenter;
            btnCancel.Location = new Point(300, 273);
            btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(102, 45);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "CLOSE";
            btnCancel.TextAlign = ContentAlignment.BottomCenter;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            btnDelete.BackColor = SystemColors.ButtonHighlight;
            btnDelete.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDelete.Image = global::POS.Properties.Resources.delete;
            btnDelete.ImageAlign = ContentAlignment.TopCenter;
            btnDelete.Location = new Point(300, 229);
            btnDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(102, 45);
            btnDelete.TabIndex = 6;
            btnDelete.Text = "DELETE";
            btnDelete.TextAlign = ContentAlignment.BottomCenter;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

            btnEdit.BackColor = SystemColors.ButtonHighlight;
            btnEdit.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnEdit.Image = global::POS.Properties.Resources.edit;
            btnEdit.ImageAlign = ContentAlignment.TopCenter;
            btnEdit.Location = new Point(300, 141);
            btnEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(102, 45);
            btnEdit.TabIndex = 4;
            btnEdit.Text = "EDIT";
            btnEdit.TextAlign = ContentAlignment.BottomCenter;
            btnEdit.UseVisualStyleBackColor = false;
            btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            btnNew.BackColor = SystemColors.ButtonHighlight;
            btnNew.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnNew.Image = global::POS.Properties.Resources._new;
            btnNew.ImageAlign = ContentAlignment.TopCenter;
            btnNew.Location = new Point(300, 97);
            btnNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(102, 45);
            btnNew.TabIndex = 3;
            btnNew.Text = "NEW";
            btnNew.TextAlign = ContentAlignment.BottomCenter;
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += new System.EventHandler(this.btnNew_Click);

            btnSelect.BackColor = SystemColors.ButtonHighlight;
            btnSelect.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSelect.Image = global::POS.Properties.Resources.select_form;
            btnSelect.ImageAlign = ContentAlignment.TopCenter;
            btnSelect.Location = new Point(300, 185);
            btnSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(102, 45);
            btnSelect.TabIndex = 5;
            btnSelect.Text = "SELECT";
            btnSelect.TextAlign = ContentAlignment.BottomCenter;
            btnSelect.UseVisualStyleBackColor = false;
            btnSelect.Click += new System.EventHandler(this.btnSelect_Click);

            dgvBP.AllowUserToAddRows = false;
            dgvBP.AllowUserToDeleteRows = false;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            dgvBP.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            dgvBP.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.MistyRose;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvBP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvBP.ColumnHeadersHeight = 30;
            dgvBP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvBP.Columns.AddRange(new DataGridViewColumn[] {Column1});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvBP.DefaultCellStyle = dataGridViewCellStyle2;
            dgvBP.EnableHeadersVisualStyles = false;
            dgvBP.Location = new Point(6, 36);
            dgvBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dgvBP.Name = "dgvBP";
            dgvBP.RowHeadersWidth = 20;
            dgvBP.ScrollBars = ScrollBars.Vertical;
            dgvBP.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvBP.Size = new Size(288, 280);
            dgvBP.TabIndex = 0;
            dgvBP.TabStop = false;
            dgvBP.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            dgvBP.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);  
            dgvBP.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            dgvBP.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            dgvBP.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);

            Column1.HeaderText = "Description";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Resizable = DataGridViewTriState.False;
            Column1.Width = 250;

            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(431, 335);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Brand";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CREATE BRAND/PUBLISHER";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Brand_FormClosed);
            Load += new System.EventHandler(this.Brand_Load);
            KeyDown += new KeyEventHandler(Brand_KeyDown);            
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvBP).EndInit();
            ResumeLayout(false);
        }

    }
}
