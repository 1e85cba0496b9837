/*
 * A lookup dialog that many other screens open to pick a value. Each owner constructor builds a
 * SqlConnection from the connection string of a DataLAccess helper, stores the calling form in its
 * own typed field and then builds the controls. Before the dialog is shown, the caller passes its
 * context through one of the data methods. These methods write the search value, a code, a session
 * and a firm into public and shared fields, which the rest of the class reads. When the form
 * loads, it moves itself to the bottom-right corner of the right-most monitor's working area,
 * before any Load handlers run.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Starts as an unconfigured SqlConnection. Every owner constructor replaces it with a new
        /// one built from dlac's connection string. The parameterless constructor leaves this
        /// default, which has no connection string, in place. Nothing shown here opens the
        /// connection.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        /// <summary>
        /// Both data sets are created when the form is constructed, so code that fills them never
        /// has to check for null.
        /// </summary>
        private DataSet dsSEARCHCUST = new DataSet();
        /// <summary>
        /// The value handed in by the caller. Every data method except SSNDATA overwrites it, so
        /// the most recent call wins.
        /// </summary>
        public String set;
        private DataSet dsHELP = new DataSet();
        /// <summary>
        /// Only DBData assigns dbtype, taking the current text of the type combo box. Other data
        /// methods leave it untouched.
        /// </summary>
        public String dbtype;
        public String searchcustid;
        /// <summary>
        /// This field hides the inherited Form.Text property. Inside this class, `Text = set`
        /// writes the field and does not change the window caption.
        /// </summary>
        public String Text;
        public String usersrch;
        public String spd;
        /// <summary>
        /// session and firm keep whatever the last data method that takes them supplied. Methods
        /// without these parameters, such as TXTAData, leave earlier values in place.
        /// </summary>
        public string session;
        public string firm;

        /// <summary>
        /// Designer-managed members. InitializeComponent creates them, and every constructor calls
        /// it as its last step, so these fields are null while a constructor body is still running.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridView dgvHELP;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnCode;
        private System.Windows.Forms.RadioButton rbtnDesc;
        private System.Windows.Forms.RadioButton rbtnCustId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;

        #region NEW HEADER


        /// <summary>
        /// A field initializer, so it runs before any constructor body. That lets each owner
        /// constructor call CreateConnection on it at once and then read SqlCon.ConnectionString.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The window is positioned before base.OnLoad raises the Load event. Handlers attached to
        /// Load therefore see the final Left and Top values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            PlaceLowerRight();

            base.OnLoad(e);
        }

        /// <summary>
        /// Computes the position from Width and Height as set by InitializeComponent. A size
        /// changed later is not taken into account unless this is called again.
        /// </summary>
        void PlaceLowerRight()
        {

            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            foreach (Screen screen in Screen.AllScreens)
            {
                // A strict comparison: when two screens share the same right edge, the one listed
                // earlier stays chosen.
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            // Aligns the form's bottom-right corner with the working area's. For example, with
            // Right 1920, Bottom 1040 and a 400×300 form, Left becomes 1520 and Top becomes 740.
            // The working area excludes the taskbar, so the form sits just above it.
            this.Left = rightmost.WorkingArea.Right - this.Width;
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }



        #endregion
        /// <summary>
        /// Unlike the owner constructors, this one does not call dlac.CreateConnection. It leaves
        /// con as the initial SqlConnection without a connection string, and no owner field is set.
        /// </summary>
        public ListofUser()
        {
            InitializeComponent();
        }
        #region OWNERS
        /// <summary>
        /// Each owner type has its own field paired with one constructor. An instance built through
        /// one of these constructors has exactly one owner field set, and all the others stay null.
        /// Code that reports a selection back has to check which field is non-null.
        /// </summary>
        CustomerProfile ownerForm = null;
        /// <summary>
        /// All owner constructors follow the same order. CreateConnection is called first, so
        /// dlac.SqlCon is available when its connection string is copied into a new SqlConnection.
        /// The owner is stored next, and InitializeComponent runs last. Moving InitializeComponent
        /// earlier would not affect con, but anything in the designer code that used con or the
        /// owner would then see the defaults.
        /// </summary>
        public ListofUser(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        POSBilling ownerForm1 = null;
        public ListofUser(POSBilling ownerForm1)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }
        Order_Booking ownerForm2 = null;
        public ListofUser(Order_Booking ownerForm2)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();
        }
        ItemMaster ownerForm3 = null;
        public ListofUser(ItemMaster ownerForm3)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();
        }
        ComboItem ownerForm4 = null;
        public ListofUser(ComboItem ownerForm4)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            InitializeComponent();
        }
        SettlementCodeMaster ownerForm5 = null;
        public ListofUser(SettlementCodeMaster ownerForm5)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            InitializeComponent();
        }
        ItemCategoryMaster ownerForm6 = null;
        public ListofUser(ItemCategoryMaster ownerForm6)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm6 = ownerForm6;
            InitializeComponent();
        }
        UnitofMeasurement ownerForm7 = null;
        public ListofUser(UnitofMeasurement ownerForm7)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm7 = ownerForm7;
            InitializeComponent();
        }
        SupplierMaster ownerForm8 = null;
        public ListofUser(SupplierMaster ownerForm8)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm8 = ownerForm8;
            InitializeComponent();
        }
        BillModify ownerForm9 = null;
        public ListofUser(BillModify ownerForm9)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm9 = ownerForm9;
            InitializeComponent();
        }
        BillOperation ownerForm10 = null;
        public ListofUser(BillOperation ownerForm10)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm10 = ownerForm10;
            InitializeComponent();
        }
        Bill_Refund ownerForm11 = null;
        public ListofUser(Bill_Refund ownerForm11)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm11 = ownerForm11;
            InitializeComponent();
        }
        ChangeItemCode ownerForm12 = null;
        public ListofUser(ChangeItemCode ownerForm12)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm12 = ownerForm12;
            InitializeComponent();
        }
        DayBookMngt ownerForm13 = null;
        public ListofUser(DayBookMngt ownerForm13)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm13 = ownerForm13;
            InitializeComponent();
        }
        ARSettlement ownerForm14 = null;
        public ListofUser(ARSettlement ownerForm14)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm14 = ownerForm14;
            InitializeComponent();
        }

        /// <summary>
        /// The ItemSale owner is kept in ownerForm20 and is declared between ownerForm14 and
        /// ownerForm15. The digits in these field names do not follow declaration order, so find
        /// the field by its type rather than by its number.
        /// </summary>
        ItemSale ownerForm20 = null;
        public ListofUser(ItemSale ownerForm20)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm20 = ownerForm20;
            InitializeComponent();
        }
        PhysicalStock ownerForm15 = null;
        public ListofUser(PhysicalStock ownerForm15)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm15 = ownerForm15;
            InitializeComponent();
        }
        MRN ownerForm16 = null;
        public ListofUser(MRN ownerForm16)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm16 = ownerForm16;
            InitializeComponent();
        }
        GateEntry ownerForm17 = null;
        public ListofUser(GateEntry ownerForm17)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm17 = ownerForm17;
            InitializeComponent();
        }
        Wastage ownerForm18 = null;
        public ListofUser(Wastage ownerForm18)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm18 = ownerForm18;
            InitializeComponent();
        }
        ReturnForm ownerForm19 = null;
        public ListofUser(ReturnForm ownerForm19)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm19 = ownerForm19;
            InitializeComponent();
        }
        BarCodePrinting ownerForm21 = null;
        public ListofUser(BarCodePrinting ownerForm21)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm21 = ownerForm21;
            InitializeComponent();
        }
        Transfer_Internal ownerForm22 = null;
        public ListofUser(Transfer_Internal ownerForm22)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm22 = ownerForm22;
            InitializeComponent();
        }
        Transfer_Receipt ownerForm23 = null;
        public ListofUser(Transfer_Receipt ownerForm23)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm23 = ownerForm23;
            InitializeComponent();
        }
        TransferIssue ownerForm24 = null;
        public ListofUser(TransferIssue ownerForm24)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm24 = ownerForm24;
            InitializeComponent();
        }
        CustomerWiseSale ownerForm25 = null;
        public ListofUser(CustomerWiseSale ownerForm25)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm25 = ownerForm25;
            InitializeComponent();
        }
        CustomerLedger ownerForm26 = null;
        public ListofUser(CustomerLedger ownerForm26)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm26 = ownerForm26;
            InitializeComponent();
        }
        PurchaseOrder ownerForm27 = null;
        public ListofUser(PurchaseOrder ownerForm27)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm27 = ownerForm27;
            InitializeComponent();
        }
        PurchaseEntry ownerForm28 = null;
        public ListofUser(PurchaseEntry ownerForm28)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm28 = ownerForm28;
            InitializeComponent();
        }
        StockStatus ownerForm29 = null;
        public ListofUser(StockStatus ownerForm29)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm29 = ownerForm29;
            InitializeComponent();
        }
        QuantityonHand ownerForm30 = null;
        public ListofUser(QuantityonHand ownerForm30)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm30 = ownerForm30;
            InitializeComponent();
        }
        StockItemCheckList ownerForm31 = null;
        public ListofUser(StockItemCheckList ownerForm31)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm31 = ownerForm31;
            InitializeComponent();
        }
        StockRegister ownerForm32 = null;
        public ListofUser(StockRegister ownerForm32)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm32 = ownerForm32;
            InitializeComponent();
        }
        SalePurchaseConsolidate ownerForm33 = null;
        public ListofUser(SalePurchaseConsolidate ownerForm33)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm33 = ownerForm33;
            InitializeComponent();
        }
        TransactionChecklist ownerForm34 = null;
        public ListofUser(TransactionChecklist ownerForm34)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm34 = ownerForm34;
            InitializeComponent();
        }
        PurchaseSupplier ownerForm35 = null;
        public ListofUser(PurchaseSupplier ownerForm35)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm35 = ownerForm35;
            InitializeComponent();
        }
        ItemWiseLedger ownerForm36 = null;
        public ListofUser(ItemWiseLedger ownerForm36)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm36 = ownerForm36;
            InitializeComponent();
        }
        StockStatusOnDate ownerForm37 = null;
        public ListofUser(StockStatusOnDate ownerForm37)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm37 = ownerForm37;
            InitializeComponent();
        }
        CustomerGC ownerForm38 = null;
        public ListofUser(CustomerGC ownerForm38)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm38 = ownerForm38;
            InitializeComponent();
        }
        ItemQuantity ownerForm39 = null;
        public ListofUser(ItemQuantity ownerForm39)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm39 = ownerForm39;
            InitializeComponent();
        }
        CustomerAmount ownerForm40 = null;
        public ListofUser(CustomerAmount ownerForm40)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm40 = ownerForm40;
            InitializeComponent();
        }
        SupplierWiseItems ownerForm42 = null;
        public ListofUser(SupplierWiseItems ownerForm42)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm42 = ownerForm42;
            InitializeComponent();
        }
        StockStatusSaleRate ownerForm43 = null;
        public ListofUser(StockStatusSaleRate ownerForm43)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm43 = ownerForm43;
            InitializeComponent();
        }
        PurchaseEntryReport ownerForm44 = null;
        public ListofUser(PurchaseEntryReport ownerForm44)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm44 = ownerForm44;
            InitializeComponent();
        }
        CUSTOMERBOOK ownerForm45 = null;
        public ListofUser(CUSTOMERBOOK ownerForm45)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm45 = ownerForm45;
            InitializeComponent();
        }
        ItemUtilization ownerForm46 = null;
        public ListofUser(ItemUtilization ownerForm46)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm46 = ownerForm46;
            InitializeComponent();
        }
        SALEEXPORT ownerForm47 = null;
        public ListofUser(SALEEXPORT ownerForm47)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm47 = ownerForm47;
            InitializeComponent();
        }
        SALERETURN ownerForm48 = null;
        public ListofUser(SALERETURN ownerForm48)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm48 = ownerForm48;
            InitializeComponent();
        }
        ReceiptIssueSummary ownerForm49 = null;
        public ListofUser(ReceiptIssueSummary ownerForm49)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm49 = ownerForm49;
            InitializeComponent();
        }
        CustomerWiseSetSaleReport ownerForm50 = null;
        public ListofUser(CustomerWiseSetSaleReport ownerForm50)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm50 = ownerForm50;
            InitializeComponent();
        }
        BillHistory ownerForm51 = null;
        public ListofUser(BillHistory ownerForm51)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm51 = ownerForm51;
            InitializeComponent();
        }

        ChildItemHistory ownerForm52 = null;
        public ListofUser(ChildItemHistory ownerForm52)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm52 = ownerForm52;
            InitializeComponent();
        }
        PRODUCTGROUPSALE ownerForm53 = null;
        public ListofUser(PRODUCTGROUPSALE ownerForm53)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm53 = ownerForm53;
            InitializeComponent();
        }
        SaleReport_HSN_ ownerForm54 = null;
        public ListofUser(SaleReport_HSN_ ownerForm54)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm54 = ownerForm54;
            InitializeComponent();
        }
        PARTYLEDGER ownerForm55 = null;
        public ListofUser(PARTYLEDGER ownerForm55)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm55 = ownerForm55;
            InitializeComponent();
        }
        ITEMPURCHASE ownerForm56 = null;
        public ListofUser(ITEMPURCHASE ownerForm56)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm56 = ownerForm56;
            InitializeComponent();
        }
        ItemSaleReturn ownerForm57 = null;
        public ListofUser(ItemSaleReturn ownerForm57)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm57 = ownerForm57;
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Copies the caller's context into set, pos and firm; session keeps its previous value.
        /// pos receives a snapshot of the combo box's Text at call time, so later edits in that
        /// combo box are not seen. get.ToString() throws NullReferenceException when get is null.
        /// </summary>
        public void TXTData(String get, ComboBox pcode,string fm)
        {
            set = get.ToString();
            pos = pcode.Text;
            firm = fm;
        }

        /// <summary>
        /// The same as TXTData but also sets session. The parameter order is ssn and then fm, which
        /// is the reverse of TXTSSNData.
        /// </summary>
        public void TXTSFData(String get, ComboBox pcode,string ssn, string fm)
        {
            set = get.ToString();
            pos = pcode.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// pcode arrives as a plain string instead of a ComboBox. The value is written both to set
        /// and to the Text field. session and firm are left unchanged, so they still hold values
        /// from any earlier call.
        /// </summary>
        public void TXTAData(String get, String pcode)
        {
            set = get.ToString();
            pos = pcode;
            Text = set;
        }
        /// <summary>
        /// The only method that fills dbtype. It reads the Text of both combo boxes at call time
        /// and sets every context field: set, pos, dbtype, Text, session and firm. A null get
        /// throws on ToString.
        /// </summary>
        public void DBData(String get, ComboBox pcode, ComboBox type,string ssn, string fm)
        {
            set = get.ToString();
            pos = pcode.Text;
            dbtype = type.Text;
            Text = set;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Stores get without calling ToString, so a null get is kept as null instead of throwing.
        /// Otherwise it has the same effect as TXTSFData.
        /// </summary>
        public void TXTFData(String get, ComboBox pcode, string ssn, string fm)
        {
            set = get;
            pos = pcode.Text;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// A string-only version of TXTFData. Callers that hold the code as text rather than in a
        /// combo box can pass it directly to pos.
        /// </summary>
        public void TXTASFData(String get, String pcode,string ssn,string fm)
        {
            set = get;
            pos = pcode;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Changes only session. It can be called after another data method to replace the session
        /// without touching set, pos or firm.
        /// </summary>
        public void SSNDATA(string ssn)
        {
            session = ssn;
        }

        /// <summary>
        /// The parameter order here is firm before session (fm, ssn), while TXTSFData, TXTFData and
        /// TXTASFData take ssn before fm. Both are strings, so swapping the arguments compiles and
        /// silently stores the firm in session.
        /// </summary>
        public void TXTSSNData(string strpara, ComboBox pcode, string fm, string ssn)
        {
            set = strpara;
            pos = pcode.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// A string-pcode counterpart of TXTSSNData, with the same fm-then-ssn order. No ToString
        /// call is made, so a null strpara is stored as is.
        /// </summary>
        public void TXTBDATA(string strpara, string pcode, string fm, string ssn)
        {
            set = strpara;
            pos = pcode;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Sets no pos value; pos keeps whatever an earlier call left. It copies the value into the
        /// Text field as well, so code reading either set or Text sees the same string.
        /// </summary>
        public void TXTPData(string get, string fm, string ssn)
        {
            set = get.ToString();
            Text = set;
            firm = fm;
            session = ssn;
        }
    }
}
