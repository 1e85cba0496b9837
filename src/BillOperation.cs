/*
 * Backs a full-screen, immovable Windows form for working on bills at a point of sale. It reads
 * session, firm and date out of the MDI parent's title bar and loads lookup data from SQL Server.
 * The constructor builds a private connection. Load then parses the title, binds the POS and bank
 * combo boxes, resolves a stock location, reads two per-machine attribute flags and finally asks a
 * stored procedure for the current voucher number. Firm, session and cmbPOS.Text feed most
 * queries, so LData must run before Load, and the POS combo must be bound before the location and
 * voucher lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using POS.Class;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Builds the form's own connection and sizes the form to the primary screen's working
        /// area, which together with WndProc keeps it filling the screen in place.
        /// </summary>
        public BillOperation()
        {
            // CreateConnection runs first so dlac.SqlCon is read only after it. con then takes
            // just that connection string, making it a separate SqlConnection object, so opening
            // and closing con here does not act on SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Set after InitializeComponent so it replaces whatever size the designer assigned.
            // The working area excludes the taskbar.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;

        }
        /// <summary>
        /// Swallows the system command that moves the window, so the title bar cannot be dragged
        /// and Move from the system menu does nothing. Every other message goes to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (message.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of wParam are used internally by Windows, so they are
                    // masked off before comparing. For example 0xF012 becomes 0xF010 and is
                    // blocked too.
                    int command = message.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref message);
        }
        #region Declaration
        /// <summary>
        /// Replaced in the constructor. Every query below runs on this connection, and Load and
        /// both voucher methods close it in their finally blocks.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// cmd, da and ds are reused for each query in turn, so each new assignment discards the
        /// previous result. Values must be read out before the next query runs.
        /// </summary>
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds, dsCUST;
        private DataTable dt;
        /// <summary>
        /// Holds the SQL text of whichever query Load is currently building.
        /// </summary>
        public string str;
        public string typeset = "";
        public string licode = "";
        public string s_no;
        public string b_no;
        public string code;
        public string desc;
        public string quan;
        public string stoatl;
        public string disc;
        public string rate;
        public string pcode;
        public string stotal;
        public string date;
        /// <summary>
        /// Defaults to "1", but Load overwrites it with the UCHILDTYPE value read from the INI
        /// file.
        /// </summary>
        public string uchildtype = "1";
        /// <summary>
        /// Holds the Active text of the Same MRP attribute and falls back to "False" when no
        /// attribute row comes back.
        /// </summary>
        public string samemrp = "False";
        public string refno;
        public string voucher;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// userlevel is set by LData and decides in Load whether the date picker is editable.
        /// </summary>
        public string msmode, userlevel;
        public string pos, qoh1, cashHand, sdate, bdate;
        public string iqoh, assignloc, session, operat, mip, mname, pcpos;
        public string firm;
        public string getsettmode;
        public string offer, acr, pbcoupon, staffcredit, mpcredit, llcard, membercredit;

        public string cash2, cash3, cash4, mscheck, credit, checksettmode, bchand1;
        public string cashpayment, ccredit, custcredit, cheque1;
        public string tranamt;
        public string rsltqoh;
        public string ifqty1;
        public string iqoh1;
        public string ifqty;
        public string defloc;
        public double iqoh2;
        public double ifqty2;
        public double qoh;
        public double qoh2;
        public string settmode, settamount;
        public string custsett, arsettmode;
        public string getmemcard, getmemamt;
        public double trqoh;
        public double trfqty;
        public double getmemval;
        public double setmemval, getcrdval;
        public int no;
        public double cash, crcard, custcrdt, cheque;
        #endregion

        #region Controls
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripButton2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private DataGridView dataGridView1;
        private TabPage tabPage3;
        private TabPage tabPage5;
        private Panel panel4;
        private Button btnUBSClose;
        private Button btnOk;
        private DataGridView dgvUBS;
        private Panel panel7;
        private Button btnBClose;
        private Button btrnBOk;
        private Panel panel10;
        private Button btnUBClose;
        private Button btnUBOk;
        private DataGridView dgvUBC;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private ComboBox cmbComment;
        private TextBox txtUCName;
        private TextBox txtCCode;
        private Label label24;
        private Label label20;
        private Label label19;
        private TextBox txtComment;
        private PictureBox pictureBox2;
        private TextBox txtBCustName;
        private Label label32;
        private Label label29;
        private Label label28;
        private PictureBox pictureBox3;
        private ComboBox cmbUBComments;
        private TextBox txtUBCustName;
        private TextBox txtUBCustId;
        private Label label35;
        private Label label34;
        private Label label33;
        private Panel panel3;
        private TextBox txtRemark;
        private GroupBox groupBox5;
        private Label label13;
        private ComboBox cmbTBName;
        private TextBox txtTAmt;
        private Label label31;
        private GroupBox groupBox4;
        private CheckBox chkMSMode;
        private Label label11;
        private TextBox txtCash;
        private Label label22;
        private Label label23;
        private Label label21;
        private TextBox txtCredit;
        private TextBox txtCheque;
        private TextBox txtCustCredit;
        private GroupBox groupBox3;
        private TextBox txtChequeNo;
        private Label label8;
        private Label label30;
        private ComboBox cmbCBank;
        private GroupBox groupBox2;
        private Label label17;
        private PictureBox pictureBox1;
        private TextBox textBox5;
        private TextBox txtCName;
        private Label label16;
        private TextBox textBox11;
        private Label label9;
        private GroupBox groupBox1;
        private ComboBox cmbSMode;
        private TextBox txtSAmt;
        private Label label7;
        private Label label6;
        private Label label10;
        private TextBox txtTSBAmt;
        private Panel panel2;
        private TextBox txtVoucher;
        private Label label5;
        private TextBox txtBalAmt;
        private Label label4;
        private TextBox txtGrossPay;
        private Label label3;
        private ComboBox cmbBillNo;
        private Label label2;
        private ComboBox cmbPOS;
        private Label label1;
        private Panel panel5;
        private TextBox txtNTotal;
        private Label label18;
        private ComboBox cmbUBillNo;
        private Label label15;
        private ComboBox cmbUPOS;
        private Label label14;
        private Panel panel8;
        private TextBox txtNAmt;
        private Label label27;
        private ComboBox cmbBBillNo;
        private Label label26;
        private ComboBox cmbBPOS;
        private Label label25;
        private Panel panel11;
        private TextBox txtUBNAmt;
        private Label label36;
        private ComboBox cmbUBBillNo;
        private Label label37;
        private ComboBox cmbUBPOS;
        private Label label38;
        private Button btnClose;
        private Button btnNextBill;
        private Button btnSave;
        public ComboBox cmbCCode;
        public TextBox txtBCId;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private Label label12;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label39;
        private DataGridView dgvBC;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column32;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column15;
        #endregion

        #region PassValues
        /// <summary>
        /// Writes a customer id and name into cmbCCode and txtCName. Only Text is assigned, so no
        /// list item is selected and TextChanged fires on both controls.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbCCode.Text = id;
            txtCName.Text = nm;
        }
        /// <summary>
        /// Same as PassValue, but fills txtBCId and txtBCustName.
        /// </summary>
        public void PassValue1(string code, string nm)
        {
            txtBCId.Text = code;
            txtBCustName.Text = nm;
        }
        /// <summary>
        /// Same pattern for txtUBCustId and txtUBCustName.
        /// </summary>
        public void PassCustCode(string code, string nm)
        {
            txtUBCustId.Text = code;
            txtUBCustName.Text = nm;
        }
        #endregion

        #region LoadData
        /// <summary>
        /// Must be called before the form loads, because Load reads userlevel. If it is left null,
        /// Load falls to the else branch and disables the date picker.
        /// </summary>
        public void LData(string level)
        {
            userlevel = level;
        }

        /// <summary>
        /// Runs the whole start-up sequence inside one try. The first failure stops every later
        /// step, shows its message and skips the voucher lookup.
        /// </summary>
        private void Bill_Operation_Load(object sender, EventArgs e)
        {
            try
            {
                #region LoadTextValue
                // The parent's title carries session, firm and date. If MdiParent is null this
                // throws and lands in the generic catch.
                string fmold = this.MdiParent.Text;
                // IndexOf returns -1 when "--" is absent, so half becomes 0 and the whole title is
                // searched. When the pair is present, the search starts at its second dash.
                int half = fmold.IndexOf("--") + 1;
                string fmold1 = fmold.Substring(half);
                // Takes the first digits-dash-digits run after that point as the session. For
                // example, "X--12-34 ..." gives fmold1 "-12-34 ..." and session "12-34". Value is
                // empty if nothing matches.
                Regex rex = new Regex(@"(\d+)[-](\d+)");
                Match ratt = rex.Match(fmold1);
                session = ratt.Value;   
                // Captures the shortest text between "->" and the next "-@-", trimmed, as the
                // firm. With no match Groups[1].Value is an empty string, and that is what every
                // firm-filtered query then uses.
                string pattern = @"->(.*?)-@-";
                Match m = Regex.Match(fmold, pattern);
                string fm = m.Groups[1].Value.Trim();
                firm = fm;
                // The first run of three slash-separated digit groups becomes date. It is searched
                // on the full title, not on fmold1.
                Regex rex1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match ratt1 = rex1.Match(fmold);
                string fold2 = ratt1.Value;
                date = fold2;
                // Both branches show the parsed date, but only "T" and "Admin" users may change
                // it.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    dateTimePicker1.Text = date;
                    dateTimePicker1.Enabled = true;
                }
                else
                {
                    dateTimePicker1.Text = date;
                    dateTimePicker1.Enabled = false;
                }
                Login lg = (Login)this.MdiParent;
                // Cleared at start so no designer text shows before anything fills them.
                label42.Text = "";
                label43.Text = "";
                // The split-payment fields start hidden. checkBox1_CheckedChanged shows them when
                // chkMSMode is ticked.
                label11.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label21.Visible = false;
                txtCash.Visible = false;
                txtCredit.Visible = false;
                txtCustCredit.Visible = false;
                txtCheque.Visible = false;
                // Adds or removes columns so each of the three grids has exactly nine.
                dgvBC.ColumnCount = 9; dgvUBC.ColumnCount = 9; dgvUBS.ColumnCount = 9;
                // Focus moves on to cmbBillNo at the end of a successful load. If an exception
                // stops Load early, focus stays here.
                this.ActiveControl = cmbPOS;
                // The machine name scopes the attribute lookups below to this computer.
                mname = System.Environment.MachineName;
                // Reads UCHILDTYPE from the BSET section of a fixed-path INI file, replacing the
                // "1" default.
                IniFile lu = new IniFile(@"C:\RENTARO\BPLUS.ini");
                uchildtype = lu.IniReadValue("BSET", "UCHILDTYPE");

                #endregion

                #region DefLocation
                str = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // DataSource is set after DisplayMember and then index 0 is selected, so
                // cmbPOS.Text holds the first POS code. The location query and GETVOUCHERSERIES
                // both read that text. With no rows, the combo keeps its prior text.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; cmbPOS.SelectedIndex = 0;
                }
                // The firm-wide default location is used only as a fallback. assignloc stays null
                // when no default row exists.
                str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // A location assigned to the selected POS takes precedence over the firm default.
                // Only the first row is used if several come back, and defloc ends up null when
                // neither query finds a row.
                str = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                #endregion

                #region LoadComboBox
                // The bank list is queried twice into separate DataSets so the two combos bind to
                // different tables. Sharing one table would tie their selections together through
                // the form's BindingContext. SelectedIndex -1 leaves each combo blank until the
                // user picks.
                str = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbTBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbTBName.DisplayMember = "Bank_Name"; cmbTBName.SelectedIndex = -1;
                }
                str = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbCBank.DataSource = ds.Tables["AUTO_Bank"];
                    cmbCBank.DisplayMember = "Bank_Name"; cmbCBank.SelectedIndex = -1;
                }
                #endregion

                #region Attributes
                // ATTRIBUTESRECORD is called once per attribute name, with the machine and firm.
                // The Active column is compared as text, so only the exact string "True" shows the
                // multiple-settlement checkbox, and it then starts unchecked.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Multiple Settlement Mode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    mscheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (mscheck == "True")
                    {
                        chkMSMode.Visible = true;
                        chkMSMode.Checked = false;
                    }
                    else
                    {
                        chkMSMode.Visible = false;
                    }
                }
                else
                {
                    chkMSMode.Visible = false;
                }

                // Same procedure for Same MRP, but here the raw Active text is kept in samemrp
                // rather than tested.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    samemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }
                #endregion
                // Runs last because it needs session, firm and the bound POS code. If any earlier
                // step throws, this call is skipped and txtVoucher keeps its prior text.
                GETVOUCHERSERIES();
                this.ActiveControl = cmbBillNo;
            }


            catch (SqlException s)
            {
                MessageBox.Show(s.Message, "Error 394", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception a)
            {
                MessageBox.Show(a.Message, "Error 398", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }
        #endregion

        #region Voucher Series
        /// <summary>
        /// Asks GETVOUCHERSERIES for the voucher number for this POS, session and firm through a
        /// 30-character output parameter, then shows the result in txtVoucher.
        /// </summary>
        private void GETVOUCHERSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETVOUCHERSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike the adapters' Fill, so con is
                // opened just around the call.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output parameter is read only after execution, and a NULL output shows as
                // blank text.
                txtVoucher.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR - 408", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR - 412", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETVOUCHERCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETVOUCHERCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtVoucher.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR - 439", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR - 443", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        /// <summary>
        /// While the multiple-settlement box is checked, shows the four split-payment labels and
        /// the cash, credit, customer-credit and cheque boxes. Unchecking hides them again,
        /// matching the hidden state Load sets.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMSMode.Checked)
            {
                label11.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                label21.Visible = true;
                txtCash.Visible = true;
                txtCredit.Visible = true;
                txtCustCredit.Visible = true;
                txtCheque.Visible = true;
            }
            else
            {
                label11.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label21.Visible = false;
                txtCash.Visible = false;
                txtCredit.Visible = false;
                txtCustCredit.Visible = false;
                txtCheque.Visible = false;
            }
        }
    }
}
