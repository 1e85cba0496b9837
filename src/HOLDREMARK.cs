/*
 * Shows and edits the remark for a held bill opened from POSBilling. The caller constructs it with
 * its owner and calls ODDATA before showing it; Load then disables the owner and prefills the box
 * from AUTO_SAVEITEM for the given hold number, POS code, session and firm. OK sends the trimmed
 * text back through the owner's PassHoldRemark, re-enables Owner and closes. Both steps act only
 * when the caller tag is PB; otherwise the box starts empty and OK does nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class HOLDREMARK : Form
    {
        /// <summary>
        /// The POSBilling constructor replaces this with one built from DataLAccess's connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;

        POSBilling ownerForm;
        string frmnm;
        string holdno;
        string poscode;
        string session;
        string firm;

        DataLAccess dlac = new DataLAccess();

        public HOLDREMARK()
        {
            InitializeComponent();
        }
        public HOLDREMARK(POSBilling ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads the POS code from the combo's Text at call time, so later changes to that combo
        /// don't reach this form.
        /// </summary>
        public void ODDATA(string frmname, string hldno, ComboBox pcode, string ssn, string fm)
        {
            frmnm = frmname;
            holdno = hldno;
            poscode = pcode.Text;
            session = ssn;
            firm = fm;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (frmnm == "PB") //POS BILLING
            {
                // The designer caps the box at 55 characters, so the owner receives at most 55
                // after trimming.
                ownerForm.PassHoldRemark(txtHOLDREMARK.Text.Trim().ToString());
                Owner.Enabled = true;
                ownerForm.txtCode.Focus();
                this.Close();
            }
        }
        /// <summary>
        /// Enter moves focus from the text box to OK instead of being typed into it.
        /// </summary>
        private void HOLDKOTREMARK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        private void HOLDREMARK_Load(object sender, EventArgs e)
        {
            try
            {
                if (frmnm == "PB") //POS BILLING
                {
                    ownerForm.Enabled = false;

                    //check hold remark
                    string chkhold2 = "select HoldRemark from AUTO_SAVEITEM where Hold_No=@Hold_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(chkhold2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Hold_No", holdno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_SAVEITEM");
                    if (ds.Tables["AUTO_SAVEITEM"].Rows.Count > 0)
                    {
                        // Prefills from the first matching row, so an existing remark is offered
                        // for editing rather than retyped.
                        txtHOLDREMARK.Text = ds.Tables["AUTO_SAVEITEM"].Rows[0]["HoldRemark"].ToString();
                    }
                    else
                    {
                        txtHOLDREMARK.Text = "";
                    }
                }
                else
                {
                    txtHOLDREMARK.Text = "";
                }
            }
            catch (SqlException t1)
            {
                MessageBox.Show(t1.Message);
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
