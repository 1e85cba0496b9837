using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "PSR-Physical Stock Report": missing from the first commit; ADMINSUPERLOGIN opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class PhysicalStockReport : Form
    {
        public PhysicalStockReport()
        {
            InitializeComponent();
        }
    }
}
