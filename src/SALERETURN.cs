using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SR-Sale Return": missing from the first commit; AdminLogin opens it. A plain form with only what its
    /// callers use, to be grown where its own issue asks.
    /// </summary>
    public partial class SALERETURN : Form
    {
        public SALERETURN()
        {
            InitializeComponent();
        }

        public string sname = "";

        public void SNMDATA(string sname)
        {
            this.sname = sname;
        }
    }
}
