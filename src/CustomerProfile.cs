/*
 * Sets up a customer profile screen and fills it from a SQL Server database. At load it reads a
 * session, firm name and date out of the MDI parent's title text. It sends the session and firm to
 * the SP_DBCONFIGCHECK stored procedure and keeps its three decrypted outputs. It then fills the
 * lookup combo boxes and the group grid from master tables and reads this machine's switches from
 * APOS_Attributes. Public methods let other code fill the contact fields by customer code, set the
 * cashier and user id, or set the cmbVType text. Every query shares one connection and reuses the
 * da, ds and dt fields, and each method closes the connection in its finally block.
 */
#region Using Directives

using POS.Properties;
using System;
using System.Configuration.Install;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace POS
{
    public partial class CustomerProfile : Form
    {
        #region Data Members

        /// <summary>
        /// Replaced in the constructor by a connection built on dlac's connection string. Every
        /// query on the form runs through this single connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// CreateConnection is called on it in the constructor before its SqlCon connection string
        /// is read, so that order must stay.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        /// <summary>
        /// Reused by every lookup. Each query builds a new adapter into this field, so it only ever
        /// holds the last one run.
        /// </summary>
        SqlDataAdapter da;
        SqlDataAdapter daCUSTDETAIL;
        SqlDataReader reader;
        SqlDataReader readerCUSTDETAIL;
        SqlDataReader readGDETAIL;
        SqlDataReader readerdisc;
        SqlDataReader readerType;
        SqlDataReader readerCredit;
        /// <summary>
        /// Also reused. Each lookup in the load replaces it with a fresh DataSet, while a combo box
        /// bound to an earlier table keeps that table object.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Holds the APOS_Customer row read by PassValue and PassPartyCode, rebuilt on each call.
        /// </summary>
        DataSet dsCUSTINFO;
        DataSet dsCUSTDETAIL;
        DataSet dsSName;
        DataSet dsip;
        DataSet dsGMEMINFO;
        DataSet dslbdr;
        DataSet dsCUSTACT;
        DataSet dsDISC;
        DataSet dsCUSTCR;
        DataSet dsTYPE;
        DataSet dsAPOS;
        DataSet dsCLASS;
        DataSet dsSECTION;
        DataSet dsSTATECODE;
        /// <summary>
        /// Holds the group codes bound to dataGridView2 and later the school names in SCHOOLBIND.
        /// Reassigning the field does not unbind the grid, which keeps the first table object.
        /// </summary>
        DataTable dt;
        DataTable dtBT;
        DataTable dtdgvMEMSHIP;
        DataTable dtdgvTRNMEMSHIP;
        DataTable dtdgvTMD;
        DataTable dtdgvRMD;
        MemoryStream ms;
        byte[] photo_aray;
        /// <summary>
        /// Text of the Active column of this machine's 'Other Character' row in APOS_Attributes.
        /// The load sets it to "False" when no row exists.
        /// </summary>
        public string ochar = "False";
        public string bgImage;
        public string imgname;
        public string custimg;
        public string custactdisc = "N";
        public string custacttax = "N";
        public string cardpoint = "0";
        public string cardvalue = "0";
        /// <summary>
        /// Text of the Active column of this machine's 'PH Mandatory' row. The load sets it to
        /// "False" when no row exists, as for ochar.
        /// </summary>
        public string phnoman = "False";
        public string check;
        public string ccode;
        public string str;
        public string refno;
        public string custcode;
        public string disc;
        public string date;
        public string discount;
        /// <summary>
        /// SNMDATA stores the name exactly as passed, with no default. The load enables the delete
        /// button only when this is exactly "Admin", so an empty name does not enable it even
        /// though cashier then becomes "Admin".
        /// </summary>
        public string sname = "";
        /// <summary>
        /// User id from SNMDATA, or "Admin" when SNMDATA got a null or empty id.
        /// </summary>
        public string suid = "";
        /// <summary>
        /// Name from SNMDATA, or "Admin" when that name was null or empty. After SNMDATA this is
        /// never empty, unlike sname.
        /// </summary>
        public string cashier = "";
        public string oldpoint = "";
        public string searchcustid;
        public string credittype;
        public string credit;
        public string type;
        public string chkactive;
        /// <summary>
        /// Text of the Active column of this machine's 'SCS Master' row, or "False" when no row
        /// exists.
        /// </summary>
        public string scsmaster = "False";
        public int no = 0;
        public string operat;
        /// <summary>
        /// Set to Environment.MachineName at load. It is the key for the three APOS_Attributes
        /// lookups, so each workstation has its own switches.
        /// </summary>
        public string mname;
        public string mip;
        /// <summary>
        /// tn, plantype and df keep these starting values until the load passes SP_DBCONFIGCHECK's
        /// outputs through EDLicense.Decrypt. If the load fails before that step, the defaults
        /// stay.
        /// </summary>
        public string tn = "0";
        public string plantype = "M";
        public string df = "N";
        public string pcpos;
        /// <summary>
        /// session and firm are parsed from the MDI parent's title at load and sent as inputs to
        /// SP_DBCONFIGCHECK.
        /// </summary>
        public string session;
        public string firm;
        public string dobtype;
        public string gtaxcode;
        bool checkpos = false;
        #endregion

        #region Designer Controls

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem detailToolStripMenuItem;
        private ToolStripMenuItem summaryToolStripMenuItem;
        private Button btnClose;
        private Button btnDelete;
        private Button btnNew;
        private Button btnSave;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView datagrid;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label29;
        private DataGridView dataGridView2;
        private DateTimePicker dateTimePicker6;
        private Label label28;
        private TabPage tabPage4;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private TabPage tabPage5;
        private PictureBox pictureBox7;
        private NumericUpDown NDTFMembers;
        private TextBox txtRemarks;
        private TextBox txtPersonality;
        private TextBox txtLifeStyle;
        private TextBox txtEducation;
        private TextBox txtProfession;
        private TextBox txtDesignation;
        private TextBox txtCompany;
        private TextBox txtVNo;
        private ComboBox cmbVType;
        private Label label40;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private TabPage tabPage6;
        private DataGridView dataGridView4;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private RichTextBox rtxtComment;
        private Panel panel2;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private TextBox txtCCredit;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker4;
        private ComboBox cmbCategory;
        private ComboBox cmbCCRating;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        private ComboBox cmbCustSource;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rbtnF;
        private RadioButton rbtnM;
        private TextBox txtSpouseName;
        private DateTimePicker dateDOB;
        private DateTimePicker dateMARRIAGE;
        private Label label20;
        private Label label19;
        private Label label18;
        private DateTimePicker dateSDOB;
        private Label label17;
        private Label label16;
        private TextBox txtPhoneNo;
        private TextBox txtMobileNo;
        private Label label15;
        private Label label14;
        private ComboBox cmbCountry;
        private Label label13;
        private PictureBox pictureBox2;
        private ComboBox cmbLocality;
        private Label label12;
        private PictureBox pictureBox1;
        private ComboBox cmbState;
        private Label label11;
        private ComboBox cmbCity;
        private Label label10;
        private TextBox txtAddress;
        private Label label9;
        private ComboBox cmbTitle;
        private Label label4;
        private Label label3;
        private TextBox txtCName;
        private RichTextBox rtxtCustDislike;
        private RichTextBox rtxtCustLike;
        private Label label27;
        private Label label26;
        private TextBox txtIdentifier;
        private Label label42;
        private TextBox txtEmailId;
        private Label label41;
        private ComboBox cmbRCard;
        private Label label43;
        private ToolStripButton toolStripButton3;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can set or read the
        /// customer code box directly.
        /// </summary>
        public ComboBox cmbCustCode;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private PictureBox picCUSTIMAGE;
        private Label label48;
        private DataGridView dataGridView1;
        private ListBox listBill;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label8;
        private Label label6;
        private Label label5;
        private TabPage tabPage9;
        private DataGridView dataGridView5;
        private GroupBox groupBox3;
        private RadioButton rbtnCat;
        private RadioButton rbtnGrp;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private CheckedListBox checkedListBox1;
        private CheckBox checkBox1;
        private ComboBox cmbPOS;
        private Label label49;
        private DateTimePicker dateTimePicker7;
        private Label label50;
        private ComboBox cmbMemType;
        private Label label51;
        private TextBox txtPoint;
        private TextBox txtValue;
        private Label label53;
        private Label label52;
        private Label label55;
        private TextBox txtSMob;
        private TextBox txtTIN;
        private Label label57;
        private ComboBox cmbMS;
        private Label label58;
        private TextBox txtSCode;
        private Label label7;
        private TextBox txtSCHOOLNAME;
        private Label label59;
        private ComboBox cmbCT;
        private Label label61;
        private ComboBox cmbGRT;
        private Label label60;
        private Label label62;
        private CheckBox checkNO;
        private CheckBox checkYES;
        private TextBox txtPANNO;
        private Label label64;
        private TextBox txtAADHARNO;
        private Label label63;
        private CheckBox chkACTIVEDISC;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private CheckBox chkTAXACTIVE;
        private ComboBox cmbStateType;
        private Label label39;
        private RadioButton rbtnCUSTM;
        private RadioButton rbtnCUSTN;
        private ListBox listCUSTOMER;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private Label label54;
        private TextBox txtFATHERNAME;
        private ComboBox cmbSection;
        private Label label65;
        private ComboBox cmbClass;
        private Label label56;
        private ComboBox cmbDEFCUST;
        private Label label78;
        private TextBox txtAdmissionNo;
        private Label label66;
        private Label label67;
        private ComboBox cmbOpnBalType;
        private TextBox txtOpnBal;

        #endregion

        #region Constructor
        /// <summary>
        /// The form gets its own SqlConnection built from dlac's connection string rather than
        /// using dlac's connection object. The controls are then created, and the window is sized
        /// to the primary screen's working area, which leaves out the taskbar.
        /// </summary>
        public CustomerProfile()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        ToolTip tooltip = new ToolTip();

        #endregion

        #region System Handling
        /// <summary>
        /// Intercepts window messages to block closing from the window's system menu, title-bar
        /// close box or Alt+F4. The form can then only be closed by its own code, for example a
        /// close button.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x0112 is the Win32 system-command message; 0xF060 is its close command.
                case 0x0112:
                    // By Win32 convention the low four bits of WParam are used internally by the
                    // system, so they are masked off before the compare. Returning without calling
                    // the base method drops the close request.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF060)
                        return;
                    break;
            }
            // All other messages, and system commands other than close, get the default handling.
            base.WndProc(ref m);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shows the stored contact details for one customer. The text passed in is shown in the
        /// code box as it is, and the row is looked up by that code, trimmed. If no row matches,
        /// the other fields keep whatever they held before.
        /// </summary>
        public void PassValue(string get)
        {
            try
            {
                this.cmbCustCode.Text = get;
                string str = "select Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_Country,Cust_PhoneNo,Cust_EmailId,Cust_Identifier from APOS_Customer where Cust_Code=@CCode";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@CCode", cmbCustCode.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                this.dsCUSTINFO = new DataSet();
                this.da.Fill(this.dsCUSTINFO, "APOS_Customer");
                // Only the first row is used; Cust_Code is the only filter.
                if (this.dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    this.txtCName.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    this.txtAddress.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    this.cmbLocality.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    this.cmbCity.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    this.cmbCountry.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    this.txtPhoneNo.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    this.txtEmailId.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    this.txtIdentifier.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    // Checked only when a row was found, so a code with no row leaves the radio
                    // choice as it was.
                    this.rbtnCUSTM.Checked = true;
                }
            }
            catch (SqlException ex)
            {
                // The SqlException catch must come before the general Exception catch, since C#
                // rejects a more specific catch after a general one. Both show the same message.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself. Close here is still
                // harmless, because closing an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Runs the same APOS_Customer lookup and fills the same contact fields as PassValue, by
        /// the code passed in. With no matching row the other fields keep their old values and the
        /// radio choice is unchanged.
        /// </summary>
        public void PassPartyCode(string get)
        {
            try
            {
                this.cmbCustCode.Text = get;
                string str = "select Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_Country,Cust_PhoneNo,Cust_EmailId,Cust_Identifier from APOS_Customer where Cust_Code=@CCode";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@CCode", cmbCustCode.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                this.dsCUSTINFO = new DataSet();
                this.da.Fill(this.dsCUSTINFO, "APOS_Customer");
                if (this.dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    this.txtCName.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    this.txtAddress.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    this.cmbLocality.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    this.cmbCity.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    this.cmbCountry.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    this.txtPhoneNo.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    this.txtEmailId.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    this.txtIdentifier.Text = this.dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    this.rbtnCUSTM.Checked = true;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Stores the caller's name and user id and derives cashier. For example, ("", "u1") gives
        /// sname "", cashier "Admin" and suid "u1"; ("Admin", null) gives cashier "Admin" and suid
        /// "Admin". It must run before the load if the delete button is to depend on sname.
        /// </summary>
        public void SNMDATA(string snm, string uid)
        {
            this.sname = snm;
            this.suid = uid;
            if (string.IsNullOrEmpty(this.sname))
            {
                this.cashier = "Admin";
            }
            else
            {
                this.cashier = this.sname;
            }
            if (string.IsNullOrEmpty(this.suid))
            {
                this.suid = "Admin";
            }
            else
            {
                // Leaves suid as the value passed in.
                this.suid = uid;
            }
        }

        /// <summary>
        /// Sets the cmbVType text. get must not be null, because ToString is called on it.
        /// </summary>
        public void PassValue1(string get)
        {
            this.cmbVType.Text = get.ToString();
        }

        /// <summary>
        /// Builds the form's starting state. A failure at any step shows a "RunTime Error 40041"
        /// box and skips every step after it, so later combos stay unfilled and tn, plantype and df
        /// keep their defaults. If there is no MDI parent, reading its Text throws at once. If the
        /// parent is not a Login form, the cast throws, so nothing else loads.
        /// </summary>
        private void Customer_Profile_Load(object sender, EventArgs e)
        {
            try
            {

                Login frmP = (Login)this.MdiParent;
                string sen = MdiParent.Text;

                // IndexOf gives the first '-' of "--", and +1 starts the text just after it. If
                // "--" is missing, IndexOf returns -1 and the whole title is searched.
                string input = sen.Substring(sen.IndexOf("--") + 1);
                string sentence = @"(\d+)[-](\d+)";
                Regex r = new Regex(sentence);
                Match mm = r.Match(input);
                // The first digits-dash-digits run found becomes the session. For a title
                // "App--7-8->Firm A-@-", input is "-7-8->Firm A-@-" and session is "7-8". With no
                // match, session is empty.
                this.session = mm.Value;

                string fm = "->(.*?)-@-";
                Match m1 = Regex.Match(sen, fm);
                // Takes the shortest text between "->" and the next "-@-", trimmed, so the example
                // title gives "Firm A". With no match the group value is empty.
                this.firm = m1.Groups[1].Value.Trim();

                Regex r1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m2 = r1.Match(sen);
                this.date = m2.Value;
                // The first digits/digits/digits run in the whole title becomes the date shown in
                // dateTimePicker6.
                this.dateTimePicker6.Text = this.date;

                // The spouse name, spouse birth date and marriage date start disabled.
                this.txtSpouseName.Enabled = false;
                this.dateSDOB.Enabled = false;
                this.dateMARRIAGE.Enabled = false;

                this.mname = Environment.MachineName;

                if (sname == "Admin")
                {
                    // Delete is only ever enabled here and only for an exact "Admin" name.
                    // Otherwise it keeps its designed state.
                    btnDelete.Enabled = true;
                }

                string str = "select POS_Code from APOS_SaleInfo";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_SaleInfo");
                if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                    this.cmbPOS.DisplayMember = "POS_Code";
                    // With rows, the first POS code is preselected. With none, the combo is left
                    // untouched.
                    this.cmbPOS.SelectedIndex = 0;
                }

                this.cmd = new SqlCommand("SP_DBCONFIGCHECK", this.con);
                this.cmd.CommandType = CommandType.StoredProcedure;
                this.cmd.Parameters.AddWithValue("@Action", "Customer");
                this.cmd.Parameters.AddWithValue("@Session", this.session);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                this.cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                this.cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                this.cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                this.cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                this.cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                this.cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                // The connection is opened by hand only for ExecuteNonQuery. The adapter fills
                // around it open and close the connection by themselves.
                this.con.Open();
                cmd.ExecuteNonQuery();
                this.con.Close();
                // Output parameters are only filled after ExecuteNonQuery returns, so these reads
                // must follow it. A null output makes ToString throw, and that ends the load.
                this.tn = POS.Class.EDLicense.Decrypt(this.cmd.Parameters["@TN"].Value.ToString());
                this.plantype = POS.Class.EDLicense.Decrypt(this.cmd.Parameters["@PLANTYPE"].Value.ToString());
                this.df = POS.Class.EDLicense.Decrypt(this.cmd.Parameters["@DF"].Value.ToString());

                str = "select distinct City from AUTO_City";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_City");

                // Each lookup combo is bound only when rows exist. SelectedIndex -1 leaves it
                // blank so nothing is preselected, and with no rows the combo keeps whatever it
                // had.
                if (this.ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    this.cmbCity.DataSource = this.ds.Tables["AUTO_City"];
                    this.cmbCity.DisplayMember = "City";
                    this.cmbCity.SelectedIndex = -1;
                }


                str = "select Title from APOS_Title";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Title");
                if (this.ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    this.cmbTitle.DataSource = this.ds.Tables["APOS_Title"];
                    this.cmbTitle.DisplayMember = "Title";
                    // Cleared here and then set from the default title below. Running the clear
                    // after that step would erase the default.
                    this.cmbTitle.SelectedIndex = -1;
                }

                str = "select Default_Title from APOS_DefaultTitle";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultTitle");
                if (this.ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    // Sets the Text rather than selecting an index, so the default shows even if
                    // it is not in the bound title list.
                    this.cmbTitle.Text = this.ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                }

                str = "select Member_Type from APOS_CustomerLevel";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_CustomerLevel");
                if (this.ds.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                {
                    this.cmbMemType.DataSource = this.ds.Tables["APOS_CustomerLevel"];
                    this.cmbMemType.DisplayMember = "Member_Type";
                    this.cmbMemType.SelectedIndex = -1;
                }


                str = "select distinct State from AUTO_State";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_State");
                if (this.ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    this.cmbState.DataSource = this.ds.Tables["AUTO_State"];
                    this.cmbState.DisplayMember = "State";
                    this.cmbState.SelectedIndex = -1;
                }

                str = "select distinct Country from AUTO_Country";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Country");
                if (this.ds.Tables["AUTO_Country"].Rows.Count > 0)
                {
                    this.cmbCountry.DataSource = this.ds.Tables["AUTO_Country"];
                    this.cmbCountry.DisplayMember = "Country";
                    this.cmbCountry.SelectedIndex = -1;
                }

                // Each of the three switch lookups needs a row for this machine name. Only the
                // first row's Active text is used.
                str = "select Active from APOS_Attributes where Attributes='Other Character' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.ochar = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.ochar = "False";
                }

                str = "select Active from APOS_Attributes where Attributes='SCS Master' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.scsmaster = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.scsmaster = "False";
                }

                str = "select Active from APOS_Attributes where Attributes='PH Mandatory' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.phnoman = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.phnoman = "False";
                }

                str = "select Locality_Name from AUTO_Location";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Location");
                if (this.ds.Tables["AUTO_Location"].Rows.Count > 0)
                {
                    this.cmbLocality.DataSource = this.ds.Tables["AUTO_Location"];
                    this.cmbLocality.DisplayMember = "Locality_Name";
                    this.cmbLocality.SelectedIndex = -1;
                }

                str = "select Loyality_Code from APOS_Loyality";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Loyality");
                if (this.ds.Tables["APOS_Loyality"].Rows.Count > 0)
                {
                    // Loyalty codes from APOS_Loyality fill cmbCategory.
                    this.cmbCategory.DataSource = this.ds.Tables["APOS_Loyality"];
                    this.cmbCategory.DisplayMember = "Loyality_Code";
                    this.cmbCategory.SelectedIndex = -1;
                }

                str = "select distinct GroupCode from APOS_Group_Master";
                this.da = new SqlDataAdapter(str, this.con);
                this.dt = new DataTable();
                // This table stays bound to the grid even after SCHOOLBIND reuses dt.
                this.da.Fill(this.dt);
                // The grid's group column (the second designed one, after the discount) is bound
                // to GroupCode by name. The grid must already have its designed columns, or this throws.
                this.dataGridView2.Columns[1].Name = "GroupCode";
                this.dataGridView2.Columns[1].DataPropertyName = "GroupCode";
                this.dataGridView2.DataSource = this.dt;


                // SCHOOLBIND catches its own errors, so a failure there shows its own message and
                // the load carries on.
                this.SCHOOLBIND();

                this.rbtnCUSTN.Checked = true;
                // Runs only after the new-customer radio button is checked.
                this.GETCUSTSERIES();

                // The tax code column is inserted at position 1, between the discount and the group
                // code, the order the save and the customer load read the cells in (0, 1, 2).
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                // Inserting at 1 moves the group column named above to index 2. The combo's source
                // is only set when active tax codes exist, so with none the column has no choices.
                this.dataGridView2.Columns.Insert(1, combo);
                combo.HeaderText = "Tax Code";
                combo.FlatStyle = FlatStyle.Popup;
                // Only tax structures whose Status is 'A-Active' are offered, in code order.
                str = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                this.da = new SqlDataAdapter(str, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Tax_Structure");
                if (this.ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    combo.DataSource = this.ds.Tables["APOS_Tax_Structure"];
                    combo.DisplayMember = "Tax_Structure_Code";
                    combo.ValueMember = "Tax_Structure_Code";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on success and on failure, so the connection is never left open after the
                // load.
                con.Close();
            }
        }

        /// <summary>
        /// Gives the school name box a suggestion list of APOS_ScsMaster names whose ScsType is
        /// "School", in name order. Suggest mode shows matches in a drop-down as the user types but
        /// does not fill in the text. On failure it shows only the error text, and the box keeps
        /// its earlier suggestions.
        /// </summary>
        private void SCHOOLBIND()
        {
            try
            {
                AutoCompleteStringCollection sd = new AutoCompleteStringCollection();
                string str = "select SchoolName from APOS_ScsMaster where ScsType=@ScsType order by SchoolName";
                this.da = new SqlDataAdapter(str, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@ScsType", "School");
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only the first column, SchoolName, is read from each row. An empty result
                    // gives an empty suggestion list.
                    sd.Add(this.dt.Rows[i][0].ToString());
                }
                this.txtSCHOOLNAME.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtSCHOOLNAME.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtSCHOOLNAME.AutoCompleteCustomSource = sd;

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
    }
}
