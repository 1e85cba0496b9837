using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CCS-Cashier Collection Summary", which ADMINSUPERLOGIN opens: a plain form with only what its callers use.
    /// </summary>
    public partial class CashierCollectionSummary : Form
    {
        public CashierCollectionSummary()
        {
            InitializeComponent();
        }
    }
}
