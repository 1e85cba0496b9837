using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase Entry: the members that the lookup list (ListofUser) and AdminLogin call. PurchaseEntry.cs and
    /// .2.cs hold the screen's own logic (with the full PassValue3, SNMDATA and LevelDATA, which replace the ones here when they come in, #10).
    /// </summary>
    public partial class PurchaseEntry : Form
    {
        string sname;
        string cashier;
        string userlevel;
        string operationaluid;

        public PurchaseEntry()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSupCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void PassValue3(string refno, string purno)
        {
            txtRefNo.Text = refno;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }
    }
}
