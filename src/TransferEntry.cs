using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Transfer Issue and Transfer Receipt (Transfer menu, through AdminLogin), one screen but for its
    /// name, table and stock direction: items issued out of or received into a location. Each line
    /// is a row of the screen's table under the reference number of the location's series of the
    /// screen's name, dated the running date, and leaves or comes into the location's stock
    /// (APOS_PurchaseMaster and the MRP's APOS_TempRate row). Each screen's Designer file makes its
    /// boxes and wires their events to the handlers here; the screen hands the boxes over (Entry).
    /// </summary>
    public class TransferEntry : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        ToolTip tooltip = new ToolTip();
        string userlevel;
        string operationaluid;
        string name, table, sign;
        Func<ListofUser> helplist;
        ComboBox cmbPOS;
        TextBox txtDate, txtRefNo, txtICode, txtIDesc, txtMRP;
        NumericUpDown numericUpDown1;
        DataGridView dgvITEMENTRY;
        public string session, firm, date, series = "";

        /// <summary>
        /// The screen's name (its series and help texts), its table, the sign its stock moves by ("-"
        /// out, "+" in), its help list and the boxes its Designer file made.
        /// </summary>
        protected void Entry(string name, string table, string sign, Func<ListofUser> helplist, ComboBox cmbPOS, TextBox txtDate, TextBox txtRefNo, TextBox txtICode, TextBox txtIDesc, TextBox txtMRP, NumericUpDown numericUpDown1, DataGridView dgvITEMENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.name = name;
            this.table = table;
            this.sign = sign;
            this.helplist = helplist;
            this.cmbPOS = cmbPOS;
            this.txtDate = txtDate;
            this.txtRefNo = txtRefNo;
            this.txtICode = txtICode;
            this.txtIDesc = txtIDesc;
            this.txtMRP = txtMRP;
            this.numericUpDown1 = numericUpDown1;
            this.dgvITEMENTRY = dgvITEMENTRY;
        }

        /// <summary>Item picked in the help list: its description and MRP are filled from the item master.</summary>
        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
            GETITEM();
        }

        /// <summary>A saved issue or receipt of this location picked in the help list: the lines go under its reference.</summary>
        public void PassValue1(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        protected void Entry_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm, session and running date from the main window's title, as CHOOSEFIRM writes it.
                Form main = Owner ?? MdiParent;
                firm = CriteriaTitle.Firm(main);
                session = CriteriaTitle.Session(main);
                date = Regex.Match(main.Text, @"(\d+)[/](\d+)[/](\d+)").Value;
                txtDate.Text = date;
                GoodsEntry.Locations(cmbPOS, firm);
                ActiveControl = txtICode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>A location shows the next number of its series.</summary>
        protected void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            series = GoodsEntry.Series("GETVOUCHERSERIES", name, cmbPOS.Text.Trim(), session, firm);
            txtRefNo.Text = series;
        }

        protected void txtICode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                GETITEM();
            }
        }

        /// <summary>Description and MRP of the item in txtICode; an unknown code clears them.</summary>
        private void GETITEM()
        {
            try
            {
                da = new SqlDataAdapter("select Description,ISNULL(MRP,0) as MRP from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                txtIDesc.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Description"].ToString() : "";
                txtMRP.Text = dt.Rows.Count > 0 ? dt.Rows[0]["MRP"].ToString() : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Valid Item Code", txtICode);
                txtICode.Focus();
                return;
            }
            if (numericUpDown1.Value <= 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Quantity", numericUpDown1);
                numericUpDown1.Focus();
                return;
            }
            dgvITEMENTRY.Rows.Add(txtICode.Text.Trim(), txtIDesc.Text.Trim(), txtMRP.Text.Trim(), numericUpDown1.Value);
            txtICode.Text = "";
            txtIDesc.Text = "";
            txtMRP.Text = "";
            numericUpDown1.Value = 0;
            txtICode.Focus();
        }

        protected void btnSave_Click(object sender, EventArgs e)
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
            else if (dgvITEMENTRY.Rows.Count == 0)
            {
                MessageBox.Show("Must be one item in data grid");
            }
            else
            {
                try
                {
                    // The series' number shown is taken (the series moves on); a typed or picked one is kept.
                    if (txtRefNo.Text.Trim() == series)
                    {
                        txtRefNo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", name, cmbPOS.Text.Trim(), session, firm);
                    }
                    foreach (DataGridViewRow r in dgvITEMENTRY.Rows)
                    {
                        cmd = new SqlCommand("insert into " + table + "(Reference_No,Date,Item_Code,Item_Description,MRP,Quantity,Location,Session,Firm)values(@Reference_No,@Date,@Item_Code,@Item_Description,@MRP,@Quantity,@Location,@Session,@Firm)", con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@Item_Code", r.Cells["Item_Code"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", r.Cells["Item_Description"].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(r.Cells["MRP"].Value));
                        cmd.Parameters.AddWithValue("@Quantity", Convert.ToDecimal(r.Cells["Quantity"].Value));
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The quantity leaves (sign "-") or comes into (sign "+") the location's stock.
                        GoodsEntry.MoveStock(sign, r.Cells["Item_Code"].Value.ToString(), Convert.ToDecimal(r.Cells["MRP"].Value), Convert.ToDecimal(r.Cells["Quantity"].Value), cmbPOS.Text.Trim(), firm);
                    }
                    MessageBox.Show("Record Saved Successfully");
                    dgvITEMENTRY.Rows.Clear();
                    cmbPOS_TextChanged(sender, e);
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
        }

        protected void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for " + name);
        }

        protected void btnRefHelp_Click(object sender, EventArgs e)
        {
            HELP("Help Ref No for " + name);
        }

        /// <summary>The help list with the location, session and firm; the pick comes back through PassValue or PassValue1.</summary>
        private void HELP(string helptext)
        {
            ListofUser listofUser = helplist();
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>KeyPreview is on: Enter moves to the next box, Escape asks to close, F1 opens the box's help.</summary>
        protected void Entry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1)
            {
                if (txtICode.Focused)
                {
                    btnItemHelp_Click(sender, e);
                }
                else if (txtRefNo.Focused)
                {
                    btnRefHelp_Click(sender, e);
                }
            }
        }
    }
}
