using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SPT-Sale Purchase Tax", which ADMINSUPERLOGIN opens: a plain form with only what its callers use.
    /// </summary>
    public partial class SPTAX : Form
    {
        public SPTAX()
        {
            InitializeComponent();
        }
    }
}
