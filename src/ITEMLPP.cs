using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Location Purchase Price: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class ITEMLPP : Form
    {
        string itemcode;
        string mname;
        string poscode;
        string location;
        string firm;
        string session;

        public ITEMLPP()
        {
            InitializeComponent();
        }

        public void PASSITEMLPP(TextBox icode, string mnm, ComboBox pos, string loc, string fm, string ssn)
        {
            itemcode = icode.Text;
            mname = mnm;
            poscode = pos.Text;
            location = loc;
            firm = fm;
            session = ssn;
        }
    }
}
