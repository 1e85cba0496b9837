namespace POS
{
    partial class ListofUser
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListofUser));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvHELP = new System.Windows.Forms.DataGridView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnCode = new System.Windows.Forms.RadioButton();
            this.rbtnDesc = new System.Windows.Forms.RadioButton();
            this.rbtnCustId = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Visible = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(12, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(230, 22);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(262, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(230, 22);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(230, 22);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(262, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(230, 22);
            this.textBox2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Name = "groupBox2";
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            // 
            // rbtnCode
            // 
            this.rbtnCode.Location = new System.Drawing.Point(12, 68);
            this.rbtnCode.Name = "rbtnCode";
            this.rbtnCode.Size = new System.Drawing.Size(230, 22);
            this.rbtnCode.TabIndex = 4;
            this.rbtnCode.Text = "Code";
            // 
            // rbtnDesc
            // 
            this.rbtnDesc.Location = new System.Drawing.Point(262, 68);
            this.rbtnDesc.Name = "rbtnDesc";
            this.rbtnDesc.Size = new System.Drawing.Size(230, 22);
            this.rbtnDesc.TabIndex = 5;
            this.rbtnDesc.Text = "Desc";
            // 
            // rbtnCustId
            // 
            this.rbtnCustId.Location = new System.Drawing.Point(12, 96);
            this.rbtnCustId.Name = "rbtnCustId";
            this.rbtnCustId.Size = new System.Drawing.Size(230, 22);
            this.rbtnCustId.TabIndex = 6;
            this.rbtnCustId.Text = "Cust Id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Visible = false;
            // 
            // Code
            // 
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // dgvHELP
            // 
            this.dgvHELP.AllowUserToAddRows = false;
            this.dgvHELP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHELP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Code, this.Description});
            this.dgvHELP.Location = new System.Drawing.Point(12, 132);
            this.dgvHELP.Name = "dgvHELP";
            this.dgvHELP.Size = new System.Drawing.Size(576, 150);
            this.dgvHELP.TabIndex = 7;
            this.dgvHELP.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHELP_RowHeaderMouseDoubleClick);
            this.dgvHELP.SelectionChanged += new System.EventHandler(this.dgvHELP_SelectionChanged);
            this.dgvHELP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvHELP_KeyDown);
            this.dgvHELP.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHELP_CellContentClick);
            this.dgvHELP.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHELP_CellDoubleClick);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.rbtnCode.CheckedChanged += new System.EventHandler(this.rbtnCode_CheckedChanged);
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.rbtnDesc.CheckedChanged += new System.EventHandler(this.rbtnDesc_CheckedChanged);
            this.rbtnCustId.CheckedChanged += new System.EventHandler(this.rbtnCustId_CheckedChanged);
            // 
            // ListofUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(600, 302);
            this.Controls.Add(this.dgvHELP);
            this.Controls.Add(this.rbtnCustId);
            this.Controls.Add(this.rbtnDesc);
            this.Controls.Add(this.rbtnCode);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtSearch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ListofUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List";
            this.Load += new System.EventHandler(this.ListofUser_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ListofUser_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListofUser_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
