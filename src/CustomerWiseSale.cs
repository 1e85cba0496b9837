using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Wise Sale: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CustomerWiseSale : Form
    {
        public CustomerWiseSale()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFCust.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTCust.Text = code;
        }
    }
}
