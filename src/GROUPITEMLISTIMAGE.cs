using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Group Wise Item List with Image: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class GROUPITEMLISTIMAGE : Form
    {
        string session;
        string firm;

        public GROUPITEMLISTIMAGE()
        {
            InitializeComponent();
        }

        public void GRPDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }
    }
}
