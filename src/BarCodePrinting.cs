using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bar Code Printing: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class BarCodePrinting : Form
    {
        public BarCodePrinting()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            textBox1.Text = code;
        }

        public void PassValueToCode(string code, string desc)
        {
            textBox2.Text = code;
        }
    }
}
