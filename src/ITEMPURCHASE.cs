using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Purchase: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ITEMPURCHASE : Form
    {
        public ITEMPURCHASE()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFICode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbTICode.Text = code;
        }
    }
}
