using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Stock Register: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class StockRegister : Form
    {
        public StockRegister()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbfrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }
    }
}
