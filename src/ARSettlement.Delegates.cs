/*
 * Declares delegate types for passing strings, and in two cases the POS combo box, from the
 * settlement form to other forms.
 */
using System.Windows.Forms;
#pragma warning disable 1591
namespace POS
{
    public partial class ARSettlement : System.Windows.Forms.Form
    {
        #region ARSettlement Creation Region
        public delegate void delPASSFS(string fm, string ssn);
        public delegate void delPassData(string str, ComboBox scode, string fm, string ssn);
        #endregion

        #region ARSettlement Reconcile
        public delegate void delPASSRECONCILE(string party, string pcode, string ssn, string fm);
        /// <summary>
        /// delPassData1 has the same signature as delPassData; ARSettlement binds each to the
        /// lookup form's TXTSSNData, and the supplier help uses this one.
        /// </summary>
        public delegate void delPassData1(string str, ComboBox scode, string fm, string ssn);
        #endregion
        #region Show Data Delegate of ARSettlement
        public delegate void delPASSDATA(string fdt, string tdt, string party, string pcode, string dw, string ssn, string fm);
        #endregion
    }
}
#pragma warning restore 1591
