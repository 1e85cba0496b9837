using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Multiple settlement mode: the members the payment QR code screen (PAYMENTQRCODE) calls.
    /// </summary>
    public partial class MSMODE : Form
    {
        public MSMODE()
        {
            InitializeComponent();
        }
    }
}
