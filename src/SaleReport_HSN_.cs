using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sale Report (HSN): the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SaleReport_HSN_ : Form
    {
        public SaleReport_HSN_()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFRMBILL.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTOBILL.Text = code;
        }
    }
}
