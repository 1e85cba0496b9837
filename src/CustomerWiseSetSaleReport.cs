using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Wise Set Sale Report: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CustomerWiseSetSaleReport : Form
    {
        public CustomerWiseSetSaleReport()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFCODE.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTCODE.Text = code;
        }
    }
}
