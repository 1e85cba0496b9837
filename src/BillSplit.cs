using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BSP-Bill Split", which AdminLogin opens: a plain form with only what its callers use.
    /// </summary>
    public partial class BillSplit : Form
    {
        public BillSplit()
        {
            InitializeComponent();
        }
    }
}
