using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Stock Status on Sale Rate: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class StockStatusSaleRate : Form
    {
        public StockStatusSaleRate()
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
