using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Supplier Master: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SupplierMaster : Form
    {
        public SupplierMaster()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtItemCategory.Text = code;
        }

        public void PassValue(string code)
        {
            txtItemCategory.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
        }
    }
}
