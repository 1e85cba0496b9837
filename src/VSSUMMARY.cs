using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "VST-Vat Sat Tax": missing from the first commit; ADMINSUPERLOGIN opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class VSSUMMARY : Form
    {
        public VSSUMMARY()
        {
            InitializeComponent();
        }
    }
}
