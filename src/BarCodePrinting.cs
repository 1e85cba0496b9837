using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Bar Code Printing: labels for the items of a code range of a POS. "Plain" prints through
    /// Report.Print_Barcodes, every other print type through Report.PrintBarcodes (which names the
    /// layout by that type); one label window per item, quantity labels each.
    /// </summary>
    public partial class BarCodePrinting : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public BarCodePrinting()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            textBox1.Text = code;
        }

        public void PassValueToCode(string code, string desc)
        {
            textBox2.Text = code;
        }

        private void BarCodePrinting_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Fill(cmbPOS, con, ReportCriteria.POSCodes, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int qty;
            if (!int.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                MessageBox.Show("Enter the number of labels");
                txtQty.Focus();
                return;
            }
            try
            {
                string to = textBox2.Text.Trim() == "" ? textBox1.Text.Trim() : textBox2.Text.Trim();
                SqlDataAdapter da = new SqlDataAdapter("select Item_Code from APOS_Item_Master where Item_Code between @FromCode and @ToCode and POS_Code=@POS_Code order by Item_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@FromCode", textBox1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ToCode", to);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No item in this code range");
                    return;
                }
                foreach (DataRow row in dt.Rows)
                {
                    if (cmbPrintType.Text == "Plain")
                    {
                        Report.Print_Barcodes f = new Report.Print_Barcodes();
                        f.CQData(cmbPOS, row["Item_Code"].ToString(), qty, firm);
                        f.Show();
                    }
                    else
                    {
                        Report.PrintBarcodes f = new Report.PrintBarcodes();
                        f.CQData(cmbPOS, row["Item_Code"].ToString(), qty, firm, cmbPrintType.Text, txtMRP.Text.Trim(), txtRate.Text.Trim(), txtLabel.Text.Trim(), chkBBD.Checked ? "Y" : "N", session);
                        f.Show();
                    }
                }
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

        private void BarCodePrinting_KeyDown(object sender, KeyEventArgs e)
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
