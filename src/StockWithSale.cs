/*
 * Collects the criteria for a stock-with-sale report and opens Report.ItemQuantityForm with them.
 * Load sets firm, session and date and fills the POS list. Whenever the POS text changes, FILL
 * re-queries the group, category and size combos from the item master for that POS. The OK button
 * derives a Daily or Periodically mode from the dates and a Group or Category basis from the radio
 * buttons. It then passes the combos themselves along with the date texts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SWSR-Stock With Sale Report": POS code, item group, category and size, by group or
    /// category, for a day or a period, for Report.ItemQuantityForm (item/size-wise sale).
    /// </summary>
    public partial class StockWithSale : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockWithSale()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void StockWithSale_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbPOS, con, ReportCriteria.POSCodes, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ItemQuantityForm f = new Report.ItemQuantityForm();
            // The mode compares the displayed dd MMMM yyyy texts, so two pickers on the same
            // calendar day give Daily whatever their times, and any difference gives Periodically.
            f.IQDATA(cmbPOS, cmbGroup, cmbCategory, cmbSize, dateFRM.Text == dateTO.Text ? "Daily" : "Periodically", rbtnGroup.Checked ? "Group" : "Category", dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        /// <summary>The groups, categories and sizes of the POS's items.</summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            // This runs on every change of the POS text, whether typed or set, so all three
            // lookups re-run on each keystroke.
            try
            {
                FILL(cmbGroup, "Item_Group");
                FILL(cmbCategory, "Item_Category");
                FILL(cmbSize, "Size");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FILL(ComboBox cmb, string column)
        {
            // The column name is joined into the SQL text as an identifier, while the POS code
            // goes as a parameter. Callers pass only the fixed column names above.
            SqlDataAdapter da = new SqlDataAdapter("select distinct " + column + " from APOS_Item_Master where POS_Code=@POS_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmb.DataSource = dt;
            cmb.DisplayMember = column;
            // Selects the first value, or clears the selection when the POS has no items. For
            // example, an unknown code gives zero rows and index -1.
            cmb.SelectedIndex = dt.Rows.Count > 0 ? 0 : -1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockWithSale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is swallowed and focus moves forward to the next tab-stop control,
                // wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
