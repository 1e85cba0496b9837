using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class PurchaseEntry : Form
    {
        #region Connection

        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private SqlDataReader reader;
        private DataSet ds;
        private DataSet dsPESUPP;
        private DataTable dt;
        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// The form owns its own SqlConnection built from DataLAccess's connection string, as the
        /// other stock screens do; handlers open and close it per call.
        /// </summary>
        public PurchaseEntry()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region Variable
        public string session, firm, date, datepe, mname, defpos = "", dlcpos = "False";
        public string sname, cashier = "Admin", userlevel, operationaluid = "";
        /// <summary>
        /// "True"/"False" texts of the attributes read at load: supprefno ("Supplier Ref No") makes
        /// txtPENo the supplier's own number typed by the user instead of the PE series; savemrp
        /// ("Same MRP") keeps one APOS_TempRate row per item whatever its MRP; pedc ("Set Expire")
        /// takes the branch that keeps expiry dates and pending batches.
        /// </summary>
        public string supprefno = "False", savemrp = "False", pedc = "False";
        public string getsettmode = "", chktprc, oddisc, iexpdate, ms, ht, tip, opcost, edate, expire, freeqty, qoh1, FQOH;
        public string billstatus, settmode, settamount, cashpayment, ccredit, custcredit, cheque, tranamt, acr, llcard, membercredit, mpcredit, staffcredit, pbcoupon, paytm, gpay, phonepe, upi, paymentrefno;
        public double fqty, fqty1, qoh, qohpe, trqoh, trfqty, itpqoh, itpfqty, sitpqoh, sitpfty;
        public double qohsref, fqtysref, fqohsref, sqohsref, sfqtysref, sfqohsref;
        public double tqty, btotal, totalTax, nontaxamt, gcessamt, gst3, gst5, gst12, gst18, gst28, igst5, igst12, igst18, igst28;
        private double cessper;
        #endregion

        /// <summary>
        /// Supplier picked in the help list (or typed): code and name.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtSupCode.Text = code;
            txtSupName.Text = desc;
        }

        /// <summary>
        /// Item picked in the help list: its code, then the item's unit, cost, tax, MRP and sale
        /// rate are filled from the masters.
        /// </summary>
        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
            GETITEM();
        }

        private void PurchaseEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Session, firm and running date are read from the main window's title, written by
                // CHOOSEFIRM as "... -> firm-@-Running Date ->dd/mm/yyyy time--session". The menu
                // makes this form an MDI child, AdminLogin too; a test may give it an owner.
                string formText = (Owner ?? MdiParent).Text;
                session = Regex.Match(formText.Substring(formText.IndexOf("--") + 1), @"(\d+)[-](\d+)").Value;
                firm = Regex.Match(formText, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = Regex.Match(formText, @"(\d+)[/](\d+)[/](\d+)").Value;
                datepe = date;
                dateInv.Text = date;
                dateORDER.Text = date;
                mname = Environment.MachineName;

                dlcpos = ATTRIBUTE("Def Loc POS");
                savemrp = ATTRIBUTE("Same MRP");
                pedc = ATTRIBUTE("Set Expire");
                supprefno = ATTRIBUTE("Supplier Ref No");
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }

                string loadposquery = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(loadposquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // The default location comes first, so SelectedIndex 0 picks it; binding raises
                // cmbPOS_TextChanged, which sets defpos.
                string query3 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataSet ds3 = new DataSet();
                da.Fill(ds3, "APOS_DefaultLocation");
                ds.Tables[0].Merge(ds3.Tables[0]);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "Location";
                    cmbPOS.SelectedIndex = 0;
                }

                string sett = "select Settlement_Code from APOS_Settlement_Master order by Settlement_Code";
                da = new SqlDataAdapter(sett, con);
                DataTable dtsett = new DataTable();
                da.Fill(dtsett);
                cmbSettMode.DataSource = dtsett;
                cmbSettMode.DisplayMember = "Settlement_Code";
                // No mode chosen means a purchase on the supplier's credit.
                cmbSettMode.SelectedIndex = -1;

                string tax = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(tax, con);
                DataTable dttax = new DataTable();
                da.Fill(dttax);
                cmbTax.DataSource = dttax;
                cmbTax.DisplayMember = "Tax_Structure_Code";
                cmbTax.SelectedIndex = -1;

                txtPENo.ReadOnly = supprefno != "True";
                GETRESET();
                rbtnNEW.Checked = true;
                ActiveControl = txtSupCode;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 101", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 105", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The Active text of one attribute of this machine and firm, "False" when it has no row.
        /// </summary>
        private string ATTRIBUTE(string attribute)
        {
            cmd = new SqlCommand("ATTRIBUTESRECORD", con);
            cmd.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(cmd);
            da.SelectCommand.Parameters.AddWithValue("@Attributes", attribute);
            da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            da.Fill(ds, "APOS_Attributes");
            return ds.Tables["APOS_Attributes"].Rows.Count > 0 ? ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString() : "False";
        }

        /// <summary>
        /// defpos follows the location as on the physical stock screen: the location's POS with
        /// "Def Loc POS" on, otherwise the firm's default POS. A new entry takes the location's
        /// next numbers.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dlcpos == "True")
                {
                    String locpos = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(locpos, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_LocationAssign");
                    if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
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
            if (rbtnNEW.Checked)
            {
                NEWSERIES();
            }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
                NEWSERIES();
            }
        }

        /// <summary>
        /// Modify starts from an empty form; the entry is chosen through the reference number help
        /// (PassValue3).
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETRESET();
                txtRefNo.Text = "";
                txtPENo.Text = "";
                txtRefNo.Focus();
            }
        }

        /// <summary>
        /// Shows the numbers the next entry will take: the reference, and the PE number unless the
        /// supplier's own number is typed.
        /// </summary>
        private void NEWSERIES()
        {
            GETPEPRSERIES();
            if (supprefno == "False")
            {
                GETPESERIES();
            }
            else
            {
                txtPENo.Text = "";
            }
        }

        private void GETPEPRSERIES()
        {
            txtRefNo.Text = SERIES("GETVOUCHERSERIES", "PE Reference", cmbPOS.Text.Trim(), "@CurrSeries");
        }

        private void GETPEPRCURRSERIES()
        {
            txtRefNo.Text = SERIES("GETVOUCHERCURRSERIES", "PE Reference", cmbPOS.Text.Trim(), "@CurrNo");
        }

        private void GETPESERIES()
        {
            txtPENo.Text = SERIES("GETVOUCHERSERIES", "Purchase Entry", cmbPOS.Text.Trim(), "@CurrSeries");
        }

        private void GETPECURRSERIES()
        {
            txtPENo.Text = SERIES("GETVOUCHERCURRSERIES", "Purchase Entry", cmbPOS.Text.Trim(), "@CurrNo");
        }

        /// <summary>
        /// The day book's payment number for this purchase, taken at save time as the day book
        /// screen takes it.
        /// </summary>
        private void GETPAYMENTCURRSERIES()
        {
            paymentrefno = SERIES("GETPAYMENTCURRSERIES", "Payment", defpos, "@CurrNo");
        }

        /// <summary>
        /// Runs one of the GET*SERIES procedures for a series of APOS_Transaction_Type (its
        /// description, location, session and firm) and returns its output: the *SERIES ones show
        /// the next number, the *CURRSERIES ones take it.
        /// </summary>
        private string SERIES(string procedure, string description, string location, string output)
        {
            try
            {
                cmd = new SqlCommand(procedure, con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", description);
                cmd.Parameters.AddWithValue("@Transaction_Location", location);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add(output, SqlDbType.VarChar, 30);
                cmd.Parameters[output].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters[output].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 281", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 285", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
            return "";
        }

        private void txtSupCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSupCode.Text.Trim()))
                {
                    string q = "select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    txtSupName.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Supplier_Name"].ToString() : "";
                    if (dt.Rows.Count == 0)
                    {
                        tooltip.ToolTipTitle = "Not Found";
                        tooltip.Show("Supplier code doesn't exist", txtSupCode);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 315", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                GETITEM();
            }
        }

        /// <summary>
        /// Fills the entry boxes for the item in txtCode from APOS_Item_Master (description, unit,
        /// purchase cost and tax, MRP, sale rate) and its cess from APOS_PurchaseMaster; an unknown
        /// code clears them.
        /// </summary>
        private void GETITEM()
        {
            try
            {
                string q = "select Description,UOM,Purchase_Cost,Purchase_Tax,MRP,Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", defpos);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    txtIDesc.Text = dt.Rows[0]["Description"].ToString();
                    txtUOM.Text = dt.Rows[0]["UOM"].ToString();
                    txtRate.Text = dt.Rows[0]["Purchase_Cost"].ToString();
                    cmbTax.Text = dt.Rows[0]["Purchase_Tax"].ToString();
                    txtMRP.Text = dt.Rows[0]["MRP"].ToString();
                    txtSRate.Text = dt.Rows[0]["Rate"].ToString();
                    string c = "select CESSPER from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(c, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    cessper = 0;
                    if (dt.Rows.Count > 0)
                    {
                        double.TryParse(dt.Rows[0]["CESSPER"].ToString(), out cessper);
                    }
                }
                else
                {
                    txtIDesc.Text = "";
                    txtUOM.Text = "";
                    txtRate.Text = "";
                    cmbTax.Text = "";
                    txtMRP.Text = "";
                    txtSRate.Text = "";
                    cessper = 0;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 371", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 375", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Adds the entered item as a line in the layout PassValue3 and Save read: amount = rate x
        /// quantity; a taxed line (the tax code carries a rate, e.g. GST12 or IGST18) has it as
        /// taxable amount and the tax on it, split half CGST (VT) and half SGST (ST) for GST codes;
        /// an untaxed line has it as non-taxable amount.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double rate, qty, freeq = 0;
            if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Valid Item Code", txtCode);
                txtCode.Focus();
                return;
            }
            if (!double.TryParse(txtRate.Text.Trim(), out rate) || rate < 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Rate", txtRate);
                txtRate.Focus();
                return;
            }
            if (!double.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Quantity", txtQty);
                txtQty.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtFQty.Text.Trim()) && !double.TryParse(txtFQty.Text.Trim(), out freeq))
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Free Quantity", txtFQty);
                txtFQty.Focus();
                return;
            }
            string taxcode = cmbTax.Text.Trim();
            string pct = Regex.Match(taxcode, @"\d+").Value;
            double taxper = string.IsNullOrEmpty(pct) ? 0 : Convert.ToDouble(pct);
            bool igst = taxcode.StartsWith("IGST", StringComparison.OrdinalIgnoreCase);
            double amount = rate * qty;
            double taxable = taxper > 0 ? amount : 0;
            double nontax = taxper > 0 ? 0 : amount;
            double taxamt = taxable * taxper / 100;
            double cessamt = taxable * cessper / 100;

            int n;
            DataTable bound = dgvITEMENTRY.DataSource as DataTable;
            if (bound != null)
            {
                // A reloaded entry (PassValue3) is bound to its table, so the line goes there.
                bound.Rows.Add(bound.NewRow());
                n = dgvITEMENTRY.Rows.Count - 1;
            }
            else
            {
                n = dgvITEMENTRY.Rows.Add();
            }
            object[] cells = {
                txtSNo.Text.Trim(), txtCode.Text.Trim(), "", txtIDesc.Text.Trim(), txtUOM.Text.Trim(), rate.ToString("0.00"), qty.ToString(), amount.ToString("0.00"),
                taxcode, freeq.ToString(), txtBatch.Text.Trim(), dateExpiry.Checked ? dateExpiry.Value.ToString("dd/MM/yyyy") : "",
                taxamt.ToString("0.00"), (amount + taxamt).ToString("0.00"), rate.ToString("0.00"), taxable.ToString("0.00"), "0", "0.00", nontax.ToString("0.00"),
                igst ? "0" : (taxper / 2).ToString(), igst ? "0.00" : (taxamt / 2).ToString("0.00"), igst ? "0" : (taxper / 2).ToString(), igst ? "0.00" : (taxamt / 2).ToString("0.00"),
                txtMRP.Text.Trim(), "0", "0", txtSRate.Text.Trim(), txtSRate.Text.Trim(), txtSRate.Text.Trim(), cessper.ToString(), cessamt.ToString("0.00"), "0", "0.00", "" };
            for (int i = 0; i < cells.Length; i++)
            {
                dgvITEMENTRY[i, n].Value = cells[i];
            }
            int maxid = dgvITEMENTRY.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
            txtSNo.Text = (maxid + 1).ToString();
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtUOM.Text = "";
            txtRate.Text = "";
            txtQty.Text = "";
            txtFQty.Text = "";
            cmbTax.Text = "";
            txtMRP.Text = "";
            txtSRate.Text = "";
            txtBatch.Text = "";
            dateExpiry.Checked = false;
            cessper = 0;
            GETTOTAL();
            txtCode.Focus();
        }

        private void dgvITEMENTRY_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            GETTOTAL();
        }

        /// <summary>
        /// Works out the totals from the lines as PassValue3 does: per-rate CGST/SGST from VT_Value
        /// and IGST from Cal_Vat, taxable per rate, quantity, taxable, tax, cess and the value.
        /// </summary>
        private void GETTOTAL()
        {
            tqty = 0; btotal = 0; totalTax = 0; gst3 = 0; gst5 = 0; gst12 = 0; gst18 = 0; gst28 = 0; igst5 = 0; igst12 = 0; igst18 = 0; igst28 = 0; gcessamt = 0; nontaxamt = 0;
            double[] taxable = new double[5];
            string[] rates = { "3", "5", "12", "18", "28" };
            foreach (DataGridViewRow r in dgvITEMENTRY.Rows)
            {
                string tax = r.Cells[8].Value.ToString();
                double vt = Convert.ToDouble(r.Cells[20].Value), calvat = Convert.ToDouble(r.Cells[12].Value);
                if (tax.Equals("GST3")) gst3 += vt;
                if (tax.Equals("GST5")) gst5 += vt;
                if (tax.Equals("GST12")) gst12 += vt;
                if (tax.Equals("GST18")) gst18 += vt;
                if (tax.Equals("GST28")) gst28 += vt;
                if (tax.Equals("IGST5")) igst5 += calvat;
                if (tax.Equals("IGST12")) igst12 += calvat;
                if (tax.Equals("IGST18")) igst18 += calvat;
                if (tax.Equals("IGST28")) igst28 += calvat;
                int k = Array.IndexOf(rates, Regex.Match(tax, @"\d+").Value);
                if (k >= 0) taxable[k] += Convert.ToDouble(r.Cells[15].Value);
                gcessamt += Convert.ToDouble(r.Cells[30].Value);
                tqty += Convert.ToDouble(r.Cells[6].Value);
                btotal += Convert.ToDouble(r.Cells[15].Value);
                nontaxamt += Convert.ToDouble(r.Cells[18].Value);
                totalTax += calvat;
            }
            txtCGST3.Text = gst3.ToString("0.00"); txtSGST3.Text = gst3.ToString("0.00");
            txtCGST5.Text = gst5.ToString("0.00"); txtSGST5.Text = gst5.ToString("0.00");
            txtCGST12.Text = gst12.ToString("0.00"); txtSGST12.Text = gst12.ToString("0.00");
            txtCGST18.Text = gst18.ToString("0.00"); txtSGST18.Text = gst18.ToString("0.00");
            txtCGST28.Text = gst28.ToString("0.00"); txtSGST28.Text = gst28.ToString("0.00");
            txtIGST5.Text = igst5.ToString("0.00"); txtIGST12.Text = igst12.ToString("0.00");
            txtIGST18.Text = igst18.ToString("0.00"); txtIGST28.Text = igst28.ToString("0.00");
            txtGST3.Text = taxable[0].ToString("0.00"); txtGST5.Text = taxable[1].ToString("0.00"); txtGST12.Text = taxable[2].ToString("0.00");
            txtGST18.Text = taxable[3].ToString("0.00"); txtGST28.Text = taxable[4].ToString("0.00");
            txtSGST.Text = (gst3 + gst5 + gst12 + gst18 + gst28).ToString("0.00");
            txtCGST.Text = (gst3 + gst5 + gst12 + gst18 + gst28).ToString("0.00");
            txtIGST.Text = (igst5 + igst12 + igst18 + igst28).ToString("0.00");
            txtCESS.Text = gcessamt.ToString("0.00");
            txtTQty.Text = tqty.ToString("0.00");
            txtBTotal.Text = btotal.ToString("0.00");
            txtTTax.Text = totalTax.ToString("0.00");
            txtTVALUE.Text = (btotal + totalTax + nontaxamt + gcessamt).ToString("0.00");
        }

        /// <summary>
        /// Landed purchase cost of a line, as Item Master's PURLP works it out without a discount:
        /// the rate plus the tax code's percentage ("GST18" adds 18%); a code without a rate ("NT")
        /// leaves the rate as it is.
        /// </summary>
        private string CALPURCOSTLP(string tax, string rate)
        {
            double cost;
            if (!double.TryParse(rate, out cost))
            {
                return rate;
            }
            string taxs = Regex.Match(tax, @"\d+").Value;
            if (string.IsNullOrEmpty(taxs))
            {
                return cost.ToString("0.00");
            }
            return (cost + (cost * Convert.ToDouble(taxs) / 100)).ToString("0.00");
        }

        /// <summary>
        /// Marks the purchase order this entry was made against (txtPONO) as completed.
        /// </summary>
        private void UPO()
        {
            if (string.IsNullOrEmpty(txtPONO.Text.Trim()))
            {
                return;
            }
            string q = "update APOS_PurchaseOrder set Status=@Status where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
            cmd = new SqlCommand(q, con);
            cmd.Parameters.AddWithValue("@Status", "Completed");
            cmd.Parameters.AddWithValue("@Reference_No", txtPONO.Text.Trim());
            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
            cmd.Parameters.AddWithValue("@Session", session);
            cmd.Parameters.AddWithValue("@Firm", firm);
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Logs the entry with its value and tax, tagged with defpos and the location.
            Class.OperationalLog.SaveOperationalLog("Purchase Entry", operationaltype, txtRefNo.Text.Trim(), txtPENo.Text.Trim(), operationaluid, mname, txtTVALUE.Text.Trim(), txtTTax.Text.Trim(), "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", defpos, cmbPOS.Text.Trim(), firm, session);
        }

        /// <summary>
        /// Empties the lines and the entry, supplier and total boxes for the next entry. The
        /// location, mode and the numbers in txtRefNo/txtPENo stay as they are.
        /// </summary>
        private void GETRESET()
        {
            dgvITEMENTRY.DataSource = null;
            dgvITEMENTRY.Rows.Clear();
            txtSNo.Text = "1";
            txtSupCode.Text = "";
            txtSupName.Text = "";
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtUOM.Text = "";
            txtRate.Text = "";
            txtQty.Text = "";
            txtFQty.Text = "";
            cmbTax.Text = "";
            txtMRP.Text = "";
            txtSRate.Text = "";
            txtBatch.Text = "";
            dateExpiry.Checked = false;
            txtPONO.Text = "";
            txtORDER.Text = "";
            txtREMARK.Text = "";
            txtTransporter.Text = "";
            txtVECHICLE.Text = "";
            txtLRNO.Text = "";
            txtPOSupply.Text = "";
            txtDCNNO.Text = "";
            txtDCNAMT.Text = "0.00";
            txtDISCPER.Text = "0.00";
            txtDISCAMT.Text = "0.00";
            txtSAMOUNT.Text = "0.00";
            txtCDAMOUNT.Text = "0.00";
            txtOCHARGE.Text = "0.00";
            txtRNDVALUE.Text = "0.00";
            cmbSettMode.SelectedIndex = -1;
            cmbSettMode.Text = "";
            cmbELIGIBLE.Text = "ip";
            chkTP.Checked = false;
            chkOD.Checked = false;
            dateInv.Text = date;
            dateORDER.Text = date;
            datepe = date;
            GETTOTAL();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();
            if (rbtnNEW.Checked)
            {
                NEWSERIES();
            }
            else
            {
                txtRefNo.Text = "";
                txtPENo.Text = "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on: Enter moves to the next box, Escape asks to close.
        /// </summary>
        private void PurchaseEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !dgvITEMENTRY.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            // F1 opens the help list of the box it is pressed in, as the "..." buttons do.
            if (e.KeyCode == Keys.F1)
            {
                if (txtSupCode.Focused)
                {
                    btnSupHelp_Click(sender, e);
                }
                else if (txtCode.Focused)
                {
                    btnItemHelp_Click(sender, e);
                }
                else if (txtRefNo.Focused)
                {
                    btnRefHelp_Click(sender, e);
                }
            }
        }

        private void btnSupHelp_Click(object sender, EventArgs e)
        {
            HELP("Supplier Help for Purchase Entry");
        }

        private void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Item Help for Purchase Entry");
        }

        /// <summary>
        /// Saved entries of this location and session are listed only to modify one.
        /// </summary>
        private void btnRefHelp_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                HELP("Reference No Help for Purchase Entry");
            }
        }

        /// <summary>
        /// Opens the help list modeless with the location, session and firm; the pick comes back
        /// through PassValue, PassValue2 or PassValue3.
        /// </summary>
        private void HELP(string helptext)
        {
            ListofUser listofUser = new ListofUser(this);
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }
    }
}
