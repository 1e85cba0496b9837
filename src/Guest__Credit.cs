using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Guest Credit: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class Guest__Credit : Form
    {
        public Guest__Credit()
        {
            InitializeComponent();
        }
    }
}
