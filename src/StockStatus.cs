using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Stock Status: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class StockStatus : Form
    {
        public StockStatus()
        {
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            cmbFrmCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            cmbtoCode.Text = code;
        }
    }
}
