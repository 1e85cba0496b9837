using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// MRP List: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class MRPLIST : Form
    {
        PhysicalStock ownerForm;
        string itemcode;
        string poscode;
        string location;
        string firm;
        string session;
        string ratetext;

        public MRPLIST()
        {
            InitializeComponent();
        }

        public MRPLIST(PhysicalStock ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(TextBox code, string pcode, string loc, string fm, string ssn, string text)
        {
            itemcode = code.Text;
            poscode = pcode;
            location = loc;
            firm = fm;
            session = ssn;
            ratetext = text;
        }
    }
}
