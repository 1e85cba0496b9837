/*
 * Manages discount setup for one POS code and firm, backed by SQL Server tables. On load it reads
 * a session span, the firm name and a starting date from the owning window's caption. It then
 * builds one SqlConnection and fills the category, POS code, group and discount-code lists, with
 * the group and discount-code queries keyed to the POS code selected first. Two scope radio
 * buttons reshape the single grid. The all-items choice lists group codes with editable percent
 * and amount columns. The item-wise choice lists items, joined with their saved discount rows when
 * the chosen discount code already exists. The handlers share the con, da and dt fields, replace
 * the adapter and table on each query, and close the connection in their finally blocks.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Mime;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Connection shared by every handler here. The load handler builds it from the DataLAccess
        /// connection string. Adapter fills open and close it on their own, and only the item-wise
        /// existence check opens it by hand.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Reused query objects. Each query assigns a fresh adapter and a fresh DataSet or
        /// DataTable, so the grid stays bound to whichever table the last scope query produced.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Asked to create its connection in the load handler; afterwards only its SqlCon
        /// connection string is read.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        TextBox tb;
        ToolTip tooltip = new ToolTip();
        public string discounttype;
        public string flag;
        public string status;
        public string disctype;
        public string type;
        public string chkitem;
        public string day;
        public string grpcode;
        public string disc;
        public string discamt;
        public string itemcode;
        public string catcode;
        public string billed;
        public string fqty;
        public string fitem;
        public string hrate;
        public string code;
        public string catname;
        public string appon;
        /// <summary>
        /// Set in the load handler to the first digits-hyphen-digits run found in the owner's
        /// caption after the "--" marker. It is empty when the caption has no such run.
        /// </summary>
        public string session;
        /// <summary>
        /// Firm name cut from the owner's caption between "-&gt;" and "-@-". Every query in this
        /// form filters on it.
        /// </summary>
        public string firm;
        public string offbilled;
        public string offdiscount;
        public string offdiscamt;
        public string offbilleds;
        public string offdiscounts;
        public string offdiscamts;

        private System.ComponentModel.IContainer components;
        private TextBox textBox2;
        private TextBox textBox5;
        private TextBox textBox4;
        private TextBox textBox3;
        /// <summary>
        /// Grid shared by both scope views. Its designer columns are addressed by index 0 to 15,
        /// and each scope handler rewrites headers, widths, visibility and bindings before
        /// assigning the data source.
        /// </summary>
        private DataGridView dgvDISCOUNT;
        private Panel panel1;
        private GroupBox grbRange;
        private TextBox txtTo;
        private TextBox txtFrom;
        private Label label14;
        private Label label15;
        private GroupBox grbType;
        private RadioButton rbtnFixed;
        private RadioButton rbtnOpen;
        private GroupBox grbAppOn;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private TextBox txtDiscount;
        private GroupBox grbFilter;
        private Label label16;
        private ComboBox cmbGrp;
        private Label label17;
        private ComboBox cmbCat;
        private ComboBox cmbStatus;
        private Panel panel5;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker6;
        private DateTimePicker dateTimePicker7;
        private DateTimePicker dateTimePicker8;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private GroupBox grbDW;
        private CheckedListBox checkedListBox2;
        private TextBox txtDescription;
        private CheckBox chkAllItems;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private ComboBox cmbDisc;
        private ComboBox cmbPCode;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Button btnSave;
        private Button btnReset;
        private Button btnClose;
        private Button btnDelete;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private RadioButton rbtnIDESC;
        private RadioButton rbtnITEMCODE;
        private TextBox txtGRIDSEARCH;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rbtnIBARCODE;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewCheckBoxColumn Column16;

        public DiscountMaster()
        {
            InitializeComponent();
        }

        //Start Coading For Disable The Close Button Function
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Intercepts window messages before normal handling. For WM_SYSCOMMAND, the low four
            // bits of WParam are masked off because Windows uses them internally, and the rest is
            // compared with SC_CLOSE (0xF060). On a match the method returns without calling the
            // base, so a close request from the title bar, the system menu or Alt+F4 is dropped.
            int Msg = m.Msg;
            if (Msg == 0x0112)
            { //WM_SYSCOMMAND

                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF060)
                {
                    return;
                }
            }
            // All other messages go through normal handling, including other system commands such
            // as move or minimize.
            base.WndProc(ref m);
        }
        //End Coading For Disable The Close Button Function

        private void discount_master_Load(object sender, EventArgs e)
        {
            // Owner.Text is read first, so the form expects to be shown with an owner whose
            // caption carries the session, firm and date markers. Without an owner, control goes
            // straight to the general catch.
            try
            {
                //Start Coading For Session

                string formText = Owner.Text;
                // IndexOf finds the first "--", and adding one starts the substring at its second
                // hyphen. When "--" is absent, IndexOf returns -1, so the whole caption is
                // searched. Example: "Sales --5-6" gives the substring "-5-6", and the regex then
                // yields "5-6".
                string subString = formText.Substring(formText.IndexOf("--") + 1);
                Regex rx = new Regex(@"(\d+)[-](\d+)");
                Match ma = rx.Match(subString);
                // Match.Value is an empty string when nothing matched, so session holds text
                // rather than null after this line.
                session = ma.Value;

                // The lazy group takes the shortest text between a "->" and the next "-@-". For
                // "x-> Main -@- y" the group is " Main ", and Trim leaves "Main". With no match,
                // Groups[1].Value is empty.
                string firmRegex = @"->(.*?)-@-";
                Match firmMatch = Regex.Match(formText, firmRegex);
                firm = firmMatch.Groups[1].Value.Trim();

                //End Coading For Session

                //Start Coading For Establish Connection
                dlac.CreateConnection();
                // A separate SqlConnection is built from the connection string instead of reusing
                // dlac.SqlCon. It is not opened here, because each adapter fill below opens and
                // closes it as needed.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                //End Coading For Establish Connection

                //Start Coading For DateTimePicker

                Regex ra = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                // The first run of three slash-separated numbers anywhere in the full caption
                // becomes the starting text of both date pickers 8 and 7.
                Match mm = ra.Match(formText);
                dateTimePicker8.Text = mm.Value;
                dateTimePicker7.Text = mm.Value;

                //End Coading For DateTimePicker

                //Start Coading For Preview
                grbAppOn.Visible = true;
                // Only the applied-on group shows at first. The type and range groups appear once
                // a scope radio button is checked.
                grbType.Visible = false;
                grbRange.Visible = false;
                //End Coading For Preview

                cmbPCode.Focus();

                //Start Coading For Fill Category Name

                string id = "select Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                // Categories are bound only when rows come back; with an empty result the combo
                // keeps what it had. SelectedIndex -1 leaves no category chosen.
                da = new SqlDataAdapter(id, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCat.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCat.DisplayMember = "Item_Description";
                    cmbCat.SelectedIndex = -1;
                }

                //End Coading For Fill Category Name

                //Start Coading For POSCode

                string g = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                // SelectedIndex 0 picks the first POS code. The group and discount-code queries
                // below read it back through cmbPCode.Text. With no rows the combo is not bound,
                // and those queries use whatever text it holds.
                da = new SqlDataAdapter(g, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPCode.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPCode.DisplayMember = "POS_Code";
                    cmbPCode.SelectedIndex = 0;
                }

                //End Coading For POSCode

                //Start Coading For Fill Group Master

                string s = "select GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                // Runs after the POS code list is bound above, so @POS_Code takes the POS code
                // selected there.
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbGrp.DataSource = ds.Tables["APOS_Group_Master"];
                    cmbGrp.DisplayMember = "GroupCode";
                    cmbGrp.SelectedIndex = -1;
                }

                //End Coading For Fill Group Master

                //Start Coading For Discount Code

                string h = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm order by Discount_Code";
                // Lists the discount codes already saved for this POS code and firm, without
                // duplicates and in sorted order, with none preselected. The item-wise handler
                // later checks the text in this combo to choose between saved discounts and a
                // plain item list.
                da = new SqlDataAdapter(h, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Discount_Master");
                if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                {
                    cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                    cmbDisc.DisplayMember = "Discount_Code";
                    cmbDisc.SelectedIndex = -1;
                }

                //End Coading For Discount Code

                //Start Coading For Set Day

                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                {
                    // Every entry of the checked list starts ticked.
                    checkedListBox2.SetItemChecked(i, true);
                }

                //End Coading For Set Day
            }

            //Start Coading For Catch

            catch (SqlException ex)
            {
                // SQL errors show the full exception text, stack trace included, under the title
                // Error 133. Any other exception, such as one from a missing owner, falls to the
                // next block.
                MessageBox.Show(ex.ToString(), "Error 133", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error 137", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //End Coading For Catch

            finally
            {
                // Closing an already closed SqlConnection has no effect, so this matters only if
                // the connection was left open.
                con.Close();
            }
        }

        /// <summary>
        /// The body is empty, so closing the form runs no cleanup here.
        /// </summary>
        private void discount_master_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires both when a button is checked and when it is unchecked. This
        /// handler does not test Checked, so every change of radioButton8 hides the range group.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            grbRange.Visible = false;
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // Likewise, every change of radioButton9, checked or unchecked, shows the range group.
            grbRange.Visible = true;
        }

        //Start Coading For All Item

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            // All-items scope. It acts only when the button becomes checked; on the unchecked
            // transition only the finally close runs.
            try
            {
                if (radioButton13.Checked == true)
                {
                    // Category and group text are emptied before the grid is reloaded with one row
                    // per group.
                    cmbCat.Text = "";
                    cmbGrp.Text = "";

                    grbAppOn.Visible = true;
                    grbType.Visible = true;
                    grbRange.Visible = true;

                    label18.Visible = true;
                    label21.Visible = true;
                    dateTimePicker6.Visible = true;
                    dateTimePicker5.Visible = true;
                    label22.Visible = true;
                    txtDiscount.Visible = true;
                    chkAllItems.Visible = true;

                    // Preselects the first applied-on option and the open discount type. Any
                    // CheckedChanged handlers on those buttons run at this point, before the grid
                    // is rebound.
                    radioButton10.Checked = true;
                    rbtnOpen.Checked = true;

                    // Distinct group codes for the current POS code and firm become the grid rows,
                    // one per group.
                    string d = "select distinct GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(d, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // With auto-generation off, only the designer columns appear. Column 0 is
                    // bound to GroupCode, and columns 1 and 2 are relabelled and made editable for
                    // a percent and an amount per group.
                    dgvDISCOUNT.AutoGenerateColumns = false;

                    dgvDISCOUNT.Columns[0].HeaderText = "Group Name";
                    dgvDISCOUNT.Columns[0].Width = 130;
                    dgvDISCOUNT.Columns[0].DataPropertyName = "GroupCode";

                    dgvDISCOUNT.Columns[1].HeaderText = "Disc.(%)";
                    dgvDISCOUNT.Columns[1].Width = 70;
                    dgvDISCOUNT.Columns[1].ReadOnly = false;

                    dgvDISCOUNT.Columns[2].HeaderText = "Disc.(Amt.)";
                    dgvDISCOUNT.Columns[2].Width = 80;
                    dgvDISCOUNT.Columns[2].ReadOnly = false;

                    // Columns 3 to 15 are hidden, leaving columns 0 to 2 on screen. The item-wise
                    // handler makes 2 to 14 visible again.
                    dgvDISCOUNT.Columns[3].Visible = false;
                    dgvDISCOUNT.Columns[4].Visible = false;
                    dgvDISCOUNT.Columns[5].Visible = false;
                    dgvDISCOUNT.Columns[6].Visible = false;
                    dgvDISCOUNT.Columns[7].Visible = false;
                    dgvDISCOUNT.Columns[8].Visible = false;
                    dgvDISCOUNT.Columns[9].Visible = false;
                    dgvDISCOUNT.Columns[10].Visible = false;
                    dgvDISCOUNT.Columns[11].Visible = false;
                    dgvDISCOUNT.Columns[12].Visible = false;
                    dgvDISCOUNT.Columns[13].Visible = false;
                    dgvDISCOUNT.Columns[14].Visible = false;
                    dgvDISCOUNT.Columns[15].Visible = false;

                    // The data source is assigned after the column layout is in place.
                    dgvDISCOUNT.DataSource = dt;
                }
            }
            catch (SqlException ex)
            {
                // Errors here show the full exception text with no title.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        //End Coading For All Item

        //Start Coading For Item Wise

        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            // Item-wise scope, acting only when the button becomes checked. It shows the same
            // date, discount and range controls as the all-items view, clears all three applied-on
            // options, and enables and empties the group and category filters.
            try
            {
                if (radioButton14.Checked == true)
                {
                    grbAppOn.Visible = true;
                    grbType.Visible = true;
                    grbRange.Visible = true;

                    label18.Visible = true;
                    label21.Visible = true;
                    dateTimePicker6.Visible = true;
                    dateTimePicker5.Visible = true;
                    label22.Visible = true;
                    txtDiscount.Visible = true;
                    chkAllItems.Visible = true;

                    radioButton10.Checked = false;
                    radioButton11.Checked = false;
                    radioButton12.Checked = false;
                    cmbGrp.Enabled = true;
                    cmbCat.Enabled = true;
                    cmbCat.Text = "";
                    cmbGrp.Text = "";

                    //Start Coading For Check Using Variable
                    con.Open();
                    string s = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(s, con);
                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);

                    SqlDataReader dr = cmd.ExecuteReader();
                    // c is true when the discount code already has saved rows. An empty or unknown
                    // code gives false and leads to the plain item list below.
                    bool c = dr != null && dr.HasRows;
                    con.Close();

                    //End Coading For Check Using Variable

                    //Start Coading For Check Condition
                    if (c == true)
                    {
                        // Fetches each item's code, description and rate with the discount,
                        // free-quantity, happy-rate, offer and active columns of this discount
                        // code, ordered by item code. The join is a RIGHT JOIN, but the WHERE
                        // clause tests discount-table columns, which are NULL on unmatched item
                        // rows. So only items that have a row under this discount code are
                        // returned.
                        string rx = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                        da = new SqlDataAdapter(rx, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // With no rows, the grid keeps its previous columns and data.
                        if (dt.Rows.Count > 0)
                        {
                            // Columns 0 to 14 are bound in order to the first fifteen result
                            // columns and made visible. Active, the sixteenth result column, gets
                            // no grid column here, and column 15 keeps its current visibility.
                            dgvDISCOUNT.AutoGenerateColumns = false;

                            dgvDISCOUNT.Columns[0].HeaderText = "Code";
                            dgvDISCOUNT.Columns[0].Width = 70;
                            dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                            dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                            dgvDISCOUNT.Columns[1].Width = 130;
                            dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                            dgvDISCOUNT.Columns[2].Visible = true;
                            dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                            dgvDISCOUNT.Columns[2].Width = 80;
                            dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                            dgvDISCOUNT.Columns[3].Visible = true;
                            dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                            dgvDISCOUNT.Columns[3].Width = 70;
                            dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                            dgvDISCOUNT.Columns[4].Visible = true;
                            dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                            dgvDISCOUNT.Columns[4].Width = 80;
                            dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                            dgvDISCOUNT.Columns[5].Visible = true;
                            dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                            dgvDISCOUNT.Columns[5].Width = 60;
                            dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                            dgvDISCOUNT.Columns[6].Visible = true;
                            dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                            dgvDISCOUNT.Columns[6].Width = 55;
                            dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                            dgvDISCOUNT.Columns[7].Visible = true;
                            dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                            dgvDISCOUNT.Columns[7].Width = 70;
                            dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                            dgvDISCOUNT.Columns[8].Visible = true;
                            dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                            dgvDISCOUNT.Columns[8].Width = 80;
                            dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                            dgvDISCOUNT.Columns[9].Visible = true;
                            dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                            dgvDISCOUNT.Columns[9].Width = 55;
                            dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                            dgvDISCOUNT.Columns[10].Visible = true;
                            dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                            dgvDISCOUNT.Columns[10].Width = 70;
                            dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                            dgvDISCOUNT.Columns[11].Visible = true;
                            dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                            dgvDISCOUNT.Columns[11].Width = 80;
                            dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                            dgvDISCOUNT.Columns[12].Visible = true;
                            dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                            dgvDISCOUNT.Columns[12].Width = 75;
                            dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                            dgvDISCOUNT.Columns[13].Visible = true;
                            dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                            dgvDISCOUNT.Columns[13].Width = 75;
                            dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                            dgvDISCOUNT.Columns[14].Visible = true;
                            dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                            dgvDISCOUNT.Columns[14].Width = 80;
                            dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                            dgvDISCOUNT.DataSource = dt;
                        }

                    }

                    //End Coading For Check Condition

                    //Start Coading For Blank Condition

                    else
                    {
                        // No saved rows for this code: every item of the POS code and firm is
                        // listed with only its code, description and rate.
                        string rx = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(rx, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // The layout matches the saved-discount branch. However, columns 3 to
                            // 14 name fields this query does not return, so those cells start
                            // empty for every item.
                            dgvDISCOUNT.AutoGenerateColumns = false;

                            dgvDISCOUNT.Columns[0].HeaderText = "Code";
                            dgvDISCOUNT.Columns[0].Width = 70;
                            dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                            dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                            dgvDISCOUNT.Columns[1].Width = 130;
                            dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                            dgvDISCOUNT.Columns[2].Visible = true;
                            dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                            dgvDISCOUNT.Columns[2].Width = 80;
                            dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                            dgvDISCOUNT.Columns[3].Visible = true;
                            dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                            dgvDISCOUNT.Columns[3].Width = 70;
                            dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                            dgvDISCOUNT.Columns[4].Visible = true;
                            dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                            dgvDISCOUNT.Columns[4].Width = 80;
                            dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                            dgvDISCOUNT.Columns[5].Visible = true;
                            dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                            dgvDISCOUNT.Columns[5].Width = 60;
                            dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                            dgvDISCOUNT.Columns[6].Visible = true;
                            dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                            dgvDISCOUNT.Columns[6].Width = 55;
                            dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                            dgvDISCOUNT.Columns[7].Visible = true;
                            dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                            dgvDISCOUNT.Columns[7].Width = 70;
                            dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                            dgvDISCOUNT.Columns[8].Visible = true;
                            dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                            dgvDISCOUNT.Columns[8].Width = 80;
                            dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                            dgvDISCOUNT.Columns[9].Visible = true;
                            dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                            dgvDISCOUNT.Columns[9].Width = 55;
                            dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                            dgvDISCOUNT.Columns[10].Visible = true;
                            dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                            dgvDISCOUNT.Columns[10].Width = 70;
                            dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                            dgvDISCOUNT.Columns[11].Visible = true;
                            dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                            dgvDISCOUNT.Columns[11].Width = 80;
                            dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                            dgvDISCOUNT.Columns[12].Visible = true;
                            dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                            dgvDISCOUNT.Columns[12].Width = 75;
                            dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                            dgvDISCOUNT.Columns[13].Visible = true;
                            dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                            dgvDISCOUNT.Columns[13].Width = 75;
                            dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                            dgvDISCOUNT.Columns[14].Visible = true;
                            dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                            dgvDISCOUNT.Columns[14].Width = 80;
                            dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                            dgvDISCOUNT.DataSource = dt;
                        }

                    }
                }

                //End Coading For Blank Condition
            }

            //Start Coading For Catch

            catch (SqlException ex)
            {
                // Only the message text is shown here: under Error 399 for SQL failures and under
                // Error 403 for anything else.
                MessageBox.Show(ex.Message, "Error 399", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 403", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            //End Coading For Catch

            finally
            {
                // Closes the connection on every path, including when the existence check threw
                // before its own Close ran.
                con.Close();
            }
        }

        //End Coading For Item Wise
    }
}
