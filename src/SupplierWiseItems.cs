using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Supplier Wise Items: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SupplierWiseItems : Form
    {
        public SupplierWiseItems()
        {
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            cmbFSupp.Text = code;
        }

        public void PassValue5(string code, string desc)
        {
            cmbTSupp.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtFItem.Text = code;
        }

        public void PassValue4(string code, string desc)
        {
            txtTItem.Text = code;
        }
    }
}
