using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Wastage: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class Wastage : Form
    {
        string userlevel;
        string operationaluid;
        string sname;
        string cashier;

        public Wastage()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbECode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }
    }
}
