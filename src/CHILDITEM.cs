/*
 * Maintains rows of the AUTO_CHILDITEM table through a dialog form. On load it works out a firm
 * and a location, then fills the lookup combo boxes from several tables. After that the user can
 * insert, update or delete one row, keyed by POS code, college/department, class, type, item code,
 * description, tax code, location and firm. The firm comes from DATA when that is called with
 * "ITEM"; otherwise it is parsed from the owner form's title, so DATA must run before the form
 * loads to have any effect. Text-changed handlers form a cascade: the college/department reloads
 * the class list, the item code or type reloads the description list, and a description fills
 * quantity, rate, tax, unit, MRP and purchase cost from the first matching row. All queries share
 * one SqlConnection and the da, ds and cmd fields, and each handler replaces these fields and
 * closes the connection in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// Dialog whose fields map onto AUTO_CHILDITEM columns. Save and delete build their WHERE
    /// clauses from the current, trimmed control texts plus the firm and location resolved at load.
    /// </summary>
    public class CHILDITEM : Form
    {
        /// <summary>
        /// cmd, da, reader and ds are shared scratch fields. Every query overwrites them, so none
        /// of them carries a meaningful value from one handler to the next.
        /// </summary>
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private SqlDataReader reader;
        private DataSet ds;
        /// <summary>
        /// Single connection used by every handler; the constructor replaces this first instance
        /// with one built from dlac's connection string. Handlers open it only around their own
        /// commands and fills, and close it in finally, so it is closed between events.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// firm and defloc are set once in CHILDITEM_Load and are then sent as the Firm and
        /// Location parameters of every save, delete and existence check. If the load fails before
        /// reaching them, they stay null.
        /// </summary>
        string firm;
        string session;
        /// <summary>
        /// defloc is the location assigned to the selected POS code. When the POS code has no
        /// assignment, it falls back to assignloc, the row flagged Default_Set='True'.
        /// </summary>
        string defloc;
        string assignloc;
        /// <summary>
        /// Opening-balance text used only by the insert path. btnSave sets it to "0" when the box
        /// is blank.
        /// </summary>
        string opnbal;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Starts as "DATA", so unless DATA is called with "ITEM" before Load, the firm is parsed
        /// from the owner form's title.
        /// </summary>
        string type = "DATA";
        string fim;
        private IContainer components;
        /// <summary>
        /// Builds con from dlac's connection string before the controls are created. No query runs
        /// until the Load event.
        /// </summary>
        public CHILDITEM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the mode and firm for CHILDITEM_Load to read. Only tp equal to "ITEM" makes fm
        /// the firm; any other value still parses the owner's title. Calling it after the form has
        /// loaded changes nothing already fetched.
        /// </summary>
        public void DATA(string tp, string fm)
        {
            type = tp;
            fim = fm;
        }
        private void CHILDITEM_Load(object sender, EventArgs e)
        {
            try
            {
                if (type == "ITEM")
                {
                    firm = fim;
                }
                else
                {
                    // Reads the owner form's title. With no Owner set, this throws, the general
                    // catch ends the load, and every lookup list stays empty.
                    string txt;
                    txt = Owner.Text;
                    // IndexOf returns -1 when "--" is missing, so the substring then starts at 0
                    // and the whole title is searched. Example: for "Shop --5-6 ->North -@-", "--"
                    // sits at index 5, the substring from 6 is "-5-6 ->North -@-", and the regex
                    // matches "5-6".
                    string result = txt.Substring(txt.IndexOf("--") + 1);
                    System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                    System.Text.RegularExpressions.Match m = rx.Match(result);
                    session = m.Value;
                    // Non-greedy capture between "->" and the first "-@-" after it, taken from the
                    // full title. For the title above it captures " North ", which Trim turns into
                    // "North". Without a match, Groups[1].Value is an empty string, so firm
                    // becomes "".
                    string pattern = @"->(.*?)-@-";
                    System.Text.RegularExpressions.Match matcher = System.Text.RegularExpressions.Regex.Match(txt, pattern);
                    firm = matcher.Groups[1].Value.Trim();
                }
                // SqlDataAdapter.Fill opens a closed connection and closes it again itself, which
                // is why this fill and several later ones have no explicit con.Open.
                string query1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no POS codes for the firm, the combo stays unbound and blank, and query6
                // below then looks up an empty POS code, so defloc falls back to the default
                // location.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    // Selecting index 0 makes cmbPOS.Text the first POS code. query6 relies on
                    // this to find the assigned location.
                    cmbPOS.SelectedIndex = 0;
                }
                // Only active tax structures are listed, sorted by code. Index 0 becomes the
                // initial tax code because the tax box cannot be typed into.
                string query2 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(query2, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Tax_Structure");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTaxCode.DataSource = ds.Tables[0];
                    cmbTaxCode.DisplayMember = "Tax_Structure_Code";
                    cmbTaxCode.SelectedIndex = 0;
                }

                string query4 = "select UOM_Code from AUTO_UOM where Status='Active'";
                da = new SqlDataAdapter(query4, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "AUTO_UOM");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbUOM.DataSource = ds.Tables[0];
                    cmbUOM.DisplayMember = "UOM_Code";
                    // -1 leaves no unit chosen, so btnSave refuses to save until the user picks or
                    // types one.
                    cmbUOM.SelectedIndex = -1;
                }
                string query5 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(query5, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                // Rows[0] assumes at least one default location exists. With none it throws, the
                // general catch absorbs the exception, and CDBIND and GRPBIND are skipped, so the
                // department and group lists stay empty and defloc stays null.
                DataRow row = ds.Tables["APOS_DefaultLocation"].Rows[0];
                assignloc = row["Location"].ToString();
                string query6 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(query6, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                // A location assigned to the selected POS code takes precedence. The default
                // location applies only when no assignment row exists.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // Runs after firm and defloc are set. Binding and then clearing cmbCD changes its
                // text, which runs cmbCD_TextChanged and so rebuilds the class list.
                CDBIND();
                GRPBIND();
            }
            catch (SqlException ex)
            {
                // Exceptions here are caught without being shown or logged. ex.ToString() only
                // builds a string that is discarded, so a failed load leaves the form partly
                // filled with no message.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Closing an already closed SqlConnection is allowed, so this call does nothing
                // after the explicit closes above.
                con.Close();
            }
        }
        /// <summary>
        /// Lists each distinct college/department already stored in AUTO_CHILDITEM, so the choices
        /// come from saved rows. With no rows, the combo keeps its previous binding. SelectedIndex
        /// -1 leaves the box blank, so a fresh department can be typed. Reset and New call this
        /// again to pick up values saved since the form loaded.
        /// </summary>
        public void CDBIND()
        {
            try
            {
                string query = "select distinct CD from AUTO_CHILDITEM";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCD.DataSource = ds.Tables[0];
                    cmbCD.DisplayMember = "CD";
                    cmbCD.SelectedIndex = -1;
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
        /// Fills the group combo (cmbType) from AUTO_SETGROUP with nothing selected. It is called
        /// only from Load. Any text change this causes runs cmbType_TextChanged, which clears or
        /// reloads the description list.
        /// </summary>
        private void GRPBIND()
        {
            try
            {
                string query = "select Group_Name from AUTO_SETGROUP";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbType.DataSource = ds.Tables[0];
                    cmbType.DisplayMember = "Group_Name";
                    cmbType.SelectedIndex = -1;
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
        /// Inserts or updates one AUTO_CHILDITEM row. It validates the fields in a fixed order,
        /// checks for an existing row on nine key columns, then either updates the quantities and
        /// prices of that row or inserts a new one. Unlike most handlers here, it shows SQL and
        /// other errors to the user.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Computed before validation, so opnbal is always "0" or the trimmed box text by
                // the time the insert reads it.
                if (string.IsNullOrEmpty(txtOpnBalance.Text.Trim()))
                {
                    opnbal = "0";
                }
                else
                {
                    opnbal = txtOpnBalance.Text.Trim();
                }
                // Checks stop at the first empty field, show one message and move focus there. POS
                // code, item code, tax code, HSN, MRP and purchase cost are not among the fields
                // checked.
                if (string.IsNullOrEmpty(cmbCD.Text.Trim()))
                {
                    MessageBox.Show("College/Department Shouldn't Empty");
                    cmbCD.Focus();
                }
                else if (string.IsNullOrEmpty(cmbClass.Text.Trim()))
                {
                    MessageBox.Show("Class Shouldn't Empty");
                    cmbClass.Focus();
                }
                else if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Type Shouldn't Empty");
                    cmbType.Focus();
                }
                else if (string.IsNullOrEmpty(cmbDescription.Text.Trim()))
                {
                    MessageBox.Show("Item Description Shouldn't Empty");
                    cmbDescription.Focus();
                }
                else if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
                {
                    MessageBox.Show("Quantity Shouldn't Empty");
                    txtQUANTITY.Focus();
                }
                else if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
                {
                    MessageBox.Show("UOM Shouldn't Empty");
                    cmbUOM.Focus();
                }
                else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
                {
                    MessageBox.Show("Rate Shouldn't Empty");
                    txtRATE.Focus();
                }
                else
                {
                    con.Open();
                    // These nine columns match the WHERE clause of the update below, so the update
                    // changes the row this query found. Keep both lists identical; otherwise a
                    // found row may not be updated, or a duplicate may be inserted.
                    string sql = "select Child_Item from AUTO_CHILDITEM where Child_Item=@Child_Item and Child_ItemCode=@Child_ItemCode and Child_Tax=@Child_Tax and Class=@Class and CD=@CD and Type=@Type and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                    cmd.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    reader = cmd.ExecuteReader();
                    // Only HasRows is needed. The connection is closed right after, so the update
                    // or insert can reopen it for its own command.
                    bool recordExists = reader != null && reader.HasRows;
                    con.Close();
                    if (recordExists == true)
                    {
                        // Overwrites quantity (into both Child_Quantity and Del_Quantity), rate,
                        // unit, MRP, purchase cost and HSN. Opening_Balance and QOH are not in the
                        // SET list, so the opening-balance box has no effect when the row already
                        // exists.
                        string sql3 = "update AUTO_CHILDITEM set Child_Quantity=@Child_Quantity,Del_Quantity=@Del_Quantity,Child_Rate=@Child_Rate,ChildUOM=@ChildUOM,ChildMRP=@ChildMRP,ChildPurCost=@ChildPurCost,Child_HSN=@Child_HSN where Child_Item=@Child_Item and Child_Tax=@Child_Tax  and Class=@Class and CD=@CD and Type=@Type and POS_Code=@POS_Code and Child_ItemCode=@Child_ItemCode and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(sql3, con);
                        cmd.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildMRP", txtMRP.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildPurCost", txtPURCOST.Text.Trim());
                        cmd.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("ITEM SET UPDATED SUCCESSFULLY");

                        // Clearing cmbDescription runs cmbDescription_TextChanged, which looks up
                        // the empty description. When nothing matches, it also blanks quantity,
                        // rate, unit, MRP and purchase cost.
                        cmbDescription.Text = "";
                        txtRATE.Text = "";
                        txtQUANTITY.Text = "";
                        txtHSN.Text = "";
                        txtOpnBalance.Text = "";
                        cmbDescription.Focus();
                    }
                    else
                    {

                        // A new row starts with QOH equal to the opening balance and Del_Quantity
                        // equal to Child_Quantity. Example: quantity "2" with a blank opening
                        // balance stores Child_Quantity = Del_Quantity = "2" and Opening_Balance =
                        // QOH = "0". All values are sent as the trimmed text of the boxes.
                        string sql2 = "insert into AUTO_CHILDITEM(CD,Type,Class,Child_ItemCode,Child_Item,Child_HSN,Child_Quantity,Del_Quantity,Child_Rate,Child_Tax,ChildUOM,ChildMRP,ChildPurCost,Opening_Balance,QOH,POS_Code,Location,Firm)" +
                            "values(@CD,@Type,@Class,@Child_ItemCode,@Child_Item,@Child_HSN,@Child_Quantity,@Del_Quantity,@Child_Rate,@Child_Tax,@ChildUOM,@ChildMRP,@ChildPurCost,@Opening_Balance,@QOH,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(sql2, con);
                        cmd.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Del_Quantity", txtQUANTITY.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Rate", txtRATE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildMRP", txtMRP.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChildPurCost", txtPURCOST.Text.Trim());
                        cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("ITEM SET SAVED SUCCESSFULLY");

                        cmbDescription.Text = "";
                        txtRATE.Text = "";
                        txtQUANTITY.Text = "";
                        txtHSN.Text = "";
                        txtOpnBalance.Text = "";
                        // Reloads the description list for the current code, class and type so the
                        // just-inserted item appears in it. This is the same query as
                        // txtCode_TextChanged. An empty code unbinds the list instead.
                        if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            cmbDescription.Text = "";
                            cmbDescription.DataSource = null;
                        }
                        else
                        {
                            string query1 = "select Child_Item from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and Class=@Class and Type=@Type";
                            da = new SqlDataAdapter(query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbDescription.DataSource = ds.Tables[0];
                                cmbDescription.DisplayMember = "Child_Item";
                                cmbDescription.SelectedIndex = -1;
                            }
                            else
                            {
                                cmbDescription.Text = "";
                                cmbDescription.DataSource = null;
                            }
                        }
                        // Focus returns to the description box, ready for the next item under the
                        // same department, class, group and code.
                        cmbDescription.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Any failure, for example a value the database cannot convert to its column type,
                // is reported here in a message box. The finally block then closes the connection.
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
        /// Clears the entry fields and reloads the department list; the POS code and tax code are
        /// not touched. Clearing cmbCD, txtCode and cmbDescription runs their TextChanged handlers,
        /// which reset the class list, the description list and the value boxes.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbCD.Text = "";
            cmbClass.Text = "";
            cmbType.Text = "";
            cmbDescription.Text = "";
            txtHSN.Text = "";
            txtRATE.Text = "";
            txtQUANTITY.Text = "";
            txtCode.Text = "";
            txtOpnBalance.Text = "";
            CDBIND();
        }

        /// <summary>
        /// Deletes the row that matches nine key columns, after first confirming that the row
        /// exists. Unlike save, this path requires the POS code and item code. No confirmation
        /// prompt is shown before deleting.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    MessageBox.Show("POS Code Shouldn't Empty");
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(cmbCD.Text.Trim()))
                {
                    MessageBox.Show("College/Department Shouldn't Empty");
                    cmbCD.Focus();
                }
                else if (string.IsNullOrEmpty(cmbClass.Text.Trim()))
                {
                    MessageBox.Show("Class Shouldn't Empty");
                    cmbClass.Focus();
                }
                else if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Type Shouldn't Empty");
                    cmbType.Focus();
                }
                else if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    MessageBox.Show("Item Code Shouldn't Empty");
                    txtCode.Focus();
                }
                else if (string.IsNullOrEmpty(cmbDescription.Text.Trim()))
                {
                    MessageBox.Show("Description Shouldn't Empty");
                    cmbDescription.Focus();
                }

                else
                {
                    // Uses the same nine columns and values as the delete below. A "doesn't exist"
                    // message therefore means the delete would have affected no row.
                    string query = "select Child_Quantity from AUTO_CHILDITEM where POS_Code=@POS_Code and CD=@CD and Class=@Class and Type=@Type and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string sql = "delete from AUTO_CHILDITEM where POS_Code=@POS_Code and CD=@CD and Class=@Class and Type=@Type and Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Child_Tax=@Child_Tax and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                        cmd.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Child_Tax", cmbTaxCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Child Item Deleted Successfully");

                        // Reloads the remaining descriptions for this code, class and type so the
                        // deleted one disappears from the list. If none are left, the list is
                        // unbound.
                        if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            cmbDescription.Text = "";
                            cmbDescription.DataSource = null;
                        }
                        else
                        {
                            string query1 = "select Child_Item from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and Class=@Class and Type=@Type";
                            da = new SqlDataAdapter(query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbDescription.DataSource = ds.Tables[0];
                                cmbDescription.DisplayMember = "Child_Item";
                                cmbDescription.SelectedIndex = -1;
                            }
                            else
                            {
                                cmbDescription.Text = "";
                                cmbDescription.DataSource = null;
                            }
                        }
                        // Runs after the reload, so the list keeps the remaining descriptions
                        // while the box itself is left blank. The resulting text change clears the
                        // value boxes through cmbDescription_TextChanged.
                        cmbDescription.Text = "";
                        cmbDescription.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Child Item doesn't Exist");
                    }
                }
            }
            catch (SqlException ex)
            {
                // Unlike save, errors from this handler are caught without any message, so a
                // failed delete is silent.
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
        /// Closes only after the user confirms with OK. Cancel keeps the form open with its entries
        /// intact.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused control. Enter moves to the
        /// next tab stop in tab order, wrapping at the end, and SuppressKeyPress keeps the Enter
        /// key from reaching the control. Escape asks before closing, as the Close button does.
        /// </summary>
        private void CHILDITEM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one '.'. A second '.' is dropped
        /// because the check reads the box's current text. Example: with "12.5" typed, a '.' is
        /// rejected and a '7' gives "12.57". Letters and other symbols are rejected.
        /// </summary>
        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((sender as TextBox).Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtRATE_KeyPress: digits, control keys and a single decimal point.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((sender as TextBox).Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does the same work as btnReset_Click, clearing the same fields and reloading the
        /// department list through CDBIND.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            cmbCD.Text = "";
            txtCode.Text = "";
            cmbClass.Text = "";
            cmbType.Text = "";
            cmbDescription.Text = "";
            txtHSN.Text = "";
            txtRATE.Text = "";
            txtQUANTITY.Text = "";
            txtOpnBalance.Text = "";
            CDBIND();
        }

        /// <summary>
        /// Opening balance accepts only digits and control keys; unlike rate and quantity, it takes
        /// no decimal point.
        /// </summary>
        private void txtOpnBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works together with cmbTaxCode_KeyPress, which swallows every typed character. Delete
        /// and Backspace are blocked here as well, so the tax code changes only through the
        /// drop-down list or through code such as cmbDescription_TextChanged.
        /// </summary>
        private void cmbTaxCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbTaxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every text change of the department box, including each keystroke, and reloads
        /// the distinct classes stored with that department. When there are none, the class box is
        /// unbound and cleared, so no classes from another department remain. The class box has no
        /// handler of its own.
        /// </summary>
        private void cmbCD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cmbClass.Text = "";
                string query1 = "select distinct Class from AUTO_CHILDITEM where CD=@CD";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbClass.DataSource = ds.Tables[0];
                    cmbClass.DisplayMember = "Class";
                    cmbClass.SelectedIndex = -1;
                }
                else
                {
                    cmbClass.Text = "";
                    cmbClass.DataSource = null;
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
        /// Reloads the descriptions stored under this code, class and type, querying on each
        /// keystroke. An empty code unbinds the list rather than querying. cmbType_TextChanged,
        /// btnSave and btnDelete repeat the same query, so keep all four in step.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    cmbDescription.Text = "";
                    cmbDescription.DataSource = null;
                }
                else
                {
                    string query1 = "select Child_Item from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and Class=@Class and Type=@Type";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbDescription.DataSource = ds.Tables[0];
                        cmbDescription.DisplayMember = "Child_Item";
                        cmbDescription.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbDescription.Text = "";
                        cmbDescription.DataSource = null;
                    }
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
        /// Fills the value boxes from the first row matching description, type, class, department
        /// and code. POS code, location and firm are not part of this filter, so when several such
        /// rows exist, whichever the server returns first supplies the values. With no match, the
        /// tax code keeps its value while the other five boxes are cleared.
        /// </summary>
        private void cmbDescription_TextChanged(object sender, EventArgs e)
        {

            try
            {
                string query1 = "select Child_Quantity,Child_Rate,Child_Tax,ChildUOM,ChildMRP,ChildPurCost from AUTO_CHILDITEM where Child_Item=@Child_Item and Type=@Type and Class=@Class and CD=@CD and Child_ItemCode=@Child_ItemCode";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Child_Item", cmbDescription.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@CD", cmbCD.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());

                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Every value is shown with ToString(), so numeric columns appear in their
                    // default text form and are saved back as that text.
                    txtQUANTITY.Text = ds.Tables[0].Rows[0]["Child_Quantity"].ToString();
                    txtRATE.Text = ds.Tables[0].Rows[0]["Child_Rate"].ToString();
                    cmbTaxCode.Text = ds.Tables[0].Rows[0]["Child_Tax"].ToString();
                    cmbUOM.Text = ds.Tables[0].Rows[0]["ChildUOM"].ToString();
                    txtMRP.Text = ds.Tables[0].Rows[0]["ChildMRP"].ToString();
                    txtPURCOST.Text = ds.Tables[0].Rows[0]["ChildPurCost"].ToString();
                }
                else
                {
                    txtQUANTITY.Text = "";
                    txtRATE.Text = "";
                    cmbUOM.Text = "";
                    txtMRP.Text = "";
                    txtPURCOST.Text = "";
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
        /// Same description reload as txtCode_TextChanged, triggered when the group changes instead
        /// of the code. An empty item code clears the list whatever group is chosen.
        /// </summary>
        private void cmbType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    cmbDescription.Text = "";
                    cmbDescription.DataSource = null;
                }
                else
                {
                    string query1 = "select Child_Item from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and Class=@Class and Type=@Type";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Class", cmbClass.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbDescription.DataSource = ds.Tables[0];
                        cmbDescription.DisplayMember = "Child_Item";
                        cmbDescription.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbDescription.Text = "";
                        cmbDescription.DataSource = null;
                    }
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
        /// Same digit-and-single-point filter as txtRATE_KeyPress.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((sender as TextBox).Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-single-point filter as txtRATE_KeyPress.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((sender as TextBox).Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A blank purchase cost becomes "0" when focus leaves the box. A box the user never
        /// entered keeps its existing text, including an empty one.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0";
            }
        }

        /// <summary>
        /// Same blank-to-"0" rule as txtPURCOST_Leave, applied to MRP.
        /// </summary>
        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                txtMRP.Text = "0";
            }
        }

        /// <summary>
        /// Same blank-to-"0" rule as txtPURCOST_Leave. btnSave also treats a blank opening balance
        /// as "0", so both routes store the same value.
        /// </summary>
        private void txtOpnBalance_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOpnBalance.Text.Trim()))
            {
                txtOpnBalance.Text = "0";
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes the controls themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events. TextChanged on cmbCD, cmbType, txtCode and
        /// cmbDescription drives the lookups, KeyPress filters the numeric boxes, and Leave fills
        /// in zeros. Tab indexes run from POS code (1) to opening balance (14), then Save through
        /// Close (15–18), and Enter navigation follows this order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CHILDITEM));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbCD = new ComboBox();
            this.cmbType = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtRATE = new TextBox();
            this.txtQUANTITY = new TextBox();
            this.label6 = new Label();
            this.cmbTaxCode = new ComboBox();
            this.label7 = new Label();
            this.cmbClass = new ComboBox();
            this.label8 = new Label();
            this.cmbPOS = new ComboBox();
            this.label9 = new Label();
            this.txtCode = new TextBox();
            this.label10 = new Label();
            this.txtOpnBalance = new TextBox();
            this.cmbDescription = new ComboBox();
            this.cmbUOM = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.txtPURCOST = new TextBox();
            this.label13 = new Label();
            this.txtMRP = new TextBox();
            this.txtHSN = new TextBox();
            this.label14 = new Label();
            this.btnClose = new Button();
            this.btnDelete = new Button();
            this.btnReset = new Button();
            this.btnSave = new Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(614, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(57, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(181, 19);
            this.label1.TabIndex = 21;
            this.label1.Text = "COLLEGE/DEPARTMENT";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(57, 118);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 19);
            this.label2.TabIndex = 22;
            this.label2.Text = "GROUP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(57, 174);
            this.label3.Name = "label3";
            this.label3.Size = new Size(145, 19);
            this.label3.TabIndex = 23;
            this.label3.Text = "ITEM DESCRIPTION";
            // 
            // cmbCD
            // 
            this.cmbCD.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbCD.FormattingEnabled = true;
            this.cmbCD.Location = new Point(257, 59);
            this.cmbCD.MaxLength = 110;
            this.cmbCD.Name = "cmbCD";
            this.cmbCD.Size = new Size(204, 27);
            this.cmbCD.TabIndex = 2;
            this.cmbCD.TextChanged += new EventHandler(this.cmbCD_TextChanged);
            // 
            // cmbType
            // 
            this.cmbType.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(257, 115);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(163, 27);
            this.cmbType.TabIndex = 4;
            this.cmbType.TextChanged += new EventHandler(this.cmbType_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(57, 90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 19);
            this.label4.TabIndex = 24;
            this.label4.Text = "CLASS";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(57, 286);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 19);
            this.label5.TabIndex = 27;
            this.label5.Text = "TAX CODE";
            // 
            // txtRATE
            // 
            this.txtRATE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRATE.Location = new Point(257, 255);
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.Size = new Size(121, 27);
            this.txtRATE.TabIndex = 10;
            this.txtRATE.TextAlign = HorizontalAlignment.Right;
            this.txtRATE.KeyPress += new KeyPressEventHandler(this.txtRATE_KeyPress);
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQUANTITY.Location = new Point(257, 227);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new Size(121, 27);
            this.txtQUANTITY.TabIndex = 8;
            this.txtQUANTITY.TextAlign = HorizontalAlignment.Right;
            this.txtQUANTITY.KeyPress += new KeyPressEventHandler(this.txtQUANTITY_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(58, 258);
            this.label6.Name = "label6";
            this.label6.Size = new Size(46, 19);
            this.label6.TabIndex = 30;
            this.label6.Text = "RATE";
            // 
            // cmbTaxCode
            // 
            this.cmbTaxCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTaxCode.FormattingEnabled = true;
            this.cmbTaxCode.Location = new Point(257, 283);
            this.cmbTaxCode.Name = "cmbTaxCode";
            this.cmbTaxCode.Size = new Size(121, 27);
            this.cmbTaxCode.TabIndex = 12;
            this.cmbTaxCode.KeyDown += new KeyEventHandler(this.cmbTaxCode_KeyDown);
            this.cmbTaxCode.KeyPress += new KeyPressEventHandler(this.cmbTaxCode_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(57, 230);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 19);
            this.label7.TabIndex = 32;
            this.label7.Text = "QUANTITY";
            // 
            // cmbClass
            // 
            this.cmbClass.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new Point(257, 87);
            this.cmbClass.MaxLength = 65;
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new Size(163, 27);
            this.cmbClass.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(57, 34);
            this.label8.Name = "label8";
            this.label8.Size = new Size(79, 19);
            this.label8.TabIndex = 33;
            this.label8.Text = "POS CODE";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(257, 31);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(105, 27);
            this.cmbPOS.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(57, 146);
            this.label9.Name = "label9";
            this.label9.Size = new Size(88, 19);
            this.label9.TabIndex = 34;
            this.label9.Text = "ITEM CODE";
            // 
            // txtCode
            // 
            this.txtCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(257, 143);
            this.txtCode.MaxLength = 15;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(100, 27);
            this.txtCode.TabIndex = 5;
            this.txtCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(58, 314);
            this.label10.Name = "label10";
            this.label10.Size = new Size(146, 19);
            this.label10.TabIndex = 36;
            this.label10.Text = "OPENING BALANCE";
            // 
            // txtOpnBalance
            // 
            this.txtOpnBalance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpnBalance.Location = new Point(257, 311);
            this.txtOpnBalance.Name = "txtOpnBalance";
            this.txtOpnBalance.Size = new Size(120, 27);
            this.txtOpnBalance.TabIndex = 14;
            this.txtOpnBalance.TextAlign = HorizontalAlignment.Right;
            this.txtOpnBalance.KeyPress += new KeyPressEventHandler(this.txtOpnBalance_KeyPress);
            this.txtOpnBalance.Leave += new EventHandler(this.txtOpnBalance_Leave);
            // 
            // cmbDescription
            // 
            this.cmbDescription.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbDescription.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbDescription.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDescription.FormattingEnabled = true;
            this.cmbDescription.Location = new Point(257, 171);
            this.cmbDescription.MaxLength = 200;
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.Size = new Size(253, 27);
            this.cmbDescription.TabIndex = 6;
            this.cmbDescription.TextChanged += new EventHandler(this.cmbDescription_TextChanged);
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbUOM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbUOM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.FormattingEnabled = true;
            this.cmbUOM.Location = new Point(466, 227);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new Size(102, 27);
            this.cmbUOM.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(384, 230);
            this.label11.Name = "label11";
            this.label11.Size = new Size(42, 19);
            this.label11.TabIndex = 38;
            this.label11.Text = "UOM";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(384, 258);
            this.label12.Name = "label12";
            this.label12.Size = new Size(81, 19);
            this.label12.TabIndex = 40;
            this.label12.Text = "PUR. COST";
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPURCOST.Location = new Point(466, 255);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new Size(102, 27);
            this.txtPURCOST.TabIndex = 11;
            this.txtPURCOST.TextAlign = HorizontalAlignment.Right;
            this.txtPURCOST.KeyPress += new KeyPressEventHandler(this.txtPURCOST_KeyPress);
            this.txtPURCOST.Leave += new EventHandler(this.txtPURCOST_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(384, 286);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 19);
            this.label13.TabIndex = 42;
            this.label13.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMRP.Location = new Point(466, 283);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new Size(102, 27);
            this.txtMRP.TabIndex = 13;
            this.txtMRP.TextAlign = HorizontalAlignment.Right;
            this.txtMRP.KeyPress += new KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtMRP.Leave += new EventHandler(this.txtMRP_Leave);
            // 
            // txtHSN
            // 
            this.txtHSN.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new Point(257, 199);
            this.txtHSN.MaxLength = 15;
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new Size(121, 27);
            this.txtHSN.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(57, 202);
            this.label14.Name = "label14";
            this.label14.Size = new Size(39, 19);
            this.label14.TabIndex = 44;
            this.label14.Text = "HSN";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ControlLightLight;
            this.btnClose.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(509, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ControlLightLight;
            this.btnDelete.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = Properties.Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new Point(425, 346);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 45);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "DELETE";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ControlLightLight;
            this.btnReset.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = Properties.Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new Point(341, 346);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(85, 45);
            this.btnReset.TabIndex = 16;
            this.btnReset.Text = "RESET";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.ControlLightLight;
            this.btnSave.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = Properties.Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(257, 346);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 45);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // CHILDITEM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(614, 406);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbDescription);
            this.Controls.Add(this.txtOpnBalance);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbTaxCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.txtRATE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbCD);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CHILDITEM";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CHILD ITEM";
            this.Load += new EventHandler(this.CHILDITEM_Load);
            this.KeyDown += new KeyEventHandler(this.CHILDITEM_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls. The handlers read their Text directly, trimmed, as query
        /// parameters, so renaming or replacing one means updating every query that uses it.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnSave;
        private Button btnReset;
        private Button btnDelete;
        private Button btnClose;
        /// <summary>
        /// cmbCD, cmbClass, cmbType, txtCode, cmbDescription, cmbTaxCode and cmbPOS, together with
        /// firm and defloc, form the nine-part key that save and delete use to identify a row.
        /// </summary>
        private ComboBox cmbCD;
        private ComboBox cmbType;
        private Label label4;
        private Label label5;
        private TextBox txtRATE;
        private TextBox txtQUANTITY;
        private Label label6;
        /// <summary>
        /// Bound to active tax structures at load; its key handlers make it selection-only for the
        /// user.
        /// </summary>
        private ComboBox cmbTaxCode;
        private Label label7;
        private ComboBox cmbClass;
        private Label label8;
        private ComboBox cmbPOS;
        private Label label9;
        private TextBox txtCode;
        private Label label10;
        /// <summary>
        /// Feeds only the insert path, where it sets both Opening_Balance and QOH.
        /// </summary>
        private TextBox txtOpnBalance;
        private ComboBox cmbDescription;
        private ComboBox cmbUOM;
        private Label label11;
        private Label label12;
        private TextBox txtPURCOST;
        private Label label13;
        private TextBox txtMRP;
        private TextBox txtHSN;
        private Label label14;
    }
}
