using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Group Master: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class GroupMaster : Form
    {
        ItemMaster ownerForm;
        string categorygroup;
        string firm;
        string session;

        public GroupMaster()
        {
            InitializeComponent();
        }

        public GroupMaster(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void IGDATA(string cg, string fm, string ssn)
        {
            categorygroup = cg;
            firm = fm;
            session = ssn;
        }
    }
}
