using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "DR-Discount Register", which ADMINSUPERLOGIN opens: a plain form with only what its callers use.
    /// </summary>
    public partial class DiscountRegister : Form
    {
        public DiscountRegister()
        {
            InitializeComponent();
        }
    }
}
