using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Party Ledger: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class PARTYLEDGER : Form
    {
        public PARTYLEDGER()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtPARTY.Text = code;
        }
    }
}
