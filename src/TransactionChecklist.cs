using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transaction Checklist: the screen the lookup list (ListofUser) and the menus open; it holds the
    /// fields its callers fill and the methods they call.
    /// </summary>
    public partial class TransactionChecklist : Form
    {
        public TransactionChecklist()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtfrmsupplier.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txttoSupplier.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtfrmItem.Text = code;
        }

        public void PassValue3(string code, string desc)
        {
            txttoItem.Text = code;
        }
    }
}
