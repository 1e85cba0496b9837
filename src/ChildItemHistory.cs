using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Child Item History: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ChildItemHistory : Form
    {
        public ChildItemHistory()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbItemCode.Text = code;
        }
    }
}
