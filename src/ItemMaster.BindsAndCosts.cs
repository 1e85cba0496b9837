/*
 * Loads the item form's lists, grid and code series from SQL Server, and keeps its cost and rate
 * boxes in step as the user types. Each method that queries the database reuses the form's shared
 * con, cmd, da, ds and dt fields and closes con in finally, so each call leaves the connection
 * closed for the next. Edits to txtPCost, txtPMRD or cmbPurDisc run PURLP, PROFITMARGIN and SPPUR
 * in that order. Edits to txtMRD or a switch between rbtnP and rbtnA rewrite txtRate, and
 * txtRate's own change handler then runs SPPUR. DEFPOS stores primarypos, which the POS grid's
 * delete click uses to refuse removing that POS, and conv_photo adds the picture to whatever
 * command cmd holds at that moment.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Text.RegularExpressions;
using System.Speech.Synthesis;


namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Loads discount names sorted by DiscOrder into cmbDiscount and selects the first. Fill
        /// opens and closes a closed connection by itself, so no Open is needed here. With no rows
        /// the combo is left as it was.
        /// </summary>
        void DISCORDER()
        {
            try
            {
                string qur = "select DiscName from AUTO_ItemDiscOrder order by DiscOrder";
                da = new SqlDataAdapter(qur, con);
                dsDISCNAME = new DataSet();
                da.Fill(dsDISCNAME, "AUTO_ItemDiscOrder");
                if (dsDISCNAME.Tables["AUTO_ItemDiscOrder"].Rows.Count > 0)
                {
                    cmbDiscount.DataSource = dsDISCNAME.Tables["AUTO_ItemDiscOrder"];
                    cmbDiscount.DisplayMember = "DiscName";
                    cmbDiscount.SelectedIndex = 0;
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
        /// Reads the first row of AUTO_DefDiscMargin to pick the margin mode. Only the exact,
        /// case-sensitive text "Percentage" selects rbtnP and "P"; any other value selects rbtnA
        /// and "A". Both assignments raise change events, so txtRate and the cost chain are
        /// recalculated as a side effect.
        /// </summary>
        void DEFDISCMARGIN()
        {
            try
            {
                string qur = "select DefDiscMargin from AUTO_DefDiscMargin";
                da = new SqlDataAdapter(qur, con);
                dsDISCMARGIN = new DataSet();
                da.Fill(dsDISCMARGIN, "AUTO_DefDiscMargin");
                if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows.Count > 0)
                {
                    if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows[0]["DefDiscMargin"].ToString().Equals("Percentage"))
                    {
                        rbtnP.Checked = true;
                        // cmbPurDisc rejects keyboard input, so code like this is how its P/A text
                        // gets set; PURLP reads that text to choose between a percentage and an
                        // amount.
                        cmbPurDisc.Text = "P";
                    }
                    else
                    {
                        rbtnA.Checked = true;
                        cmbPurDisc.Text = "A";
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
        /// Rebinds the item list from the ITEMRECORD procedure with action ITEMDGVBIND for the
        /// current firm.
        /// </summary>
        void DGVITEMBIND()
        {
            try
            {
                // Detaching first means an empty result leaves the grid blank instead of still
                // showing the previous table.
                dgvITEMLIST.DataSource = null;
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDGVBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, only the eight designer columns show, each mapped
                    // by DataPropertyName to the result column of the same name. The grid must
                    // already have at least eight columns, or the indexing throws and the error
                    // box appears.
                    dgvITEMLIST.AutoGenerateColumns = false;
                    dgvITEMLIST.Columns[0].Name = "Item_Code";
                    dgvITEMLIST.Columns[0].DataPropertyName = "Item_Code";
                    dgvITEMLIST.Columns[1].Name = "Description";
                    dgvITEMLIST.Columns[1].DataPropertyName = "Description";
                    dgvITEMLIST.Columns[2].Name = "Item_Group";
                    dgvITEMLIST.Columns[2].DataPropertyName = "Item_Group";
                    dgvITEMLIST.Columns[3].Name = "Purchase_Tax";
                    dgvITEMLIST.Columns[3].DataPropertyName = "Purchase_Tax";
                    dgvITEMLIST.Columns[4].Name = "Tax_Type";
                    dgvITEMLIST.Columns[4].DataPropertyName = "Tax_Type";
                    dgvITEMLIST.Columns[5].Name = "Item_Category";
                    dgvITEMLIST.Columns[5].DataPropertyName = "Item_Category";
                    dgvITEMLIST.Columns[6].Name = "Purchase_Cost";
                    dgvITEMLIST.Columns[6].DataPropertyName = "Purchase_Cost";
                    dgvITEMLIST.Columns[7].Name = "MRP";
                    dgvITEMLIST.Columns[7].DataPropertyName = "MRP";


                    dgvITEMLIST.DataSource = dt;
                    // Binding selects the first row by default; clearing it leaves nothing
                    // highlighted.
                    dgvITEMLIST.ClearSelection();
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1039", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        void GETITEMSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                // Unlike Fill, ExecuteNonQuery needs an open connection. If the call throws, the
                // finally block closes the connection again.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are filled in only after the command has run, so this read must
                // follow ExecuteNonQuery.
                txtICode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                itemcode = txtICode.Text;

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        void GETITEMCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtICode.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills cmbPOS with POS_Code values from ITEMRECORD action ITEMPOS and selects the first.
        /// The shared ds field is replaced on each call.
        /// </summary>
        void POSBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1125", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1129", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reads the first POS_Code from ITEMRECORD action ITEMPOSBIND, keeps it in primarypos and
        /// shows it in cmbPOS. With no rows, primarypos keeps whatever value it had before.
        /// </summary>
        void DEFPOS()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // dgvPOSACTIVE_CellClick compares each grid row's POS code with this value and
                    // refuses to delete a match.
                    primarypos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                    cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1159", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1163", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists distinct category descriptions in cmbICategory with nothing selected (index -1),
        /// so the user has to pick one. Errors here show no message: the exception text is built
        /// and dropped, and the combo keeps its old contents.
        /// </summary>
        public void CATEGORYBIND()
        {
            try
            {
                string qur = "select distinct Item_Description from APOS_Item_Category_Master ";
                da = new SqlDataAdapter(qur, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbICategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbICategory.DisplayMember = "Item_Description";
                    cmbICategory.SelectedIndex = -1;
                }

            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Uses the same pattern for distinct group codes in cmbIGroup, with the same silent error
        /// handling and an empty selection.
        /// </summary>
        public void GROUPBIND()
        {
            try
            {
                string qur = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(qur, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbIGroup.DataSource = ds.Tables["APOS_Group_Master"];
                    cmbIGroup.DisplayMember = "GroupCode";
                    cmbIGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Builds the suggestion list for txtMANUFACT from the first column of each row returned by
        /// PURCHASEMASTERRECORD action PMMANUFACTURER. A fresh collection replaces the old one on
        /// every call, so an empty result leaves no suggestions. Suggest mode shows a drop-down
        /// without filling in the box.
        /// </summary>
        void MANUFACTBIND()
        {
            try
            {
                AutoCompleteStringCollection DataCollections = new AutoCompleteStringCollection();
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMMANUFACTURER");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataCollections.Add(dt.Rows[i][0].ToString());
                }
                txtMANUFACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMANUFACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMANUFACT.AutoCompleteCustomSource = DataCollections;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1260", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1264", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Sets chkExpire from sexpire by an exact string compare: only "True" checks it, and
        /// "true", null or any other text clears it.
        /// </summary>
        void EXPIRECHECKED()
        {
            if (sexpire == "True")
            {
                chkExpire.Checked = true;
            }
            else
            {
                chkExpire.Checked = false;
            }
        }
        /// <summary>
        /// Applies the same exact "True" rule to chkORate, using setopenrate.
        /// </summary>
        void OPENRATECHECKED()
        {
            if (setopenrate == "True")
            {
                chkORate.Checked = true;
            }
            else
            {
                chkORate.Checked = false;
            }
        }
        /// <summary>
        /// The two timers alternately hide and show toolStrip1 every 3 seconds. Each tick leaves
        /// exactly one handler attached to the other timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps this timer from firing again until timer2_Tick restarts it.
            timer1.Stop();

            toolStrip1.Visible = false;
            timer2.Interval = 3000;
            timer2.Tick -= new EventHandler(timer2_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Start();
            // Processes pending window messages so the toolbar change is painted at once.
            Application.DoEvents();
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            toolStrip1.Visible = true;
            timer1.Interval = 3000;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
            Application.DoEvents();
        }
        /// <summary>
        /// Opens the ListofUser picker and hands it the label text, cmbPOS, firm and session
        /// through the delegate before Show, so the form already has its data when it appears.
        /// Setting Owner keeps it above this form.
        /// </summary>
        private void phelpSUPP_Click(object sender, EventArgs e)
        {
            str = "Supplier Code on Item Master";
            ListofUser f = new ListofUser(this);
            delPassData1 del = new delPassData1(f.TXTFData);
            del.Invoke(str, cmbPOS, firm, session);
            f.Owner = this;
            f.Show();
        }
        /// <summary>
        /// Opens the Brand form the same way, passing "Brand" and the cmbBrand control.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            str1 = "Brand";
            Brand f = new Brand(this);
            delPassData2 del = new delPassData2(f.TXTData);
            f.Owner = this;
            del.Invoke(str1, cmbBrand);
            f.Show();
        }
        /// <summary>
        /// An empty cost becomes "0" before recalculating, so the chain never runs on a blank cost
        /// once focus leaves. Assigning Text raises TextChanged, so with txtPCost_TextChanged
        /// attached the same three calls run twice in that case.
        /// </summary>
        private void txtPCost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                txtPCost.Text = "0";
                PURLP();
                PROFITMARGIN();
                SPPUR();
            }
            else
            {
                PURLP();
                PROFITMARGIN();
                SPPUR();
            }
        }
        /// <summary>
        /// Works out txtLPCost from txtPCost, the reduction in txtPMRD and the tax in cmbPurcTax.
        /// When cmbPurDisc is "P", txtPMRD is a percentage of cost; otherwise it is an amount. Tax
        /// "NT" adds nothing; any other tax text adds the first run of digits in it as a percent of
        /// the reduced cost. Any parse error is dropped in the catch and txtLPCost keeps its last
        /// value.
        /// </summary>
        public void PURLP()
        {
            try
            {
                if (cmbPurDisc.Text.Trim().Equals("P"))
                {
                    if (!string.IsNullOrEmpty(txtPCost.Text.Trim()) && !string.IsNullOrEmpty(txtPMRD.Text.Trim()) && txtPMRD.Text.Trim() != ".")
                    {
                        // Only a non-empty tax box leads to an assignment here; with a reduction
                        // given and no tax, txtLPCost keeps its old value.
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                // Example: cost 200 and txtPMRD 10 give 200 - 200*10/100 = 180.00.
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100)).ToString("0.00");
                            }
                            else
                            {
                                string taxs;
                                // Example: "12%" yields "12". Text with no digit yields "", and
                                // converting that throws into the catch.
                                taxs = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                // Example: cost 200, txtPMRD 10 and tax 12 give a reduced cost of
                                // 180, plus 180*12/100 = 21.6, so 201.60.
                                txtLPCost.Text = ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100)) + ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100)) * Convert.ToDouble(taxs) / 100)).ToString("0.00");
                            }
                        }
                    }
                    else
                    {
                        // With no usable reduction, txtLPCost is the cost plus tax. Without tax,
                        // the cost text is copied as typed and is not reformatted to two decimals.
                        if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                            {
                                if (cmbPurcTax.Text.Trim().Equals("NT"))
                                {
                                    txtLPCost.Text = (txtPCost.Text.Trim());
                                }
                                else
                                {
                                    string tax5 = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                    // Example: cost 200 with tax 5 gives 200 + 10 = 210.00.
                                    txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(tax5) / 100)).ToString("0.00");
                                }
                            }
                            else
                            {
                                txtLPCost.Text = (txtPCost.Text.Trim());
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtPCost.Text.Trim()) && !string.IsNullOrEmpty(txtPMRD.Text.Trim()) && txtPMRD.Text.Trim() != ".")
                    {
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                // Amount mode subtracts txtPMRD directly. Cost 200 and txtPMRD 10
                                // give 190.00, and a reduction larger than the cost gives a
                                // negative result.
                                txtLPCost.Text = ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim())))).ToString("0.00");
                            }
                            else
                            {
                                string taxs;
                                taxs = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                // Example: cost 200, txtPMRD 10 and tax 12 give 190 + 22.8 =
                                // 212.80.
                                txtLPCost.Text = ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim()))) + ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim()))) * Convert.ToDouble(taxs) / 100)).ToString("0.00");
                            }
                        }
                    }
                    else
                    {
                        // This is the same fallback as on the percentage side, since with no
                        // reduction both modes give the same result.
                        if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                            {
                                if (cmbPurcTax.Text.Trim().Equals("NT"))
                                {
                                    txtLPCost.Text = (txtPCost.Text.Trim());
                                }
                                else
                                {
                                    string tax5 = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                    txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(tax5) / 100)).ToString("0.00");
                                }
                            }
                            else
                            {
                                txtLPCost.Text = (txtPCost.Text.Trim());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Runs on every keystroke, so PURLP sees half-typed numbers; its catch absorbs the ones
        /// that fail to parse.
        /// </summary>
        private void txtPCost_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        private void cmbPurDisc_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking Delete keeps the P/A text from being cleared from the keyboard.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbPurDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is rejected, so the text changes only through the list or
            // code.
            e.Handled = true;
        }
        /// <summary>
        /// A switch between P and A recalculates txtLPCost and everything that follows from it.
        /// </summary>
        private void cmbPurDisc_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point; a second "."
        /// is rejected.
        /// </summary>
        private void txtPMRD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPMRD.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        private void txtPMRD_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        /// <summary>
        /// Applies the same single-decimal-point filter to txtLPCost.
        /// </summary>
        private void txtLPCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLPCost.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only turns an empty box into "0"; this handler itself recalculates nothing.
        /// </summary>
        private void txtLPCost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
            {
                txtLPCost.Text = "0";
            }
        }
        /// <summary>
        /// Fires when rbtnP is checked and when it is unchecked, but only the checked case acts.
        /// txtRate becomes txtMRP reduced by txtMRD percent; for example, MRP 500 and txtMRD 10
        /// give 450.00.
        /// </summary>
        private void rbtnP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnP.Checked)
                {
                    if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()) && txtMRD.Text.Trim() != ".")
                    {
                        txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim()) / 100)).ToString("0.00");
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtMRP.Text.Trim()))
                        {
                            // Without a usable txtMRD, the rate is the MRP text as typed.
                            txtRate.Text = (txtMRP.Text.Trim());
                            PROFITMARGIN();
                            SPPUR();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Amount counterpart of the rbtnP handler: MRP 500 and txtMRD 10 give 500 - 10 = 490.00.
        /// </summary>
        private void rbtnA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnA.Checked)
                {
                    if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()) && txtMRD.Text.Trim() != ".")
                    {
                        txtRate.Text = ((Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRD.Text.Trim())))).ToString("0.00");
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtMRP.Text.Trim()))
                        {
                            txtRate.Text = (txtMRP.Text.Trim());
                            PROFITMARGIN();
                            SPPUR();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtMRD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRD.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Empty becomes "0". That assignment raises TextChanged, which resets txtRate to the MRP
        /// before PROFITMARGIN and SPPUR run.
        /// </summary>
        private void txtMRD_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMRD.Text.Trim()))
            {
                txtMRD.Text = "0";
                PROFITMARGIN();
                SPPUR();
            }
        }
        /// <summary>
        /// Recomputes txtRate in the current mode, using amount mode whenever rbtnP is unchecked.
        /// It does not call PROFITMARGIN or SPPUR itself; the txtRate assignment raises
        /// txtRate_TextChanged, which runs SPPUR. With txtMRP empty, nothing changes.
        /// </summary>
        private void txtMRD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnP.Checked)
                {
                    if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()) && txtMRD.Text.Trim() != ".")
                    {
                        txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim()) / 100)).ToString("0.00");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtMRP.Text.Trim()))
                        {
                            txtRate.Text = (txtMRP.Text.Trim());
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()) && txtMRD.Text.Trim() != ".")
                    {
                        txtRate.Text = ((Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRD.Text.Trim())))).ToString("0.00");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtMRP.Text.Trim()))
                        {
                            txtRate.Text = (txtMRP.Text.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Falls back to the MRP text, which may itself be empty.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                txtRate.Text = txtMRP.Text.Trim();
            }
        }
        /// <summary>
        /// Only SPPUR reruns on rate edits; PROFITMARGIN is not called from here.
        /// </summary>
        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            SPPUR();
        }
        /// <summary>
        /// Lets the user pick an image file. A file that cannot be loaded as an image throws, the
        /// error is ignored, and the old picture stays.
        /// </summary>
        private void PRODUCTPIC_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fe = new OpenFileDialog();
                fe.Filter = "jpeg|*.jpg|png|*.png|bmp|*.bmp|all files|*.*";
                if (fe.ShowDialog() == DialogResult.OK)
                {
                    PRODUCTPIC.Image = System.Drawing.Image.FromFile(fe.FileName);
                }
            }
            catch (Exception)
            {
            }
        }
        void conv_photo()
        {
            if (PRODUCTPIC.Image != null)
            {
                ms = new MemoryStream();
                // The picture is re-encoded as JPEG whatever format it was loaded from.
                PRODUCTPIC.Image.Save(ms, ImageFormat.Jpeg);
                byte[] photo_aray = new byte[ms.Length];
                // Save leaves the stream position at the end, so rewinding is needed for Read to
                // copy the bytes.
                ms.Position = 0;
                ms.Read(photo_aray, 0, photo_aray.Length);
                cmd.Parameters.AddWithValue("@PRDIMAGE", photo_aray);
            }
            else
            {
                // With no picture, NULL is stored, typed as Image so the parameter has a column
                // type even without a value.
                cmd.Parameters.Add("@PRDIMAGE", SqlDbType.Image).Value = System.DBNull.Value;
            }
        }
        /// <summary>
        /// Passes the txtICode and cmbPOS controls themselves, not their text, along with mname,
        /// defloc, firm and session, to ITEMLSP before showing it.
        /// </summary>
        private void tsbLSP_Click(object sender, EventArgs e)
        {
            ITEMLSP f = new ITEMLSP();
            delLSP del = new delLSP(f.PASSITEMLSP);
            del.Invoke(txtICode, mname, cmbPOS, defloc, firm, session);
            f.Show();
        }
        /// <summary>
        /// Makes the same call for ITEMLPP through the same delLSP delegate type.
        /// </summary>
        private void tsbLPP_Click(object sender, EventArgs e)
        {
            ITEMLPP f = new ITEMLPP();
            delLSP del = new delLSP(f.PASSITEMLPP);
            del.Invoke(txtICode, mname, cmbPOS, defloc, firm, session);
            f.Show();
        }
        /// <summary>
        /// Typing hides any tooltip shown on txtHSN, and only digits and control keys get through,
        /// with no decimal point.
        /// </summary>
        private void txtHSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtHSN);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void groupWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupWiseItem f = new GroupWiseItem();
            delItemList del = new delItemList(f.DATAFM);
            del.Invoke(firm, session);
            f.Show();
        }
        /// <summary>
        /// delPASSIMAGEDATA takes session before firm, the reverse of the order delItemList uses.
        /// </summary>
        private void categoryWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CATEGORYITEMLISTIMAGE f = new CATEGORYITEMLISTIMAGE();
            delPASSIMAGEDATA del = new delPASSIMAGEDATA(f.CATDATA);
            del.Invoke(session, firm);
            f.Show();
        }
        private void groupWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GROUPITEMLISTIMAGE f = new GROUPITEMLISTIMAGE();
            delPASSIMAGEDATA del = new delPASSIMAGEDATA(f.GRPDATA);
            del.Invoke(session, firm);
            f.Show();
        }
        private void supplierWiseItemListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupplierWiseItem f = new SupplierWiseItem();
            delItemList del = new delItemList(f.DATAFM);
            del.Invoke(firm, session);
            f.Show();
        }
        /// <summary>
        /// Clears the first-row selection the grid makes by default after each binding.
        /// </summary>
        private void dgvPOSACTIVE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPOSACTIVE.ClearSelection();
        }

        /// <summary>
        /// Applies the same single-decimal-point filter as the other numeric boxes.
        /// </summary>
        private void txtCESS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCESS.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty box becomes "0", so later parsing sees a number.
        /// </summary>
        private void txtCESS_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCESS.Text.Trim()))
            {
                txtCESS.Text = "0";
            }
        }

        /// <summary>
        /// Clicking column 4 of a data row removes the item from that row's POS; the row index
        /// check skips the header, which is -1.
        /// </summary>
        private void dgvPOSACTIVE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 4 && e.RowIndex >= 0)
                {
                    string qur = "select Count(*) from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(qur, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    // Counts this item's rows for the firm. The deletes below work per POS_Code,
                    // so a count of 1 means a single POS remains and the delete is refused.
                    // Example: an item in three POS codes counts 3, so any non-primary one may be
                    // removed.
                    int flagv15 = (int)cmd.ExecuteScalar();
                    con.Close();
                    if (flagv15 > 1)
                    {
                        // Compares primarypos, set by DEFPOS, with the formatted text of column 0.
                        if (primarypos.Equals(dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString()))
                        {
                            MessageBox.Show("YOU CAN'T DELETE THIS POS CODE BECAUSE IT IS PRIMARY POS");
                        }
                        else
                        {
                            // The rate rows for that POS are removed first, then the item row.
                            // Each statement opens and closes con on its own.
                            cmd = new SqlCommand("delete from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            cmd = new SqlCommand("delete from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Removes the grid row directly instead of rebinding, then MRPBIND
                            // runs.
                            dgvPOSACTIVE.Rows.RemoveAt(e.RowIndex);
                            MRPBIND();
                        }
                    }
                    else
                    {
                        MessageBox.Show("ATLEAST ONE POS WILL BE HERE");
                    }


                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6208", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ERROR 6212", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
