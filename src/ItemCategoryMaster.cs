using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Category Master: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class ItemCategoryMaster : Form
    {
        ItemMaster ownerForm;
        string categorygroup;
        string firm;
        string session;

        public ItemCategoryMaster()
        {
            InitializeComponent();
        }

        public ItemCategoryMaster(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void ICDATA(string cg, string fm, string ssn)
        {
            categorygroup = cg;
            firm = fm;
            session = ssn;
        }
    }
}
