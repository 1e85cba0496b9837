using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase Supplier: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class PurchaseSupplier : Form
    {
        public PurchaseSupplier()
        {
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            txtFSCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtTSCode.Text = code;
        }
    }
}
