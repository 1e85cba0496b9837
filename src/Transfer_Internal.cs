using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Transfer Internal (Transfer menu, through AdminLogin): items moved from one location of the
    /// firm to another, received by an employee. Each line is a row of APOS_Transfer_Internal under
    /// the reference number of the from-location's "Transfer Internal" series, dated the running
    /// date, at the item's rate and tax code; the quantity leaves the from-location's stock and comes
    /// into the to-location's (APOS_PurchaseMaster and the MRP's APOS_TempRate rows). The day end
    /// (ASTRANSFERINTERNAL) takes the day's rows as the from-location's stock out; the Transaction
    /// Register (TIRegForm, TransferInternalForm) lists them.
    /// </summary>
    public partial class Transfer_Internal : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        ToolTip tooltip = new ToolTip();
        string userlevel;
        string operationaluid;
        public string session, firm, date, series = "", uom, tax, mrp;

        public Transfer_Internal()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>Item picked in the help list: its description, rate, unit, tax code and MRP are filled from the item master.</summary>
        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
            GETITEM();
        }

        /// <summary>The employee who receives the goods, picked in the help list: id and name.</summary>
        public void PassValue1(string code, string desc)
        {
            txtReceived.Text = code;
            txtRName.Text = desc;
        }

        /// <summary>A saved transfer from this location picked in the help list: the lines go under its reference.</summary>
        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        private void Transfer_Internal_Load(object sender, EventArgs e)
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
                GoodsEntry.Locations(cmbToLoc, firm);
                cmbToLoc.SelectedIndex = -1;
                ActiveControl = txtICode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>A location shows the next number of its "Transfer Internal" series.</summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            series = GoodsEntry.Series("GETVOUCHERSERIES", "Transfer Internal", cmbPOS.Text.Trim(), session, firm);
            txtRefNo.Text = series;
        }

        private void txtICode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                GETITEM();
            }
        }

        private void txtReceived_Leave(object sender, EventArgs e)
        {
            try
            {
                da = new SqlDataAdapter("select Employee_Name from AUTO_Employee where Employee_Id=@Employee_Id", con);
                da.SelectCommand.Parameters.AddWithValue("@Employee_Id", txtReceived.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                txtRName.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Employee_Name"].ToString() : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Description, rate, unit, tax code and MRP of the item in txtICode; an unknown code clears them.</summary>
        private void GETITEM()
        {
            try
            {
                da = new SqlDataAdapter("select Description,UOM,ISNULL(Rate,0) as Rate,Tax,ISNULL(MRP,0) as MRP from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                bool found = dt.Rows.Count > 0;
                txtIDesc.Text = found ? dt.Rows[0]["Description"].ToString() : "";
                txtRate.Text = found ? dt.Rows[0]["Rate"].ToString() : "";
                uom = found ? dt.Rows[0]["UOM"].ToString() : "";
                tax = found ? dt.Rows[0]["Tax"].ToString() : "";
                mrp = found ? dt.Rows[0]["MRP"].ToString() : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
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
            decimal rate = Convert.ToDecimal(txtRate.Text);
            dgvITEMENTRY.Rows.Add(txtICode.Text.Trim(), txtIDesc.Text.Trim(), uom, rate, numericUpDown1.Value, rate * numericUpDown1.Value, tax, mrp);
            txtICode.Text = "";
            txtIDesc.Text = "";
            txtRate.Text = "";
            numericUpDown1.Value = 0;
            txtICode.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Location", cmbPOS);
                cmbPOS.Focus();
            }
            else if (string.IsNullOrEmpty(cmbToLoc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select To Location", cmbToLoc);
                cmbToLoc.Focus();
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
                        txtRefNo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", "Transfer Internal", cmbPOS.Text.Trim(), session, firm);
                    }
                    foreach (DataGridViewRow r in dgvITEMENTRY.Rows)
                    {
                        // From_Lcoation too: the help list's search and code order read that spelling.
                        cmd = new SqlCommand("insert into APOS_Transfer_Internal(Reference_No,Date,From_Location,From_Lcoation,To_Location,Received_By,Received_Name,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax_Code,MRP,Session,Firm)values(@Reference_No,@Date,@From_Location,@From_Location,@To_Location,@Received_By,@Received_Name,@Item_Code,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Tax_Code,@MRP,@Session,@Firm)", con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@From_Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@To_Location", cmbToLoc.Text.Trim());
                        cmd.Parameters.AddWithValue("@Received_By", txtReceived.Text.Trim());
                        cmd.Parameters.AddWithValue("@Received_Name", txtRName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Code", r.Cells["Item_Code"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", r.Cells["Item_Description"].Value.ToString());
                        cmd.Parameters.AddWithValue("@UOM", r.Cells["UOM"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Rate", Convert.ToDecimal(r.Cells["Rate"].Value));
                        cmd.Parameters.AddWithValue("@Quantity", Convert.ToDecimal(r.Cells["Quantity"].Value));
                        cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(r.Cells["Amount"].Value));
                        cmd.Parameters.AddWithValue("@Tax_Code", r.Cells["Tax_Code"].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(r.Cells["MRP"].Value));
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The quantity leaves the from-location's stock and comes into the to-location's.
                        GoodsEntry.MoveStock("-", r.Cells["Item_Code"].Value.ToString(), Convert.ToDecimal(r.Cells["MRP"].Value), Convert.ToDecimal(r.Cells["Quantity"].Value), cmbPOS.Text.Trim(), firm);
                        GoodsEntry.MoveStock("+", r.Cells["Item_Code"].Value.ToString(), Convert.ToDecimal(r.Cells["MRP"].Value), Convert.ToDecimal(r.Cells["Quantity"].Value), cmbToLoc.Text.Trim(), firm);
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

        private void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for Transfer Internal");
        }

        private void btnRecHelp_Click(object sender, EventArgs e)
        {
            HELP("Received Help for Transfer Internal");
        }

        private void btnRefHelp_Click(object sender, EventArgs e)
        {
            HELP("Reference No Help for Transfer Internal");
        }

        /// <summary>The help list with the location, session and firm; the pick comes back through PassValue, PassValue1 or PassValue2.</summary>
        private void HELP(string helptext)
        {
            ListofUser listofUser = new ListofUser(this);
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>KeyPreview is on: Enter moves to the next box, Escape asks to close, F1 opens the box's help.</summary>
        private void Transfer_Internal_KeyDown(object sender, KeyEventArgs e)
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
                else if (txtReceived.Focused)
                {
                    btnRecHelp_Click(sender, e);
                }
                else if (txtRefNo.Focused)
                {
                    btnRefHelp_Click(sender, e);
                }
            }
        }
    }
}
