using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Group Wise Item List: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class GroupWiseItem : Form
    {
        string firm;
        string session;

        public GroupWiseItem()
        {
            InitializeComponent();
        }

        public void DATAFM(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }
    }
}
