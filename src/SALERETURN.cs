using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sale Return: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SALERETURN : Form
    {
        string sname;
        string cashier;

        public SALERETURN()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }
    }
}
