using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Product Group Sale: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class PRODUCTGROUPSALE : Form
    {
        public PRODUCTGROUPSALE()
        {
            InitializeComponent();
        }

        public void PassFICValue(string code, string desc)
        {
            txtFROMCODE.Text = code;
        }

        public void PassTICValue(string code, string desc)
        {
            txtTOCODE.Text = code;
        }
    }
}
