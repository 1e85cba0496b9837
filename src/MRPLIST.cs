/*
 * Lists the MRP and quantity on hand of one item from the rows matching the POS code, location and
 * firm its caller passed, and returns the chosen MRP to the PhysicalStock owner. The caller must
 * call DATA before Show, because Load runs the query with the stored values. Double-click or Enter
 * picks the current row, and Escape closes without picking.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// MRP List: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over. For Physical Stock it lists the item's MRP-wise stock
    /// (APOS_TempRate of the POS and location) and hands the picked MRP back through PassMRP.
    /// </summary>
    public partial class MRPLIST : Form
    {
        PhysicalStock ownerForm;
        string itemcode;
        string poscode;
        string location;
        string firm;
        string session;
        string ratetext;

        public MRPLIST()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets ownerForm, so a list built with the other one closes on a
        /// pick without handing anything back.
        /// </summary>
        public MRPLIST(PhysicalStock ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(TextBox code, string pcode, string loc, string fm, string ssn, string text)
        {
            // The text is copied here, so later edits to the caller's box leave the query
            // unchanged.
            itemcode = code.Text;
            poscode = pcode;
            location = loc;
            firm = fm;
            session = ssn;
            ratetext = text;
        }

        private void MRPLIST_Load(object sender, EventArgs e)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            // If no row matches, the grid stays empty and a pick only closes the form.
            SqlDataAdapter da = new SqlDataAdapter("select MRP,QOH from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", dlac.SqlCon.ConnectionString);
            da.SelectCommand.Parameters.AddWithValue("@Item_Code", itemcode);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
            da.SelectCommand.Parameters.AddWithValue("@Location", location);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dgvMRP.DataSource = dt;
        }

        private void PICK()
        {
            if (ownerForm != null && dgvMRP.CurrentRow != null)
            {
                // The MRP is handed back as the grid's formatted text, not as the raw cell value.
                ownerForm.PassMRP(dgvMRP.CurrentRow.Cells["MRP"].FormattedValue.ToString());
            }
            this.Close();
        }

        private void dgvMRP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void MRPLIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The form sees keys first, so this stops the grid from also handling Enter and
                // moving to the next row.
                e.SuppressKeyPress = true;
                PICK();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
