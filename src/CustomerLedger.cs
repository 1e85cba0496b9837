using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Ledger: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CustomerLedger : Form
    {
        public CustomerLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCustCode.Text = code;
        }
    }
}
