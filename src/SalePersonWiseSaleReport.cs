using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SPSR-Sale Person Sale Report" (ADMINSUPERLOGIN opens it): the items sold at a POS over a period by
    /// a range of sale persons, or by all when the range is left empty (Report.SALEPERSONFORM).
    /// </summary>
    public partial class SalePersonWiseSaleReport : Form
    {
        public string session, firm;

        public SalePersonWiseSaleReport()
        {
            InitializeComponent();
        }

        private void SalePersonWiseSaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbFrmPerson, "select Employee_Name from AUTO_Employee order by Employee_Name", firm);
                CriteriaTitle.Fill(cmbToPerson, "select Employee_Name from AUTO_Employee order by Employee_Name", firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.SALEPERSONFORM f = new Report.SALEPERSONFORM();
            f.SETDATA(cmbPOS, cmbFrmPerson, cmbToPerson, dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
