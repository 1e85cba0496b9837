using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Change Item Code: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ChangeItemCode : Form
    {
        public ChangeItemCode()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbICode.Text = code;
        }
    }
}
