using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Gate Entry: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class GateEntry : Form
    {
        public GateEntry()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
        }
    }
}
