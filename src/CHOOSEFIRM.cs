/*
 * Lets the user switch the active firm and session from a borderless picker opened over the Login
 * window. On load it parses the current firm and session out of the owner's title text and looks
 * up that pair's running date in AUTO_Session. It then fills the grid with every Firm/Session row
 * from the same table and selects the last one. Pressing Enter in the grid rebuilds the owner's
 * title from the chosen row, the stored date and the current clock time, calls the owner's
 * RELOGINCURRDATE, and closes. The owner must be a Login, because load casts Owner to that type.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace POS
{
    public partial class CHOOSEFIRM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public CHOOSEFIRM()
        {
            // CreateConnection has to run before SqlCon is read, because this form's own
            // connection copies its connection string; the SqlConnection created on the field is
            // replaced here.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataRow dr;
        /// <summary>
        /// Running date of the firm and session parsed at load; it is reused unchanged in the title
        /// written for whichever row is picked with Enter.
        /// </summary>
        string date;
        string session;
        string firm;
        Login frm;

        /// <summary>
        /// Prefix read from the ini file's BSET section at load, placed at the start of the rebuilt
        /// owner title.
        /// </summary>
        string alogintext = "";
        private void CHOOSE_FIRM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a Login. Any other owner makes the cast fail, and no owner
                // leaves frm null so the next line throws; either way the error is caught below
                // and shown in a message box.
                frm = (Login)this.Owner;
                frm.MainMenuStrip.Enabled = false;
                frm.toolStrip1.Enabled = false;

                string currtext = this.Owner.Text;
                // The title is expected in the shape dgvFirm_KeyDown writes: "prefix ->
                // firm-@-Running Date ->date time--session". Skipping to one past the first "--"
                // leaves "-session", so "...AM--23-24" gives "-23-24", from which the regex yields
                // "23-24". With no "--", IndexOf returns -1 and the whole title is searched.
                string keyword = currtext.Substring(currtext.IndexOf("--") + 1);
                // Takes the first digits-dash-digits run; with no such run, match.Value is empty
                // and the date lookup finds no row.
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(keyword);
                session = match.Value;

                // Lazy capture between the first "->" and the next "-@-", so "Shop ->
                // FirmA-@-Running..." gives "FirmA" after Trim; with no match, firm is empty.
                string start = "->(.*?)-@-";
                Match match1 = Regex.Match(currtext, start);
                firm = match1.Groups[1].Value.Trim();

                Class.IniFile D = new Class.IniFile(@"C:\RENTARO\BPLUS.ini");
                alogintext = D.IniReadValue("BSET", "ALOGINTEXT");
           

                string stsql = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(stsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);   
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); 
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                // With no matching row, date keeps its previous value (null on first load), which
                // shows as nothing in the rebuilt title.
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    date = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                }

                string gownsql = "select Firm,Session from AUTO_SESSION";
                da = new SqlDataAdapter(gownsql, con);
                dt = new DataTable();
                da.Fill(dt);
                // The designer columns are renamed and bound by DataPropertyName, so the table's
                // Firm and Session columns fill them instead of being added as extra generated
                // columns.
                dgvFirm.Columns[0].Name = "Firm";
                dgvFirm.Columns[0].DataPropertyName = "Firm";
                dgvFirm.Columns[1].Name = "Session";
                dgvFirm.Columns[1].DataPropertyName = "Session";
                dgvFirm.DataSource = dt;
                // Selects the last row and makes its first cell current, so Enter picks it without
                // any navigation. With more than one row, the grid also scrolls one row further
                // down. New-row adding is off, so Rows.Count - 1 is a data row.
                if (dgvFirm.Rows.Count > 0)
                {
                    int col = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[col].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[col].Cells[0];
                    if (dgvFirm.Rows.Count > 1)
                    {
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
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
                // Closes the shared connection whether the queries succeeded or failed.
                con.Close();
            }
        }

        private void CHOOSE_FIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this handler sees keys before the grid does.
            // Escape closes the form without changing the owner's title.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
            // F7 repeats the load-time jump to the last row.
            if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                if (dgvFirm.Rows.Count > 0)
                {
                    int col = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[col].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[col].Cells[0];
                    if (dgvFirm.Rows.Count > 1)
                    {
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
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
        /// Reselects, as the only selection, the row holding the first selected cell and makes its
        /// first cell current. Nothing happens when that row is the first one, no whole row is
        /// selected, or the grid is empty; errors are discarded.
        /// </summary>
        void moveUp()
        {
            try
            {
                if (dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {
                    int rowscount = dgvFirm.Rows.Count;
                    int rowindex = int.Parse(dgvFirm.SelectedCells[0].OwningRow.Index.ToString());
                    if (rowindex == 0)
                    {
                        return;
                    }

                    int colindex = dgvFirm.Rows.Count;
                    dgvFirm.ClearSelection();
                    dgvFirm.Rows[rowindex].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[rowindex].Cells[0];
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Same reselection as moveUp, except that the early return is on the last row instead of
        /// the first.
        /// </summary>
        void moveDown()
        {
            try
            {
                if (dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {
                    int rowscount = dgvFirm.Rows.Count;
                    int rowindex = int.Parse(dgvFirm.SelectedCells[0].OwningRow.Index.ToString());
                    if (rowindex == rowscount - 1)
                    {
                        return;
                    }

                    int colindex = dgvFirm.Rows.Count;
                    dgvFirm.ClearSelection();
                    dgvFirm.Rows[rowindex].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[rowindex].Cells[0];
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        private void CHOOSE_FIRM_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void dgvFirm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Uses the row of the first selected cell, where cell 0 is Firm and cell 1 is
                    // Session. For example, FirmA and 23-24 give prefix + " -> FirmA-@-Running
                    // Date ->" + date + " 10:05:30 AM--23-24", the same shape load parses back.
                    if (dgvFirm.SelectedCells.Count > 0)
                    {
                        DataGridViewRow selRow = dgvFirm.SelectedCells[0].OwningRow;
                        // If either cell value is null, ToString throws before the title is
                        // assigned. The error is swallowed below, so the title stays unchanged and
                        // the form stays open.
                        Owner.Text = alogintext+" -> " + selRow.Cells[0].Value.ToString() + "-@-Running Date ->" + date + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + selRow.Cells[1].Value.ToString();

                        // Called after the title is rewritten, so the owner can read the new firm
                        // and session from its Text.
                        frm.RELOGINCURRDATE();
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Assigns fixed Ctrl/Alt shortcut keys to the owner Login's menu items. frm is set only in
        /// load, so calling this before load throws.
        /// </summary>
        public void KEYADD()
        {
            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad0;
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.G;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.U;
            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad1;
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad2;
            frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.NumPad1;
            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad3;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.Control | Keys.NumPad4;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.Control | Keys.R;
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.Alt | Keys.S;
            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad5;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad6;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad7;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad8;
            frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.Alt | Keys.NumPad2;
            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.Control | Keys.I;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.Alt | Keys.R;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.Alt | Keys.I;
            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad9;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
        }
    }
}
