using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Color Size Master: the screen Item Master, Customer Profile, Physical Stock or Day Book opens; it
    /// keeps what its caller hands over.
    /// </summary>
    public partial class ColorSizeMaster : Form
    {
        public ColorSizeMaster()
        {
            InitializeComponent();
        }
    }
}
