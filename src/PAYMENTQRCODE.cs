using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Drawing2D;
using System.Speech.Synthesis;
using Zen.Barcode;

namespace POS
{
    public partial class PAYMENTQRCODE : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();

        POSBilling pOS_Billing;
        MSMODE mSMODE;
        string accountname = "", accountno = "",upi="", ifsccode = "",defqr="ACCOUNT QR";
        string amount = "0.00", tranremark = "", mobileno = "";
        string formtype = "";
        string firm="";
        string session="";

        /// <summary>
        /// One QR drawer, shared by both checkbox handlers.
        /// </summary>
        CodeQrBarcodeDraw qrcode = BarcodeDrawFactory.CodeQr;

        public PAYMENTQRCODE()
        {
            InitializeComponent();
        }

        public PAYMENTQRCODE(POSBilling pOS_Billing)
        {
            this.pOS_Billing = pOS_Billing;

            // The gradient is hooked up only by the constructors that take a calling form; the
            // parameterless one keeps the designer's plain white background.
            Paint += new PaintEventHandler(set_background);
            InitializeComponent();
        }

        public PAYMENTQRCODE(MSMODE mSMODE)
        {
            this.mSMODE = mSMODE;
             
            Paint += new PaintEventHandler(set_background);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form loads, because Load checks a box and the QR is drawn at that
        /// moment with whatever amount is set; before that the amount is still "0.00".
        /// </summary>
        public void FMSSNDATA(string frmtype, TextBox gamt, TextBox bno, TextBox contactno, string fm,string ssn)
        {
            this.formtype = frmtype;
            this.amount = gamt.Text.Trim();
            this.tranremark = "NO REMARK";
            this.mobileno = contactno.Text.Trim();
            this.firm = fm;
            this.session = ssn;
        }

        public void MSMODEFMSSNDATA(string frmtype, TextBox gamt, Label bno, string contactno,string fm,string ssn)
        {
            this.formtype = frmtype;
            this.amount = gamt.Text.Trim();
            this.tranremark = "NO REMARK";
            this.mobileno = contactno;
            this.firm = fm;
            this.session = ssn;
        }

        private void set_background(object sender, PaintEventArgs e)
        {

            Graphics graph = e.Graphics;
            Rectangle ImageSize = new Rectangle(0, 0, this.Width, this.Height);
            // Fills the whole form from black to blue at a 65 degree angle on every repaint.
            Brush b = new LinearGradientBrush(
            ImageSize, Color.FromArgb(0, 0, 0), Color.FromArgb(57, 128, 227), 65f
            );
            graph.FillRectangle(b, ImageSize);
        }

        private void PAYMENTQRCODE_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string str = "select Bank_Name,AccountName,AccountNo,UPI,IFSCCode,DefQR from AUTO_Bank where DefBank=@DefBank";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                // With no default bank row the fields stay empty, no box is checked and no QR is
                // drawn.
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    upi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();
                    txtAccName.Text = accountname;
                    // Only the exact text "ACCOUNT QR" selects the account QR; any other value,
                    // including empty or different casing, selects UPI.
                    if(defqr.Equals("ACCOUNT QR"))
                    {
                        chkACCOUNTQR.Checked = true;
                    }
                    else
                    {
                        chkUPIQR.Checked = true;
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (con != null)
                    con.Close();
            }
        }

        private void PAYMENTQRCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The form type has to match the constructor used, since only that constructor
                // sets the matching calling-form field.
                if (formtype == "MSMODE")
                {
                    this.mSMODE.chkPaymentQR.Checked = false;
                    this.mSMODE.chkPaymentQR.Focus();
                    this.Close();

                }
                else
                {
                    this.pOS_Billing.chkPaymentQR.Checked = false;
                    this.pOS_Billing.chkPaymentQR.Focus();
                    this.Close();

                }
            }
        }

        private void chkUPIQR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With an empty UPI ID, checking this box does nothing, so both boxes can stay
                // checked and the old QR stays on screen.
                if (chkUPIQR.Checked && !String.IsNullOrEmpty(upi))
                {
                    // Unchecking the other box fires its handler, but that handler's Checked test
                    // fails, so the two handlers do not loop.
                    chkACCOUNTQR.Checked = false;
                    txtAccDetail.Text = "UPI ID - " + upi + " , IFSC Code - " + ifsccode;
                    pbPAYMENTQRCODE.Image = qrcode.Draw("upi://pay?pa=" + upi + "&pn=" + accountname + "&am=" + amount + "&tn=" + tranremark + "&cu=INR",70);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void chkACCOUNTQR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkACCOUNTQR.Checked && !String.IsNullOrEmpty(accountno))
                {
                    chkUPIQR.Checked = false;
                    txtAccDetail.Text = "Account No. - " + accountno + " , IFSC Code - " + ifsccode;
                    pbPAYMENTQRCODE.Image = qrcode.Draw("upi://pay?pa=" + accountno + "@" + ifsccode + ".ifsc.npci&pn=" + accountname + "&am=" + amount + "&tn=" + tranremark + "&cu=INR",70);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

       
    }
}
