using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BSP-Bill Split": missing from the first commit; AdminLogin opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class BillSplit : Form
    {
        public BillSplit()
        {
            InitializeComponent();
        }
    }
}
