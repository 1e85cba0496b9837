using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Guest Category: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class GuestCategory : Form
    {
        public GuestCategory()
        {
            InitializeComponent();
        }
    }
}
