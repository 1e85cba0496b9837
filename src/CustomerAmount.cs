using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Amount: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CustomerAmount : Form
    {
        public CustomerAmount()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmCust.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToCust.Text = code;
        }
    }
}
