using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase Entry Report: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class PurchaseEntryReport : Form
    {
        public PurchaseEntryReport()
        {
            InitializeComponent();
        }

        public void PassValue3(string code, string desc)
        {
            cmbRefNo.Text = code;
        }
    }
}
