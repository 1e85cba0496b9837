/*
 * Windows Forms screen for item master records, working against SQL Server through one
 * SqlConnection built from the connection string that DataLAccess creates. Brand, alias and
 * rack-location combo boxes are filled from the APOS_Brand table and from the ITEMRECORD stored
 * procedure, with nothing preselected. Every query method shares the con, cmd, da and ds fields
 * and closes the connection when it finishes. Other forms push values in through the public Pass
 * methods, SNMDATA and public fields, and firm must be set before the stored-procedure lookups
 * run. The window ignores the system close command, so it closes only from code.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Download;
using Google.Apis.Util.Store;

namespace POS
{
    public partial class ItemMaster : Form
    {
        #region Field and Controls

        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string,
        /// so this empty instance is never the one queried; each query method closes it in its
        /// finally block, leaving it closed between calls.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Shared by every method that runs a query; each bind call overwrites cmd and da, so they
        /// hold only the most recent command and adapter.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;

        /// <summary>
        /// Reassigned by ALIASBIND and RACKLOCATIONBIND; a combo box bound earlier keeps a
        /// reference to its own table, so overwriting ds does not unbind it.
        /// </summary>
        DataSet ds;
        DataSet dsITAXSTRUC;
        DataSet dsALLRATE;
        DataSet dsmrp;
        /// <summary>
        /// Filled by Brand with a single table named "APOS_Brand", which then serves as cmbBrand's
        /// data source.
        /// </summary>
        DataSet dsBRAND;
        DataSet dsDISCNAME;
        DataSet dsDISCMARGIN;
        DataSet dsPURMASTER;
        DataSet dsITEMMASTER;
        DataSet dsTAXSTRUC;
        DataTable dt;
        DataTable dtTOTLOC;
        DataRow dr;
        /// <summary>
        /// CreateConnection must be called on it before its SqlCon is read, as the constructor
        /// does.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        MemoryStream ms;
        byte[] photo_aray;
        public int index;
        public int no;
        public int hsnlen;

        TextBox tb;

        Regex rhsnlen;

        public string chk1;
        public string chk2;
        public string chk3;
        public string chk4;
        public string chk5;
        public string cmb1;
        public string primarypos = "";
        public string geticode = "";
        public string str1;
        public string prdctprntnm = "";
        public string str;
        public string desc;
        public string TaxType;
        public string poscode;
        public string cposcode;
        public string tax;
        public string rate;
        public string active;
        public string qoh1;
        public string resultqoh;
        public string qsitem;
        public string orate;
        /// <summary>
        /// Flags such as this one start as the text "False" rather than a bool, so code testing
        /// them has to compare strings with the same spelling and case.
        /// </summary>
        public string setopenrate = "False";
        public string gcolor1;
        public string gsize1;
        public string expire;
        public string expdate;
        public string freeqty;
        public string secondrate;
        public string chkexp;
        public string defloc = "";
        public string assignloc = "";
        public string searchcustid;
        public string cg = "";
        public string mall;
        public string sISBN;
        public string frpm;
        public string refno;
        public string mrp;
        public string mname;
        public string cessper;
        public string cell1;
        public string cell2;
        public string cell3;
        public string cell4;
        public string cell5;
        public string cell6;
        public string cell7;
        public string cell8;
        public string opcost;
        public string opnbal;
        public string grate;
        public string gtax;
        public string gopnbal;
        public string topnbal;
        public string barcode;
        public string scode;
        public string pcost;
        public string gsize;
        public string gcolor;
        public string FQOH;
        public string date;
        public string purcost;
        public string minval;
        public string reorder;
        public string node;
        public string size;
        public string color;
        public string spd;
        public string getPOSCode;
        public string billstr;
        public string firm;
        public string session;
        public string itemcode;
        public string rate1;
        public string rate2;
        public string dlcpos = "False";
        public string otrate = "False";
        public string tn = "0";
        public string savemrp;
        public string plantype = "M";
        public string df = "N";
        public string mrddisc = "P";
        public string sipm = "False";
        public double qoh;
        public double fqoh;
        public double fqty;
        public string dpos;
        public string ddesc;
        public string dtype;
        public string ddisctype;
        public string ddiscper;
        public string ddiscamt;
        public string drangefrm;
        public string dtofrm;
        public string dfrmdate;
        public string dtodate;
        public string dfrmtime;
        public string dtotime;
        public string ddiscount;
        public string ddiscflag;
        public string dstatus;
        public string ddays;
        public string dappon;

        /// <summary>
        /// Unlike the "True"/"False" flags, this field, clearsupp and imtca start as single letters
        /// "Y" or "N"; a new value must follow the convention its own field already uses.
        /// </summary>
        public string hsnlencmp = "N";
        public string chkor = "False";

        public string activelsp = "False";
        public string activelpp = "False";

        /// <summary>
        /// A numeric value kept as text, starting at "0".
        /// </summary>
        public string getlistmrp = "0";

        public string scz = "False";


        public string showstrate = "False";

        public string sexpire = "False";

        /// <summary>
        /// sname, suid and cashier stay empty until SNMDATA runs; after that call, cashier and suid
        /// are never empty.
        /// </summary>
        public string sname = "";
        public string suid = "";
        public string cashier = "";

        public string sbarcodeoccurr = "False";



        public string bcprice = "False";

        public string amrpprice = "False";

        public string clearsupp = "Y";


        public string imtca = "N";

        public string reportpath = "";

        public string hsnmandatory = "False";

        public string iListhelptext = "IL";

        #endregion

        private System.ComponentModel.IContainer components;

        private Label label6;
        private Label label10;
        private Label label18;
        private CheckBox chkQSItem;
        private CheckBox chkORate;
        private CheckBox chkPOSBalance;
        private CheckBox chkCItem;
        private Button btnClose;
        private GroupBox groupBox1;
        private TextBox txtMaxLevel;
        private TextBox txtRLevel;
        private TextBox txtMinLevel;
        private TextBox txtRQty;
        private Label label20;
        private Label label19;
        private Label label17;
        private Label label16;
        private Panel panel2;
        private TextBox txtBARCode;
        private Label label7;
        private Label label4;
        private TextBox txtEANCode;
        private TextBox txtSCode;
        private TextBox txtDescription;
        private TextBox txtPCost;
        private TextBox txtMRP;
        private ComboBox cmbUOM;
        private ComboBox cmbIGroup;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel3;
        private TextBox txtPos2;
        private TextBox txtPos1;
        private TextBox txtOrderNo;
        private Button btnImage;
        private Button btnBColor;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pbBrand;
        private CheckBox chkPItem;
        private Panel panel5;
        private TextBox txtNDays;
        private Label label11;
        private ComboBox cmbType;
        private Label label21;
        private PictureBox pictureBox5;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem itemPrintToolStripMenuItem;
        private ToolStripMenuItem categoryWisePrintToolStripMenuItem;
        private ToolStripMenuItem groupWisePrintToolStripMenuItem;
        private ToolStripMenuItem rateListToolStripMenuItem;
        private ToolStripMenuItem costCentreWisePrintToolStripMenuItem;
        private ToolStripMenuItem itemPrintWithOnlySubItemToolStripMenuItem;
        private ToolStripButton toolStripAlert;
        private Label label23;
        private DateTimePicker dateMFG;
        private Label label24;
        private ComboBox cmbPurcTax;
        private TextBox txtOpnBal;
        private Label label22;
        private ColorDialog colorDialog1;
        private Button btnDelete;
        private ToolStripButton toolStripButton3;
        private ComboBox cmbBrand;
        /// <summary>
        /// PassNode hides this grid's second column and appends further columns at run time.
        /// </summary>
        private DataGridView dgvPOSACTIVE;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private DateTimePicker dateExpiry;
        private Label label30;
        private DataGridView dgvITEMLIST;
        private Button btnOk;
        private Button btnReset;
        private Button btnSave;
        private Button btnClear;
        private Button btnDel;
        private Button btnExit;
        public TextBox txtICode;
        public ComboBox cmbICategory;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;

        private CheckBox chkExpire;
        private Label lblRateII;
        private TextBox txtSecondRate;
        private ComboBox cmbColor;
        private ComboBox cmbSize;
        private Label lblColor;
        private Label lblSize;
        private ComboBox cmbDisc;
        private Label label33;
        private TextBox txtDisc;
        private Label label34;
        private Label lblRateIII;
        private TextBox txtThirdRate;
        /// <summary>
        /// A ComboBox despite its name; ALIASBIND fills it from the Alias_Name column.
        /// </summary>
        private ComboBox txtAName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ComboBox cmbDiscount;
        private Label label36;
        private ComboBox cmbITYPE;
        private Label label38;
        private TextBox txtHSN;
        private ComboBox cmbSTCODE;
        private Label label41;
        private CheckBox chkActive;
        private Label label40;
        private TextBox txtRate;
        private ComboBox cmbPOS;
        private Label label39;
        private Button btnCSET;
        private CheckBox chkTRACKINVENTORY;
        private ToolStripMenuItem itemPrintSetToolStripMenuItem;
        private PictureBox phelpSUPP;
        private TextBox txtSUPPNAME;
        private Label label46;
        public TextBox txtSUPPCODE;
        private Label label45;
        private RadioButton rbtnA;
        private RadioButton rbtnP;
        private Label label47;
        private TextBox txtMRD;
        private Label label48;
        private TextBox txtLPCost;
        private ComboBox cmbPurDisc;
        private TextBox txtPMRD;
        private Label label58;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private TextBox txtMANUFACT;
        private Label label44;
        private GroupBox grpBoxPM;
        private Label label57;
        private Label label56;
        private Label label55;
        private Label label54;
        private Label label52;
        private Label label53;
        private Label label51;
        private Label label50;
        private TextBox txtCESS;
        private Label label43;
        private Label label59;
        private PictureBox PRODUCTPIC;
        private Label label42;
        private DataGridView dgvMRP;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column14;
        private Label label49;
        private DataGridView dgvBarcode;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private Button btnRemoveImage;
        private Button btnTEMPMRP;
        private CheckBox chkPNTNAME;
        private ToolStripSeparator tssLSP;
        private ToolStripButton tsbLSP;
        private ToolStripSeparator tssLPP;
        private ToolStripButton tsbLPP;
        private ToolStripMenuItem categoryWiseItemListImageToolStripMenuItem;
        private ToolStripMenuItem groupWiseItemListImageToolStripMenuItem;
        private ToolStripMenuItem supplierWiseItemListToolStripMenuItem;
        private Label label60;
        /// <summary>
        /// Filled by RACKLOCATIONBIND from the RackLocation column.
        /// </summary>
        private ComboBox cmbRackLocation;
        private Panel panel1;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;

        public ItemMaster()
        {
            // CreateConnection runs first so that dlac.SqlCon exists when its connection string is
            // copied on the next line.
            dlac.CreateConnection();
            // A separate SqlConnection object with the same string, so opening or closing this
            // form's connection does not act on dlac's own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Set after InitializeComponent so the designer's size does not override it; the
            // working area excludes the taskbar, so the form fills the usable part of the primary
            // screen.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Returns the first open form whose runtime type equals FormType exactly, or null if there
        /// is none; a form of a derived type does not match, because the types are compared with ==
        /// rather than by assignability.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }

        /// <summary>
        /// Loads every Brand_Description from APOS_Brand into cmbBrand with no selection. When the
        /// table has no rows, cmbBrand keeps whatever data source it had before. SQL and other
        /// errors are shown in a message box rather than thrown, so the caller carries on with the
        /// combo unchanged.
        /// </summary>
        public void Brand(string str)
        {
            try
            {
                string sqlstr = "select Brand_Description from APOS_Brand";
                da = new SqlDataAdapter(sqlstr, con);
                dsBRAND = new DataSet();
                da.Fill(dsBRAND, "APOS_Brand");

                if (dsBRAND.Tables["APOS_Brand"].Rows.Count > 0)
                {
                    cmbBrand.DataSource = dsBRAND.Tables["APOS_Brand"];
                    cmbBrand.DisplayMember = "Brand_Description";
                    // -1 leaves the box blank; binding alone would select the first row.
                    cmbBrand.SelectedIndex = -1;
                }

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
                // Leaves the shared connection closed whether the fill succeeded or failed, so the
                // next method that uses con starts from the same state.
                con.Close();
            }
        }

        public void PassValue(string get)
        {
            cmbBrand.Text = get;
        }

        /// <summary>
        /// Hides the second column of dgvPOSACTIVE, then adds one text column, 80 wide, for each
        /// space-separated word of tnode, using that word as both name and header; for "A B" it
        /// adds columns A and B. A blank or whitespace-only tnode changes only node. Each call
        /// appends again, so calling twice with the same value adds the columns twice.
        /// </summary>
        public void PassNode(string tnode)
        {
            // Trimming first keeps leading or trailing spaces from becoming empty-named columns; a
            // double space inside, as in "A  B", still yields an empty word and so a column with
            // an empty name and header.
            node = tnode.Trim();
            if (node != "")
            {
                dgvPOSACTIVE.Columns[1].Visible = false;
                DataTable dt = new DataTable();
                foreach (var col in node.Split(' '))
                {
                    DataGridViewColumn d = new DataGridViewColumn();
                    d.CellTemplate = new DataGridViewTextBoxCell();
                    d.HeaderText = col.ToString();
                    d.Name = col.ToString();
                    d.Width = 80;
                    dgvPOSACTIVE.Columns.Add(d);
                }
            }
        }

        public void PassValue1(string get, string get1)
        {
            cmbICategory.Text = get;
        }

        /// <summary>The group Group Master saved, after GROUPBIND has listed it.</summary>
        public void PassGroup(string get)
        {
            cmbIGroup.Text = get;
        }

        /// <summary>
        /// Copies an item code and description given by another form into the code and description
        /// boxes.
        /// </summary>
        public void PassValue2(string get, string get1)
        {
            txtICode.Text = get;
            txtDescription.Text = get1;
        }

        /// <summary>
        /// Copies a supplier code and name given by another form into the supplier boxes.
        /// </summary>
        public void PassValue3(string get, string get1)
        {
            txtSUPPCODE.Text = get;
            txtSUPPNAME.Text = get1;
        }

        private void ALIASBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMALIAS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // Tables[0] is read directly, so the procedure must return at least one result set
                // for this action; otherwise the lookup throws and ends in the general catch.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtAName.DataSource = ds.Tables[0];
                    txtAName.DisplayMember = "Alias_Name";
                    txtAName.SelectedIndex = -1;
                }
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

        private void RACKLOCATIONBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "RACKLOCATION");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbRackLocation.DataSource = ds.Tables[0];
                    cmbRackLocation.DisplayMember = "RackLocation";
                    cmbRackLocation.SelectedIndex = -1;
                }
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
        /// <summary>
        /// Stores a name and id and derives cashier and suid, each falling back to "Admin" when its
        /// input is null or empty. SNMDATA("", "7") gives cashier "Admin" and suid "7", while
        /// SNMDATA("S1", null) gives cashier "S1" and suid "Admin". sname keeps the raw value, so
        /// it can still be empty.
        /// </summary>
        public void SNMDATA(string snm, string uid)
        {
            sname = snm;
            suid = uid;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
            suid = string.IsNullOrEmpty(suid) ? "Admin" : uid;
        }

        /// <summary>
        /// Entry point for other forms; it only forwards to MandatoryAll.
        /// </summary>
        public void PassPTRATE()
        {
            MandatoryAll();
        }

        /// <summary>
        /// Stores the given text in prdctprntnm, which starts as an empty string.
        /// </summary>
        public void PassIPRNTNAME(string prntname)
        {
            prdctprntnm = prntname;
        }

        /// <summary>
        /// Swallows the Windows close command, so the title-bar close button, the system menu's
        /// Close and Alt+F4 do nothing; the form has to be closed from code, which does not go
        /// through this message.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int SC_CLOSE = 0xF060;
            // 274 is WM_SYSCOMMAND; Windows uses the low four bits of WParam internally, so they
            // are masked off with 0xFFF0 before the comparison with SC_CLOSE.
            if (message.Msg == 274 && ((int)message.WParam & 0xFFF0) == SC_CLOSE)
            {
                // Returning without calling the base method drops the message, so the default
                // close handling never runs.
                return;
            }
            // Every other message, including other system commands such as minimize, goes through
            // normal handling.
            base.WndProc(ref message);
        }
    }
}
