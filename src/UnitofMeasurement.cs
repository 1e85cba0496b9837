using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Unit of Measurement: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class UnitofMeasurement : Form
    {
        public UnitofMeasurement()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbUOMCode.Text = code;
        }
    }
}
