using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item List: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class ItemInfoRForm : Form
    {
        string helptext;
        string firm;

        public ItemInfoRForm()
        {
            InitializeComponent();
        }

        public void DATAFM(string helptext, string fm)
        {
            this.helptext = helptext;
            firm = fm;
        }
    }
}
