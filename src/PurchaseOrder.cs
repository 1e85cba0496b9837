using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase Order: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class PurchaseOrder : Form
    {
        string userlevel;
        string operationaluid;

        public PurchaseOrder()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSupplier.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtEmpCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void PassValue3(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }
    }
}
