/*
 * Collects a location and a from/to item range and opens Report.ItemQtyForm with them. The
 * constructor builds a connection from DataLAccess's connection string. Load fills the three combo
 * boxes through ReportCriteria, using the firm it gets from the owner form. SHOW passes the boxes,
 * together with session and firm, to the report. PassValue and PassValue1 let another form write a
 * picked code into the range boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "IQR-Item Quantity Report": location and item code range for Report.ItemQtyForm.
    /// </summary>
    public partial class ItemQuantity : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ItemQuantity()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmItem.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToItem.Text = code;
        }

        private void ItemQuantity_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first because each Fill needs firm; any exception skips the remaining fills
                // and only shows its message.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
                ReportCriteria.Fill(cmbFrmItem, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbToItem, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ItemQtyForm f = new Report.ItemQtyForm();
            f.ITEMDATA(cmbLocation, cmbFrmItem, cmbToItem, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ItemQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview brings Enter here first. Suppressing it keeps the key from the
                // focused control, and focus moves to the next tab stop, wrapping back after the
                // last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
