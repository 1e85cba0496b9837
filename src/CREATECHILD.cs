/*
 * Edits the component rows stored in AUTO_CHILDITEM under one parent item code, for one POS code,
 * firm and location, either one row at a time through the form's fields or in bulk from a
 * spreadsheet sheet. The caller passes the parent code, its description, the POS code and the firm
 * through DATASET before the form loads. Load then reads a mode value from an INI file, fills the
 * lookup combo boxes and resolves the location that every later child query filters on. Save,
 * delete, delete-all and import all first run a select to see whether a matching row exists, then
 * run an update, insert or delete on the one shared SqlConnection, opening and closing it around
 * each step. The mode decides which columns identify a row: Child_Item alone in mode "1", plus
 * Child_Rate in mode "2", and plus Child_Tax as well in any other mode. After each change GETRESET
 * clears the fields and rebinds the grid, the description list and the rate total.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ExcelDataReader;
using POS.Properties;
using System; 
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// A dialog whose queries all depend on instance state: the parent and POS values set by
    /// DATASET, the location chosen in Load, and the mode read from the INI file. Nothing is passed
    /// between handlers except through these fields and the form's controls.
    /// </summary>
    public class CREATECHILD : Form
    {
        /// <summary>
        /// The one connection used by every query in the form. Handlers open it only around reader
        /// and non-query calls and close it in finally blocks. SqlDataAdapter.Fill opens and closes
        /// it on its own when it is closed, so the adapter-based lookups leave it closed as they
        /// found it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// A separate reader field used only by the delete-all existence check. The other existence
        /// checks use reader.
        /// </summary>
        SqlDataReader readCICODE;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Only supplies the connection string. The constructor calls CreateConnection on it before
        /// reading SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Parent context copied in by DATASET. icode is the Child_ItemCode that every grid, save
        /// and delete query filters on. idesc is written into the CD column of each saved or
        /// imported row. poscode filters every child query.
        /// </summary>
        string poscode, icode, idesc;
        /// <summary>
        /// Location filter for all AUTO_CHILDITEM and purchase-master queries. Load overwrites it
        /// with the location assigned to the POS code or, failing that, the firm's default
        /// location.
        /// </summary>
        string defloc;
        /// <summary>
        /// firm filters every query, and assignloc holds the firm default location found in Load.
        /// uchildtype picks the match mode: "1" keys rows on Child_Item only, "2" adds Child_Rate,
        /// and any other value also adds Child_Tax. Its initial "1" is replaced in Load by whatever
        /// the INI file returns.
        /// </summary>
        string firm, assignloc, uchildtype = "1";
        /// <summary>
        /// cell1 to cell10 cache the ten values of the grid row last seen by
        /// dgvSET_SelectionChanged, in grid column order from description to DIC.
        /// dgvSET_RowHeaderMouseClick copies them back into the fields. cdisc is the discount text
        /// that btnSave_Click writes, with a blank box turned into "0".
        /// </summary>
        string cell1, cell2, cell3, cell4, cell5, cell6, cell7, cell8, cell9, cell10, cdisc;
        /// <summary>
        /// Running sum of the grid's RATE column. DGVTOTAL resets it to zero at the start of each
        /// call, so it never carries over between reloads.
        /// </summary>
        double totalRATE;

        private IContainer components = null;
        private TextBox txtHSN;
        private Label label14;
        private ComboBox cmbUOM;
        private Label label11;
        private ComboBox cmbDescription;
        private Label label7;
        private ComboBox cmbTaxCode;
        private Label label6;
        private TextBox txtQUANTITY;
        private TextBox txtRATE;
        private Label label5;
        private Label label3;
        private DataGridView dgvSET;
        private Button btnClose;
        private Button btnDelete;
        private Button btnReset;
        private Button btnSave;
        private ComboBox cmbType;
        private Label label2;
        private Button btnIMPORT;
        private TextBox txtSET;
        private Button btnBROWSE;
        private Label label1;
        private TextBox txtCDISC;
        private Button btnDELALL;
        private Label label4;
        private Label label8;
        private ComboBox cmbEXCELSHEETNAME;
        private CheckBox chkDIC;
        private ComboBox cmbBrand;
        private Label label13;
        /// <summary>
        /// Grid columns in display order are Column1, Column7, Column2 to Column6, Column8,
        /// Column10 and Column9, so the field numbers do not match positions. DGVBIND renames them
        /// by position to the query's column names, and other handlers read cells by position or by
        /// those names.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column9;

        /// <summary>
        /// Builds this form's own SqlConnection from the data-access object's connection string,
        /// replacing the empty one from the field initializer. InitializeComponent runs after the
        /// connection exists. No query runs until Load.
        /// </summary>
        public CREATECHILD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load and every query read these fields.
        /// The control texts are copied at call time, so later edits in the caller's controls do
        /// not reach this form. Load replaces defloc whenever its location queries complete, so
        /// dflc only stands until then.
        /// </summary>
        public void DATASET(ComboBox cpos, TextBox ic, TextBox id, string dflc, string fm)
        {
            poscode = cpos.Text;
            icode = ic.Text;
            idesc = id.Text;
            defloc = dflc;
            firm = fm;
        }

        /// <summary>
        /// Runs once when the form opens. It reads the mode, fills the tax, UOM and brand lists,
        /// and works out the location. Only then does it bind the group list, the grid, the
        /// description list and the total, since those queries need defloc. Any exception shows its
        /// message and skips the remaining steps, including the binds.
        /// </summary>
        private void CREATECHILD_Load(object sender, EventArgs e)
        {
            try
            {
                label4.Text = ""; label8.Text = "";
                // The UCHILDTYPE value under section BSET becomes the mode for save, delete and
                // import. The description lookups only tell "1" apart from everything else, so "2"
                // and any other value behave alike there.
                Class.IniFile ini = new Class.IniFile(@"C:\RENTARO\BPLUS.ini"); uchildtype = ini.IniReadValue("BSET", "UCHILDTYPE");
                // Registers the code-page encodings that ExcelDataReader needs to read older
                // spreadsheet formats. It is done once here so both Browse and Import can rely on
                // it.
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                string cmtax = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(cmtax, con);
                ds = new DataSet(); da.Fill(ds, "APOS_Tax_Structure");
                // Only the tax list preselects its first entry, so a new row gets the first active
                // tax code by default. With no active codes the box keeps no source and whatever
                // text is typed is saved.
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbTaxCode.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbTaxCode.DisplayMember = "Tax_Structure_Code"; cmbTaxCode.SelectedIndex = 0;
                }
                string jmu = "select UOM_Code from AUTO_UOM where Status='Active'";
                da = new SqlDataAdapter(jmu, con);
                ds = new DataSet(); da.Fill(ds, "AUTO_UOM");
                // UOM and brand bind with no selection, so both start blank until a description
                // lookup or the user fills them. An empty table leaves the box with no source.
                if (ds.Tables["AUTO_UOM"].Rows.Count > 0)
                {
                    cmbUOM.DataSource = ds.Tables["AUTO_UOM"];
                    cmbUOM.DisplayMember = "UOM_Code"; cmbUOM.SelectedIndex = -1;
                }
                string mlb = "select Brand_Description from APOS_Brand";
                da = new SqlDataAdapter(mlb, con);
                ds = new DataSet(); da.Fill(ds, "APOS_Brand");
                if (ds.Tables["APOS_Brand"].Rows.Count > 0)
                {
                    cmbBrand.DataSource = ds.Tables["APOS_Brand"];
                    cmbBrand.DisplayMember = "Brand_Description"; cmbBrand.SelectedIndex = -1;
                }

                //--------LOCATION

                //** ASSIGN DEFAULT LOCATOIN
                string defsetloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                // The firm's default location is the first row flagged Default_Set='True'. If
                // there is none, assignloc stays null.
                da = new SqlDataAdapter(defsetloc, con); da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                //** ASSIGN LOCATION FOR POS

                string locpos = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                // A location assigned to this POS code wins over the firm default. If neither
                // table has a row, defloc ends up null.
                da = new SqlDataAdapter(locpos, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // GRPBIND, DGVBIND and CHILDITEMBIND need defloc and uchildtype as set above.
                // DGVTOTAL must come after DGVBIND because it sums the rows DGVBIND just put in
                // the grid.
                GRPBIND(); DGVBIND(); CHILDITEMBIND(); DGVTOTAL();
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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

        private void DGVTOTAL()
        {
            try
            {
                if (dgvSET.Rows.Count < 0)
                {
                    label4.Text = "";
                    label8.Text = "";
                }

                else
                {
                    label4.Text = "Total";
                    totalRATE = 0;
                    for (int i = 0; i < dgvSET.Rows.Count; i++)
                    {
                        totalRATE = totalRATE + Convert.ToDouble(dgvSET.Rows[i].Cells[5].FormattedValue);
                    }
                    label8.Text = totalRATE.ToString("0.00");
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Fills the group combo box with groups whose Group_Status equals the string "True", with
        /// nothing selected. Exceptions are caught without a message, and the finally block still
        /// closes the connection.
        /// </summary>
        private void GRPBIND()
        {
            try
            {
                string cmtype = "select Group_Name from AUTO_SETGROUP where Group_Status=@Group_Status";
                da = new SqlDataAdapter(cmtype, con);
                da.SelectCommand.Parameters.AddWithValue("@Group_Status", "True");
                ds = new DataSet(); da.Fill(ds, "AUTO_SETGROUP");
                if (ds.Tables["AUTO_SETGROUP"].Rows.Count > 0)
                {
                    cmbType.DataSource = ds.Tables["AUTO_SETGROUP"];
                    cmbType.DisplayMember = "Group_Name"; cmbType.SelectedIndex = -1;
                }

            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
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
        /// Reloads the grid with the current parent's rows for this POS, location and firm, ordered
        /// by SCI_Id. The grid is unbound first, so when nothing matches it stays empty and rows
        /// from the previous parent or reload disappear.
        /// </summary>
        private void DGVBIND()
        {
            try
            {
                dgvSET.DataSource = null;
                string cmsetitem = "select Child_Item,Type,Child_HSN,Child_Quantity,ChildUOM,Child_Rate,Child_Tax,Child_Disc,Child_BP,DIC from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and POS_Code=@POS_Code and Location=@Location and Firm=@Firm order by SCI_Id";
                da = new SqlDataAdapter(cmsetitem, con);
                da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", icode);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet(); da.Fill(ds, "AUTO_CHILDITEM");
                if (ds.Tables["AUTO_CHILDITEM"].Rows.Count > 0)
                {
                    // With generated columns off, the grid keeps only the ten designer columns.
                    // Each one is renamed and mapped by index to a query column.
                    // dgvSET_SelectionChanged looks cells up by these names, and DGVTOTAL reads
                    // index 5 as the rate, so the select list, these indexes and the designer
                    // order must stay in step.
                    dgvSET.AutoGenerateColumns = false;

                    dgvSET.Columns[0].Name = "Child_Item";
                    dgvSET.Columns[0].DataPropertyName = "Child_Item";
                    dgvSET.Columns[1].Name = "Type";
                    dgvSET.Columns[1].DataPropertyName = "Type";
                    dgvSET.Columns[2].Name = "Child_HSN"; 
                    dgvSET.Columns[2].DataPropertyName = "Child_HSN"; 
                    dgvSET.Columns[3].Name = "Child_Quantity";
                    dgvSET.Columns[3].DataPropertyName = "Child_Quantity"; 
                    dgvSET.Columns[4].Name = "ChildUOM";
                    dgvSET.Columns[4].DataPropertyName = "ChildUOM";
                    dgvSET.Columns[5].Name = "Child_Rate";
                    dgvSET.Columns[5].DataPropertyName = "Child_Rate";
                    dgvSET.Columns[6].Name = "Child_Tax";
                    dgvSET.Columns[6].DataPropertyName = "Child_Tax";
                    dgvSET.Columns[7].Name = "Child_Disc";
                    dgvSET.Columns[7].DataPropertyName = "Child_Disc";
                    dgvSET.Columns[8].Name = "Child_BP";
                    dgvSET.Columns[8].DataPropertyName = "Child_BP";
                    dgvSET.Columns[9].Name = "DIC";
                    dgvSET.Columns[9].DataPropertyName = "DIC";


                    dgvSET.DataSource = ds.Tables[0];
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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
        /// Fills the description combo box. In mode "1" the choices are the distinct child items
        /// already used under any parent at this POS, location and firm. Otherwise they are the
        /// distinct purchase-master descriptions at this location and firm. Binding with
        /// SelectedIndex -1 leaves the box blank. When there are no rows the text is cleared and
        /// the source removed.
        /// </summary>
        private void CHILDITEMBIND()
        {
            try
            {

                if (uchildtype == "1")
                {
                    string item = "select distinct Child_Item from AUTO_CHILDITEM where POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(item, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "AUTO_CHILDITEM");
                    if (ds.Tables["AUTO_CHILDITEM"].Rows.Count > 0)
                    {
                        cmbDescription.DataSource = ds.Tables["AUTO_CHILDITEM"];
                        cmbDescription.DisplayMember = "Child_Item"; cmbDescription.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbDescription.Text = "";
                        cmbDescription.DataSource = null;
                    }
                }

                else
                {
                    string item = "select distinct Item_Description from APOS_PurchaseMaster where Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(item, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "APOS_PurchaseMaster");
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        cmbDescription.DataSource = ds.Tables["APOS_PurchaseMaster"];
                        cmbDescription.DisplayMember = "Item_Description"; cmbDescription.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbDescription.Text = "";
                        cmbDescription.DataSource = null;
                    }
                }


            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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
        /// Validates the fields in a fixed order and reports only the first empty one. It then
        /// looks for an existing row under the current mode's key. A match is updated in place and
        /// no match becomes a new row, so the same button both adds and edits. All field values go
        /// in as trimmed text, and Del_Quantity is always written equal to Child_Quantity.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank discount is saved as "0". The value is computed before validation but
                // only used once a save runs.
                cdisc = string.IsNullOrEmpty(txtCDISC.Text.Trim()) ? "0" : txtCDISC.Text.Trim();

                if (string.IsNullOrEmpty(cmbDescription.Text.Trim()))
                {
                    MessageBox.Show("Item Description Shouldn't Empty"); cmbDescription.Focus();
                }

                else if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Type Shouldn't Empty");
                    cmbType.Focus();
                }

                else if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
                {
                    MessageBox.Show("Quantity Shouldn't Empty");
                    txtRATE.Focus();
                }

                else if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
                {
                    MessageBox.Show("UOM Shouldn't Empty");
                    cmbUOM.Focus();
                }

                else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
                {
                    MessageBox.Show("Rate Shouldn't Empty"); txtRATE.Focus();
                }

                else if (uchildtype.Equals("1"))
                {
                    // Mode "1" keeps one row per child item under this parent. The existence
                    // reader holds the connection, so the connection is closed before the update
                    // or insert reopens it. Without multiple active result sets, SqlClient refuses
                    // a second command while a reader is still open on the connection.
                    con.Open();
                    string sql = "select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    reader = cmd.ExecuteReader();
                    // HasRows only tells whether a match exists. No row from the reader is ever
                    // read.
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        // Rate and tax are ordinary columns in this mode, so changing either on an
                        // existing child item rewrites that row rather than adding one.
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,Child_Rate=@Child_Rate,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Tax=@Child_Tax,Child_Disc=@Child_Disc,Type=@Type,Child_BP=@Child_BP,DIC=@DIC where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc);
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET UPDATED SUCCESSFULLY");
                        // Clears the fields and rebinds, so the grid shows the saved row and the
                        // total includes its rate.
                        GETRESET();
                    }

                    else
                    {
                        con.Close();
                        string sqlin = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sqlin, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc); 
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET SAVED SUCCESSFULLY");
                        GETRESET();
                    }
                }


                else if (uchildtype.Equals("2"))
                {
                    // Mode "2" makes Child_Rate part of the key. Saving PEN at rate 10 when PEN
                    // exists only at rate 12 inserts a second PEN row instead of changing the
                    // first. Both rows then show in the grid, and both rates add to the total.
                    con.Open();
                    string sql = "select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                    cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    reader = cmd.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        // Child_Rate is missing from the set list because it is part of the where
                        // clause. Only the other columns of the row with that exact rate change.
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Tax=@Child_Tax,Child_Disc=@Child_Disc,Child_BP=@Child_BP,DIC=@DIC,Type=@Type where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim()); 
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc);
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET UPDATED SUCCESSFULLY");
                        GETRESET();
                    }

                    else
                    {
                        con.Close();
                        string sqlin = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sqlin, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc);
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET SAVED SUCCESSFULLY"); GETRESET();
                    }
                }

                else
                {
                    // Any other mode keys on both Child_Rate and Child_Tax. Changing either on an
                    // existing item inserts a new row, and the old row stays until it is deleted.
                    con.Open();
                    string sql = "select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                    cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    reader = cmd.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        // Neither Child_Rate nor Child_Tax is updated, since both identify the row
                        // being changed.
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Disc=@Child_Disc,Child_BP=@Child_BP,DIC=@DIC,Type=@Type where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc);
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET UPDATED SUCCESSFULLY");
                        GETRESET();
                    }

                    else
                    {
                        con.Close();
                        string sqlin = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sqlin, con);
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", idesc);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Disc", cdisc);
                        cmd.Parameters.AddWithValue("@Child_BP", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@DIC", chkDIC.Checked);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("ITEM SET SAVED SUCCESSFULLY"); GETRESET();
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Shows the full exception text, including the stack trace, rather than only the
                // message as most other handlers do.
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on every path, including when validation stopped before the connection was
                // opened. Closing an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Form-wide shortcuts. They work while any control has focus because KeyPreview is set in
        /// InitializeComponent. Escape asks before closing, Enter moves to the next field, and F1
        /// and F2 press Browse and Import.
        /// </summary>
        private void CREATECHILD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dgres = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dgres == DialogResult.OK)
                {
                    Close();
                }
                if (dgres == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the focused control from also acting on Enter.
                // SelectNextControl then moves forward in tab order, stopping only at tab stops,
                // entering nested controls and wrapping at the end. The designer's tab indexes
                // make this follow the field layout.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);

            } 

            if (e.KeyCode == Keys.F1)
            {
                // PerformClick runs the same handler as a mouse click, so F1 and F2 go through the
                // same checks and messages as the buttons.
                btnBROWSE.PerformClick();
            }

            if (e.KeyCode == Keys.F2)
            {
                btnIMPORT.PerformClick();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK. Cancel leaves the form and its fields as
        /// they were.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult dgres = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dgres == DialogResult.OK)
            {
                Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the selection every time binding finishes, so no row looks chosen after a reload.
        /// dgvSET_SelectionChanged then finds no selected cell and keeps its cached values.
        /// </summary>
        private void dgvSET_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSET.ClearSelection();
        }

        /// <summary>
        /// A click on any data cell except the DIC column copies that row into the edit fields.
        /// Header clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void dgvSET_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8))
            {
                // The description is set first because changing it raises
                // cmbDescription_TextChanged, which fills fields from the database. The lines
                // after it then overwrite those fields with this grid row's own values, so the
                // grid row wins.
                cmbDescription.Text = dgvSET.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                cmbType.Text = dgvSET.Rows[e.RowIndex].Cells[1].FormattedValue.ToString(); 
                txtHSN.Text = dgvSET.Rows[e.RowIndex].Cells[2].FormattedValue.ToString(); 
                txtQUANTITY.Text = dgvSET.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                cmbUOM.Text = dgvSET.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                txtRATE.Text = dgvSET.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                cmbTaxCode.Text = dgvSET.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                txtCDISC.Text = dgvSET.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                cmbBrand.Text = dgvSET.Rows[e.RowIndex].Cells[8].FormattedValue.ToString();
                // The DIC cell of a bound bit column formats as "True" or "False", which
                // Convert.ToBoolean parses.
                chkDIC.Checked = Convert.ToBoolean(dgvSET.Rows[e.RowIndex].Cells[9].FormattedValue.ToString());
                // Focus goes back to the description so the loaded row can be edited and saved, or
                // deleted, from the fields.
                this.ActiveControl = cmbDescription;
            }
        }

        /// <summary>
        /// Clears the edit fields, then reloads the grid, the description list and the total from
        /// the database. Group, tax code and DIC are not cleared here, so they carry over to the
        /// next entry unless a lookup changes them. It runs after every save, delete, delete-all
        /// and import, and from the Reset button.
        /// </summary>
        private void GETRESET()
        {
            // When the description held text, clearing it raises cmbDescription_TextChanged with
            // an empty name. The lookups for that blank name run before the other fields below are
            // cleared.
            cmbDescription.Text = "";
            txtHSN.Text = ""; 
            txtQUANTITY.Text = "";            
            cmbUOM.Text = "";
            txtRATE.Text = ""; 
            txtCDISC.Text = ""; cmbBrand.Text = "";
            DGVBIND();
            CHILDITEMBIND();
            DGVTOTAL();
            cmbDescription.Focus();
        }

        /// <summary>
        /// Deletes one component at the current location. The match uses the same key columns as
        /// save for the current mode.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Group must be filled in before a delete, although none of the delete keys below
                // include it.
                if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Type Shouldn't Empty");
                    cmbType.Focus();
                }

                else if (string.IsNullOrEmpty(cmbDescription.Text.Trim()))
                {
                    MessageBox.Show("Description Shouldn't Empty"); cmbDescription.Focus();
                }

                else if (uchildtype.Equals("1"))
                {
                    // Mode "1": the check and the delete match every row with this child name
                    // under the parent at this POS, location and firm. Save keeps one such row in
                    // this mode.
                    string csql = "select Child_Quantity from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(csql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", icode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // Fill opens and closes the connection itself, so con is closed again before
                    // the delete opens it.
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string cquery = "delete from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("Set Item Deleted Successfully");
                        GETRESET();
                    }

                    else
                    {
                        // When nothing matches, only a message is shown. The fields keep their
                        // values so the key can be corrected and the delete tried again.
                        MessageBox.Show("Set Item doesn't Exist");
                    }
                }

                else if (uchildtype.Equals("2"))
                {
                    // Mode "2": the rate in the field must equal the stored Child_Rate text.
                    // Picking the row from the grid first fills in the exact stored rate.
                    string csql = "select Child_Quantity from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Child_Item=@Child_Item and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(csql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", icode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string cquery = "delete from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Child_Rate=@Child_Rate and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("Set Item Deleted Successfully");
                        GETRESET();
                    }

                    else
                    {
                        MessageBox.Show("Set Item doesn't Exist");
                    }
                }

                else
                {
                    // Other modes: both the rate and the tax code in the fields must match the
                    // stored row before anything is deleted.
                    string csql = "select Child_Quantity from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(csql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", icode);
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string cquery = "delete from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("Set Item Deleted Successfully");
                        GETRESET();
                    }

                    else
                    {
                        MessageBox.Show("Set Item doesn't Exist");
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Exceptions from a delete are caught without a message. The finally block still
                // closes the connection.
                sqlex.ToString();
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
        /// Runs on every change to the description text, including each typed key and each
        /// assignment from code, and fills the other fields from stored data. The mode only decides
        /// which tables supply the values. Any exception shows its message, and the fields after
        /// the failing line keep their old values.
        /// </summary>
        private void cmbDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mode "1" copies quantity, rate, tax, UOM, HSN, DIC, brand and group from the
                // first AUTO_CHILDITEM row with this child name at this POS, location and firm.
                // The query does not filter on the parent code, so values saved under another
                // parent are offered as defaults.
                if (uchildtype == "1")
                {
                    string cqymtax = "select Child_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_HSN,DIC,Type,Child_BP from AUTO_CHILDITEM where Child_Item=@Child_Item and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(cqymtax, con);
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "AUTO_CHILDITEM");
                    if (ds.Tables["AUTO_CHILDITEM"].Rows.Count > 0)
                    {
                        txtQUANTITY.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_Quantity"].ToString();
                        txtRATE.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_Rate"].ToString();
                        cmbTaxCode.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_Tax"].ToString();
                        cmbUOM.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["ChildUOM"].ToString();
                        // DIC is converted from its text form. A null DIC gives an empty string,
                        // which Convert.ToBoolean rejects, so the catch shows a message and the
                        // brand and group lines after it do not run.
                        txtHSN.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_HSN"].ToString(); chkDIC.Checked = Convert.ToBoolean(ds.Tables["AUTO_CHILDITEM"].Rows[0]["DIC"].ToString());
                        cmbBrand.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_BP"].ToString();
                        cmbType.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Type"].ToString();
                    }

                    else
                    {
                        // With no stored row, the other fields are blanked and DIC unchecked, but
                        // the tax code and group keep whatever they held.
                        txtQUANTITY.Text = "";
                        txtRATE.Text = "";
                        cmbUOM.Text = "";
                        txtHSN.Text = ""; 
                        cmbBrand.Text = "";
                        chkDIC.Checked = false;
                    }
                }

                else
                {
                    // Other modes take HSN, UOM and brand from the first purchase-master row for
                    // this description at this location and firm.
                    string cmhsn = "select HSN,UOM,Brand from APOS_PurchaseMaster where Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(cmhsn, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Description", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "APOS_PurchaseMaster");
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        txtHSN.Text = ds.Tables["APOS_PurchaseMaster"].Rows[0]["HSN"].ToString();
                        cmbUOM.Text = ds.Tables["APOS_PurchaseMaster"].Rows[0]["UOM"].ToString();
                        cmbBrand.Text = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Brand"].ToString();
                    }

                    else
                    {
                        txtHSN.Text = "";
                        // Without a purchase record, UOM becomes "PCS" and HSN and brand are
                        // blanked.
                        cmbUOM.Text = "PCS";
                        cmbBrand.Text = "";
                    }

                    // The tax code comes from the item master by description, POS code and firm,
                    // with no location filter. "NT" is used when no item matches.
                    string cmtax = "select Tax from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(cmtax, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "APOS_Item_Master");
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        cmbTaxCode.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                    }
                    else
                    {
                        cmbTaxCode.Text = "NT";
                    }

                    // Quantity, rate, DIC and group then come from any existing child row with
                    // this name at this POS, location and firm. These fields differ from those the
                    // two lookups above set, so nothing is overwritten twice.
                    string cqymtax = "select Child_Quantity,Child_Rate,DIC,Type from AUTO_CHILDITEM where Child_Item=@Child_Item and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(cqymtax, con);
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "AUTO_CHILDITEM");
                    if (ds.Tables["AUTO_CHILDITEM"].Rows.Count > 0)
                    {
                        txtQUANTITY.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_Quantity"].ToString();
                        txtRATE.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Child_Rate"].ToString(); chkDIC.Checked = Convert.ToBoolean(ds.Tables["AUTO_CHILDITEM"].Rows[0]["DIC"].ToString()); cmbType.Text = ds.Tables["AUTO_CHILDITEM"].Rows[0]["Type"].ToString();
                    }

                    else
                    {
                        // Without a stored child row, quantity and rate are blanked and DIC is
                        // unchecked. The group keeps its value.
                        txtQUANTITY.Text = "";
                        txtRATE.Text = ""; chkDIC.Checked = false;
                    }
                }


            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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

        private void cmbDescription_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caches the values of the row that owns the first selected cell, for
        /// dgvSET_RowHeaderMouseClick. Cells are read by the names DGVBIND gave the columns. Bound
        /// null values arrive as DBNull and become empty strings.
        /// </summary>
        private void dgvSET_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;
            // Only the first cell in SelectedCells matters. The loop stops after taking it.
            foreach (DataGridViewCell selectedCell in dgvSET.SelectedCells)
            {
                cell = selectedCell;
                break;
            }

            if (cell != null)
            {
                DataGridViewRow row = cell.OwningRow;
                cell1 = row.Cells["Child_Item"].Value.ToString();
                cell2 = row.Cells["Type"].Value.ToString();
                cell3 = row.Cells["Child_HSN"].Value.ToString(); 
                cell4 = row.Cells["Child_Quantity"].Value.ToString();
                cell5 = row.Cells["ChildUOM"].Value.ToString();
                cell6 = row.Cells["Child_Rate"].Value.ToString();
                cell7 = row.Cells["Child_Tax"].Value.ToString();
                cell8 = row.Cells["Child_Disc"].Value.ToString();
                cell9 = row.Cells["Child_BP"].Value.ToString();
                cell10 = row.Cells["DIC"].Value.ToString();
            }
        }

        /// <summary>
        /// Copies the row cached by dgvSET_SelectionChanged into the fields. Setting the
        /// description first lets its TextChanged lookups run before the cached values overwrite
        /// them. cell10 holds the DIC text and must parse as a boolean.
        /// </summary>
        private void dgvSET_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            cmbDescription.Text = cell1;
            cmbType.Text = cell2;
            txtHSN.Text = cell3;
            txtQUANTITY.Text = cell4;
            cmbUOM.Text = cell5;
            txtRATE.Text = cell6;
            cmbTaxCode.Text = cell7;
            txtCDISC.Text = cell8;
            cmbBrand.Text = cell9;
            chkDIC.Checked = Convert.ToBoolean(cell10);
            this.ActiveControl = cmbDescription;
        }

        /// <summary>
        /// Upper-cases each typed character with the current culture, taking the first character of
        /// the result, so descriptions go in as capitals.
        /// </summary>
        private void cmbDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// The same upper-casing for the group box.
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// The same upper-casing for the UOM box.
        /// </summary>
        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Imports every data row of the chosen sheet into AUTO_CHILDITEM for the current parent.
        /// The first row is treated as headers. Each later row must have at least ten columns, in
        /// this order: group, description, HSN, quantity, UOM, rate, tax code, discount, brand,
        /// DIC. Each row goes to insertdataintoset, which updates or inserts under the mode's key
        /// just as Save does.
        /// </summary>
        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtSET.Text.Trim()))
                {
                    MessageBox.Show("PLEASE BROWSE VALID FILE");
                }
                else if (string.IsNullOrEmpty(cmbEXCELSHEETNAME.Text.Trim()))
                {
                    MessageBox.Show("PLEASE SELECT VALID SHEET");
                }
                else
                {
                    string igroup = "", idescription = "", ihsn = "", iquantity = "", iuom = "", irate = "", irtax = "", idisc = "", ibrand = "";
                    bool idic = false;
                    // FileShare.ReadWrite lets the file be read while another program still has it
                    // open for writing.
                    using (var stream = new FileStream(txtSET.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                        {
                            var result = reader.AsDataSet(new ExcelDataReader.ExcelDataSetConfiguration()
                            {
                                ConfigureDataTable = _ => new ExcelDataReader.ExcelDataTableConfiguration()
                                {
                                    UseHeaderRow = true,
                                },
                            });
                            // A sheet name that is not in the workbook returns null from the table
                            // collection. Enumerating it throws, and the general catch shows the
                            // format message.
                            foreach (DataRow myrow in result.Tables[cmbEXCELSHEETNAME.Text.Trim()].Rows)
                            {
                                // Empty cells arrive as DBNull, whose ToString is an empty string,
                                // so blank cells become empty text rather than null.
                                igroup = myrow[0] == null ? myrow[0]?.ToString() : myrow[0]?.ToString();
                                idescription = myrow[1] == null ? myrow[1]?.ToString() : myrow[1]?.ToString();
                                ihsn = myrow[2] == null ? myrow[2]?.ToString() : myrow[2]?.ToString();
                                // A zero HSN cell reads as "0" and is stored as blank.
                                if (ihsn == "0")
                                {
                                    ihsn = "";
                                }
                                else
                                {
                                    ihsn = myrow[2] == null ? myrow[2]?.ToString() : myrow[2]?.ToString();
                                }
                                iquantity = myrow[3] == null ? myrow[3]?.ToString() : myrow[3]?.ToString();
                                iuom = myrow[4] == null ? myrow[4]?.ToString() : myrow[4]?.ToString();
                                irate = myrow[5] == null ? myrow[5]?.ToString() : myrow[5]?.ToString();
                                irtax = myrow[6] == null ? myrow[6]?.ToString() : myrow[6]?.ToString();
                                idisc = myrow[7] == null ? myrow[7]?.ToString() : myrow[7]?.ToString();
                                ibrand = myrow[8] == null ? myrow[8]?.ToString() : myrow[8]?.ToString();
                                // Brand follows the same rule: a cell reading "0" is stored as
                                // blank.
                                if (ibrand == "0")
                                {
                                    ibrand = "";
                                }
                                else
                                {
                                    ibrand = myrow[8] == null ? myrow[8]?.ToString() : myrow[8]?.ToString();
                                }
                                // DIC "0" or a blank cell means false and "1" means true. Any other
                                // value must be the text True or False.
                                if ((myrow[9] == null ? myrow[9]?.ToString() : myrow[9]?.ToString()) == "0" || string.IsNullOrEmpty(myrow[9]?.ToString().Trim()))
                                {
                                    idic = false;
                                }
                                else
                                {
                                    // Example: "1" gives true without parsing, and "TRUE" or
                                    // "true" parse to true. A numeric cell such as 2 reads as "2",
                                    // which Convert.ToBoolean rejects. That ends the import at
                                    // this row, and the rows before it stay written.
                                    idic = myrow[9].ToString().Trim() == "1" || Convert.ToBoolean(myrow[9] == null ? myrow[9]?.ToString() : myrow[9]?.ToString());
                                }

                                // insertdataintoset catches and shows its own errors, so a row
                                // that fails to save does not stop the loop.
                                insertdataintoset(igroup, idescription, ihsn, iquantity, iuom, irate, irtax, idisc, ibrand, idic);
                            }
                        }
                    }
                    // Shown once the loop finishes, even if some rows reported errors along the
                    // way.
                    MessageBox.Show("SET ITEM IMPORT SUCCESSFULLY");
                    // The path and sheet list are cleared, so a second import needs Browse again.
                    txtSET.Text = "";
                    cmbEXCELSHEETNAME.Text = ""; cmbEXCELSHEETNAME.Items.Clear();
                    GETRESET();
                }
            }
            catch (DataException dtex)
            {
                MessageBox.Show(dtex.Message.ToString()); MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString()); MessageBox.Show("Not a Valid File or Format");
            }
        }
        protected string valid(OleDbDataReader myreader, int stval)
        {
            Object val = myreader[stval];
            if (val != DBNull.Value)
            {
                return val.ToString();
            }
            else
            {
                return Convert.ToString(0);
            }
        }

        /// <summary>
        /// Writes one imported row under the current mode's key, in the same way as btnSave_Click,
        /// but takes the values from its parameters instead of the form fields. The parent code,
        /// POS code, location and firm still come from the form's state, and idesc fills CD. It
        /// shows no success message. Errors are shown per row, and the connection is closed in
        /// finally.
        /// </summary>
        public void insertdataintoset(string Group, string Description, string HSN, string Quantity, string UOM, string Rate, string TaxCode, string disc, string brandpublisher, bool dic)
        {
            try
            {
                if (uchildtype.Equals("1"))
                {
                    //---------------- chk already item is there in table or not---
                    con.Open();
                    // Only Description is trimmed. The other values are stored as read from the
                    // sheet.
                    SqlCommand cc = new SqlCommand("select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    cc.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                    cc.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                    cc.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                    cc.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                    cc.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                    // The existence reader is only tested with HasRows and never read.
                    reader = cc.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        // The check's reader keeps the connection busy, so the connection is
                        // closed here before the update command reopens it.
                        con.Close();
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,Child_Rate=@Child_Rate,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Tax=@Child_Tax,Child_Disc=@Child_Disc,Child_BP=@Child_BP,DIC=@DIC,Type=@Type where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        // DIC is the only value set from a boolean. Everything else is assigned as
                        // a string.
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }

                    else
                    {
                        //---------- if item is not there in table  then insert the data
                        con.Close();
                        cmd = new SqlCommand();
                        cmd.Connection = con;
                        cmd.CommandText = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        cmd.CommandType = CommandType.Text; con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }
                }

                else if (uchildtype.Equals("2"))
                {
                    //---------------- chk already item is there in table or not---
                    con.Open();
                    // Mode "2": rate is part of the key, so a sheet row with a new rate for an
                    // existing child adds another row.
                    SqlCommand cc = new SqlCommand("select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    cc.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                    cc.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                    cc.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                    cc.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                    cc.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                    cc.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                    reader = cc.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        // Only the non-key columns of the row with this exact name and rate
                        // change.
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Tax=@Child_Tax,Child_Disc=@Child_Disc,Child_BP=@Child_BP,DIC=@DIC,Type=@Type where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }

                    else
                    {
                        //---------- if item is not there in table  then insert the data
                        con.Close();
                        string sqlin = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sqlin, con);
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }
                }

                else
                {
                    //---------------- chk already item is there in table or not---
                    con.Open();
                    // Other modes key on both rate and tax code, so a sheet row differing in
                    // either from a stored row is inserted as a new row.
                    SqlCommand cc = new SqlCommand("select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    cc.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                    cc.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                    cc.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                    cc.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                    cc.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                    cc.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                    cc.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                    reader = cc.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        // Rate and tax identify the row here, so neither is in the set list.
                        string cquery = "update AUTO_CHILDITEM set CD=@CD,Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,ChildUOM=@ChildUOM,Child_HSN=@Child_HSN,Child_Disc=@Child_Disc,Child_BP=@Child_BP,DIC=@DIC,Type=@Type where Child_Item=@Child_Item and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Child_Rate=@Child_Rate and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }

                    else
                    {
                        //---------- if item is not there in table  then insert the data
                        con.Close();
                        string sqlin = "insert into AUTO_CHILDITEM(Type,CD,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,Child_Disc,Child_BP,DIC,POS_Code,Location,Firm)values(@Type,@CD,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@Child_Disc,@Child_BP,@DIC,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sqlin, con);
                        cmd.Parameters.AddWithValue("@Type", SqlDbType.NVarChar).Value = Group;
                        cmd.Parameters.AddWithValue("@CD", SqlDbType.NVarChar).Value = idesc;
                        cmd.Parameters.AddWithValue("@Child_ItemCode", SqlDbType.NVarChar).Value = icode;
                        cmd.Parameters.AddWithValue("@Child_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Del_Quantity", SqlDbType.NVarChar).Value = Quantity;
                        cmd.Parameters.AddWithValue("@Child_Rate", SqlDbType.NVarChar).Value = Rate;
                        cmd.Parameters.AddWithValue("@Child_Item", SqlDbType.NVarChar).Value = Description.Trim();
                        cmd.Parameters.AddWithValue("@Child_HSN", SqlDbType.NVarChar).Value = HSN;
                        cmd.Parameters.AddWithValue("@Child_Tax", SqlDbType.NVarChar).Value = TaxCode;
                        cmd.Parameters.AddWithValue("@ChildUOM", SqlDbType.NVarChar).Value = UOM;
                        cmd.Parameters.AddWithValue("@Child_Disc", SqlDbType.NVarChar).Value = disc;
                        cmd.Parameters.AddWithValue("@Child_BP", SqlDbType.NVarChar).Value = brandpublisher;
                        cmd.Parameters.AddWithValue("@DIC", SqlDbType.Bit).Value = dic;
                        cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = poscode;
                        cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = defloc;
                        cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }

                }

            }

            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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
        /// Lets the user pick a file, then lists its sheet names in cmbEXCELSHEETNAME for
        /// btnIMPORT_Click. The list is cleared first so sheets from an earlier file do not remain.
        /// </summary>
        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openfile = new OpenFileDialog())
                {
                    if (openfile.ShowDialog() == DialogResult.OK)
                    {
                        txtSET.Text = openfile.FileName.ToString();
                    }
                }
                cmbEXCELSHEETNAME.Items.Clear();
                // Opens whatever path txtSET holds, including the previous path when the dialog
                // was cancelled. An empty path throws, and its message is shown.
                using (var stream = System.IO.File.Open(txtSET.Text.Trim(), FileMode.Open, FileAccess.Read))
                {
                    using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                    {
                        // Headers do not matter here because only the table names are read.
                        var result = reader.AsDataSet(new ExcelDataReader.ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = _ => new ExcelDataReader.ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = false,
                            },
                        });
                        foreach (DataTable dt in result.Tables)
                        {
                            // Each table name is the sheet name, which btnIMPORT_Click later uses
                            // to pick the table.
                            cmbEXCELSHEETNAME.Items.Add(dt.TableName);
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Lets through digits, control keys such as Backspace, and one decimal point. Character 46
        /// is '.', so a second point is blocked once the text holds one. With "12.5" in the box,
        /// another '.' is rejected and '7' is accepted.
        /// </summary>
        private void txtCDISC_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char check = e.KeyChar;
            if (check == 46)
            {
                if (txtCDISC.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(check)) && (!Char.IsDigit(check)) && (check != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts "0" in a blank discount when focus leaves, the same default btnSave_Click applies.
        /// </summary>
        private void txtCDISC_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCDISC.Text.Trim()))
            {
                txtCDISC.Text = "0";
            }
        }

        /// <summary>
        /// Deletes every component of the current parent for this POS and firm, at the current
        /// location, after confirmation.
        /// </summary>
        private void btnDELALL_Click(object sender, EventArgs e)
        {
            DialogResult dres = MessageBox.Show("DO YOU WANT TO DELETE WHOLE SET ?", "WARNING", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
            if (dres == DialogResult.OK)
            {
                try
                {
                    // The check matches every child row of the parent at this POS, location and
                    // firm, across all child names. When there are none, only a message is shown.
                    con.Open();
                    string falsql = "select Child_Quantity from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(falsql, con);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readCICODE = cmd.ExecuteReader();
                    if (readCICODE != null && readCICODE.HasRows)
                    {
                        // Closing releases the connection that readCICODE holds, so the delete
                        // command can run.
                        con.Close();
                        string cquery = "delete from AUTO_CHILDITEM where POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(cquery, con);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Child_ItemCode", icode);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("SET  DELETED SUCCSSFULLY");
                        GETRESET();
                    }

                    else
                    {
                        con.Close();
                        MessageBox.Show("SET DOESN'T EXIST");
                    }
                }
                catch (SqlException sqlex)
                {
                    MessageBox.Show(sqlex.Message.ToString());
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
        }

        /// <summary>
        /// The same digit and single-point filter as the discount box, applied to the rate.
        /// </summary>
        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char check = e.KeyChar;
            if (check == 46)
            {
                if (txtRATE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(check)) && (!Char.IsDigit(check)) && (check != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same filter again, for quantity.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char check = e.KeyChar;
            if ((check == 46))
            {
                if (txtQUANTITY.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(check)) && (!Char.IsDigit(check)) && (check != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Designer disposal of the components container, followed by the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. KeyPreview is on so CREATECHILD_KeyDown sees keys first. The grid
        /// blocks new rows and its columns are read-only, so all edits go through the fields above
        /// it. Tab order runs description, group, HSN, UOM, quantity, discount, rate, tax, brand
        /// and DIC, then Save, Reset, Delete, Delete All and Close, and Enter follows that order.
        /// MaxLength limits description to 200, HSN to 15, discount to 5 and brand to 48
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CREATECHILD));
            this.txtHSN = new TextBox();
            this.label14 = new Label();
            this.cmbUOM = new ComboBox();
            this.label11 = new Label();
            this.cmbDescription = new ComboBox();
            this.label7 = new Label();
            this.cmbTaxCode = new ComboBox();
            this.label6 = new Label();
            this.txtQUANTITY = new TextBox();
            this.txtRATE = new TextBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.dgvSET = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.cmbType = new ComboBox();
            this.label2 = new Label();
            this.btnIMPORT = new Button();
            this.txtSET = new TextBox();
            this.btnBROWSE = new Button();
            this.label1 = new Label();
            this.txtCDISC = new TextBox();
            this.label4 = new Label();
            this.label8 = new Label();
            this.cmbEXCELSHEETNAME = new ComboBox();
            this.chkDIC = new CheckBox();
            this.cmbBrand = new ComboBox();
            this.label13 = new Label();
            this.btnDELALL = new Button();
            this.btnClose = new Button();
            this.btnDelete = new Button();
            this.btnReset = new Button();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dgvSET)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHSN
            // 
            this.txtHSN.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new Point(151, 32);
            this.txtHSN.MaxLength = 15;
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new Size(121, 27);
            this.txtHSN.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(0, 36);
            this.label14.Name = "label14";
            this.label14.Size = new Size(39, 19);
            this.label14.TabIndex = 56;
            this.label14.Text = "HSN";
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbUOM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbUOM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.FormattingEnabled = true;
            this.cmbUOM.Location = new Point(392, 32);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new Size(118, 27);
            this.cmbUOM.TabIndex = 4;
            this.cmbUOM.KeyPress += new KeyPressEventHandler(this.cmbUOM_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(306, 36);
            this.label11.Name = "label11";
            this.label11.Size = new Size(42, 19);
            this.label11.TabIndex = 55;
            this.label11.Text = "UOM";
            // 
            // cmbDescription
            // 
            this.cmbDescription.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbDescription.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbDescription.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDescription.FormattingEnabled = true;
            this.cmbDescription.Location = new Point(151, 3);
            this.cmbDescription.MaxLength = 200;
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.Size = new Size(359, 27);
            this.cmbDescription.TabIndex = 1;
            this.cmbDescription.TextChanged += new EventHandler(this.cmbDescription_TextChanged);
            this.cmbDescription.KeyPress += new KeyPressEventHandler(this.cmbDescription_KeyPress);
            this.cmbDescription.Leave += new EventHandler(this.cmbDescription_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(0, 64);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 19);
            this.label7.TabIndex = 54;
            this.label7.Text = "QUANTITY";
            // 
            // cmbTaxCode
            // 
            this.cmbTaxCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTaxCode.FormattingEnabled = true;
            this.cmbTaxCode.Location = new Point(392, 90);
            this.cmbTaxCode.Name = "cmbTaxCode";
            this.cmbTaxCode.Size = new Size(118, 27);
            this.cmbTaxCode.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(1, 93);
            this.label6.Name = "label6";
            this.label6.Size = new Size(46, 19);
            this.label6.TabIndex = 53;
            this.label6.Text = "RATE";
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQUANTITY.Location = new Point(151, 61);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new Size(121, 27);
            this.txtQUANTITY.TabIndex = 5;
            this.txtQUANTITY.TextAlign = HorizontalAlignment.Right;
            this.txtQUANTITY.KeyPress += new KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // txtRATE
            // 
            this.txtRATE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRATE.Location = new Point(151, 90);
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.Size = new Size(121, 27);
            this.txtRATE.TabIndex = 7;
            this.txtRATE.TextAlign = HorizontalAlignment.Right;
            this.txtRATE.KeyPress += new KeyPressEventHandler(this.txtRATE_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(306, 93);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 19);
            this.label5.TabIndex = 52;
            this.label5.Text = "TAX CODE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(0, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(145, 19);
            this.label3.TabIndex = 51;
            this.label3.Text = "ITEM DESCRIPTION";
            // 
            // dgvSET
            // 
            this.dgvSET.AllowUserToAddRows = false;
            this.dgvSET.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(255, 255, 192);
            headerStyle.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSET.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvSET.ColumnHeadersHeight = 30;
            this.dgvSET.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSET.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column7,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column8,
            this.Column10,
            this.Column9});
            this.dgvSET.EnableHeadersVisualStyles = false;
            this.dgvSET.Location = new Point(2, 175);
            this.dgvSET.Name = "dgvSET";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(255, 255, 192);
            rowHeaderStyle.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSET.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvSET.RowHeadersWidth = 25;
            this.dgvSET.Size = new Size(945, 326);
            this.dgvSET.TabIndex = 57;
            this.dgvSET.CellClick += new DataGridViewCellEventHandler(this.dgvSET_CellClick);
            this.dgvSET.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSET_DataBindingComplete);
            this.dgvSET.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvSET_RowHeaderMouseClick);
            this.dgvSET.SelectionChanged += new EventHandler(this.dgvSET_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ITEM DESCRIPTION";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 230;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "TYPE";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "HSN";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "QUANTITY";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "UOM";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 45;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "RATE";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 65;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "TAX";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 55;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "DISC.(%)";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "BRAND/PUBLISHER";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 150;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "DIC";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 60;
            // 
            // cmbType
            // 
            this.cmbType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbType.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(578, 3);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(255, 27);
            this.cmbType.TabIndex = 2;
            this.cmbType.KeyPress += new KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(515, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 19);
            this.label2.TabIndex = 59;
            this.label2.Text = "GROUP";
            // 
            // btnIMPORT
            // 
            this.btnIMPORT.BackColor = SystemColors.ControlLightLight;
            this.btnIMPORT.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnIMPORT.Location = new Point(835, 58);
            this.btnIMPORT.Name = "btnIMPORT";
            this.btnIMPORT.Size = new Size(105, 35);
            this.btnIMPORT.TabIndex = 60;
            this.btnIMPORT.Text = "IMPORT";
            this.btnIMPORT.UseVisualStyleBackColor = false;
            this.btnIMPORT.Click += new EventHandler(this.btnIMPORT_Click);
            // 
            // txtSET
            // 
            this.txtSET.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSET.Location = new Point(578, 32);
            this.txtSET.Name = "txtSET";
            this.txtSET.Size = new Size(361, 25);
            this.txtSET.TabIndex = 61;
            // 
            // btnBROWSE
            // 
            this.btnBROWSE.BackColor = SystemColors.ControlLightLight;
            this.btnBROWSE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBROWSE.Location = new Point(835, 0);
            this.btnBROWSE.Name = "btnBROWSE";
            this.btnBROWSE.Size = new Size(105, 32);
            this.btnBROWSE.TabIndex = 62;
            this.btnBROWSE.Text = "...BROWSE...";
            this.btnBROWSE.UseVisualStyleBackColor = false;
            this.btnBROWSE.Click += new EventHandler(this.btnBROWSE_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(306, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 19);
            this.label1.TabIndex = 64;
            this.label1.Text = "DISC.(%)";
            // 
            // txtCDISC
            // 
            this.txtCDISC.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCDISC.Location = new Point(392, 61);
            this.txtCDISC.MaxLength = 5;
            this.txtCDISC.Name = "txtCDISC";
            this.txtCDISC.Size = new Size(118, 27);
            this.txtCDISC.TabIndex = 6;
            this.txtCDISC.TextAlign = HorizontalAlignment.Right;
            this.txtCDISC.KeyPress += new KeyPressEventHandler(this.txtCDISC_KeyPress);
            this.txtCDISC.Leave += new EventHandler(this.txtCDISC_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Navy;
            this.label4.Location = new Point(226, 149);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 18);
            this.label4.TabIndex = 65;
            this.label4.Text = "Total";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Navy;
            this.label8.Location = new Point(278, 149);
            this.label8.Name = "label8";
            this.label8.Size = new Size(55, 18);
            this.label8.TabIndex = 66;
            this.label8.Text = "label8";
            // 
            // cmbEXCELSHEETNAME
            // 
            this.cmbEXCELSHEETNAME.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXCELSHEETNAME.FormattingEnabled = true;
            this.cmbEXCELSHEETNAME.Location = new Point(578, 59);
            this.cmbEXCELSHEETNAME.Name = "cmbEXCELSHEETNAME";
            this.cmbEXCELSHEETNAME.Size = new Size(255, 27);
            this.cmbEXCELSHEETNAME.TabIndex = 67;
            // 
            // chkDIC
            // 
            this.chkDIC.AutoSize = true;
            this.chkDIC.Location = new Point(151, 150);
            this.chkDIC.Name = "chkDIC";
            this.chkDIC.Size = new Size(48, 18);
            this.chkDIC.TabIndex = 10;
            this.chkDIC.Text = "DIC";
            this.chkDIC.UseVisualStyleBackColor = true;
            // 
            // cmbBrand
            // 
            this.cmbBrand.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbBrand.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbBrand.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBrand.FormattingEnabled = true;
            this.cmbBrand.Location = new Point(151, 119);
            this.cmbBrand.MaxLength = 48;
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new Size(359, 27);
            this.cmbBrand.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(0, 123);
            this.label13.Name = "label13";
            this.label13.Size = new Size(150, 19);
            this.label13.TabIndex = 75;
            this.label13.Text = "BRAND/PUBLISHER";
            // 
            // btnDELALL
            // 
            this.btnDELALL.BackColor = SystemColors.ControlLightLight;
            this.btnDELALL.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELALL.Image = Resources.delete;
            this.btnDELALL.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELALL.Location = new Point(769, 127);
            this.btnDELALL.Name = "btnDELALL";
            this.btnDELALL.Size = new Size(86, 45);
            this.btnDELALL.TabIndex = 14;
            this.btnDELALL.Text = "DELETE ALL";
            this.btnDELALL.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELALL.UseVisualStyleBackColor = false;
            this.btnDELALL.Click += new EventHandler(this.btnDELALL_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ControlLightLight;
            this.btnClose.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(854, 127);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ControlLightLight;
            this.btnDelete.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new Point(685, 127);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 45);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "DELETE";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ControlLightLight;
            this.btnReset.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new Point(601, 127);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(85, 45);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "RESET";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.ControlLightLight;
            this.btnSave.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(517, 127);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 45);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // CREATECHILD
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(949, 506);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbBrand);
            this.Controls.Add(this.chkDIC);
            this.Controls.Add(this.cmbEXCELSHEETNAME);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnDELALL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCDISC);
            this.Controls.Add(this.btnBROWSE);
            this.Controls.Add(this.txtSET);
            this.Controls.Add(this.btnIMPORT);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvSET);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbTaxCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.txtRATE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CREATECHILD";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SET";
            this.Load += new EventHandler(this.CREATECHILD_Load);
            this.KeyDown += new KeyEventHandler(this.CREATECHILD_KeyDown);
            ((ISupportInitialize)(this.dgvSET)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
