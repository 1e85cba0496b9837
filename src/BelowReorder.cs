using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BRR-Below Reorder Report": missing from the first commit; ADMINSUPERLOGIN opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class BelowReorder : Form
    {
        public BelowReorder()
        {
            InitializeComponent();
        }
    }
}
