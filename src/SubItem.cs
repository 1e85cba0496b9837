using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sub Item: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class SubItem : Form
    {
        ItemMaster ownerForm;

        public SubItem()
        {
            InitializeComponent();
        }

        public SubItem(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
    }
}
