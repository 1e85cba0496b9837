using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill Refund: the members that the lookup list (ListofUser) and ChooseSubItem call. Bill_Refund.cs,
    /// .2.cs and .3.cs hold the screen's own logic and are out of the build until their fields come in (#9).
    /// </summary>
    public partial class Bill_Refund : Form
    {
        string subitemclass;

        public Bill_Refund()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }

        // AdminLogin ("BR-Bill Refund") hands over the signed-in name; the first commit's parts lack it (#11).
        string sname;

        public void SNMDATA(string snm)
        {
            sname = snm;
        }
    }
}
