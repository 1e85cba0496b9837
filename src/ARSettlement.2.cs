using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// AR Settlement: the customer and supplier settlement screen; ARSettlement.cs holds its delegates. The
    /// lookup list (ListofUser) fills its supplier and customer codes.
    /// </summary>
    public partial class ARSettlement : Form
    {
        public ARSettlement()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCCode.Text = code;
        }
    }
}
