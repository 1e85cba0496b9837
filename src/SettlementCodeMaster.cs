using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Settlement Code Master: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class SettlementCodeMaster : Form
    {
        public SettlementCodeMaster()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSCode.Text = code;
        }
    }
}
