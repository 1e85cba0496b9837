using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Stock Status on Date: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class StockStatusOnDate : Form
    {
        public StockStatusOnDate()
        {
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            // One handler serves both the From and the To help: the pick goes to the box that opened it.
            if (cmbtoCode.Focused)
            {
                cmbtoCode.Text = code;
            }
            else
            {
                cmbFrmCode.Text = code;
            }
        }
    }
}
