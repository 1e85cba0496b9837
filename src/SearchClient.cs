using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Search Client: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class SearchClient : Form
    {
        public SearchClient()
        {
            InitializeComponent();
        }
    }
}
