using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Child Item History: POS code, period, item code and child item for
    /// Report.ChildItemBillHistoryForm (the bills of a child item).
    /// </summary>
    public partial class ChildItemHistory : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ChildItemHistory()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbItemCode.Text = code;
        }

        private void ChildItemHistory_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbPOS, con, ReportCriteria.POSCodes, firm, true);
                ReportCriteria.Fill(cmbItemCode, con, "select distinct Child_ItemCode from AUTO_CHILDITEM where Firm=@Firm", firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ChildItemBillHistoryForm f = new Report.ChildItemBillHistoryForm();
            f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, cmbItemCode, cmbChildItem, cmbType, session, firm);
            f.Show();
        }

        /// <summary>The child items of the chosen code.</summary>
        private void cmbItemCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select Child_Item from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", cmbItemCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmbChildItem.DataSource = dt;
                cmbChildItem.DisplayMember = "Child_Item";
                cmbChildItem.SelectedIndex = dt.Rows.Count > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ChildItemHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
