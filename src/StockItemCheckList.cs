using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Stock Item Check List: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class StockItemCheckList : Form
    {
        public StockItemCheckList()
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
