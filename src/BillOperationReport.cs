using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BOR-Bill Operation Report", which ADMINSUPERLOGIN opens: a plain form with only what its callers use.
    /// </summary>
    public partial class BillOperationReport : Form
    {
        public BillOperationReport()
        {
            InitializeComponent();
        }
    }
}
