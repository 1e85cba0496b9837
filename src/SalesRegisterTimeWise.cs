using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SR-Sale Regsiter(Time Wise)", which ADMINSUPERLOGIN opens: a plain form with only what its callers use.
    /// </summary>
    public partial class SalesRegisterTimeWise : Form
    {
        public SalesRegisterTimeWise()
        {
            InitializeComponent();
        }
    }
}
