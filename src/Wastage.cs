/*
 * Records spoilt stock for one location. Load reads firm, session and running date from the owning
 * window's title and fills the location and employee boxes. A change of location shows the next
 * series number. Typed or picked item codes are looked up in that location's stock, and Add queues
 * each checked line in the grid. Save writes the queued lines and takes them out of stock, then
 * clears the grid. LevelDATA has to run before the form loads, or the location lock is not
 * applied.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Wastage (Goods > Wastage, through ADMINSUPERLOGIN): spoilt items leave a location's stock.
    /// Each line is an APOS_Wastage row under the location's "Wastage" series number, dated the
    /// running date, with the session and firm, as the wastage report, the reference number help
    /// and the day end (ASWASTAGE) read them.
    /// </summary>
    public partial class Wastage : Form
    {
        /// <summary>
        /// Its connection is opened in the constructor; con copies only its connection string, so
        /// the inserts here run on their own connection.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        private SqlCommand cmd;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Set through LevelDATA; Load reads it once, so setting it after the form has loaded has
        /// no effect.
        /// </summary>
        string userlevel;
        string operationaluid;
        string sname;
        string cashier;
        /// <summary>
        /// Filled by Wastage_Load and used by the series lookup, the item lookup and every row
        /// written on Save.
        /// </summary>
        public string session, firm, date;

        public Wastage()
        {
            // CreateConnection has to run first, because the next line reads dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>Item picked in the help list: its description and MRP at the location are filled.</summary>
        public void PassValue(string code, string desc)
        {
            // The description argument is ignored; GETITEM fetches it again, together with MRP,
            // for the location currently in cmbPOS.
            txtCode.Text = code;
            GETITEM();
        }

        public void PassValue1(string code, string desc)
        {
            cmbECode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            // txtRefNo is read-only on screen, so this is the only way other than the series
            // lookups to change its text.
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            // A null or empty name gives "Admin", for example SNMDATA("") sets cashier to "Admin".
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        /// <summary>
        /// Firm, session and running date come from the main window's title (ADMINSUPERLOGIN makes
        /// it the owner); the locations and employees are listed.
        /// </summary>
        private void Wastage_Load(object sender, EventArgs e)
        {
            try
            {
                // If neither an owner nor an MDI parent is set, main.Text throws and the catch
                // below shows the message.
                Form main = Owner ?? MdiParent;
                firm = CriteriaTitle.Firm(main);
                session = CriteriaTitle.Session(main);
                // Takes the first run of three digit groups split by slashes in the title. With no
                // match the value is "", which Convert.ToDateTime in Save cannot parse.
                date = Regex.Match(main.Text, @"(\d+)[/](\d+)[/](\d+)").Value;
                txtDate.Text = date;
                // Only the level "L" locks the location box; a null level, when LevelDATA was
                // never called, leaves it enabled.
                cmbPOS.Enabled = userlevel != "L";
                // Firm and session are set above because cmbPOS_TextChanged uses them as soon as
                // the location text changes.
                GoodsEntry.Locations(cmbPOS, firm);
                CriteriaTitle.Fill(cmbECode, "select Employee_Id from AUTO_Employee order by Employee_Id", firm);
                ActiveControl = cmbECode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Shows the number the next wastage of the location will take.</summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including each typed character, so a partly typed
            // location also queries a series.
            txtRefNo.Text = GoodsEntry.Series("GETVOUCHERSERIES", "Wastage", cmbPOS.Text.Trim(), session, firm);
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            // A blank code keeps the previous description and MRP, which Add then still treats as
            // a valid item.
            if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                GETITEM();
            }
        }

        /// <summary>Description and MRP of the item's stock row at the location; an unknown code clears them.</summary>
        private void GETITEM()
        {
            try
            {
                DataRow item = GoodsEntry.StockItem(txtCode.Text.Trim(), cmbPOS.Text.Trim(), firm);
                // A missing stock row empties the description, and btnAdd_Click rejects a line on
                // exactly that empty description.
                txtIDesc.Text = item == null ? "" : item["Item_Description"].ToString();
                txtMRP.Text = item == null ? "" : item["MRP"].ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The description is filled only by a successful lookup, so this check stands in for
            // checking the item code.
            if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Valid Item Code", txtCode);
                txtCode.Focus();
                return;
            }
            // The box has a minimum of 0 and three decimal places, so this rejects only 0.
            if (numericUpDown1.Value <= 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Quantity", numericUpDown1);
                numericUpDown1.Focus();
                return;
            }
            decimal mrp;
            // An MRP that does not parse leaves mrp at 0. The value is kept as a decimal because
            // Save unboxes it with a decimal cast.
            decimal.TryParse(txtMRP.Text.Trim(), out mrp);
            // The same code added twice gives two grid lines and later two rows and two stock
            // deductions.
            dgvWASTAGE.Rows.Add(txtCode.Text.Trim(), txtIDesc.Text.Trim(), mrp, numericUpDown1.Value);
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtMRP.Text = "";
            numericUpDown1.Value = 0;
            txtCode.Focus();
        }

        /// <summary>
        /// Takes the location's wastage number, writes the lines and takes their quantities out of
        /// the location's stock.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Location", cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Reference No", txtRefNo);
                    txtRefNo.Focus();
                }
                else if (dgvWASTAGE.Rows.Count == 0)
                {
                    MessageBox.Show("Must be one item in data grid");
                }
                else
                {
                    string location = cmbPOS.Text.Trim();
                    // The number is taken again through GETVOUCHERCURRSERIES at save time, so the
                    // saved number can differ from the one shown before saving.
                    txtRefNo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", "Wastage", location, session, firm);
                    foreach (DataGridViewRow r in dgvWASTAGE.Rows)
                    {
                        cmd = new SqlCommand("insert into APOS_Wastage(Date,Firm,Item_Code,Item_Description,MRP,POS_Code,Quantity,Reference_No,Session,WSTATUS,Employee_Code) values(@Date,@Firm,@Item_Code,@Item_Description,@MRP,@POS_Code,@Quantity,@Reference_No,@Session,@WSTATUS,@Employee_Code)", con);
                        // Convert.ToDateTime parses the title date with the current culture; its
                        // FormatException is not caught by the SqlException handler.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Item_Code", r.Cells["Item_Code"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", r.Cells["Item_Description"].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", r.Cells["MRP"].Value);
                        cmd.Parameters.AddWithValue("@POS_Code", location);
                        cmd.Parameters.AddWithValue("@Quantity", r.Cells["Quantity"].Value);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@WSTATUS", "Completed");
                        // The employee code is not checked, so an empty box saves an empty
                        // Employee_Code.
                        cmd.Parameters.AddWithValue("@Employee_Code", cmbECode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // These casts unbox exactly decimal, which holds because btnAdd_Click
                        // stores mrp and numericUpDown1.Value, both decimals.
                        GoodsEntry.StockOut(r.Cells["Item_Code"].Value.ToString(), r.Cells["Item_Description"].Value.ToString(), (decimal)r.Cells["Quantity"].Value, (decimal)r.Cells["MRP"].Value, location, firm);
                    }
                    MessageBox.Show("Record Saved Successfully");
                    dgvWASTAGE.Rows.Clear();
                    // Called directly to show the next number for the same location, because the
                    // location text does not change.
                    cmbPOS_TextChanged(sender, e);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>KeyPreview is on: Enter moves to the next box, Escape asks to close, F1 opens the help of the box.</summary>
        private void Wastage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is suppressed and moves focus forward through tab stops, wrapping around,
            // except in the grid.
            if (e.KeyCode == Keys.Return && !dgvWASTAGE.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1 && cmbECode.Focused)
            {
                btnEmpHelp_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1 && txtCode.Focused)
            {
                btnItemHelp_Click(sender, e);
            }
        }

        private void btnEmpHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for Employee");
        }

        private void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for Wastage");
        }

        /// <summary>The help list comes back through PassValue (item) or PassValue1 (employee).</summary>
        private void HELP(string helptext)
        {
            // Show is modeless, so HELP returns at once. The choice arrives later through
            // PassValue or PassValue1 on this form. The help text decides which list opens.
            ListofUser listofUser = new ListofUser(this);
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }
    }
}
