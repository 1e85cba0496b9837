/*
 * Asks the user to pick a class for a child item code and hands it back to the billing form that
 * opened it. The opener builds this form with the constructor for its own type, calls IDATA to
 * pass the item code, POS code, firm and form type, and then shows it. Load lists the distinct
 * classes in AUTO_CHILDITEM for that item, POS and firm. OK passes the chosen class to the
 * opener's SubItemValue, focuses the opener's quantity box, and closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ChooseSubItem : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Only the owner field matching the constructor that ran is set; the other three stay
        /// null.
        /// </summary>
        private POSBilling ownerForm;
        private Order_Booking ownerForm1;
        private BillModify ownerForm2;
        private Bill_Refund ownerForm3;
        public ChooseSubItem(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public ChooseSubItem(Order_Booking ownerForm1)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }

        public ChooseSubItem(BillModify ownerForm2)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();
        }

        public ChooseSubItem( Bill_Refund ownerForm3)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();
        }

        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataRow dr;

        public double qoh, fqoh, fqty1;
        public string itemcode, idesc, icolor, isize, irate, iqoh, fulldesc, iexpire, expdate, date, frmtype, pos, itax, defloc, resultqoh, expire, purcost, qoh2, FQOH, freeqty, firm,iclass;

        /// <summary>
        /// Must run before the form loads, because load's query reads itemcode, pos and firm. type
        /// must equal "POS Billing", "Order Booking", "Bill Modify" or "Bill Refund" for OK to do
        /// anything. currdate and loc are only stored.
        /// </summary>
        public void IDATA(TextBox itext, string currdate, string type, ComboBox cmb, string loc,string fm)
        {
            itemcode = itext.Text;
            date = currdate;
            frmtype = type;
            pos = cmb.Text;
            firm = fm;
            defloc = loc;
        }

        private void ChooseSubItem_Load(object sender, EventArgs e)
        {
            try
            {                
                string sql = "select distinct Class from AUTO_CHILDITEM where Child_ItemCode=@Child_ItemCode and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Child_ItemCode", itemcode);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                
                ds = new DataSet();
                da.Fill(ds, "AUTO_CHILDITEM");
                if (ds.Tables["AUTO_CHILDITEM"].Rows.Count > 0)
                {
                    cmbClass.DataSource = ds.Tables["AUTO_CHILDITEM"];
                    cmbClass.DisplayMember = "Class";
                    // SelectedIndex -1 leaves the box blank so the user has to choose. With no
                    // rows, the box gets no data source and stays empty.
                    cmbClass.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Any non-blank text passes, including text typed into the editable box rather
                // than picked from the list.
                if (string.IsNullOrEmpty(cmbClass.Text.Trim()))
                {
                    MessageBox.Show("Please Select Class");
                    cmbClass.Focus();
                }
                else
                {
                    iclass = cmbClass.Text.Trim();
                    // frmtype picks which owner receives the class, and it must match the
                    // constructor used. Otherwise that owner field is null, the call throws, the
                    // error is swallowed, and the form stays open. If frmtype matches none of the
                    // four, nothing happens.
                    if (frmtype == "POS Billing")
                    {
                        POSBilling POSBIL = new POSBilling();
                        this.ownerForm.SubItemValue(iclass);
                                                
                        this.ownerForm.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (frmtype == "Order Booking")
                    {
                        Order_Booking POSBIL = new Order_Booking();
                        this.ownerForm1.SubItemValue(iclass);

                        this.ownerForm1.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (frmtype == "Bill Modify")
                    {
                        BillModify POSBIL = new BillModify();
                        this.ownerForm2.SubItemValue(iclass);

                        this.ownerForm2.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (frmtype == "Bill Refund")
                    {
                        Bill_Refund POSBIL = new Bill_Refund();
                        this.ownerForm3.SubItemValue(iclass);

                        this.ownerForm3.numericUpDown3.Focus();
                        this.Close();
                    }
                }
            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
                
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult dialogresult = MessageBox.Show("Do You want to Close ?", "Warning",
                  MessageBoxButtons.OKCancel,
                  MessageBoxIcon.Asterisk);
            if (dialogresult == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape asks for confirmation before closing. Enter is suppressed and moves focus to the
        /// next control in tab order, from cmbClass to OK to CLOSE, wrapping around.
        /// </summary>
        private void ChooseSubItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                DialogResult dialogresult = MessageBox.Show("Do You want to Close ?", "Warning",
                   MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Asterisk);
                if (dialogresult == DialogResult.OK)
                {
                    this.Close();
                }
                if (dialogresult == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
