using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill Modify: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class BillModify : Form
    {
        string sname;
        string cashier;
        string subitemclass;

        public BillModify()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCustCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void PassPartyBillCode(string code)
        {
            txtCustCode.Text = code;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }
    }
}
