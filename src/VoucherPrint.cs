using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Voucher Print: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class VoucherPrint : Form
    {
        string poscode;
        string voucherdate;
        string session;
        string firm;

        public VoucherPrint()
        {
            InitializeComponent();
        }

        public void POSDATA(ComboBox pcode, string pdate, string ssn, string fm)
        {
            poscode = pcode.Text;
            voucherdate = pdate;
            session = ssn;
            firm = fm;
        }
    }
}
