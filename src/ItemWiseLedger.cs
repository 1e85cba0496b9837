using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Wise Ledger: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ItemWiseLedger : Form
    {
        public ItemWiseLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }
    }
}
