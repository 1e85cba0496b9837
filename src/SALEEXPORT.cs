using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sale Export: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SALEEXPORT : Form
    {
        public SALEEXPORT()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmBill.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToBill.Text = code;
        }
    }
}
