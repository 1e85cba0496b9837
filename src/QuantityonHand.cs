using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Quantity on Hand: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class QuantityonHand : Form
    {
        public QuantityonHand()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbfrmcode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtocode.Text = code;
        }
    }
}
