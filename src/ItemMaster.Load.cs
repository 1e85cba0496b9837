/*
 * Prepares the item master form when it loads. It reads the session, firm and date out of the
 * parent window's title and reads settings from an INI file, then runs a long series of database
 * queries that set per-machine and per-firm option flags and fill combo boxes, auto-complete lists
 * and the POS grid. Most option flags are strings holding "True" or "False" for the rest of the
 * form to read, and many queries depend on firm and mname, so the title parsing has to stay at the
 * top. Along the way it applies pending tax structure changes dated on the session date and
 * deletes those change records, and it starts a reminder timer when reorder warnings are on and
 * some item's stock is below its reorder level. Every step runs inside one try block, so the first
 * failure shows an error box and skips everything after it, and the shared connection is closed in
 * the finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;
using POS.Reports;
using CrystalDecisions.Shared;
using System.Speech.Synthesis;

namespace POS
{
    public partial class ItemMaster : Form
    {
        #region Function
        /// <summary>
        /// Step order matters here: later queries use firm, mname, session and date, and the
        /// location lookup reads cmbPOS.Text, so each of these must be set before the steps that
        /// read it.
        /// </summary>
        private void Item_Master_Load(object sender, EventArgs e)
        {
            

            try
            {
                // The cast needs the MDI parent to be a Login form. Any other form type throws
                // InvalidCastException, which the general catch reports, and a null parent fails
                // at the title read a few lines down.
                Login parentWindow = (Login)this.MdiParent;
                // Sizes the form to the primary screen's working area, which leaves out the
                // taskbar.
                this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                label21.Visible = false;
                cmbType.Visible = false;
                chkActive.Checked = true;
                // label51, label55, label52 and label57 start at "0" and label59 starts empty.
                label51.Text = "0"; label55.Text = "0";
                label52.Text = "0"; label57.Text = "0";
                label59.Text = "";
                string wt = MdiParent.Text;
                // Takes the title from one character past the first "--". If "--" is missing,
                // IndexOf returns -1, so the start index becomes 0 and the whole title is
                // searched.
                string time = wt.Substring(wt.IndexOf("--") + 1);
                // The session is the first run of digits, a hyphen and digits. For example, a
                // title ending in "--5-6" gives the substring "-5-6" and the match "5-6". When
                // nothing matches, Match.Value is an empty string.
                Regex rex = new Regex(@"(\d+)[-](\d+)");
                Match m = rex.Match(time);
                session = m.Value;

                // The firm is the text between the first "->" and the next "-@-", trimmed. For
                // example, "Main -> Shop A -@- ..." gives "Shop A". Without both markers,
                // Groups[1].Value is empty and every firm-filtered query below returns nothing.
                string ss = @"->(.*?)-@-";
                Match m1 = System.Text.RegularExpressions.Regex.Match(wt, ss);
                firm = m1.Groups[1].Value.Trim();// Value data in between two string
                // The date is the first three digit groups separated by slashes anywhere in the
                // title. It is later passed to SQL Server with style 103, which reads
                // day/month/year, so the title has to carry the date in that order.
                Regex rex2 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m2 = rex2.Match(wt);
                date = m2.Value;
                // Manufacturing and expiry dates both start at the session date.
                dateMFG.Text = date;
                dateExpiry.Text = date;
                // The machine name keys every per-machine attribute lookup below.
                mname = Environment.MachineName;
                GETITEMSERIES();
                // Settings are read from a fixed INI path. An empty or non-numeric HSNLEN value
                // makes Convert.ToInt32 throw FormatException, which ends the whole load through
                // the general catch.
                IniFile MyIni = new IniFile(@"C:\RENTARO\BPLUS.ini");
                clearsupp = MyIni.IniReadValue("BSET", "CLEARSUPP");
                imtca = MyIni.IniReadValue("BSET", "IMTCA");
                hsnlencmp = MyIni.IniReadValue("BSET", "HSNLENCMP");
                hsnlen = Convert.ToInt32(MyIni.IniReadValue("BSET", "HSNLEN"));

                // Each ATTRIBUTESRECORD lookup passes an attribute name, this machine and the
                // firm, then reads the Active column of the first row returned. This one can only
                // switch the last sale price option on. When no row comes back or Active is not
                // "True", activelsp and the tssLSP and tsbLSP items keep their earlier values.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Last Sale Price");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0 && ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                {
                    activelsp = "True";
                    tssLSP.Visible = true;
                    tsbLSP.Visible = true;
                }

                // Same one-way switch for the last purchase price option and its tssLPP and tsbLPP
                // items.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Last Purchase Price");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0 && ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                {
                    activelpp = "True";
                    tssLPP.Visible = true;
                    tsbLPP.Visible = true;
                }
                // Active is copied as it is, and "False" is used when no row exists, so dlcpos
                // holds a value after this step. The same copy-or-"False" pattern repeats for most
                // flags below.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Def Loc POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dlcpos = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dlcpos = "False";
                }
                // These bind helpers run here, after firm and mname have been set.
                ALIASBIND(); RACKLOCATIONBIND(); MANUFACTBIND(); DGVITEMBIND();

                //Purchase Master Table
                AutoCompleteStringCollection MyCollection = new AutoCompleteStringCollection();
                // Builds description suggestions from the first column of every PMITEMDESC row for
                // the firm. Suggest mode shows a drop-down list without filling in the typed text.
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMITEMDESC");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable(); da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    MyCollection.Add(dt.Rows[i][0].ToString());
                }
                txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtDescription.AutoCompleteCustomSource = MyCollection;

                AutoCompleteStringCollection MyCollection1 = new AutoCompleteStringCollection();
                // Item code suggestions come from the first column of each ITEMBIND row for the
                // firm.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable(); da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    MyCollection1.Add(dt.Rows[i][0].ToString());
                }
                txtICode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtICode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtICode.AutoCompleteCustomSource = MyCollection1;

                // searchcustid takes the "Search Cust. Identifier Wise" setting, or "False" when
                // it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }
                // savemrp takes the "Same MRP" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    savemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    savemrp = "False";
                }
                // spd takes the "Show POS Description" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show POS Description");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    spd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }
                // mall takes the "Mandatory All" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Mandatory All");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    mall = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    mall = "False";
                }
                // chkPNTNAME stays visible only when a row exists and its Active value is anything
                // other than "False". A missing row or "False" hides it.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Print Name");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("False"))
                    {
                        chkPNTNAME.Visible = false;
                    }
                }
                else
                {
                    chkPNTNAME.Visible = false;
                }
                // hsnmandatory takes the "HSN Mandatory" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "HSN Mandatory");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    hsnmandatory = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    hsnmandatory = "False";
                }
                
                // SP_DBCONFIGCHECK returns three values through output parameters of up to 120
                // characters, and each one is decrypted into tn, plantype and df. Unlike Fill,
                // ExecuteNonQuery does not open a closed connection itself, so the explicit Open
                // and Close are needed.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Item");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                tn = EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                plantype = EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                df = EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
                // Units of measure fill cmbUOM. SelectedIndex -1 leaves nothing selected. When no
                // rows come back, the combo is left unbound.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMUOM");
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbUOM.DataSource = ds.Tables[0];
                    cmbUOM.DisplayMember = "UOM_Code";
                    cmbUOM.SelectedIndex = -1;
                }

                //Purchase Structure Bind
                string ss1 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                // Lists active tax structures sorted by code for the purchase tax combo, with no
                // preselection. The same query is run again further down for cmbSTCODE.
                da = new SqlDataAdapter(ss1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPurcTax.DataSource = ds.Tables[0];
                    cmbPurcTax.DisplayMember = "Tax_Structure_Code";
                    cmbPurcTax.SelectedIndex = -1;
                }
                // Brands, sizes and colors are loaded without a firm parameter. The same pattern
                // fills each combo only when rows exist and leaves it with no selection.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBRAND");
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbBrand.DataSource = ds.Tables[0];
                    cmbBrand.DisplayMember = "Brand_Description";
                    cmbBrand.SelectedIndex = -1;
                }
                // Sizes for cmbSize, which is hidden unless the "Show Color Size" setting turns it
                // on further down.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMSIZE");
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSize.DataSource = ds.Tables[0];
                    cmbSize.DisplayMember = "Size";
                    cmbSize.SelectedIndex = -1;
                }
                // Colors for cmbColor, which is shown or hidden together with cmbSize.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMCOLOR");
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbColor.DataSource = ds.Tables[0];
                    cmbColor.DisplayMember = "Color";
                    cmbColor.SelectedIndex = -1;
                }
                //Discount Bind
                cmd = new SqlCommand("ITEMRECORD", con);
                // Discount codes, unlike brands, sizes and colors, are filtered by firm.
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDISC");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbDisc.DataSource = ds.Tables[0];
                    cmbDisc.DisplayMember = "Discount_Code";
                    cmbDisc.SelectedIndex = -1;
                }
                //POS Active bind in Datagrid
                cmd = new SqlCommand("ITEMRECORD", con);
                // Turning off automatic columns keeps only the grid's own columns. Column 0 is
                // renamed and bound to the POS_Code field of each row.
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dgvPOSACTIVE.AutoGenerateColumns = false;
                    dgvPOSACTIVE.Columns[0].Name = "POS_Code";
                    dgvPOSACTIVE.Columns[0].DataPropertyName = "POS_Code";
                    dgvPOSACTIVE.DataSource = ds.Tables[0];
                }
                // POSBIND and DEFPOS run before the location lookup further down, which reads
                // cmbPOS.Text as it stands after these calls.
                POSBIND();

                DEFPOS();

                //Tax Bind 
                string ss2 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                // Same active tax structure list as for cmbPurcTax, but this combo preselects
                // index 0, which is the first code in sorted order.
                da = new SqlDataAdapter(ss2, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbSTCODE.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbSTCODE.DisplayMember = "Tax_Structure_Code";
                    cmbSTCODE.SelectedIndex = 0;
                }
                // Category and group lists are bound after the tax structures.
                CATEGORYBIND();
                GROUPBIND();

                // reorder is read here and checked at the very end to decide whether the reminder
                // timer starts.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Reorder Level Warning");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    reorder = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    reorder = "False";
                }

                // With "Show ISBN" set to "True", the EAN and alias captions become ISBN and
                // publisher captions. Any other value, or no row, keeps the EAN and alias
                // captions.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show ISBN");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sISBN = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    sISBN = "False";
                }
                if (sISBN == "True")
                {
                    label7.Text = "ISBN No.";
                    label4.Text = "Publisher Name";
                }
                else
                {
                    label7.Text = "EAN Code";
                    label4.Text = "Alias Name";
                }
                // dgvBarcode is only ever made visible here, never hidden. When the setting is
                // off, the grid's designer visibility stands.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Barcode Occurrence");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sbarcodeoccurr = ds.Tables[0].Rows[0]["Active"].ToString();
                    if (sbarcodeoccurr == "True")
                    {
                        dgvBarcode.Visible = true;
                    }
                }
                else
                {
                    sbarcodeoccurr = "False";
                }
                // setopenrate takes the "Set Open Rate" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Set Open Rate");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    setopenrate = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    setopenrate = "False";
                }
                // Takes the firm's default location from the first row marked Default_Set 'True'.
                // When no row matches, assignloc keeps its earlier value.
                string as1 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(as1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // sexpire takes the "Set Expire" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Set Expire");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds,"APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sexpire = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    sexpire = "False";
                }
                // When "Show Color Size" is "True", the size and color labels and combos become
                // visible and scz is set. Otherwise they keep their earlier state.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Color Size");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds,"APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0 && ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                {
                    scz = "True";
                    lblSize.Visible = true; cmbSize.Visible = true;
                    lblColor.Visible = true; cmbColor.Visible = true;
                }
                // When "Show S/T Rate" is "True", the second and third rate fields and their
                // labels become visible and showstrate is set.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show S/T Rate");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0 && ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                {
                    showstrate = "True";
                    lblRateII.Visible = true; txtSecondRate.Visible = true;
                    lblRateIII.Visible = true; txtThirdRate.Visible = true;
                }
                // Looks up the location assigned to the POS code currently in cmbPOS. When none is
                // assigned, defloc falls back to assignloc, which is why the default location
                // query runs first.
                string str = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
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
                // otrate takes the "OT Rate" setting, or "False" when it has no row.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "OT Rate");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    otrate = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    otrate = "False";
                }
                // amrpprice holds the "Do not Allow Item Rate Above MRP" setting.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Item Rate Above MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds,"APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    amrpprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    amrpprice = "False";
                }
                // bcprice holds the "Do not Allow Item Rate Below Purchase Cost" setting.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Item Rate Below Purchase Cost");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds,"APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    bcprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    bcprice = "False";
                }
                // sipm holds the "Show Item Profit/Margin" setting.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Item Profit/Margin");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds,"APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sipm = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    sipm = "False";
                }
                // The profit and margin group is hidden for "False", including the case where no
                // row came back and the default "False" was used.
                if(sipm=="False")
                {
                    grpBoxPM.Visible = false;
                }
                // These four helpers run after every flag above has been loaded.
                OPENRATECHECKED(); EXPIRECHECKED(); DISCORDER(); DEFDISCMARGIN();

                // Three unbound columns are inserted at positions 2, 3 and 4 after the grid is
                // bound. Inserting at index 2 needs at least two columns already in the grid, or
                // Insert throws ArgumentOutOfRangeException.
                DataGridViewTextBoxColumn Col1 = new DataGridViewTextBoxColumn();
                dgvPOSACTIVE.Columns.Insert(2, Col1);
                Col1.HeaderText = "Tax Code";

                DataGridViewCheckBoxColumn Col2 = new DataGridViewCheckBoxColumn();
                dgvPOSACTIVE.Columns.Insert(3, Col2);
                Col2.HeaderText = "Active";
                Col2.Width = 60;
                DataGridViewImageColumn Col3 = new DataGridViewImageColumn();
                dgvPOSACTIVE.Columns.Insert(4, Col3);
                // The delete icon is looked up in the project resources by name and shown in every
                // cell of this column.
                Col3.Image = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("delete-dgv-icon");
                Col3.HeaderText = "Delete";
                Col3.Width = 55;

                //Change Tax Bind Date Wise
                string one = "select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Date,103)";
                // Finds pending tax structure changes whose Effect_Date equals the session date,
                // parsed with style 103 as day/month/year.
                da = new SqlDataAdapter(one, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                dt = new DataTable();
                da.Fill(dt);
                // The foreach already holds the first table's rows, so assigning new tables to dt
                // inside the loop does not change which change rows are visited.
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // A new structure code of "NT" sets the item tax type to "N-NonTaxable". Any
                    // other code, for example "GST5", sets "T-Taxable".
                    if (dr["New_TaxStruc"].ToString() == "NT")
                    {
                        TaxType = "N-NonTaxable";
                    }
                    else
                    {
                        TaxType = "T-Taxable";
                    }
                    // Selects items in the change's group and POS that are still on the old
                    // structure for this firm.
                    string one2 = "select Item_Code from APOS_Item_Master where Item_Group=@Group_Code and Tax=@Old_TaxStruc and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(one2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Group_Code", dr["Group_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Old_TaxStruc", dr["Old_TaxStruc"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr3 in dt.AsEnumerable())
                    {
                        // Each matching item gets its own UPDATE, which sets both the new
                        // structure and the tax type, with the connection opened and closed around
                        // each call.
                        string three = "update APOS_Item_Master set Tax=@New_TaxStruc, Tax_Type=@Tax_Type where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(three, con);
                        cmd.Parameters.AddWithValue("@New_TaxStruc", dr["New_TaxStruc"].ToString());
                        cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                        cmd.Parameters.AddWithValue("@Item_Code", dr3["Item_Code"].ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }
                    // Deletes every change row with this effect date, not only the current one.
                    // The outer loop still works through the rows it already read, so other
                    // changes for the same date are applied, and the next load finds none left for
                    // that date.
                    string three2 = "delete from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                    cmd = new SqlCommand(three2, con);
                    cmd.Parameters.AddWithValue("@Effect_Date", dr["Effect_Date"]);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                }
                // When reorder warnings are on and any firm item has ReOrder_Level above FQOH,
                // timer1 fires timer1_Tick every 3000 ms, which is 3 seconds. The handler is
                // attached here, each time this step runs.
                if (reorder == "True")
                {
                    string one3 = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH and Firm=@Firm";
                    da = new SqlDataAdapter(one3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        timer1.Interval = 3000;
                        timer1.Tick += new EventHandler(timer1_Tick);
                        timer1.Start();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors show under "Error 909". Every step after the failing one is
                // skipped, so later flags keep their earlier values.
                MessageBox.Show(ex.Message, "Error 909", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Every other exception, such as a bad cast, a failed regex-based lookup or a
                // non-numeric INI value, shows under "Error 913".
                MessageBox.Show(ex.Message, "Error 913", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection in case an exception was thrown between an explicit
                // Open and its Close.
                con.Close();
            }
        }
        #endregion
    }
}
