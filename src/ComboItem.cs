using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Combo Item: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ComboItem : Form
    {
        string combotype;

        public ComboItem()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbCCode.Text = code;
        }

        public void CTData(string type)
        {
            combotype = type;
        }
    }
}
