using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "DCB-Daily Cancelled Bill": missing from the first commit; ADMINSUPERLOGIN opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class DailyCancelledBillReport : Form
    {
        public DailyCancelledBillReport()
        {
            InitializeComponent();
        }
    }
}
