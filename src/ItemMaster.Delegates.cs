/*
 * Declares delegate types nested in the ItemMaster form, so other code names them as
 * ItemMaster.delPassData and so on; each one fixes the parameter list of a callback.
 */
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : System.Windows.Forms.Form
    {
        #region DELEGATES
        public delegate void delPassData(string str);
        public delegate void delPassData1(string str, ComboBox scode, string fm, string ssn);
        public delegate void delPassData2(string str, ComboBox brand);
        public delegate void delPassData3(string str1, ComboBox group, string fm);
        public delegate void delPassCG(string str, string fm, string ssn);
        public delegate void delPassCHILD(string ctype, string fm);
        /// <summary>
        /// TextBox and ComboBox arguments are object references, so a method bound to this delegate
        /// works on the live control rather than a copy.
        /// </summary>
        public delegate void delLSP(TextBox icode, string mnm, System.Windows.Forms.ComboBox pos, string loc, string fm, string ssn);
        public delegate void delPASSSET(System.Windows.Forms.ComboBox cpos, System.Windows.Forms.TextBox ic, System.Windows.Forms.TextBox id, string dflc, string fm);

        public delegate void delItemList(string helptext, string fm);
        public delegate void delPASSIMAGEDATA(string ssn, string fm);

        #endregion
    }
}
