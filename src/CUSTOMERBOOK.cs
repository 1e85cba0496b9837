using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Book: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class CUSTOMERBOOK : Form
    {
        public CUSTOMERBOOK()
        {
            InitializeComponent();
        }

        public void PassValue(string code)
        {
            txtCNAME.Text = code;
        }
    }
}
