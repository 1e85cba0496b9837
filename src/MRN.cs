using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// MRN: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class MRN : Form
    {
        public MRN()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
        }
    }
}
