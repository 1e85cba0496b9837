/*
 * Shows a borderless search list of customers from APOS_Customer and hands the picked customer
 * code back to the form that opened it. A caller builds it with one of the three owner-taking
 * constructors, then calls TXTPDATA; the helptext set there both allows the query to run and picks
 * which caller gets the code. Each key release in any of the seven filter boxes rebuilds a
 * parameterized query and rebinds the grid. Double-click or Enter on one of the first four columns
 * passes column 0 back, re-enables Owner, focuses the caller's field and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

namespace POS
{
    public class CustomerList : Form
    {
        /// <summary>
        /// Starts with no connection string; only the three caller constructors replace it with one
        /// built from the DataLAccess connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// helptext must exactly equal "POS Billing", "Customer Code for Bill Modify" or "Customer
        /// Profile" for the query to run and for a selection to be passed back.
        /// </summary>
        private String helptext, poscode, session, firm;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Only the caller given to the constructor in use is set; the other two stay null, so
        /// helptext must name that same caller.
        /// </summary>
        POSBilling pOS_Billing;
        BillModify bill_Modify;
        CustomerProfile customer_Profile;
        private IContainer components;
        private DataGridView dgvLIST;
        private TextBox txtNAME;
        private TextBox txtFATHERNAME;
        private TextBox txtMOBILENO;
        private TextBox txtSCHOOLNAME;
        private TextBox txtCLASS;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtSECTION;
        private TextBox txtAdmissionNo;
        private Label label1;
        /// <summary>
        /// Holds the code of the last selected customer; it is cleared at the start of each
        /// selection attempt.
        /// </summary>
        private String p = "";

        public CustomerList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Placement runs before base.OnLoad raises Load, so FormList_Load runs on a form that is
        /// already positioned.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.PlaceLowerRight();
            base.OnLoad(e);
        }

        /// <summary>
        /// Picks the screen whose working area reaches furthest right, starting from the first
        /// screen. With right edges of 1920 and 3840, the second screen wins and a 675-pixel-wide
        /// borderless form gets Left = 3165, flush with that screen's bottom-right corner.
        /// </summary>
        private void PlaceLowerRight()
        {
            Screen scrn = Screen.AllScreens[0];

            foreach (Screen s in Screen.AllScreens)
                if (s.WorkingArea.Right > scrn.WorkingArea.Right) scrn = s;
            this.Left = scrn.WorkingArea.Right - Width;
            this.Top = scrn.WorkingArea.Bottom - Height;
        }

        /// <summary>
        /// Creates the connection before InitializeComponent. The same pattern is repeated for each
        /// caller type.
        /// </summary>
        public CustomerList(POSBilling pOS_Billing)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);

            this.pOS_Billing = pOS_Billing;
            InitializeComponent();
        }

        public CustomerList(BillModify bill_Modify)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);

            this.bill_Modify = bill_Modify;
            InitializeComponent();
        }

        public CustomerList(CustomerProfile customer_Profile)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);

            this.customer_Profile = customer_Profile;
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because FormList_Load queries at once and gets
        /// null unless helptext matches. Only the combo box's current text is kept.
        /// </summary>
        public void TXTPDATA(string help, ComboBox pos, string fm)
        {
            this.helptext = help;
            this.poscode = pos.Text;
            this.firm = fm;
        }

        /// <summary>
        /// Fires even while the grid or a text box has focus, because KeyPreview is set to true in
        /// InitializeComponent.
        /// </summary>
        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.F1)
            {
                txtNAME.Focus();
            }
        }

        /// <summary>
        /// Any key release re-runs the full query, including Tab and arrow keys. All seven filter
        /// handlers give the same result, since the query reads every box.
        /// </summary>
        private void txtNAME_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtFATHERNAME_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtMOBILENO_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtSCHOOLNAME_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtCLASS_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtSECTION_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        private void txtAdmissionNo_KeyUp(object sender, KeyEventArgs e)
        {
            dgvLIST.DataSource = PopulateMultiSearchDataGridView();
        }

        /// <summary>
        /// Only columns 0 to 3 accept a pick, and the code always comes from column 0, which is
        /// Cust_Code in the SELECT order. Owner must be set by the caller, because the branch that
        /// matches re-enables it. helptext can match at most one branch, so Close runs once.
        /// </summary>
        private void dgvLIST_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            p = "";
            if (dgvLIST.CurrentCell != null && (dgvLIST.CurrentCell.ColumnIndex == 0 || dgvLIST.CurrentCell.ColumnIndex == 1 || dgvLIST.CurrentCell.ColumnIndex == 2 || dgvLIST.CurrentCell.ColumnIndex == 3))
            {
                int i = dgvLIST.CurrentRow.Index;
                p = dgvLIST.Rows[i].Cells[0].Value.ToString();

                if (helptext == "POS Billing")
                {
                    pOS_Billing.PassPartyCode(p);
                    Owner.Enabled = true;
                    pOS_Billing.txtCode.Focus();
                    Close();
                }

                if (helptext == "Customer Code for Bill Modify")
                {
                    bill_Modify.PassPartyBillCode(p);
                    Owner.Enabled = true;
                    bill_Modify.txtCode.Focus();
                    Close();
                }

                if (helptext == "Customer Profile")
                {
                    customer_Profile.PassPartyCode(p);
                    Owner.Enabled = true;
                    customer_Profile.cmbCustCode.Focus();
                    Close();
                }
            }
        }

        /// <summary>
        /// Repeats the double-click selection for the Return key, so a keyboard-only user can pick
        /// a row.
        /// </summary>
        private void dgvLIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                p = "";
                if (dgvLIST.CurrentCell != null && (dgvLIST.CurrentCell.ColumnIndex == 0 || dgvLIST.CurrentCell.ColumnIndex == 1 || dgvLIST.CurrentCell.ColumnIndex == 2 || dgvLIST.CurrentCell.ColumnIndex == 3))
                {
                    int i = dgvLIST.CurrentRow.Index;
                    p = dgvLIST.Rows[i].Cells[0].Value.ToString();

                    if (helptext == "POS Billing")
                    {
                        pOS_Billing.PassPartyCode(p);
                        Owner.Enabled = true;
                        pOS_Billing.txtCode.Focus();
                        Close();
                    }

                    if (helptext == "Customer Code for Bill Modify")
                    {
                        bill_Modify.PassPartyBillCode(p);
                        Owner.Enabled = true;
                        bill_Modify.txtCode.Focus();
                        Close();
                    }

                    if (helptext == "Customer Profile")
                    {
                        customer_Profile.PassPartyCode(p);
                        Owner.Enabled = true;
                        customer_Profile.cmbCustCode.Focus();
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// With all boxes empty, the first bind lists every customer whose status is not InActive.
        /// SQL errors and other errors are shown in a message box rather than thrown. The finally
        /// block leaves the connection closed whatever happens.
        /// </summary>
        private void FormList_Load(object sender, EventArgs e)
        {
            try
            {
                dgvLIST.DataSource = this.PopulateMultiSearchDataGridView();

                txtNAME.Focus();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }

        private DataTable PopulateMultiSearchDataGridView()
        {
            if (helptext == "POS Billing" || helptext == "Customer Code for Bill Modify" || helptext == "Customer Profile")
            {
                string sql = "SELECT Cust_Code, Cust_Name, Cust_FName, Cust_AdmNo, Cust_MobileNo, Cust_School, Cust_Class, Cust_Section FROM APOS_Customer";
                sql += " WHERE Cust_Status<>@Cust_Status";
                if (!String.IsNullOrEmpty(txtNAME.Text.Trim())) { sql += " AND Cust_Name LIKE '%' + @SearchNameTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtFATHERNAME.Text.Trim())) { sql += " AND Cust_FName LIKE '%' + @SearchFNameTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtSCHOOLNAME.Text.Trim())) { sql += " AND Cust_School LIKE '%' + @SearchSchoolTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtAdmissionNo.Text.Trim())) { sql += " AND Cust_AdmNo LIKE '%' + @SearchAdmNoTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtCLASS.Text.Trim())) { sql += " AND Cust_Class LIKE '%' + @SearchClassTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtSECTION.Text.Trim())) { sql += " AND Cust_Section LIKE '%' + @SearchSectionTerm + '%'"; }
                if (!String.IsNullOrEmpty(txtMOBILENO.Text.Trim())) { sql += " AND Cust_MobileNo LIKE '%' + @SearchMobNoTerm + '%'"; }
                // cmd, da and dt are replaced on every call, so they only ever hold the most
                // recent search.
                cmd = new SqlCommand(@sql, con);
                cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                cmd.Parameters.AddWithValue("@SearchNameTerm", txtNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchFNameTerm", txtFATHERNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchSchoolTerm", txtSCHOOLNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchAdmNoTerm", txtAdmissionNo.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchClassTerm", txtCLASS.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchSectionTerm", txtSECTION.Text.Trim());
                cmd.Parameters.AddWithValue("@SearchMobNoTerm", txtMOBILENO.Text.Trim());
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                // Fill opens the connection if it is closed and restores that closed state
                // afterwards, so the method needs no explicit Open.
                da.Fill(dt);
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Clears the grid's selection after every rebind, so no row shows as highlighted after a
        /// search.
        /// </summary>
        private void dgvLIST_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvLIST.ClearSelection();
        }

        /// <summary>
        /// Frees the designer component container, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the grid and text-box events. The tab order runs name,
        /// father name, school, admission number, class, section, then mobile. The section box
        /// forces upper case, so its search text is upper case.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            dgvLIST = new DataGridView();
            txtNAME = new TextBox();
            txtFATHERNAME = new TextBox();
            txtMOBILENO = new TextBox();
            txtSCHOOLNAME = new TextBox();
            txtCLASS = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            txtSECTION = new TextBox();
            txtAdmissionNo = new TextBox();
            label1 = new Label();
            ((ISupportInitialize)dgvLIST).BeginInit();
            SuspendLayout();
            // 
            // dgvLIST
            // 
            dgvLIST.AllowUserToAddRows = false;
            dgvLIST.AllowUserToDeleteRows = false;
            dgvLIST.AllowUserToResizeRows = false;
            dgvLIST.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvLIST.BackgroundColor = Color.White;
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 255);
            gridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridViewCellStyle1.ForeColor = Color.FromArgb(192, 0, 192);
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvLIST.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            dgvLIST.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvLIST.Location = new Point(8, 85);
            dgvLIST.Name = "dgvLIST";
            dgvLIST.ReadOnly = true;
            dgvLIST.RowHeadersWidth = 10;
            dgvLIST.Size = new Size(660, 368);
            dgvLIST.TabIndex = 7;
            dgvLIST.CellDoubleClick += new DataGridViewCellEventHandler(dgvLIST_CellDoubleClick);
            dgvLIST.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvLIST_DataBindingComplete);
            dgvLIST.KeyDown += new KeyEventHandler(dgvLIST_KeyDown);
            // 
            // txtNAME
            // 
            txtNAME.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtNAME.Location = new Point(3, 25);
            txtNAME.Name = "txtNAME";
            txtNAME.Size = new Size(222, 26);
            txtNAME.TabIndex = 1;
            txtNAME.KeyUp += new KeyEventHandler(txtNAME_KeyUp);
            // 
            // txtFATHERNAME
            // 
            txtFATHERNAME.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtFATHERNAME.Location = new Point(226, 25);
            txtFATHERNAME.Name = "txtFATHERNAME";
            txtFATHERNAME.Size = new Size(222, 26);
            txtFATHERNAME.TabIndex = 2;
            txtFATHERNAME.KeyUp += new KeyEventHandler(txtFATHERNAME_KeyUp);
            // 
            // txtMOBILENO
            // 
            txtMOBILENO.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtMOBILENO.Location = new Point(554, 55);
            txtMOBILENO.Name = "txtMOBILENO";
            txtMOBILENO.Size = new Size(117, 26);
            txtMOBILENO.TabIndex = 7;
            txtMOBILENO.KeyUp += new KeyEventHandler(txtMOBILENO_KeyUp);
            // 
            // txtSCHOOLNAME
            // 
            txtSCHOOLNAME.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSCHOOLNAME.Location = new Point(449, 25);
            txtSCHOOLNAME.Name = "txtSCHOOLNAME";
            txtSCHOOLNAME.Size = new Size(222, 26);
            txtSCHOOLNAME.TabIndex = 3;
            txtSCHOOLNAME.KeyUp += new KeyEventHandler(txtSCHOOLNAME_KeyUp);
            // 
            // txtCLASS
            // 
            txtCLASS.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCLASS.Location = new Point(241, 55);
            txtCLASS.Name = "txtCLASS";
            txtCLASS.Size = new Size(78, 26);
            txtCLASS.TabIndex = 5;
            txtCLASS.KeyUp += new KeyEventHandler(txtCLASS_KeyUp);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.FromArgb(128, 128, 255);
            label2.Location = new Point(-1, 3);
            label2.Name = "label2";
            label2.Size = new Size(53, 19);
            label2.TabIndex = 8;
            label2.Text = "Name";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = Color.FromArgb(128, 128, 255);
            label3.Location = new Point(222, 3);
            label3.Name = "label3";
            label3.Size = new Size(106, 19);
            label3.TabIndex = 9;
            label3.Text = "Father Name";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = Color.FromArgb(128, 128, 255);
            label4.Location = new Point(462, 58);
            label4.Name = "label4";
            label4.Size = new Size(89, 19);
            label4.TabIndex = 10;
            label4.Text = "Mobile No.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = Color.FromArgb(128, 128, 255);
            label5.Location = new Point(445, 3);
            label5.Name = "label5";
            label5.Size = new Size(111, 19);
            label5.TabIndex = 11;
            label5.Text = "School Name";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = Color.FromArgb(128, 128, 255);
            label6.Location = new Point(186, 58);
            label6.Name = "label6";
            label6.Size = new Size(52, 19);
            label6.TabIndex = 12;
            label6.Text = "Class";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = Color.FromArgb(128, 128, 255);
            label7.Location = new Point(322, 58);
            label7.Name = "label7";
            label7.Size = new Size(67, 19);
            label7.TabIndex = 13;
            label7.Text = "Section";
            // 
            // txtSECTION
            // 
            txtSECTION.CharacterCasing = CharacterCasing.Upper;
            txtSECTION.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSECTION.Location = new Point(392, 55);
            txtSECTION.Name = "txtSECTION";
            txtSECTION.Size = new Size(67, 26);
            txtSECTION.TabIndex = 6;
            txtSECTION.KeyUp += new KeyEventHandler(txtSECTION_KeyUp);
            // 
            // txtAdmissionNo
            // 
            txtAdmissionNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAdmissionNo.Location = new Point(83, 55);
            txtAdmissionNo.Name = "txtAdmissionNo";
            txtAdmissionNo.Size = new Size(100, 26);
            txtAdmissionNo.TabIndex = 4;
            txtAdmissionNo.KeyUp += new KeyEventHandler(txtAdmissionNo_KeyUp);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = Color.FromArgb(128, 128, 255);
            label1.Location = new Point(-1, 58);
            label1.Name = "label1";
            label1.Size = new Size(78, 19);
            label1.TabIndex = 15;
            label1.Text = "Adm. No.";
            // 
            // CustomerList
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(192, 255, 192);
            ClientSize = new Size(675, 456);
            Controls.Add(label1);
            Controls.Add(txtAdmissionNo);
            Controls.Add(txtSECTION);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(txtCLASS);
            Controls.Add(txtSCHOOLNAME);
            Controls.Add(txtMOBILENO);
            Controls.Add(txtFATHERNAME);
            Controls.Add(txtNAME);
            Controls.Add(dgvLIST);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "CustomerList";
            ShowIcon = false;
            Text = "FormList";
            Load += new EventHandler(FormList_Load);
            KeyDown += new KeyEventHandler(FormList_KeyDown);
            ((ISupportInitialize)dgvLIST).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
