/*
 * Records a physical stock count for one location and firm, compares it with the stored quantity
 * on hand, and posts the counted quantities back to the database. Load reads the session and firm
 * from the owner window's caption, reads a posting mode from an ini file, fills the location list
 * and the item autocomplete, and cmbPOS_TextChanged then picks the POS code (defpos) that later
 * queries use. In Item mode a typed code is resolved by txtCode_TextChanged, txtCode_Leave and
 * get(), which fill the entry panel, and btnAdd_Click moves the entry into the grid; Category and
 * All modes bind item master rows straight into the grid instead. btnOk_Click inserts every grid
 * row and then calls PerformClick on btnPPQoh and btnPPM, whose handlers post quantities and write
 * or update an AUTO_PhyDetail row keyed by date, time and machine name. All handlers share one
 * SqlConnection plus the adapter, command and data set fields, which each handler replaces before
 * use.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks;

namespace POS
{
    public partial class PhysicalStock : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components;
        #region Connection

        /// <summary>
        /// Used only in the constructor, to build a connection whose connection string is copied
        /// into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every handler. Each command opens it just before executing and
        /// closes it right after, and most handlers close it again in finally so an exception
        /// between Open and Close does not leave it open.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Replaced by each query; when the connection is closed, Fill opens it and closes it again
        /// by itself, which is why most Fill calls have no explicit Open.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Reused by every command; txtCode_TextChanged and txtCode_Leave read output parameters
        /// from it after ExecuteNonQuery, so nothing may replace it between the execute and those
        /// reads.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// General-purpose result set, overwritten by Load, BINDCATEGORY, get and
        /// cmbPOS_TextChanged in turn.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Holds the LocationAssign lookup that yields defpos when dlcpos is "True".
        /// </summary>
        private DataSet dsPOS;
        /// <summary>
        /// Holds the APOS_PurchaseMaster row (QOH, MRP, units, conversion) for the item in txtCode.
        /// </summary>
        private DataSet dsQOH;
        private DataSet dsICODE;
        private DataSet dsGMRP;
        /// <summary>
        /// Binding source for dgvMRP, filled by MRPBIND with one row per TempRate entry of the
        /// item.
        /// </summary>
        private DataSet dsmrp;
        private DataSet dsRPTPATH;
        /// <summary>
        /// Last table bound to dgvPHYSTOCK in Category or All mode, or the autocomplete source at
        /// load.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// The connection is prepared before InitializeComponent, so con already exists if any
        /// designer-wired handler runs during initialisation.
        /// </summary>
        public PhysicalStock()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region Variable
        /// <summary>
        /// uom and alteruom come from the purchase master row and feed the split stock labels; code
        /// holds the grid code matched in btnAdd_Click.
        /// </summary>
        public string code, uom, alteruom, qoh1, tfqty;
        public string userlevel;
        /// <summary>
        /// Set through LevelDATA; saved as Uid on each inserted row and passed to the operational
        /// log.
        /// </summary>
        public string operationaluid = "";
        public string searchvalue = "";
        /// <summary>
        /// defloc mirrors the trimmed cmbPOS text and is the Location given to the posting
        /// procedures; ratetext is handed to the MRP list form.
        /// </summary>
        public string defloc, geticode = "", ratetext;
        /// <summary>
        /// session and firm are parsed from the owner window caption in Load and sent with almost
        /// every query.
        /// </summary>
        public string session, firm, helptext = "";
        /// <summary>
        /// time is set once in btnOk_Click and reused by both posting handlers, so the
        /// AUTO_PhyDetail row inserted by one can be found by the other; samemrp holds the "Same
        /// MRP" attribute text.
        /// </summary>
        public string time, defpos = "", samemrp = "False";
        /// <summary>
        /// dlcpos holds the "Def Loc POS" attribute text and decides in cmbPOS_TextChanged which
        /// table supplies defpos.
        /// </summary>
        public string mname, dlcpos = "False";
        /// <summary>
        /// phystocktype starts as "A" but Load overwrites it from the ini file; btnPPM_Click
        /// compares it with "A" to choose the procedure for its first pass.
        /// </summary>
        public string phystocktype = "A", reportpath = "";
        /// <summary>
        /// Work values for showing a quantity as whole main units and its equivalent in the
        /// alternate unit; conversionunit is the UnitConversion of the current item.
        /// </summary>
        public double muom, mcuom, malteruom, mcalteruom, mrpuom, mrpcuom, mrpalteruom, mrpcalteruom, cquan, conversionunit, fqty;
        /// <summary>
        /// mrplistfound is 1 after the MRP list form has been opened for the current code, which
        /// stops get() from overwriting the MRP chosen there; other paths reset it to 0.
        /// </summary>
        public int qoh, mrplistfound;
        /// <summary>
        /// count is the running serial used when the grid is renumbered after a delete.
        /// </summary>
        public int count = 1;
        /// <summary>
        /// index is the grid row picked for modify or delete, and is -1 when no row is picked.
        /// </summary>
        public int index = -1;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// True when the current item has an active alternate unit; read by txtCode_TextChanged,
        /// get and txtMRP_TextChanged to format stock.
        /// </summary>
        private bool imactaltuom;
        #endregion Variable

        /// <summary>
        /// Blocks moving the window: a system Move command is swallowed, every other message goes
        /// to the base form.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (message.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of a WM_SYSCOMMAND parameter are used by the system, so
                    // they are masked off before comparing with SC_MOVE.
                    int command = message.WParam.ToInt32() & 0xfff0;
                    // Returning without calling the base handler drops the move request, so
                    // neither dragging the caption nor the system menu's Move moves the form.
                    if (command == SC_MOVE)
                        return;
                    break;
            }
            base.WndProc(ref message);
        }
        /// <summary>
        /// Lets another form push an item back. Setting txtCode.Text fires txtCode_TextChanged, so
        /// the lookup runs before the description is set here.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtIDesc.Text = desc;
        }
        /// <summary>
        /// Setting txtMRP.Text fires txtMRP_TextChanged, which refreshes the MRP-specific stock in
        /// label82.
        /// </summary>
        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }
        /// <summary>
        /// Must be called before the form loads: Load reads userlevel to lock the location list,
        /// and btnOk_Click saves operationaluid on every row.
        /// </summary>
        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }
        /// <summary>
        /// Prepares the form: parses session and firm, reads settings and attributes, fills
        /// locations and autocomplete, and starts in Item mode.
        /// </summary>
        private void Physical_Stock_Load(object sender, EventArgs e)
        {
            // This cast runs before the try, so an owner of another type throws out of Load
            // instead of showing an error box.
            Login fc = (Login)this.Owner;
                       
            // The category picker is hidden until Category mode is chosen in cmbSCode.
            cmbCategory.Visible = false;
            label4.Visible = false;
            // The next serial number for a new row starts at 1.
            txtSNo.Text = "1";
            try
            {
                // Takes the caption text from one character after the first "--". For a caption
                // "Shop --7-8" this gives "-7-8"; if "--" is absent, IndexOf returns -1 and the
                // whole caption is used.
                session = Owner.Text.Substring(Owner.Text.IndexOf("--") + 1);

                // Keeps the first digits-dash-digits run, so "-7-8" becomes "7-8"; with no match
                // the session becomes an empty string.
                string pattern = @"(\d+)[-](\d+)";
                Regex regexObj = new Regex(pattern);
                Match matchResultsObj = regexObj.Match(session);
                session = matchResultsObj.Value;

                // The firm is the text between "->" and the first following "-@-", trimmed; for
                // "X->Firm A -@-Y" it is "Firm A", and with no match it is empty.
                string pattern1 = @"->(.*?)-@-";
                Match matches1 = Regex.Match(Owner.Text, pattern1);
                firm = matches1.Groups[1].Value.Trim();

                mname = System.Environment.MachineName;

                // Stock labels start at zero until an item is looked up.
                label49.Text = "0";
                label66.Text = "0.00";
                label82.Text = "0.00";

                reportpath = @"C:\RENTARO\";
				Class.IniFile ini = new Class.IniFile(reportpath + @"BPLUS.ini");
				// Replaces the default "A"; the value is shown in lblMODE and later picks the
				// first-pass procedure in btnPPM_Click.
				phystocktype = ini.IniReadValue("BSET", "PHYSTOCKTYPE");
				
				lblMODE.Text = "MODE :- " + phystocktype;
				
                // Reads the "Def Loc POS" attribute for this machine and firm; the Active column
                // of the first row becomes dlcpos, and "False" is used when no row exists.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Def Loc POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dlcpos = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dlcpos = "False";
                }
                // Users of level "L" cannot change location and stay on the default one.
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }
                // The default location is fetched first and the others are merged after it, so the
                // default lands at index 0 of the list.
                string loadposquery = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(loadposquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // The list is bound only when a default location exists; otherwise cmbPOS stays
                // empty and defloc below is an empty string.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string query3 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(query3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds3 = new DataSet();
                    // Opened explicitly here, while the other fills in Load let the adapter open
                    // and close the connection itself.
                    con.Open();
                    da.Fill(ds3, "APOS_DefaultLocation");
                    con.Close();

                    // Both tables come from the same column list, so Merge appends the non-default
                    // locations after the default row.
                    ds.Tables[0].Merge(ds3.Tables[0]);

                    // Adds a display column that copies Location; the combo shows this column
                    // through DisplayMember.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow rows in ds.Tables[0].Rows)
                    {
                        rows["All Location"] = rows["Location"].ToString();
                    }
                    foreach (DataRow rows in ds.Tables[0].Rows)
                    {
                        if (rows["All Location"].ToString() == "")
                        {
                            rows["All Location"] = rows["Location"].ToString();
                        }
                    }
                    // Binding and selecting index 0 change the combo text, which fires
                    // cmbPOS_TextChanged and sets defpos before the queries below use it.
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "All Location";
                    cmbPOS.SelectedIndex = 0;
                }

                // The location chosen above; it filters the autocomplete list and is later passed
                // to the posting procedures.
                defloc = cmbPOS.Text.Trim();
                ratetext = "Physical Stock";

                // Suggests descriptions of active purchase master items at this location;
                // ITEMCODEINVENTORYSEARCH also accepts a description, so picking a suggestion
                // still resolves to an item.
                AutoCompleteStringCollection data = new AutoCompleteStringCollection();
                string ICODESEARCH = "select Item_Description from APOS_PurchaseMaster where Active='Y'" + " and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(ICODESEARCH, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                dt = new DataTable();
                da.Fill(dt);
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    data.Add(dt.Rows[row][0].ToString());
                }
                txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCode.AutoCompleteCustomSource = data;
                
				// Reads the "Same MRP" attribute the same way; samemrp is passed to both posting
				// procedures, with "False" when no row exists.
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
                // Setting the text to a list entry selects "Item", which runs
                // cmbSCode_SelectedIndexChanged and lays the form out for item-by-item entry.
                cmbSCode.Text = "Item";
                // Focus starts on the location so it is confirmed before items are entered.
                ActiveControl = cmbPOS;
            }
            catch (SqlException xp)
            {
                MessageBox.Show(xp.Message.ToString(), "Error 181", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 185", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Loads the firm's category names into cmbCategory. SelectedIndex is set to -1 so no
        /// category is active until the user picks one; when the query returns no rows the old list
        /// is kept.
        /// </summary>
        private void BINDCATEGORY()
        {
            try
            {
                string query = "Select Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCategory.DisplayMember = "Item_Description";
                    cmbCategory.SelectedIndex = -1;
                }
            }
            catch (SqlException cb)
            {
                MessageBox.Show(cb.Message.ToString(), "Error 230", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 234", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Moves the entry panel into the grid. In Item mode it looks for a row with the same code,
        /// description and MRP: none found adds a new row, and a match asks before overwriting that
        /// row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string itcode = txtCode.Text;
                int indext = -1;
                // "--Select--" is the placeholder text, so no mode has been chosen yet; a tooltip
                // points at the mode picker instead of adding.
                if ((cmbSCode.Text.Trim().Equals("--Select--")))
                {
                    tooltip.ToolTipTitle = "Please Select";
                    tooltip.Show("Please Select Code", cmbSCode);
                    cmbSCode.Focus();
                }
                else if (cmbSCode.SelectedIndex == 0)
                {
                    // A row matches only when code, description and MRP all agree, so the same
                    // item at a different MRP becomes a separate row. When several rows match, the
                    // last one wins.
                    foreach (DataGridViewRow row in dgvPHYSTOCK.Rows)
                    {
                        if (row.Cells[1].Value.ToString().Equals(itcode) && row.Cells[2].FormattedValue.ToString().Equals(txtIDesc.Text.Trim()) && row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim()))
                        {
                            indext = row.Index;
                            code = dgvPHYSTOCK.Rows[indext].Cells[1].Value.ToString();
                        }
                    }
                    // -1 means no matching row was found, so a new row is appended.
                    if (indext == -1)
                    {
                        int n = 0;
                        dgvPHYSTOCK.Rows.Add();
                        n = dgvPHYSTOCK.Rows.Count - 1;
                        // Cells are filled by position: 0 serial, 1 code, 2 description, 3 unit, 4
                        // MRP, 5 stored QOH, 6 counted quantity, 7 picker date text.
                        dgvPHYSTOCK[0, n].Value = txtSNo.Text.Trim();
                        dgvPHYSTOCK[1, n].Value = txtCode.Text.Trim();
                        dgvPHYSTOCK[2, n].Value = txtIDesc.Text.Trim();
                        dgvPHYSTOCK[3, n].Value = cmbUOM.Text.Trim();
                        dgvPHYSTOCK[4, n].Value = txtMRP.Text.Trim();
                        dgvPHYSTOCK[5, n].Value = txtQOH.Text.Trim();
                        dgvPHYSTOCK[6, n].Value = numericUpDown2.Value.ToString();
                        dgvPHYSTOCK[7, n].Value = dateTimePicker1.Text;
                        // The next serial is the largest serial in the grid plus one, not the row
                        // count; with serials 1, 2 and 5 the next is 6.
                        int i = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => System.Convert.ToInt32(r.Cells[0].Value));
                        i = i + 1;
                        txtSNo.Text = i.ToString();
                        // Clearing the code fires txtCode_TextChanged with empty text, which also
                        // clears MRP, labels and the MRP grid.
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        cmbUOM.Text = "";
                        txtQOH.Text = "";
                        numericUpDown2.Value = 0m;
                        // The unit choices are cleared so get() builds a fresh list for the next
                        // item.
                        cmbUOM.Items.Clear();
                        txtCode.Focus();
                        tooltip.Hide(cmbSCode);
                        dgvPHYSTOCK.ClearSelection();

                        // Selects the last row and scrolls down by one so the newest entry stays
                        // in view.
                        if (dgvPHYSTOCK.Rows.Count > 0)
                        {
                            int rwIndex = dgvPHYSTOCK.Rows.Count - 1;
                            dgvPHYSTOCK.Rows[rwIndex].Selected = true;
                            dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[rwIndex].Cells[0];
                            if (dgvPHYSTOCK.Rows.Count > 1)
                            {
                                dgvPHYSTOCK.FirstDisplayedScrollingRowIndex = dgvPHYSTOCK.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                    }
                    else
                    {
                        // code holds the matched row's code; the user confirms before the row is
                        // overwritten. The row keeps its serial, and on Cancel the entry fields
                        // are left as they are.
                        if ((code == txtCode.Text.Trim()))
                        {
                            DialogResult result = MessageBox.Show("Item Code Already Exist. Do You want to Update ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.OK)
                            {
                                dgvPHYSTOCK[1, indext].Value = txtCode.Text.Trim();
                                dgvPHYSTOCK[2, indext].Value = txtIDesc.Text.Trim();
                                dgvPHYSTOCK[3, indext].Value = cmbUOM.Text.Trim();
                                dgvPHYSTOCK[4, indext].Value = txtMRP.Text.Trim();
                                dgvPHYSTOCK[5, indext].Value = txtQOH.Text.Trim();
                                dgvPHYSTOCK[6, indext].Value = numericUpDown2.Value.ToString();
                                dgvPHYSTOCK[7, indext].Value = dateTimePicker1.Text;
                                txtCode.Text = "";
                                txtIDesc.Text = "";
                                cmbUOM.Text = "";
                                txtQOH.Text = "";
                                numericUpDown2.Value = 0m;
                                cmbUOM.Items.Clear();
                                txtCode.Focus();
                                dgvPHYSTOCK.ClearSelection();
                                if (dgvPHYSTOCK.Rows.Count > 0)
                                {
                                    int rwIndex = dgvPHYSTOCK.Rows.Count - 1;
                                    dgvPHYSTOCK.Rows[rwIndex].Selected = true;
                                    dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[rwIndex].Cells[0];
                                    if (dgvPHYSTOCK.Rows.Count > 1)
                                    {
                                        dgvPHYSTOCK.FirstDisplayedScrollingRowIndex = dgvPHYSTOCK.FirstDisplayedScrollingRowIndex + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException bh)
            {
                MessageBox.Show(bh.Message.ToString(), "Error - 346", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 351", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only gives guidance; editing a row is done by clicking its row header or pressing F3.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to modify");
        }
        /// <summary>
        /// Saves every grid row to APOS_Physical_Stock, then runs the two posting buttons, logs the
        /// action and clears the grid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if ((dgvPHYSTOCK.Rows.Count > 0))
                {
                    // Captured once per save; both posting handlers reuse this value to write and
                    // then find the same AUTO_PhyDetail row.
                    time = System.DateTime.Now.ToString("HH:mm:ss");
                    for (int I = 0; I < (dgvPHYSTOCK.Rows.Count); I++)
                    {
                        // One insert per grid row, each opening and closing the connection and not
                        // inside a transaction, so an error halfway leaves the earlier rows
                        // inserted.
                        string sql2 = "insert into APOS_Physical_Stock(POS_Code,Help_On,S_No,Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Date,Time,Uid,MName,Location,Firm,Session)values(@POS_Code,@Help_On,@S_No,@Item_Code,@Item_Description,@Unit,@MRP,@QOH,@Phy_QOH,@Date,@Time,@Uid,@MName,@Location,@Firm,@Session)";
                        cmd = new SqlCommand(sql2, con);
                        cmd.Parameters.AddWithValue("@POS_Code", defpos);
                        // Help_On stores the mode text (Item, Category or All) that was active
                        // when the rows were saved.
                        cmd.Parameters.AddWithValue("@Help_On", cmbSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@S_No", dgvPHYSTOCK.Rows[I].Cells[0].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[I].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvPHYSTOCK.Rows[I].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Unit", dgvPHYSTOCK.Rows[I].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[I].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[I].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Phy_QOH", dgvPHYSTOCK.Rows[I].Cells[6].FormattedValue.ToString());
                        // The picker text in "dd MMMM yyyy" form is parsed back into a date using
                        // the current culture.
                        cmd.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Time", time);
                        cmd.Parameters.AddWithValue("@Uid", operationaluid);
                        cmd.Parameters.AddWithValue("@MName", mname);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // PerformClick raises Click only when a button can be selected, which needs it
                    // enabled and visible; each button is enabled just for the call and disabled
                    // again so the user cannot click it directly.
                    btnPPQoh.Enabled = true;
                    btnPPQoh.PerformClick();
                    btnPPQoh.Enabled = false;
                    btnPPM.Enabled = true;
                    btnPPM.PerformClick();
                    btnPPM.Enabled = false;
                    MessageBox.Show("RECORD SAVED SUCCESSFULLY", "SUCCESS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Writes an "ADD" entry to the operational log after the success message.
                    CAPTUREOPERATIONALLOG("ADD");
                    // Clears MRP-list state, both grids and the serial so the next count starts
                    // fresh.
                    mrplistfound = 0;
                    dgvPHYSTOCK.DataSource = null;
                    dgvPHYSTOCK.Rows.Clear();
                    dgvMRP.DataSource = null;
                    txtSNo.Text = "1";
                    txtCode.Focus();
                }
                else
                {
                    // Nothing is written and no posting runs when the grid is empty.
                    MessageBox.Show("NO ROWS FOUND TO SAVE");
                    txtCode.Focus();
                }
            }
            catch (SqlException sp)
            {
                MessageBox.Show(sp.Message.ToString(), "ERROR - 413", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 417", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Leaves no MRP row highlighted after binding.
        /// </summary>
        private void dgvMRP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMRP.ClearSelection();
        }
        /// <summary>
        /// Clears the mode, entry panel and both grids. Clearing txtCode fires txtCode_TextChanged,
        /// which also clears the description and stock labels.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbSCode.Text = "--Select--";
            cmbCategory.Text = "";
            txtSNo.Text = "1";
            txtCode.Text = "";
            cmbUOM.Text = "";
            txtQOH.Text = "";
            txtMRP.Text = "";
            numericUpDown2.Value = 0m;
            mrplistfound = 0;
            dgvPHYSTOCK.DataSource = null;
            dgvPHYSTOCK.Rows.Clear();
            dgvMRP.DataSource = null;
            cmbSCode.Focus();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to delete !");
        }
        /// <summary>
        /// Closes only after the user confirms.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Clears the form like btnReset_Click, except that mrplistfound is not reset.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            cmbSCode.Text = "--Select--";
            cmbCategory.Text = "";
            txtSNo.Text = "1";
            txtCode.Text = "";
            cmbUOM.Text = "";
            txtQOH.Text = "";
            txtMRP.Text = "";
            numericUpDown2.Value = 0m;
            dgvPHYSTOCK.DataSource = null;
            dgvPHYSTOCK.Rows.Clear();
            dgvMRP.DataSource = null;
            cmbSCode.Focus();
        }
        /// <summary>
        /// Opens the search form. The delegate hands help text, the location combo, firm and
        /// session to ListofUser.TXTSFData before the form is shown without blocking.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            helptext = "Help for Physical Stock";
            ListofUser listofUser = new ListofUser(this);
            delPassData del = new delPassData(listofUser.TXTSFData);
            del(helptext, cmbPOS, firm, session);
            listofUser.Owner = this;
            listofUser.Show();
        }
        /// <summary>
        /// Switches between the three modes by index: 0 Item (entry panel with manual adds), 1
        /// Category, 2 All; the last two hide the panel and bind item master rows straight into the
        /// grid.
        /// </summary>
        private void cmbSCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The text check and the index-0 check below lead to the same Item layout.
                if (cmbSCode.Text.Trim().Equals("Item"))
                {
                    dgvPHYSTOCK.DataSource = null;
                    cmbCategory.Visible = false;
                    label4.Visible = false;
                    panel1.Visible = true;
                    btnAdd.Visible = true;
                    btnDelete.Visible = true;
                    btnModify.Visible = true;
                    txtSNo.Text = "1";
                    // Restores the grid to its designer size and position under the entry panel.
                    dgvPHYSTOCK.SetBounds(2, 161, 747, 215);
                }
                if (cmbSCode.SelectedIndex == 0)
                {
                    dgvPHYSTOCK.DataSource = null;
                    cmbCategory.Visible = false;
                    label4.Visible = false;
                    panel1.Visible = true;
                    btnAdd.Visible = true;
                    btnDelete.Visible = true;
                    btnModify.Visible = true;
                    txtSNo.Text = "1";
                    dgvPHYSTOCK.SetBounds(2, 161, 747, 215);
                }
                // Category mode loads the category list and then fills the grid for whatever
                // category text is current at that moment.
                if (cmbSCode.SelectedIndex == 1)
                {
                    dgvPHYSTOCK.DataSource = null;
                    cmbCategory.Visible = true;
                    label4.Visible = true;
                    panel1.Visible = false;
                    btnAdd.Visible = false;
                    btnDelete.Visible = false;
                    btnModify.Visible = false;
                    dgvPHYSTOCK.SetBounds(10, 145, 664, 227);
                    BINDCATEGORY();
                    String query = "select Item_Code,Description,UOM,QOH from APOS_Item_Master where Item_Category=@Item_Category" + " and Active='Y' and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCategory.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if ((dt.Rows.Count > 0))
                    {
                        // Designer columns 1 to 4 are mapped by DataPropertyName to the four query
                        // fields in select order; with AutoGenerateColumns off, no extra columns
                        // are created.
                        this.dgvPHYSTOCK.AutoGenerateColumns = false;
                        this.dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                        this.dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                        this.dgvPHYSTOCK.Columns[2].Name = "Description";
                        this.dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                        this.dgvPHYSTOCK.Columns[3].Name = "UOM";
                        this.dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                        this.dgvPHYSTOCK.Columns[4].Name = "QOH";
                        this.dgvPHYSTOCK.Columns[4].DataPropertyName = "QOH";
                        this.dgvPHYSTOCK.DataSource = dt;
                        dgvPHYSTOCK.ClearSelection();

                        // Serial cells are unbound, so they are numbered 1 to n after binding.
                        int ccount = 0;
                        for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                        {
                            ccount += 1;
                            dgvPHYSTOCK.Rows[J].Cells[0].Value = ccount.ToString();
                        }
                    }
                }
                // All mode shows every active item for this POS code and firm without a category
                // filter.
                if (cmbSCode.SelectedIndex == 2)
                {
                    dgvPHYSTOCK.DataSource = null;
                    cmbCategory.Visible = false;
                    label4.Visible = false;
                    panel1.Visible = false;
                    btnAdd.Visible = false;
                    btnDelete.Visible = false;
                    btnModify.Visible = false;
                    dgvPHYSTOCK.SetBounds(10, 145, 664, 227);
                    String query = "select Item_Code,Description,UOM,QOH from APOS_Item_Master where Active='Y'" + " and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if ((dt.Rows.Count > 0))
                    {
                        this.dgvPHYSTOCK.AutoGenerateColumns = false;
                        this.dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                        this.dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                        this.dgvPHYSTOCK.Columns[2].Name = "Description";
                        this.dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                        this.dgvPHYSTOCK.Columns[3].Name = "UOM";
                        this.dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                        this.dgvPHYSTOCK.Columns[4].Name = "QOH";
                        this.dgvPHYSTOCK.Columns[4].DataPropertyName = "QOH";
                        this.dgvPHYSTOCK.DataSource = dt;
                        dgvPHYSTOCK.ClearSelection();
                        // Serials are numbered 1 to n here too, because the bound table has no
                        // serial column.
                        int ccount = 0;
                        for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                        {
                            ccount += 1;
                            dgvPHYSTOCK.Rows[J].Cells[0].Value = ccount.ToString();
                            dgvPHYSTOCK.Rows[J].Cells[6].Value = dateTimePicker1.Text;
                        }
                    }
                }
            }
            catch (SqlException tp)
            {
                MessageBox.Show(tp.Message.ToString(), "Error - 583", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 588", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even after a failed fill.
                con.Close();
            }
        }  
        /// <summary>
        /// Re-queries items for each new category text, including changes made while BINDCATEGORY
        /// binds the list; when no rows come back the grid keeps its previous contents.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String query = "select Item_Code,Description,UOM,QOH from APOS_Item_Master where Item_Category=@Item_Category" + " and Active='Y' and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCategory.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if ((dt.Rows.Count > 0))
                {
                    this.dgvPHYSTOCK.AutoGenerateColumns = false;
                    this.dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                    this.dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                    this.dgvPHYSTOCK.Columns[2].Name = "Description";
                    this.dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                    this.dgvPHYSTOCK.Columns[3].Name = "UOM";
                    this.dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                    this.dgvPHYSTOCK.Columns[4].Name = "QOH";
                    this.dgvPHYSTOCK.Columns[4].DataPropertyName = "QOH";
                    this.dgvPHYSTOCK.DataSource = dt;
                    dgvPHYSTOCK.ClearSelection();
                    // Numbers the unbound serial cells 1 to n after binding.
                    int ccount = 0;
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        ccount += 1;
                        dgvPHYSTOCK.Rows[J].Cells[0].Value = ccount.ToString();
                    }
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        dgvPHYSTOCK.Rows[J].Cells[6].Value = dateTimePicker1.Text;
                    }
                }
            }
            catch (SqlException zt)
            {
                MessageBox.Show(zt.Message.ToString(), "Error - 618", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 623", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Asks whether counted stock should replace stored stock. On OK it resets each grid item
        /// (procedure in Item mode, direct QOH update otherwise) and inserts an AUTO_PhyDetail row
        /// with status "Y"; on Cancel it inserts the same row with status "N".
        /// </summary>
        private void btnPPQoh_Click(object sender, EventArgs e)
        {
            try
            {
                // This local ds is a DialogResult and hides the DataSet field of the same name
                // inside this method.
                DialogResult ds = MessageBox.Show("Do You want to Post Physical QOH Instead of QOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ds == DialogResult.OK)
                {
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        // The branch is chosen per row from the current mode, so every row of one
                        // save takes the same path.
                        if (cmbSCode.SelectedIndex == 0)
                        {
                            cmd = new SqlCommand("SP_MANAGEPHYSTOCKQOH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].FormattedValue.ToString());
                            // Quantities are passed as the string "0", together with action "1",
                            // the row code and MRP, and the samemrp setting.
                            cmd.Parameters.AddWithValue("@imfqoh", "0");
                            cmd.Parameters.AddWithValue("@imqoh", "0");
                            cmd.Parameters.AddWithValue("@imfreeqty", "0");

                            cmd.Parameters.AddWithValue("@ItemType", "Billed");
                            cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[J].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                        {
                            // Category and All modes set QOH to zero in APOS_PurchaseMaster for
                            // the row's code at the selected location.
                            string query1 = "update APOS_PurchaseMaster set QOH='0' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(query1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // PMDate, PMTime and MName make up the key that btnPPM_Click later uses to
                    // update this row.
                    string auto = "insert into AUTO_PhyDetail(PMDate,PMTime,PMStatus,MName) values(@PMDate,@PMTime,@PMStatus,@MName)";
                    cmd = new SqlCommand(auto, con);
                    cmd.Parameters.AddWithValue("@PMDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    // time comes from btnOk_Click; it is null if that handler has not run before.
                    cmd.Parameters.AddWithValue("@PMTime", time);
                    cmd.Parameters.AddWithValue("@PMStatus", "Y");
                    cmd.Parameters.AddWithValue("@MName", mname);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Cancel still records a row, with status "N", so the later update in btnPPM_Click
                // has a row to match.
                if (ds == DialogResult.Cancel)
                {
                    string auto = "insert into AUTO_PhyDetail(PMDate,PMTime,PMStatus,MName) values(@PMDate,@PMTime,@PMStatus,@MName)";
                    cmd = new SqlCommand(auto, con);
                    cmd.Parameters.AddWithValue("@PMDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@PMTime", time);
                    cmd.Parameters.AddWithValue("@PMStatus", "N");
                    cmd.Parameters.AddWithValue("@MName", mname);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException sp)
            {
                MessageBox.Show(sp.Message, "Error 800", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 804", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Hides the "Please Select" tooltip that btnAdd_Click may have shown on the mode picker.
        /// </summary>
        private void cmbSCode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSCode);
        }
        /// <summary>
        /// Yes loads the clicked row into the entry panel for editing, No deletes it and renumbers,
        /// and Cancel does nothing.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DialogResult result = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The row index is taken from the current cell, while the values below come from
                // the clicked row.
                index = dgvPHYSTOCK.CurrentCell.RowIndex;
                // Setting the code fires txtCode_TextChanged, which refills QOH and MRP from the
                // database; QOH is then overwritten from the grid, but MRP keeps the looked-up
                // value, so btnAdd_Click finds this row again only if that MRP equals the grid's.
                txtCode.Text = dgvPHYSTOCK[1, e.RowIndex].Value.ToString();
                txtIDesc.Text = dgvPHYSTOCK[2, e.RowIndex].Value.ToString();
                cmbUOM.Text = dgvPHYSTOCK[3, e.RowIndex].Value.ToString();
                txtQOH.Text = dgvPHYSTOCK[5, e.RowIndex].Value.ToString();
                txtCode.Focus();
            }
            else if (result == DialogResult.No)
            {
                index = dgvPHYSTOCK.CurrentCell.RowIndex;
                // After removal the remaining rows are renumbered 1 to n; removing the second of
                // rows 1, 2 and 3 leaves 1 and 2.
                count = 1;
                dgvPHYSTOCK.Rows.RemoveAt(index);

                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {
                    dgvPHYSTOCK.Rows[i].Cells[0].Value = count.ToString();
                    count++;
                    txtSNo.Text = count.ToString();
                }
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    int rwIndex = dgvPHYSTOCK.Rows.Count - 1;
                    dgvPHYSTOCK.Rows[rwIndex].Selected = true;
                    dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[rwIndex].Cells[0];
                    if (dgvPHYSTOCK.Rows.Count > 1)
                    {
                        dgvPHYSTOCK.FirstDisplayedScrollingRowIndex = dgvPHYSTOCK.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    // The next serial becomes the largest serial plus one, which after renumbering
                    // is row count plus one; an empty grid restarts at 1.
                    int i = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => System.Convert.ToInt32(r.Cells[0].Value));
                    i = i + 1;
                    txtSNo.Text = i.ToString();
                }
                else
                {
                    txtSNo.Text = "1";
                }
                // Clears the pick so no row counts as selected for modify.
                index = -1;
                txtCode.Focus();
            }
        }
        /// <summary>
        /// Runs on every change to the code box. A resolved code fills QOH, MRP and the stock label
        /// from the purchase master; an unresolved or empty code clears the entry fields and MRP
        /// state.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    // The procedure receives the same text as item code, barcode, short code and
                    // description, so any of them can identify the item.
                    cmd = new SqlCommand("ITEMCODEINVENTORYSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Output parameters: @ICODE returns the resolved item code and @TEXTRETURN a
                    // message; the sizes 20 and 35 limit their lengths.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty @TEXTRETURN is treated as a hit; any text in it counts as not
                    // found.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        geticode = (cmd.Parameters["@ICODE"].Value).ToString();

                        // This lookup keys on the typed text rather than geticode, so a barcode or
                        // description fills these fields only after txtCode_Leave replaces the
                        // text with the resolved code.
                        String QOH = "select QOH,MRP,UOM,AlterUOM,ActAltUOM,UnitConversion from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(QOH, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsQOH = new DataSet();
                        da.Fill(dsQOH, "APOS_PurchaseMaster");
                        if (dsQOH.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                        {
                            txtQOH.Text = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                            uom = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["UOM"].ToString();
                            alteruom = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["AlterUOM"].ToString();
                            // Convert.ToBoolean accepts "True" or "False" in any case; other text
                            // throws FormatException, which the general handler below shows.
                            imactaltuom = Convert.ToBoolean(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["ActAltUOM"].ToString());
                            conversionunit = Convert.ToDouble(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["UnitConversion"].ToString());

                            label49.Text = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                            // Splits stock for items with an alternate unit: main units are
                            // rounded down, and the alternate figure is the whole quantity times
                            // conversionunit. QOH 2.5 with conversion 12 shows "2 U / 30 A" where
                            // U and A are the unit names; Math.Round rounds halves to even.
                            if (imactaltuom)
                            {
                                muom = System.Math.Floor(Convert.ToDouble(label49.Text.Trim()));
                                malteruom = System.Math.Round((Convert.ToDouble(label49.Text.Trim()) * conversionunit), 0);

                                label49.Text = muom + " " + uom + " / " + malteruom + " " + alteruom;
                            }
                            // Setting MRP fires txtMRP_TextChanged, which shows the stock held at
                            // that MRP.
                            txtMRP.Text = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString();

                            mrplistfound = 0;
                        }
                    }
                    else
                    {
                        // Not found: clears the entry, marks the unit type "MU", zeroes the stock
                        // labels and clears the MRP grid.
                        txtIDesc.Text = "";
                        cmbUOM.Text = "";
                        txtQOH.Text = "";
                        txtMRP.Text = "";
                        numericUpDown2.Value = 0m;
                        cmbUOM.Items.Clear();
                        lbluc.Text = "";
                        lblUNITTYPE.Text = "MU";

                        label49.Text = "0";
                        label66.Text = "0.00";
                        label82.Text = "0.00";

                        mrplistfound = 0;
                        dgvMRP.DataSource = null;
                    }
                }
                else
                {
                    // Empty text clears the same fields, so deleting the code resets the panel.
                    txtIDesc.Text = "";
                    cmbUOM.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                    numericUpDown2.Value = 0m;
                    cmbUOM.Items.Clear();
                    lbluc.Text = "";
                    lblUNITTYPE.Text = "MU";
                    label49.Text = "0";
                    label66.Text = "0.00";
                    label82.Text = "0.00";

                    mrplistfound = 0;
                    dgvMRP.DataSource = null;
                }
            }
            catch (SqlException ac)
            {
                MessageBox.Show(ac.Message.ToString(), "Error - 971", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 975", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Typing is swallowed, so a unit can only be picked from the list.
        /// </summary>
        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete is suppressed so the chosen unit text cannot be erased from the keyboard.
        /// </summary>
        private void cmbUOM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees every key before the focused control. Enter moves
        /// focus or runs the MRP check, Escape asks to close, F3 opens modify/delete, F7 jumps to
        /// the last row, and Up/Down move the grid selection.
        /// </summary>
        private void Physical_Stock_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCode.Focused)
            {
                // Enter on an empty code jumps to OK; otherwise it checks how many MRPs the item
                // has before moving on.
                if (e.KeyCode == Keys.Return)
                {
                    if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                    {
                        btnOk.Focus();
                    }
                    else
                    {
                        // Stops the Enter key from also reaching the text box.
                        e.SuppressKeyPress = true;

                    // Counts the item's TempRate rows; more than one means the item is stocked at
                    // several MRPs.
                    String mrppopup = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(mrppopup,con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", defpos);
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    // Count(*) comes back as an int, so the direct cast holds.
                    int countMRP = (int)cmd.ExecuteScalar();
                    con.Close();

                    // With several MRPs the MRP list form opens and mrplistfound is set to 1, so
                    // get() keeps the MRP chosen there; a single MRP needs no choice.
                    if (countMRP > 1)
                        {
                            mrplistfound = 1;
                            // Shown without blocking, so focus moves on below while the list is
                            // still open; the text box itself is passed so the list can work with
                            // it.
                            MRPLIST mrpList = new MRPLIST(this);
                            delPassMRP del = new delPassMRP(mrpList.DATA);
                            del(txtCode, defpos, defloc, firm, session, ratetext);
                            mrpList.Owner = this;
                            mrpList.Show();
                        }

                        if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            // Leaving the code box fires txtCode_Leave, which resolves the code
                            // and runs get().
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else
                        {
                            txtCode.Focus();
                        }
                    }
                }
            }
            else
            {
                // On any other control Enter acts like Tab and moves to the next control in tab
                // order.
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            // Escape asks to close; on Cancel the handler returns at once.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F3 offers modify or delete for the current row, and only when the grid has rows.
            if ((e.KeyCode == Keys.F3))
            {
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    ROWSELECTION();
                }
            }
            // F7 selects the last row, scrolls it into view and returns focus to code entry.
            if ((e.KeyCode == Keys.F7))
            {
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    int rwIndex = dgvPHYSTOCK.Rows.Count - 1;
                    dgvPHYSTOCK.Rows[rwIndex].Selected = true;
                    dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[rwIndex].Cells[0];
                    if (dgvPHYSTOCK.Rows.Count > 1)
                    {
                        dgvPHYSTOCK.FirstDisplayedScrollingRowIndex = dgvPHYSTOCK.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                txtCode.Focus();
            }
            if (e.KeyCode == Keys.Up)
            {
                moveUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDown();
            }
        }
        /// <summary>
        /// Moves the grid selection up one row without moving focus; it does nothing on the top
        /// row, with no selection, or while the code box is disabled.
        /// </summary>
        private void moveUp()
        {
            try
            {
                int selectedRowIndx;

                if (txtCode.Enabled == true)
                {
                    if ((dgvPHYSTOCK.RowCount > 0) && (dgvPHYSTOCK.SelectedRows.Count > 0))
                    {
                        int rowCount = dgvPHYSTOCK.Rows.Count;
                        // The selected row is taken from the first selected cell, because
                        // selection is set per row elsewhere.
                        selectedRowIndx = dgvPHYSTOCK.SelectedCells[0].OwningRow.Index;
                        if (selectedRowIndx == 0)
                            return;
                        else if ((selectedRowIndx == rowCount - 1) || (selectedRowIndx < rowCount - 1))
                        {
                            dgvPHYSTOCK.ClearSelection();
                            dgvPHYSTOCK.Rows[selectedRowIndx - 1].Selected = true;
                            dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[selectedRowIndx - 1].Cells[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Moves the grid selection down one row without moving focus; it stops at the last row.
        /// </summary>
        private void moveDown()
        {
            try
            {
                int selectedRowIndx;

                if (txtCode.Enabled == true)
                {
                    if ((dgvPHYSTOCK.RowCount > 0) && (dgvPHYSTOCK.SelectedRows.Count > 0))
                    {
                        int rowCount = dgvPHYSTOCK.Rows.Count;
                        selectedRowIndx = dgvPHYSTOCK.SelectedCells[0].OwningRow.Index;
                        if (selectedRowIndx == rowCount - 1)
                            return;
                        else if ((selectedRowIndx == 0) || (selectedRowIndx > 0))
                        {
                            dgvPHYSTOCK.ClearSelection();
                            dgvPHYSTOCK.Rows[selectedRowIndx + 1].Selected = true;
                            dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[selectedRowIndx + 1].Cells[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Keyboard form of the row-header prompt: Yes loads the current row for editing, No
        /// deletes it and renumbers the rest, Cancel leaves index at -1.
        /// </summary>
        private void ROWSELECTION()
        {
            index = -1;
            DialogResult result = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                index = dgvPHYSTOCK.CurrentCell.RowIndex;
                // Setting the code runs the database lookup first; QOH is then taken from the grid
                // while MRP keeps the looked-up value.
                txtCode.Text = dgvPHYSTOCK[1, index].Value.ToString();
                txtIDesc.Text = dgvPHYSTOCK[2, index].Value.ToString();
                cmbUOM.Text = dgvPHYSTOCK[3, index].Value.ToString();
                txtQOH.Text = dgvPHYSTOCK[5, index].Value.ToString();
                txtCode.Focus();
            }
            else if (result == DialogResult.No)
            {
                index = dgvPHYSTOCK.CurrentCell.RowIndex;
                count = 1;
                // Rows after the removed one are renumbered 1 to n, and the next serial becomes
                // the largest remaining serial plus one.
                dgvPHYSTOCK.Rows.RemoveAt(index);

                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {
                    dgvPHYSTOCK.Rows[i].Cells[0].Value = count.ToString();
                    count++;
                    txtSNo.Text = count.ToString();
                }
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    int rwIndex = dgvPHYSTOCK.Rows.Count - 1;
                    dgvPHYSTOCK.Rows[rwIndex].Selected = true;
                    dgvPHYSTOCK.CurrentCell = dgvPHYSTOCK.Rows[rwIndex].Cells[0];
                    if (dgvPHYSTOCK.Rows.Count > 1)
                    {
                        dgvPHYSTOCK.FirstDisplayedScrollingRowIndex = dgvPHYSTOCK.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                if (dgvPHYSTOCK.Rows.Count > 0)
                {
                    int i = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => System.Convert.ToInt32(r.Cells[0].Value));
                    i = i + 1;
                    txtSNo.Text = i.ToString();
                }
                else
                {
                    txtSNo.Text = "1";
                }
                index = -1;
                txtCode.Focus();
            }
        }
        /// <summary>
        /// Opens the English help document at a fixed install path through Help.ShowHelp.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Software\Contoso Store Suite\English Help\Physical Stock English.docx");
        }
        /// <summary>
        /// Opens the Hindi help document at a fixed install path the same way.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Software\Contoso Store Suite\Hindi Help\Physical Stock.docx");
        }
        /// <summary>
        /// The mode picker ignores typing, so only list entries can be chosen.
        /// </summary>
        private void cmbSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The description is filled by lookups and cannot be typed.
        /// </summary>
        private void txtIDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The location picker ignores typing, so only a listed location can be chosen.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The serial box ignores typing; serials are set only in code.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete and Backspace are also blocked so the location text cannot be erased.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        private void txtIDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Delete and Backspace are blocked so the serial number stays as the code set it.
        /// </summary>
        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// When focus leaves the code box, the text is resolved through the same search procedure.
        /// A hit replaces the text with the resolved code and runs get(); a miss shows a message,
        /// clears the panel and returns focus.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    cmd = new SqlCommand("ITEMCODEINVENTORYSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        // Replacing the text fires txtCode_TextChanged again, now with the
                        // resolved code, so its purchase master lookup finds the row before get()
                        // runs.
                        txtCode.Text = (cmd.Parameters["@ICODE"].Value).ToString();
                        get();
                    }
                    else
                    {
                        MessageBox.Show("Item Code either doesn't Exist or not Active");
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        cmbUOM.Text = "";
                        txtQOH.Text = "";
                        txtMRP.Text = "";
                        numericUpDown2.Value = 0m;
                        txtCode.Focus();
                    }
                }
            }
            catch (SqlException xc)
            {
                MessageBox.Show(xc.Message.ToString(), "Error - 1018", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1022", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the entry panel for the resolved code: description and unit from the item master
        /// for this POS code, then QOH, unit choices, conversion text and MRP from the purchase
        /// master, then the MRP grid.
        /// </summary>
        private void get()
        {
            try
            {

                String BAGDETAIL = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(BAGDETAIL, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Master");
                // An item missing from the item master for this POS code is rejected and the code
                // cleared, even if the search procedure found it.
                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    txtIDesc.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Description"].ToString();
                    cmbUOM.Text = ds.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();

                    String QOH = "select QOH,MRP,UOM,AlterUOM,ActAltUOM,UnitConversion from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(QOH, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsQOH = new DataSet();
                    da.Fill(dsQOH, "APOS_PurchaseMaster");

                    if (dsQOH.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        txtQOH.Text = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                        uom = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["UOM"].ToString();
                        imactaltuom = Convert.ToBoolean(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["ActAltUOM"].ToString());
                        conversionunit = Convert.ToDouble(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["UnitConversion"].ToString());

                        // Without an alternate unit the unit picker stays disabled and shows the
                        // main unit only.
                        if (imactaltuom == false)
                        {
                            cmbUOM.Enabled = false;
                            cmbUOM.Text = uom;
                            lbluc.Text = "";
                        }
                        else
                        {
                            // With an alternate unit both units are offered, and lbluc shows the
                            // rule, e.g. "U = 12 x A" for conversion 12. The list is cleared
                            // elsewhere (after Add, on a miss, or on empty text).
                            cmbUOM.Enabled = true;
                            cmbUOM.Items.Add(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["UOM"].ToString());
                            cmbUOM.Items.Add(dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["AlterUOM"].ToString());
                            cmbUOM.Text = uom;
                            lbluc.Text = uom + " = " + conversionunit + " x " + dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["AlterUOM"].ToString();
                        }
                        // mrplistfound is 1 after the MRP list form has been opened, so the MRP
                        // chosen there is kept instead of the purchase master MRP.
                        if (mrplistfound == 0)
                        {
                            txtMRP.Text = dsQOH.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString();
                        }
                    }
                    // Refreshes the MRP grid even when no purchase master row was found.
                    MRPBIND();
                }
                else
                {
                    MessageBox.Show("Item doesn't Exist");
                    txtCode.Text = "";
                    txtCode.Focus();
                }
            }
            catch (SqlException xc)
            {
                MessageBox.Show(xc.Message.ToString(), "Error - 1069", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1073", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Shows every TempRate row of the current item at this POS code and location in dgvMRP,
        /// one per MRP with its QOH and free quantity; the TR_Id column is hidden. With no rows the
        /// grid stays empty.
        /// </summary>
        private void MRPBIND()
        {
            try
            {
                dgvMRP.DataSource = null;
                String qoh = "select TR_Id,MRP,QOH,Free_Qty from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qoh, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsmrp = new DataSet();
                da.Fill(dsmrp, "APOS_TempRate");
                if (dsmrp.Tables["APOS_TempRate"].Rows.Count > 0)
                {
                    // Designer columns 0 to 3 are mapped by DataPropertyName to the four query
                    // fields in select order.
                    this.dgvMRP.AutoGenerateColumns = false;
                    this.dgvMRP.Columns[0].Name = "TR_Id";
                    this.dgvMRP.Columns[0].DataPropertyName = "TR_Id";
                    this.dgvMRP.Columns[1].Name = "MRP";
                    this.dgvMRP.Columns[1].DataPropertyName = "MRP";
                    this.dgvMRP.Columns[2].Name = "QOH";
                    this.dgvMRP.Columns[2].DataPropertyName = "QOH";
                    this.dgvMRP.Columns[3].Name = "Free_Qty";
                    this.dgvMRP.Columns[3].DataPropertyName = "Free_Qty";
                    this.dgvMRP.DataSource = dsmrp.Tables["APOS_TempRate"];
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1802", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1806", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Typing is blocked, so MRP changes only through the lookups or PassMRP.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Keeps defloc and defpos in step with the chosen location. With dlcpos "True" the POS
        /// code is the first one assigned to this location; otherwise it is the firm's default POS.
        /// When no row is found defpos keeps its previous value.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                defloc = cmbPOS.Text.Trim();
                // Load sets dlcpos before binding the location list, so the call fired during
                // binding already sees the attribute.
                if (dlcpos == "True")
                {
                    String locpos = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(locpos, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsPOS = new DataSet();
                    da.Fill(dsPOS, "APOS_LocationAssign");
                    if (dsPOS.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defpos = dsPOS.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                    }
                }
                else
                {
                    String auto = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(auto, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        defpos = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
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
        /// Posts the counted quantities in two passes over the grid. In mode "A" both passes call
        /// SP_MANAGEFPHYSTOCKQOH, first with action "2" then "1"; in any other mode the first pass
        /// calls SP_MANAGEPHYSTOCKQOH instead. It then updates the AUTO_PhyDetail row with status
        /// "Y", or "N" on Cancel.
        /// </summary>
        private void btnPPM_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Do You want to Post Physical QOH Instead ofQOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
					if (phystocktype.Equals("A"))
                    {
                    //pass 1==
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        // Pass one finishes for every row before pass two starts, so the second
                        // action always runs after the first has reached all items.
                        cmd = new SqlCommand("SP_MANAGEFPHYSTOCKQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].FormattedValue.ToString());
                        // The counted quantity from column 6 is passed for all three quantity
                        // parameters, with the MRP from column 4.
                        cmd.Parameters.AddWithValue("@imfqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());

                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[J].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //Pass 2 ==
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        // Second pass, same procedure with action "1" and the same parameters per
                        // row.
                        cmd = new SqlCommand("SP_MANAGEFPHYSTOCKQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());

                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[J].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
					}else{
					
                    //pass 1==
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        // Non-"A" modes use SP_MANAGEPHYSTOCKQOH for the first pass with action
                        // "2".
                        cmd = new SqlCommand("SP_MANAGEPHYSTOCKQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());

                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[J].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //Pass 2 ==
                    for (int J = 0; J < dgvPHYSTOCK.Rows.Count; J++)
                    {
                        // The second pass uses SP_MANAGEFPHYSTOCKQOH with action "1" in both
                        // modes.
                        cmd = new SqlCommand("SP_MANAGEFPHYSTOCKQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[J].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvPHYSTOCK.Rows[J].Cells[6].FormattedValue.ToString());

                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[J].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
					}
                    // Finds the tracking row by the date, the time captured in btnOk_Click and the
                    // machine name; if no such row exists the update changes nothing.
                    string auto = "update AUTO_PhyDetail set TRDate=@TRDate,TRTime=@TRTime,TRStatus=@TRStatus where PMDate=@PMDate and PMTime=@PMTime and MName=@MName";
                    cmd = new SqlCommand(auto, con);
                    cmd.Parameters.AddWithValue("@TRDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@TRTime", time);
                    cmd.Parameters.AddWithValue("@TRStatus", "Y");
                    cmd.Parameters.AddWithValue("@PMDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@PMTime", time);
                    cmd.Parameters.AddWithValue("@MName", mname);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Cancel still stamps the tracking row, with status "N".
                if (result == DialogResult.Cancel)
                {
                    string auto = "update AUTO_PhyDetail set TRDate=@TRDate,TRTime=@TRTime,TRStatus=@TRStatus where PMDate=@PMDate and PMTime=@PMTime and MName=@MName";
                    cmd = new SqlCommand(auto, con);
                    cmd.Parameters.AddWithValue("@TRDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@TRTime", time);
                    cmd.Parameters.AddWithValue("@TRStatus", "N");
                    cmd.Parameters.AddWithValue("@PMDate", System.Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@PMTime", time);
                    cmd.Parameters.AddWithValue("@MName", mname);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1442", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1446", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Runs on every MRP change, including clearing. It shows the stock held at this exact MRP
        /// in label82, split into main and alternate units when the item has both, or "0" when no
        /// TempRate row matches.
        /// </summary>
        private void txtMRP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String gmrp = "select QOH,PMRDDISC,PMRD,Pur_Cost,Pur_CostLP,Expiry_Date,Rate_F from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(gmrp, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsGMRP = new DataSet();
                da.Fill(dsGMRP, "APOS_TempRate");
                if (dsGMRP.Tables["APOS_TempRate"].Rows.Count > 0)
                {
                    label82.Text = dsGMRP.Tables["APOS_TempRate"].Rows[0]["QOH"].ToString();
                    if (imactaltuom)
                    {
                        // Same split as the total stock: QOH 1.25 with conversion 4 shows "1 U / 5
                        // A".
                        mrpuom = System.Math.Floor(Convert.ToDouble(label82.Text.Trim()));
                        mrpalteruom = System.Math.Round((Convert.ToDouble(label82.Text.Trim()) * conversionunit), 0);
                        label82.Text = mrpuom + " " + uom + " / " + mrpalteruom + " " + alteruom;
                    }
                }
                else
                {
                    label82.Text = "0";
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
        /// Same confirm-then-close as the toolbar Close button.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Records a "Physical Stock" entry of the given type, with user, machine, POS code,
        /// location, firm and session; all amount fields are "0.00".
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            Class.OperationalLog.SaveOperationalLog("Physical Stock", operationaltype, "", "", operationaluid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", defpos, cmbPOS.Text.Trim().ToString(), firm, session);
        }
        /// <summary>
        /// Disposes the components container when called from Dispose() and it exists, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Signature of ListofUser.TXTSFData, used in pictureBox3_Click to pass help text, location
        /// combo, firm and session.
        /// </summary>
        public delegate void delPassData(String str, ComboBox pos, string fm, string ssn);
        /// <summary>
        /// Signature of MRPLIST.DATA, used on Enter in the code box to pass the code text box, POS
        /// code, location, firm, session and rate text.
        /// </summary>
        public delegate void delPassMRP(TextBox code, string pcode, string loc, string fm, string ssn, string text);




    }
}
