using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Receipt Issue Summary: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ReceiptIssueSummary : Form
    {
        public ReceiptIssueSummary()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbfrmItem.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoItem.Text = code;
        }
    }
}
