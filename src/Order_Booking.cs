using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Order Booking: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class Order_Booking : Form
    {
        string subitemclass;

        public Order_Booking()
        {
            InitializeComponent();
        }

        public void PassValue(string code)
        {
            txtCustCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }
    }
}
