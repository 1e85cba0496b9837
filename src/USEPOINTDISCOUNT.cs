/*
 * Keeps a table of points that customers use as a discount. Typing a mobile number fills the card,
 * name and point balance from the customer table, along with any saved used-point row for that
 * card and number. Save then updates that row or inserts a new one. All handlers share one
 * SqlConnection plus scratch fields for the adapter, command, data set and parsed values. Direct
 * commands open the connection only around execution, and finally blocks close it. After a
 * successful save or delete, the grid is rebound and the entry boxes are cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    public class USEPOINTDISCOUNT : System.Windows.Forms.Form
    {
        /// <summary>
        /// The empty connection created here is replaced in the constructor by one built from the
        /// data-access helper's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Parsed use-point and discount amounts, set only by the Save handler just before they are
        /// written.
        /// </summary>
        double point, damt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One shared tooltip: Save shows it on an empty mobile number, and the next keypress in
        /// txtCONTACT hides it.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtCONTACT;
        private TextBox txtCARD;
        private TextBox txtCUSTNAME;
        private TextBox txtTPOINT;
        private TextBox txtUPOINT;
        private TextBox txtDISCOUNT;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private DataGridView dgvPDISC;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        
        public USEPOINTDISCOUNT()
        {
            // A separate SqlConnection object is built from the helper's connection string, so
            // this form's Open and Close calls act only on its own connection.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            // Runs after con is assigned, because the handlers it attaches all query through con.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the mobile-number suggestions and then the grid. Failures are swallowed, so the
        /// form still opens with whatever was bound.
        /// </summary>
        private void USEPOINTDISCOUNT_Load(object sender, EventArgs e)
        {
            try
            {
                contactBIND();
                dgvBIND();
            }
            catch (SqlException sex)
            { sex.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
        }
        
        /// <summary>
        /// Snapshots every customer mobile number into the suggestion list at load time. Customers
        /// added later are not suggested until the form is loaded again.
        /// </summary>
        private void contactBIND()
        {
            try
            {
                AutoCompleteStringCollection contact = new AutoCompleteStringCollection();

                string a = "select Cust_MobileNo from APOS_Customer";
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so no
                // explicit Open is needed before it.
                da = new SqlDataAdapter(a, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A null mobile number becomes an empty string here, because DBNull.ToString
                    // returns "".
                    contact.Add(dt.Rows[i][0].ToString());
                }

                txtCONTACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCONTACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCONTACT.AutoCompleteCustomSource = contact;
            }
            catch (SqlException sex)
            { sex.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Rereads the whole used-point table and binds it to the grid. Save and Delete call it
        /// after each successful write.
        /// </summary>
        private void dgvBIND()
        {
            try
            {
                string a = "select Customer_Name,Card_No,Mobile_No,UPoint,DAmt from APOS_USEDPoint order by Customer_Name";
                da = new SqlDataAdapter(a, con);
                ds = new DataSet();
                da.Fill(ds);

                // Indexes 0 to 4 follow the designer's column order, Column1 through Column5. Each
                // DataPropertyName must match a field in the select list, or that column stays
                // empty.
                dgvPDISC.Columns[0].Name = "Customer_Name";
                dgvPDISC.Columns[0].DataPropertyName = "Customer_Name";

                dgvPDISC.Columns[1].Name = "Card_No";
                dgvPDISC.Columns[1].DataPropertyName = "Card_No";

                dgvPDISC.Columns[2].Name = "Mobile_No";
                dgvPDISC.Columns[2].DataPropertyName = "Mobile_No";

                dgvPDISC.Columns[3].Name = "Point";
                dgvPDISC.Columns[3].DataPropertyName = "UPoint";

                dgvPDISC.Columns[4].Name = "Amount";
                dgvPDISC.Columns[4].DataPropertyName = "DAmt";

                dgvPDISC.DataSource = ds.Tables[0];
                // Clears the selection so that no row shows as highlighted after binding.
                dgvPDISC.ClearSelection();
            }
            catch (SqlException sex)
            { sex.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Validates the mobile number, parses the two amounts, checks whether a row exists for
        /// this card and mobile pair, and then updates or inserts that row.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty mobile number, nothing reaches the database; only the tooltip and
                // a focus change happen.
                if (string.IsNullOrEmpty(txtCONTACT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Mobile No. Shouldn't Empty", txtCONTACT);
                    txtCONTACT.Focus();
                }
                else
                {
                    if (string.IsNullOrEmpty(txtUPOINT.Text.Trim()))
                    { point = 0.00; }
                    else
                    { point = Convert.ToDouble(txtUPOINT.Text.Trim()); }
                    if (string.IsNullOrEmpty(txtDISCOUNT.Text.Trim()))
                    { damt = 0.00; }
                    else
                    { damt = Convert.ToDouble(txtDISCOUNT.Text.Trim()); }
                    con.Open();
                    string select = "select Card_No from APOS_USEDPoint where Card_No=@Card_No and Mobile_No=@Mobile_No";
                    cmd = new SqlCommand(select, con);
                    cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                    // The pair's existence is judged by whether this reader returns any row. The
                    // result is captured in exist before the connection is closed.
                    reader = cmd.ExecuteReader();
                    bool exist = (reader != null) && reader.HasRows;
                    con.Close();
                    if (exist == true)
                    {
                        string update = "update APOS_USEDPoint set UPoint=@UPoint,DAmt=@DAmt where Card_No=@Card_No and Mobile_No=@Mobile_No";
                        cmd = new SqlCommand(update, con);
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                        // Both amounts are sent as two-decimal strings; for example, 12.5 is sent
                        // as "12.50".
                        cmd.Parameters.AddWithValue("@UPoint", point.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@DAmt", damt.ToString("0.00"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Point As Discount Updated Successfully");
                        dgvBIND();
                        // Clearing txtCONTACT first fires TextChanged, which sets the point boxes
                        // to "0.00" for the empty number. The later assignments on these lines
                        // overwrite them with "".
                        txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = "";
                        txtTPOINT.Text = ""; txtUPOINT.Text = ""; txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
                    else
                    {
                        // Customer_Name is written only on insert; the update branch leaves an
                        // existing row's name as it was.
                        string insert = "insert into APOS_USEDPoint(Mobile_No,Card_No,Customer_Name,UPoint,DAmt)values(@Mobile_No,@Card_No,@Customer_Name,@UPoint,@DAmt)";
                        cmd = new SqlCommand(insert, con);
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Customer_Name", txtCUSTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@UPoint", point.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@DAmt", damt.ToString("0.00"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Point As Discount Saved Successfully");
                        dgvBIND();
                        txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = "";
                        txtTPOINT.Text = ""; txtUPOINT.Text = ""; txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
                }
            }
            catch (SqlException sex)
            { MessageBox.Show(sex.Message); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Clears the entry boxes in the same order as after Save, with the same TextChanged
        /// effect; toolStripNew does the same thing.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = "";
            txtTPOINT.Text = ""; txtUPOINT.Text = ""; txtDISCOUNT.Text = "";
            txtCONTACT.Focus();
        }
        
        /// <summary>
        /// Deletes the customer's used-point row, matched on card and mobile number as Save writes
        /// it; a row that doesn't exist gets a message.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            // The existence check goes through an adapter, which opens the connection itself. Only
            // the delete command needs the explicit Open and Close.
            try
            {
                string select = "select Card_No from APOS_USEDPoint where Card_No=@Card_No and Mobile_No=@Mobile_No";
                da = new SqlDataAdapter(select, con);
                da.SelectCommand.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmd = new SqlCommand("delete from APOS_USEDPoint where Card_No=@Card_No and Mobile_No=@Mobile_No", con);
                    cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Point As Discount Deleted Successfully");
                    dgvBIND();
                    txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = "";
                    txtTPOINT.Text = ""; txtUPOINT.Text = ""; txtDISCOUNT.Text = "";
                    txtCONTACT.Focus();
                }
                else
                {
                    MessageBox.Show("Point As Discount Doesn't Exist");
                    txtCONTACT.Focus();
                }
            }
            catch (SqlException sex)
            { sex.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Closes only after the user confirms. The toolbar button and the Escape key ask the same
        /// question.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = "";
            txtTPOINT.Text = ""; txtUPOINT.Text = ""; txtDISCOUNT.Text = "";
            txtCONTACT.Focus();
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace, and hides the Save tooltip on
        /// each keypress.
        /// </summary>
        private void txtCONTACT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCONTACT);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            { e.Handled = true; }
        }

        /// <summary>
        /// Allows digits, control keys and at most one decimal point. For example, with "12."
        /// already typed, a second "." is rejected. The position of the point is not checked, so
        /// ".5" is accepted.
        /// </summary>
        private void txtUPOINT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.'))
            { if (txtUPOINT.Text.Contains(".")) { e.Handled = true; return; } }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            { e.Handled = true; }
        }

        /// <summary>
        /// Same rule as the use-point box: digits, control keys and a single decimal point.
        /// </summary>
        private void txtDISCOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.'))
            { if (txtDISCOUNT.Text.Contains(".")) { e.Handled = true; return; } }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            { e.Handled = true; }
        }

        /// <summary>
        /// Runs on every change to the mobile number, including each keystroke and each
        /// programmatic clear. Each run issues two queries, so a partial number that matches
        /// nothing shows blank card and name boxes and zero amounts.
        /// </summary>
        private void txtCONTACT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string a = "select Cust_Identifier,Cust_Name,Point from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                cmd = new SqlCommand(a, con);
                cmd.Parameters.AddWithValue("@Cust_MobileNo", txtCONTACT.Text.Trim());
                da = new SqlDataAdapter(cmd);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If several customers share a number, only the first returned row is used.
                    txtCARD.Text = ds.Tables[0].Rows[0]["Cust_Identifier"].ToString();
                    txtCUSTNAME.Text = ds.Tables[0].Rows[0]["Cust_Name"].ToString();
                    // A null Point becomes "" through DBNull.ToString and is shown as "0.00".
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Point"].ToString()))
                    { txtTPOINT.Text = "0.00"; }
                    else
                    { txtTPOINT.Text = ds.Tables[0].Rows[0]["Point"].ToString(); }
                }
                else
                { txtCARD.Text = ""; txtCUSTNAME.Text = ""; txtTPOINT.Text = "0.00"; }

                // This lookup uses txtCARD as the first query just filled it, so it must stay
                // after that query. When the number matches no customer, txtCARD and txtCUSTNAME
                // are cleared.
                string b = "select UPoint,DAmt from APOS_USEDPoint where Mobile_No=@Mobile_No and Card_No=@Card_No";
                // When the customer lookup matched nothing, this query runs with an empty card
                // number.
                cmd = new SqlCommand(b, con);
                cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                da = new SqlDataAdapter(cmd);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Null used-point or discount values are shown as "0.00", the same as when no
                    // row exists.
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["UPoint"].ToString()))
                    { txtUPOINT.Text = "0.00"; }
                    else
                    { txtUPOINT.Text = ds.Tables[0].Rows[0]["UPoint"].ToString(); }

                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAmt"].ToString()))
                    { txtDISCOUNT.Text = "0.00"; }
                    else
                    { txtDISCOUNT.Text = ds.Tables[0].Rows[0]["DAmt"].ToString(); }
                }
                else
                { txtUPOINT.Text = "0.00"; txtDISCOUNT.Text = "0.00"; }                
            }
            catch (SqlException sex)
            { sex.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
        /// control does.
        /// </summary>
        private void USEPOINTDISCOUNT_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next tab stop in TabIndex order, wrapping at the end. The
            // name and total-point boxes have TabStop off, so they are skipped. SuppressKeyPress
            // stops the Enter key from reaching the focused control.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the Close buttons before closing the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base form dispose its
        /// controls.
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
        /// Creates the controls, sets the tab order and KeyPreview, and attaches the Load, KeyDown,
        /// TextChanged, KeyPress and Click handlers above. The five grid columns created here are
        /// the ones dgvBIND maps by index.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(USEPOINTDISCOUNT));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtCONTACT = new TextBox();
            this.txtCARD = new TextBox();
            this.txtCUSTNAME = new TextBox();
            this.txtTPOINT = new TextBox();
            this.txtUPOINT = new TextBox();
            this.txtDISCOUNT = new TextBox();
            this.btnSAVE = new Button();
            this.btnRESET = new Button();
            this.btnDELETE = new Button();
            this.btnCLOSE = new Button();
            this.dgvPDISC = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvPDISC)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(658, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(137, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 19);
            this.label1.TabIndex = 20;
            this.label1.Text = "MOBILE NO.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(137, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 19);
            this.label2.TabIndex = 21;
            this.label2.Text = "CARD NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(137, 89);
            this.label3.Name = "label3";
            this.label3.Size = new Size(134, 19);
            this.label3.TabIndex = 22;
            this.label3.Text = "CUSTOMER NAME";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(137, 118);
            this.label4.Name = "label4";
            this.label4.Size = new Size(103, 19);
            this.label4.TabIndex = 23;
            this.label4.Text = "TOTAL POINT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(137, 147);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 19);
            this.label5.TabIndex = 24;
            this.label5.Text = "USE POINT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(137, 176);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 19);
            this.label6.TabIndex = 25;
            this.label6.Text = "DISCOUNT";
            // 
            // txtCONTACT
            // 
            this.txtCONTACT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCONTACT.Location = new Point(275, 57);
            this.txtCONTACT.Name = "txtCONTACT";
            this.txtCONTACT.Size = new Size(169, 27);
            this.txtCONTACT.TabIndex = 2;
            this.txtCONTACT.TextChanged += new EventHandler(this.txtCONTACT_TextChanged);
            this.txtCONTACT.KeyPress += new KeyPressEventHandler(this.txtCONTACT_KeyPress);
            // 
            // txtCARD
            // 
            this.txtCARD.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCARD.Location = new Point(275, 28);
            this.txtCARD.Name = "txtCARD";
            this.txtCARD.Size = new Size(244, 27);
            this.txtCARD.TabIndex = 1;
            // 
            // txtCUSTNAME
            // 
            this.txtCUSTNAME.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCUSTNAME.Location = new Point(275, 86);
            this.txtCUSTNAME.Name = "txtCUSTNAME";
            this.txtCUSTNAME.Size = new Size(244, 27);
            this.txtCUSTNAME.TabIndex = 3;
            this.txtCUSTNAME.TabStop = false;
            // 
            // txtTPOINT
            // 
            this.txtTPOINT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTPOINT.Location = new Point(275, 115);
            this.txtTPOINT.Name = "txtTPOINT";
            this.txtTPOINT.Size = new Size(115, 27);
            this.txtTPOINT.TabIndex = 4;
            this.txtTPOINT.TabStop = false;
            this.txtTPOINT.TextAlign = HorizontalAlignment.Right;
            // 
            // txtUPOINT
            // 
            this.txtUPOINT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUPOINT.Location = new Point(275, 144);
            this.txtUPOINT.Name = "txtUPOINT";
            this.txtUPOINT.Size = new Size(115, 27);
            this.txtUPOINT.TabIndex = 5;
            this.txtUPOINT.TextAlign = HorizontalAlignment.Right;
            this.txtUPOINT.KeyPress += new KeyPressEventHandler(this.txtUPOINT_KeyPress);
            // 
            // txtDISCOUNT
            // 
            this.txtDISCOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDISCOUNT.Location = new Point(275, 173);
            this.txtDISCOUNT.Name = "txtDISCOUNT";
            this.txtDISCOUNT.Size = new Size(115, 27);
            this.txtDISCOUNT.TabIndex = 6;
            this.txtDISCOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtDISCOUNT.KeyPress += new KeyPressEventHandler(this.txtDISCOUNT_KeyPress);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ControlLightLight;
            this.btnSAVE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = POS.Properties.Resources.save1;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(275, 204);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 7;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ControlLightLight;
            this.btnRESET.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = POS.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(359, 204);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 8;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ControlLightLight;
            this.btnDELETE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = POS.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(443, 204);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 45);
            this.btnDELETE.TabIndex = 9;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(527, 204);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 10;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // dgvPDISC
            // 
            this.dgvPDISC.AllowUserToAddRows = false;
            this.dgvPDISC.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvPDISC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPDISC.ColumnHeadersHeight = 30;
            this.dgvPDISC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPDISC.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvPDISC.EnableHeadersVisualStyles = false;
            this.dgvPDISC.Location = new Point(2, 253);
            this.dgvPDISC.Name = "dgvPDISC";
            this.dgvPDISC.Size = new Size(654, 219);
            this.dgvPDISC.TabIndex = 36;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Customer Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 170;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Card No";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Mobile No";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Point";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Disc. Amount";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;
            // 
            // USEPOINTDISCOUNT
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(658, 474);
            this.Controls.Add(this.dgvPDISC);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtDISCOUNT);
            this.Controls.Add(this.txtUPOINT);
            this.Controls.Add(this.txtTPOINT);
            this.Controls.Add(this.txtCUSTNAME);
            this.Controls.Add(this.txtCARD);
            this.Controls.Add(this.txtCONTACT);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "USEPOINTDISCOUNT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "USE POINT AS DISCOUNT";
            this.Load += new EventHandler(this.USEPOINTDISCOUNT_Load);
            this.KeyDown += new KeyEventHandler(this.USEPOINTDISCOUNT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvPDISC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
