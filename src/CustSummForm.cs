using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Summary: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class CustSummForm : Form
    {
        public CustSummForm()
        {
            InitializeComponent();
        }
    }
}
