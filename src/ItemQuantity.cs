using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Quantity: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ItemQuantity : Form
    {
        public ItemQuantity()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmItem.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToItem.Text = code;
        }
    }
}
