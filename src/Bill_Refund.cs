using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill Refund: the fields, the load and the helper methods that Bill_Refund.BillLookup.cs (bill
    /// look-up), .Save.cs and .AddLine.cs (add a refund line) use, and the members ListofUser, ChooseSubItem and
    /// AdminLogin call.
    /// </summary>
    public partial class Bill_Refund : Form
    {
        #region Declaration
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        private ToolTip tooltip = new ToolTip();
        public string str, date, assignloc, defloc, session, firm, sname, subitemclass;
        public string billno, cash, credit, settamount, settmode;
        public string custcode, custname, address, emailid, mobileno, creditlimit;
        public string cell2, cell3, cell4;
        public string rsltqoh, iqoh, ifqty, iqoh1, ifqty1;
        public double qoh, qoh2, iqoh2, ifqty2;
        // Line read from the chosen bill and the tax of its structure (GetVAT).
        public string code, itemdesc, actqty, taxcode, billtype, group;
        public double quan, rate, refundqty, discpercentage, vatpercentage;
        public double vat, vat1, vat2, roundtax;
        public string stax = "", stax1 = "", taxon = "", taxon1 = "", taxod = "", taxtype = "", cumtype = "", Structaxtype = "", taxenbl = "";
        // Working values of the tax and rounding steps in btnAdd_Click.
        public double discount1, discount3, caldiscount1, caldiscount2, calVAT1, calVAT2;
        public double value, values, round, round1, round2, round3;
        public string subvalue1, nontax = "0.00", nonTaxAmt = "0.00";
        // Totals of the refund list (text boxes) and of what stays on the original bill (O...).
        public double Ostotal, Odiscount, Ototaxamt, Otovat, Onetamount, ononTaxAmt;
        #endregion

        public Bill_Refund()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region PassValues
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }

        // AdminLogin ("BR-Bill Refund") hands over the signed-in name.
        public void SNMDATA(string snm)
        {
            sname = snm;
        }
        #endregion

        /// <summary>
        /// Reads firm, session and running date from the MDI parent's title (as BillOperation does),
        /// then the tills, the settlement modes and the sale persons.
        /// </summary>
        private void Bill_Refund_Load(object sender, EventArgs e)
        {
            try
            {
                string fmold = this.MdiParent.Text;
                session = new Regex(@"(\d+)[-](\d+)").Match(fmold.Substring(fmold.IndexOf("--") + 1)).Value;
                firm = Regex.Match(fmold, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(fmold).Value;
                txtSNo.Text = "1";
                rbtnItemRefund.Checked = true;

                str = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                cmbSMode.DisplayMember = "Description";
                cmbSMode.SelectedIndex = -1;

                str = "select Employee_Name from AUTO_Employee where Status='Active'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Employee");
                cmbSalePerson.DataSource = ds.Tables["AUTO_Employee"];
                cmbSalePerson.DisplayMember = "Employee_Name";
                cmbSalePerson.SelectedIndex = -1;

                // Binding the tills selects the first one, and its handler loads the location and
                // the bills (DisplayMember first, so the handler sees the till's code).
                str = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.SelectedIndex = 0;
                }
                this.ActiveControl = cmbBillNo;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The till's own location, else the firm's default one; then the paid bills of the till.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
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
                str = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                cmbBillNo.DisplayMember = "Bill_No";
                cmbBillNo.SelectedIndex = -1;
                cmbBillNo.Text = "";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The tax of the line's structure (taxcode is the bill line's Tax_Code, a
        /// Tax_Structure_Code): its taxable type and how it is charged. vat is the rate the bill
        /// charged (VAT_Percentage of the line). Without a structure row the line is refunded as
        /// the bill rebuilds its remaining lines: a percentage, extra, on the discounted value,
        /// unrounded.
        /// </summary>
        private void GetVAT()
        {
            vat = vatpercentage;
            vat1 = 0; vat2 = 0; roundtax = 0;
            stax = "Extra"; taxon = "On Discounted Value"; cumtype = "Percentage";
            stax1 = ""; taxon1 = ""; taxod = ""; taxtype = ""; taxenbl = "";
            Structaxtype = vat == 0 ? "N-NonTaxable" : "T-Taxable";
            string qry = "select Tax_Type,Tax_Calc,Tax_On,Cum_Type,Round_Type,Round_Tax,Tax_Enbl,VAT1,Tax_Calc1,Tax_On1,VAT2,Tax_OD from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
            da = new SqlDataAdapter(qry, con);
            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
            DataTable tax = new DataTable();
            da.Fill(tax);
            if (tax.Rows.Count > 0)
            {
                DataRow r = tax.Rows[0];
                Structaxtype = r["Tax_Type"].ToString();
                stax = r["Tax_Calc"].ToString();
                taxon = r["Tax_On"].ToString();
                cumtype = r["Cum_Type"].ToString();
                taxtype = r["Round_Type"].ToString();
                roundtax = r["Round_Tax"] == DBNull.Value ? 0 : Convert.ToDouble(r["Round_Tax"]);
                taxenbl = r["Tax_Enbl"].ToString();
                vat1 = r["VAT1"] == DBNull.Value ? 0 : Convert.ToDouble(r["VAT1"]);
                stax1 = r["Tax_Calc1"].ToString();
                taxon1 = r["Tax_On1"].ToString();
                vat2 = r["VAT2"] == DBNull.Value ? 0 : Convert.ToDouble(r["VAT2"]);
                taxod = r["Tax_OD"].ToString();
            }
        }

        /// <summary>
        /// A double click on a line of the bill takes it (cell2..cell4, kept by
        /// dataGridView1_SelectionChanged) into the entry boxes for Add.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            txtCode.Text = cell2;
            txtDescription.Text = cell3;
            txtRate.Text = cell4;
            numericUpDown3.Focus();
        }

        /// <summary>
        /// Whole bill refund: the refund bill number from the refund series and the totals of the
        /// whole bill, shown as btnAdd_Click shows a refund list.
        /// </summary>
        private void BILLREFUND(object sender, EventArgs e)
        {
            if (!rbtnBillRefund.Checked) return;
            try
            {
                string text = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill='R-Refund Bill' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(text, con);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", Convert.ToString(session));
                cmd.Parameters.AddWithValue("@Firm", Convert.ToString(firm));
                con.Open();
                billno = cmd.ExecuteScalar().ToString();
                con.Close();
                txtBillNo.Text = billno;
                double stotal = 0, disc = 0, taxamt = 0, tvat = 0, namt = 0, ntax = 0;
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    stotal += Convert.ToDouble(r.Cells[6].Value);
                    disc += Convert.ToDouble(r.Cells[16].Value);
                    tvat += Convert.ToDouble(r.Cells[17].Value);
                    taxamt += Convert.ToDouble(r.Cells[18].Value);
                    namt += Convert.ToDouble(r.Cells[7].Value);
                    ntax += Convert.ToDouble(r.Cells[30].Value);
                }
                txtSTotal.Text = stotal.ToString("-0.00");
                txtDiscount.Text = disc.ToString("0.00");
                txttaxamt.Text = taxamt.ToString("0.00");
                txtVAT.Text = tvat.ToString("0.00");
                txtNAmount.Text = namt.ToString("-0.00");
                nonTaxAmt = ntax.ToString("0.00");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>Item help (ListofUser, "Item Code for Bill Refund"), as BillOperation opens its helps.</summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            str = "Item Code for Bill Refund";
            ListofUser list = new ListofUser(this);
            delPassData DD = new delPassData(list.TXTData);
            DD(str, cmbPOS, firm);
            list.Owner = this;
            list.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
