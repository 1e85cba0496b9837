using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BSR-Brand Sale Report": missing from the first commit; ADMINSUPERLOGIN opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class PUBLISHERWISE : Form
    {
        public PUBLISHERWISE()
        {
            InitializeComponent();
        }
    }
}
