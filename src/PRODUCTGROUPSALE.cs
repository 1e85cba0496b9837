using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Product Group Sale: POS code, period and item code range for Report.PRODUCTGROUPSALEFORM.
    /// </summary>
    public partial class PRODUCTGROUPSALE : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public PRODUCTGROUPSALE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassFICValue(string code, string desc)
        {
            txtFROMCODE.Text = code;
        }

        public void PassTICValue(string code, string desc)
        {
            txtTOCODE.Text = code;
        }

        private void PRODUCTGROUPSALE_Load(object sender, EventArgs e)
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
            Report.PRODUCTGROUPSALEFORM f = new Report.PRODUCTGROUPSALEFORM();
            f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, txtFROMCODE, txtTOCODE, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PRODUCTGROUPSALE_KeyDown(object sender, KeyEventArgs e)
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
