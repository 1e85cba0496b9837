/*
 * Collects a location and a from/to category range and opens Report.CATEGORYITEMLISTIMAGEFORM with
 * them. Session and firm may be set through CATDATA before the form loads. If firm is still empty
 * at Load, ReportCriteria.Title reads firm, session and date from the owner. The location list is
 * then filled over a connection built in the constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Category Wise Item List with Image: location and category range for
    /// Report.CATEGORYITEMLISTIMAGEFORM. Item Master hands over session and firm (CATDATA); opened from
    /// elsewhere, they come from the owner's title.
    /// </summary>
    public partial class CATEGORYITEMLISTIMAGE : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public CATEGORYITEMLISTIMAGE()
        {
            // CreateConnection must run first so that SqlCon's connection string can be copied
            // into con, which Load uses.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Call this before Show, since Load only falls back to the owner when firm is null or
        /// empty.
        /// </summary>
        public void CATDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }

        private void CATEGORYITEMLISTIMAGE_Load(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(firm))
                {
                    // The date field is set only on this path; with CATDATA it stays null.
                    ReportCriteria.Title(Owner, out firm, out session, out date);
                }
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each click opens a new report form and passes the text boxes, not their text.
            Report.CATEGORYITEMLISTIMAGEFORM f = new Report.CATEGORYITEMLISTIMAGEFORM();
            f.CATDATA(cmbLocation, txtFromCategory, txtToCategory, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control.
        /// </summary>
        private void CATEGORYITEMLISTIMAGE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // The Enter key is swallowed, then focus moves to the next tab stop and wraps past
                // the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
