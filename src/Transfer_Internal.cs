using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transfer Internal: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class Transfer_Internal : Form
    {
        string userlevel;
        string operationaluid;

        public Transfer_Internal()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtReceived.Text = code;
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
    }
}
