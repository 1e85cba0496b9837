using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile
    {
        public delegate void delPassData(string helpstr, ComboBox poscode, string fm);

        public delegate void delPassData1(string str1, ComboBox code);
    }
}
