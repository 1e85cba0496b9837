using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer GC: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CustomerGC : Form
    {
        public CustomerGC()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbCustomer.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToCust.Text = code;
        }
    }
}
