using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Category Wise Item List with Image: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class CATEGORYITEMLISTIMAGE : Form
    {
        string session;
        string firm;

        public CATEGORYITEMLISTIMAGE()
        {
            InitializeComponent();
        }

        public void CATDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }
    }
}
