/*
 * Puts a list of owner-menu screens behind a second supervisor sign-in. The caller first passes
 * its own user id, level, company code and the chosen menu text through ULCode. The Login button
 * then looks up the typed id in AUTO_Login for that company at level T or Admin, decrypts the
 * stored password and compares it with the typed one. On a match, the branch whose menu text
 * equals menuname opens its window, owned by the same Login form that owns this dialog. KEYADD
 * then turns the Login form's menus and shortcuts back on and the dialog closes. KEYADD also runs
 * from FormClosed, so each close path shown here ends with the owner's menu state rebuilt, and
 * Load must have run first so that frm points at that Login form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Class;


namespace POS
{
    public partial class ADMINSUPERLOGIN : Form
    {
        /// <summary>
        /// Used only in the constructor to obtain a connection string; every query in this form
        /// runs on con instead, never on dlac itself.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The empty connection created here is replaced in the constructor. Every adapter built in
        /// btnLogin_Click and in KEYADD is given this one connection object, and the finally block
        /// of btnLogin_Click closes it after each click.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// da and ds are shared by every lookup in the form. Each branch and each KEYADD module
        /// check assigns a fresh adapter and DataSet, so after a successful login ds holds the last
        /// feature query KEYADD ran, not the AUTO_Login row.
        /// </summary>
        SqlDataAdapter da;
        System.Data.DataSet ds;
        /// <summary>
        /// userid, userlevel, ccode and menuname come from ULCode and describe the caller's
        /// session, not the supervisor typed into the dialog. menuname selects the branch in
        /// btnLogin_Click, ccode limits the lookup to one company, and userlevel selects the branch
        /// in KEYADD.
        /// </summary>
        public string userid;
        public string userlevel;
        public string ccode;
        public string menuname;
        /// <summary>
        /// Receives the decrypted stored password of the first matching row on each lookup and
        /// keeps it after a failed attempt, until the next lookup overwrites it.
        /// </summary>
        public string password;
        public string getpwd;
        /// <summary>
        /// Starts as the empty string and is read only by the day book branch, which hands it to
        /// SNMDATA. A caller wanting another value must set this public field before Login is
        /// clicked.
        /// </summary>
        public string sname = "";
        /// <summary>
        /// Set in Load from Owner. KEYADD writes to this form's menu bar, tool strip and menu
        /// items, so it must be non-null before any path reaches KEYADD, including FormClosed.
        /// </summary>
        Login frm;

        /// <summary>
        /// Builds con from the connection string dlac exposes after CreateConnection, so this form
        /// holds its own SqlConnection object rather than dlac.SqlCon. If CreateConnection throws,
        /// InitializeComponent never runs and the form is not built.
        /// </summary>
        public ADMINSUPERLOGIN()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the dialog is shown and Login is clicked. With menuname still null
        /// no branch matches and a click does nothing visible. With userlevel still null, KEYADD
        /// takes the feature-checked path. The ccode and menuname parameters shadow the fields,
        /// which is why those two assignments use this.
        /// </summary>
        public void ULCode(string uid, string ulevel, string ccode, string menuname)
        {
            userid = uid;
            userlevel = ulevel;
            this.ccode = ccode;
            this.menuname = menuname;
        }

        /// <summary>
        /// Walks Application.OpenForms in order and returns the first form whose runtime type
        /// equals FormType exactly, or null when none does. A subclass of FormType does not match
        /// because GetType is compared by equality. Only the VST branch calls it: typeof(VSSUMMARY)
        /// returns an already shown VSSUMMARY so it can be brought forward.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;

        }
        private void ADMINSUPERLOGIN_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException when the owner is a form of another type. With
            // no owner set, frm stays null and the first KEYADD call throws
            // NullReferenceException, which inside the Login click lands in the general exception
            // handler.
            frm = (Login)this.Owner;
            // Puts the caret in the id box so typing can start at once; Enter then moves focus
            // onward through the KeyDown handler instead of acting on the box.
            txtUserID.Focus();
        }
        /// <summary>
        /// Does the reverse of KEYADD for the same 24 menu items: it disables the owner's menu bar
        /// and tool strip and sets every listed shortcut to Keys.None, so none of those Login
        /// actions can be reached from the keyboard until KEYADD runs.
        /// </summary>
        private void KEYNONE()
        {
            frm.MainMenuStrip.Enabled = false;
            frm.toolStrip1.Enabled = false;
            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
        }
        public delegate void delSName(string name);
        public delegate void delSNameUID(string name,string uid);

        /// <summary>
        /// Every menu branch repeats the same supervisor check and differs only in which window it
        /// opens and what it hands to it, so a change to the lookup rules has to be made in each
        /// branch. The branches are separate if statements, but every compared menu text is
        /// different, so at most one runs per click. A menuname matching none of them leaves the
        /// dialog open with no message.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu text is compared as a whole, ordinal and case-sensitive, so the caller must
                // pass exactly this string: 'd-discount master' or 'D-Discount Master ' with a
                // trailing space matches nothing.
                if (menuname == "D-Discount Master")
                {            
                    // The id is accepted either as typed or in the form EDPassword.Encrypt
                    // produces, so a row stored either way is found. The row must also belong to
                    // the caller's company ccode and have User_Level T or Admin. The caller's own
                    // userlevel plays no part: even an Admin caller must sign in here.
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    // The adapter is handed the closed connection. Fill opens it for the query and
                    // closes it afterwards, which is why no explicit Open appears anywhere in the
                    // form.
                    da = new SqlDataAdapter(commandText, this.con);
                    // Parameters keep the typed id out of the SQL text. The value is trimmed
                    // first, so '  ab ' is looked up as 'ab'.
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    // Fills the @EUser_Id alternative of the query with the same trimmed id run
                    // through EDPassword.Encrypt. It is computed on every attempt, even when the
                    // raw id alone would match.
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    // Names the result table AUTO_Login, and that is the name every following
                    // lookup uses. The DataTableCollection indexer returns null for a name that is
                    // not present, so the two names must stay in step.
                    da.Fill(ds, "AUTO_Login");
                    // Zero rows means no T or Admin user with this id exists in the caller's
                    // company; the else branch below handles that case.
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        // Only the first returned row is read. If the id matches more than one
                        // row, for example one stored plain and one stored encrypted, the password
                        // of whichever row the server returns first is decrypted. User_Password is
                        // the only column the query selects.
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        // String.Equals here is ordinal and case-sensitive, and only the typed
                        // side is trimmed. Typed 'Abc ' becomes 'Abc' and matches a stored 'Abc',
                        // but not a stored 'abc'.
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // The target window is created only after the check passes, so a
                            // failed attempt builds nothing.
                            DiscountMaster ad = new DiscountMaster();
                            // Owner on the right-hand side is the Login form that owns this
                            // dialog. The new window is therefore tied to Login and outlives this
                            // dialog, because WinForms closes owned forms only together with their
                            // owner.
                            ad.Owner = Owner;
                            ad.Show();
                            // KEYADD runs before Close, so the owner's menus are back on while the
                            // new window opens. The FormClosed handler then runs KEYADD a second
                            // time as the dialog closes.
                            KEYADD();
                            // Ends the dialog. The window opened above keeps running because its
                            // owner is Login, not this form.
                            this.Close();
                        }
                        else
                        {
                            // A wrong password keeps the id in its box and clears only the
                            // password, so the supervisor retypes just that field.
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        // An unknown id, or one without level T or Admin in this company, gets
                        // this message. The id box is cleared, while any text in the password box
                        // is left as typed.
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Same lookup and outcome handling as the discount branch; only the window
                // differs. As a separate if rather than an else-if, this comparison still runs
                // after the discount branch has closed the dialog, but it cannot match because
                // menuname holds one value.
                if (menuname == "LM-Location Master")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            LocationMaster ad = new LocationMaster();
                           // Set before Show, so the LocationMaster window is already owned by
                           // Login when it first appears.
                           ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BP-Bill Reprint' opens RePrintBill. Like most branches, it passes nothing to
                // the new window but its owner: no userid or userlevel, unlike the Wastage, Return
                // and Physical Stock branches.
                if (menuname == "BP-Bill Reprint")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            RePrintBill ad = new RePrintBill();
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Unlike the branches before it, the Wastage window is handed the caller's level
                // and id through LevelDATA before it is shown. These are the ULCode values, not
                // the supervisor id typed in this dialog.
                if (menuname == "WS-Wastage")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            Wastage ad = new Wastage();
                            // Called before Show, so the values are in place before the window's
                            // Load event fires, which happens when Show first displays it.
                            ad.LevelDATA(userlevel, userid);
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'RE-Return' opens ReturnForm, which also receives userlevel and userid. If
                // ULCode was never called, both are passed as null.
                if (menuname == "RE-Return")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            ReturnForm ad = new ReturnForm();
                            // Same hand-over as in the Wastage branch: the session values set by
                            // ULCode, not the typed supervisor id.
                            ad.LevelDATA(userlevel, userid);
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // The third and last branch that calls LevelDATA; PhysicalStock gets the caller's
                // session values in the same way as Wastage and Return.
                if (menuname == "PS-Physical Stock")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            PhysicalStock ad = new PhysicalStock();
                            // Must stay ahead of Show for the same reason as in the Wastage
                            // branch: Show raises the window's Load.
                            ad.LevelDATA(userlevel, userid);
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // The day book is the only branch that passes sname, through SNMDATA. Unless a
                // caller has set the public field, the value passed is the empty string set at
                // declaration.
                if (menuname == "DB-Day Book Transaction")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DayBookMngt ad = new DayBookMngt();
                            // Done before Owner and Show, in the same order the LevelDATA branches
                            // use.
                            ad.SNMDATA(sname);
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // The comparison is exact, so 'SR-Sale Report', 'SR-Sale Register', 'SR-Sale
                // Register(Tax)' and the time-wise text each select a different branch even though
                // they share the SR prefix. This one opens DailySaleReport.
                if (menuname == "SR-Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DailySaleReport ad = new DailySaleReport();

                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'CCSR-Cash Credit Sale Report' opens CashCreditSaleReport. Each click runs a
                // fresh query, so a user added or changed in AUTO_Login takes effect on the next
                // attempt without reopening the dialog.
                if (menuname == "CCSR-Cash Credit Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CashCreditSaleReport ad = new CashCreditSaleReport();

                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BH-Bill History' opens BillHistory with only Owner set. A repeated click after
                // a failure builds a new adapter and DataSet, replacing the ones from the previous
                // attempt.
                if (menuname == "BH-Bill History")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BillHistory ad = new BillHistory();
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Matches only the exact text 'SR-Sale Register'. 'SR-Sale Register(Tax)' fails
                // this comparison and is picked up by the next branch instead.
                if (menuname == "SR-Sale Register")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SaleRegister ad = new SaleRegister();
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Selected by the text carrying the (Tax) suffix, and opens SaleRegisterTaxReport
                // rather than SaleRegister.
                if (menuname == "SR-Sale Register(Tax)")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SaleRegisterTaxReport ad = new SaleRegisterTaxReport();
                            ad.Owner = Owner;
                            ad.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SPSR-Sale Person Sale Report' opens SalePersonWiseSaleReport. If Fill throws,
                // control jumps straight to the SqlException handler and neither of the messages
                // below is shown.
                if (menuname == "SPSR-Sale Person Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SalePersonWiseSaleReport saleperson = new SalePersonWiseSaleReport();
                            saleperson.Owner = Owner;
                            saleperson.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'DR-Discount Register' opens DiscountRegister. This is a different branch and
                // window from 'D-Discount Master', although both require the same T or Admin
                // sign-in.
                if (menuname == "DR-Discount Register")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DiscountRegister discountreport = new DiscountRegister();
                            discountreport.Owner = Owner;
                            discountreport.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Two branches start with 'TCR-'. This one is taken only for 'TCR-Tax Collection
                // Report' and opens DailyTaxCollection. 'TCR-Transaction Checklist Report' further
                // down opens TransactionChecklist.
                if (menuname == "TCR-Tax Collection Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DailyTaxCollection dailycollection = new DailyTaxCollection();
                            dailycollection.Owner = Owner;
                            dailycollection.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Matched against this exact text, letter for letter as written here, so the
                // caller must pass the same character sequence for SalesRegisterTimeWise to open.
                if (menuname == "SR-Sale Regsiter(Time Wise)")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SalesRegisterTimeWise salesregister = new SalesRegisterTimeWise();
                            salesregister.Owner = Owner;
                            salesregister.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'CCS-Cashier Collection Summary' opens CashierCollectionSummary. As in every
                // branch, a successful open turns the owner's menus back on at once through
                // KEYADD.
                if (menuname == "CCS-Cashier Collection Summary")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CashierCollectionSummary ainf = new CashierCollectionSummary();
                            ainf.Owner = Owner;
                            ainf.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'DCB-Daily Cancelled Bill' opens DailyCancelledBillReport. Both text boxes cap
                // input at 20 characters through MaxLength, so longer ids or passwords cannot be
                // typed.
                if (menuname == "DCB-Daily Cancelled Bill")
                {
                    
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DailyCancelledBillReport daily = new DailyCancelledBillReport();
                            daily.Owner =Owner;
                            daily.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BOR-Bill Operation Report' opens BillOperationReport. Close comes after Show,
                // so if the new window's constructor or Show throws, the dialog stays open and the
                // general exception handler reports an incorrect id.
                if (menuname == "BOR-Bill Operation Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BillOperationReport bilop = new BillOperationReport();
                            bilop.Owner = Owner;
                            bilop.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BMR-Bill Modify Report' opens BillModifiedReport. For a non-Admin caller,
                // KEYADD queries APOS_ActiveFeature. A database error there reaches the
                // SqlException handler after this window has already been shown, and the dialog
                // then stays open.
                if (menuname == "BMR-Bill Modify Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BillModifiedReport billmodify = new BillModifiedReport();
                            billmodify.Owner = Owner;
                            billmodify.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'GSR-Group Sale Report' opens GroupWiseSale. Compare 'GR-Group Report' and
                // 'BGR-Brand Group Report' below, which select other windows.
                if (menuname == "GSR-Group Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            GroupWiseSale groupsale = new GroupWiseSale();
                          groupsale.Owner = Owner;
                            groupsale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'CSR-Category Sale Report' opens CategorySale. The level filter applies to the
                // typed supervisor only, so the check is the same whichever user opened this
                // dialog.
                if (menuname == "CSR-Category Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CategorySale catsale = new CategorySale();
                            catsale.Owner = Owner;
                            catsale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'GR-Group Report' opens GroupSetNonSetSale. The menu text and the class name
                // differ, so this mapping has to be looked up here.
                if (menuname == "GR-Group Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            GroupSetNonSetSale groSetNonSetSale = new GroupSetNonSetSale();
                            groSetNonSetSale.Owner = Owner;
                            groSetNonSetSale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'BGR-Brand Group Report' opens BrandGroupSale. The user-level test lives in the
                // SQL text, so the admitted levels T and Admin are the same in every branch.
                if (menuname == "BGR-Brand Group Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BrandGroupSale BraGroSale = new BrandGroupSale();
                            BraGroSale.Owner = Owner;
                            BraGroSale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BSR-Brand Sale Report' opens PUBLISHERWISE. The menu text and the class name do
                // not correspond, so this pairing is defined only by this branch.
                if (menuname == "BSR-Brand Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            PUBLISHERWISE pubwisesle = new PUBLISHERWISE();
                            pubwisesle.Owner = Owner;
                            pubwisesle.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'CWSR-Customer Wise Sale Report' opens CustomerWiseSale. The company filter uses
                // ccode from ULCode, so a supervisor registered under another company code is
                // reported as an incorrect id.
                if (menuname == "CWSR-Customer Wise Sale Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CustomerWiseSale cuswisesal = new CustomerWiseSale();
                            cuswisesal.Owner = Owner;
                            cuswisesal.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'BWMR-Bill Wise Margin Report' opens BillWiseMargin. Because its owner is Login,
                // minimizing or closing Login also minimizes or closes this window.
                if (menuname == "BWMR-Bill Wise Margin Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BillWiseMargin billwisemargi = new BillWiseMargin();
                            billwisemargi.Owner = Owner;
                            billwisemargi.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'BWLMR-Bill Wise Lot Margin Report' opens BillWiseLOTMargin. Show is modeless,
                // so the code continues to KEYADD and Close at once without waiting for the window
                // to close.
                if (menuname == "BWLMR-Bill Wise Lot Margin Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BillWiseLOTMargin billWisemarginLot = new BillWiseLOTMargin();
                            billWisemarginLot.Owner = Owner;
                            billWisemarginLot.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'CLR-Customer Ledger Report' opens CustomerLedger. An empty id box still runs
                // the query with empty-string parameters; if no row has that id, the incorrect-id
                // path follows.
                if (menuname == "CLR-Customer Ledger Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CustomerLedger cusledger = new CustomerLedger();
                            cusledger.Owner = Owner;
                            cusledger.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'CAR-Customer Amount Report' opens CustomerAmount. AddWithValue infers each
                // parameter type from the .NET value, so the ids and the company code are sent as
                // string parameters.
                if (menuname == "CAR-Customer Amount Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CustomerAmount cusamount = new CustomerAmount();
                            cusamount.Owner = Owner;
                            cusamount.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SLR-Stock Ledger Report' opens StockLedger. MessageBox.Show is modal, so the
                // field clearing and refocusing after it happen only once the box is dismissed.
                if (menuname == "SLR-Stock Ledger Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockLedger stockledger = new StockLedger();
                            stockledger.Owner = Owner;
                            stockledger.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // 'QOHR-Quantity On Hand Report' opens QuantityonHand. After a failure, Focus on
                // the cleared box puts the caret there, so retyping starts at once.
                if (menuname == "QOHR-Quantity On Hand Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            QuantityonHand qoh = new QuantityonHand();
                            qoh.Owner = Owner;
                            qoh.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Two branches begin with 'PSR-'. This one handles the purchase supplier text and
                // opens PurchaseSupplier. 'PSR-Physical Stock Report' opens PhysicalStockReport.
                if (menuname == "PSR-Purchase Supplier Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            PurchaseSupplier purchSupp = new PurchaseSupplier();
                            purchSupp.Owner = Owner;
                            purchSupp.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'IWPER-Item Wise Purchase Report' opens ItemWisePurchaseEntry. Despite the Entry
                // in the class name, it is reached through the report menu text.
                if (menuname == "IWPER-Item Wise Purchase Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            ItemWisePurchaseEntry itemWisePurch = new ItemWisePurchaseEntry();
                            itemWisePurch.Owner = Owner;
                            itemWisePurch.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'RISR-Receipt Issue Summary Report' opens ReceiptIssueSummary. After a password
                // mismatch, focus sits in the password box, and Enter there moves on through the
                // form's Enter-as-Tab handling.
                if (menuname == "RISR-Receipt Issue Summary Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            ReceiptIssueSummary riss = new ReceiptIssueSummary();
                            riss.Owner = Owner;
                            riss.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SICR-Stock Item Check Report' opens StockItemCheckList. The DataSet holds only
                // one short result table, and the next click replaces it.
                if (menuname == "SICR-Stock Item Check Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockItemCheckList stckitem = new StockItemCheckList();
                            stckitem.Owner = Owner;
                            stckitem.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SSPR-Stock Status Purchase Report' opens StockStatus. It shares the 'SS' start
                // with 'SSSR-Stock Status Sale Report' and 'SSORD-Stock Status On Date Report',
                // each of which maps to a different window.
                if (menuname == "SSPR-Stock Status Purchase Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockStatus sstatus = new StockStatus();
                            sstatus.Owner = Owner;
                            sstatus.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Not to be confused with 'PS-Physical Stock', which opens the PhysicalStock
                // window with LevelDATA. This text opens PhysicalStockReport without any user
                // data.
                if (menuname == "PSR-Physical Stock Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            PhysicalStockReport psock = new PhysicalStockReport();
                            psock.Owner = Owner;
                            psock.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }

                }
                // 'SRR-Stock Register Report' opens StockRegister. The window is created only
                // inside the password-match branch, so no instance exists after a failed attempt.
                if (menuname == "SRR-Stock Register Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));

                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockRegister stockreg = new StockRegister();
                         stockreg.Owner = Owner;
                            stockreg.Show();
                            KEYADD();
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'DSR-Day Stock Report' opens DaysStock. Any exception thrown between the query
                // and Close is reported by the catch blocks below, and the dialog then stays open.
                if (menuname == "DSR-Day Stock Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            DaysStock dsum = new DaysStock();
                            dsum.Owner = Owner;
                            dsum.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SSORD-Stock Status On Date Report' opens StockStatusOnDate. Once the branch has
                // closed the dialog, the remaining comparisons still run against menuname but
                // cannot match.
                if (menuname == "SSORD-Stock Status On Date Report")
                {

                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockStatusOnDate ssod = new StockStatusOnDate();
                            ssod.Owner = Owner;
                            ssod.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SPCR-Sale Purchase Consolidate Report' opens SalePurchaseConsolidate. Only the
                // first matching AUTO_Login row decides the outcome, as in every branch.
                if (menuname == "SPCR-Sale Purchase Consolidate Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SalePurchaseConsolidate salepurchaseconso = new SalePurchaseConsolidate();
                            salepurchaseconso.Owner = Owner;
                            salepurchaseconso.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // The second 'TCR-' branch: 'TCR-Transaction Checklist Report' opens
                // TransactionChecklist, separate from the tax collection branch earlier in the
                // method.
                if (menuname == "TCR-Transaction Checklist Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            TransactionChecklist transaction = new TransactionChecklist();
                            transaction.Owner = Owner;
                            transaction.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'TRR-Transaction Register Report' opens TransactionRegister. The password
                // comparison is case-sensitive here as everywhere: 'Secret' typed does not match a
                // stored 'secret'.
                if (menuname == "TRR-Transaction Register Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            TransactionRegister transt = new TransactionRegister();
                            transt.Owner = Owner;
                            transt.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'BRR-Below Reorder Report' opens BelowReorder. Its owner is set to Login before
                // Show, like every other report window.
                if (menuname == "BRR-Below Reorder Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            BelowReorder breo = new BelowReorder();
                            breo.Owner = Owner;
                            breo.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SWSR-Stock With Sale Report' opens StockWithSale. Leading and trailing spaces
                // around the typed password are ignored by the trim before comparison.
                if (menuname == "SWSR-Stock With Sale Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockWithSale swssale = new StockWithSale();
                            swssale.Owner = Owner;
                            swssale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SWIR-Supplier Wise Item Report' opens SupplierWiseItems. A failed lookup clears
                // only the field that was wrong, as in the other branches.
                if (menuname == "SWIR-Supplier Wise Item Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SupplierWiseItems switem = new SupplierWiseItems();
                            switem.Owner = Owner;
                            switem.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'SSSR-Stock Status Sale Report' opens StockStatusSaleRate, not StockStatus,
                // which belongs to the 'SSPR-' purchase text.
                if (menuname == "SSSR-Stock Status Sale Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            StockStatusSaleRate ssateSale = new StockStatusSaleRate();
                            ssateSale.Owner = Owner;
                            ssateSale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }

                }
                // 'SPT-Sale Purchase Tax' opens SPTAX. This text is unrelated to 'SR-Sale
                // Register(Tax)', which opens SaleRegisterTaxReport.
                if (menuname == "SPT-Sale Purchase Tax")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            SPTAX salepurchasetax = new SPTAX();
                            salepurchasetax.Owner = Owner;
                            salepurchasetax.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'IUR-Item Utilization Report' opens ItemUtilization. 'IQR-Item Quantity Report'
                // below opens ItemQuantity instead.
                if (menuname == "IUR-Item Utilization Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            ItemUtilization itemCheckList = new ItemUtilization();
                            itemCheckList.Owner = Owner;
                            itemCheckList.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'CGCR-Customer GC Report' opens CustomerGC with only its owner set.
                if (menuname == "CGCR-Customer GC Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            CustomerGC cusgsale = new CustomerGC();
                            cusgsale.Owner = Owner;
                            cusgsale.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }


                // 'IQR-Item Quantity Report' opens ItemQuantity. It is the last branch that always
                // opens a new window; the branch after it may reuse an existing one.
                if (menuname == "IQR-Item Quantity Report")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            ItemQuantity itemQty = new ItemQuantity();
                            itemQty.Owner = Owner;
                            itemQty.Show();
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // 'VST-Vat Sat Tax' is the only branch that first looks for an already open window
                // of its type.
                if (menuname == "VST-Vat Sat Tax")
                {
                    string commandText = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";

                    da = new SqlDataAdapter(commandText, this.con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            VSSUMMARY vsvst = new VSSUMMARY();
                            // Looks for any open VSSUMMARY by exact type across the whole
                            // application, not only among windows owned by Login.
                            Form openForm = IsFormAlreadyOpen(typeof(VSSUMMARY));
                            // With no VSSUMMARY open, it behaves like the other branches: show the
                            // new window, restore the owner's menus, close the dialog.
                            if (openForm == null)
                            {
                                vsvst.Owner = Owner;
                                vsvst.Show();
                                KEYADD();
                                this.Close();
                            }
                            else
                            {
                                // An existing VSSUMMARY is brought forward and focused instead.
                                // KEYADD is not called and this dialog stays open, so the owner's
                                // menus are restored only when the dialog is later closed, through
                                // FormClosed.
                                openForm.BringToFront();
                                openForm.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
            }
            catch (SqlException l)
            {
                // Database errors from any branch show the provider's message with this fixed
                // caption. Both text boxes keep their contents, so the supervisor can simply try
                // again.
                MessageBox.Show(l.Message, "ERROR 2031", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception k)
            {
                k.ToString();
                // Every other exception raised inside the try lands here, for example a
                // NullReferenceException from KEYADD when frm is null, or one thrown by an opened
                // window's constructor. Whatever the cause, it is reported as an incorrect id and
                // the id box is cleared.
                MessageBox.Show("Incorrect User Id");
                txtUserID.Text = "";
                txtUserID.Focus();
            }
            finally
            {
                // Runs on every path, including success after this.Close(). Fill has already
                // closed any connection it opened, and closing a closed SqlConnection does
                // nothing.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves the dialog as it is.
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            if (result == DialogResult.OK)
            {

                // Closing with OK still runs KEYADD through FormClosed, so the owner's menus come
                // back even though no window was opened.
                this.Close();
            }
        }

        private void ADMINSUPERLOGIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs whenever the dialog closes: the Close button, the tool strip icon, Escape, a
            // successful login, or the title-bar close box. It sits outside any try block, so a
            // database or null-owner error in KEYADD here is not caught by this form.
            KEYADD();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // The tool strip's close icon uses the same confirmation as the Close button.
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            if (result == DialogResult.OK)
            {

                this.Close();
            }
        }

        private void ADMINSUPERLOGIN_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees Escape and Enter before the
            // focused control handles them.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel returns at once, skipping the Enter check below; the key is Escape in
                    // this path, so that check would not fire anyway.
                    return;
                }
            }
            // Use Enter as Tab
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps the Enter from reaching the focused control, such as a
                // text box, so the key only moves focus.
                e.SuppressKeyPress = true;
                // The arguments mean: move forward, stop only on controls with TabStop, include
                // controls nested in containers such as groupBox1, and wrap from the last control
                // back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Turns the owner Login's menu bar and tool strip back on and reassigns the shortcut keys
        /// of the same 24 menu items. Admin callers get every shortcut. Any other level, including
        /// a null userlevel, gets the six create-master shortcuts unconditionally and the remaining
        /// eighteen only for modules marked Active. Each module check is one query on con.
        /// </summary>
        private void KEYADD()
        {
            // Enabling happens before any query, so even if a later feature query throws, the menu
            // bar and tool strip are already back on.
            frm.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            // The comparison is exact and case-sensitive: a userlevel of 'admin' or 'ADMIN' takes
            // the feature-checked path below.
            if (userlevel == "Admin")
            {
                // Admin shortcuts ignore APOS_ActiveFeature. The per-module tool strip buttons
                // such as toolStripSaleGoods are not touched in this branch, so they keep whatever
                // Enabled state they already had.
                frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad0);
                frm.createSeriesToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.S);
                frm.createGroupToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.G);
                frm.createCategoryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
                frm.createItemToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.N);
                frm.createUOMToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.U);
                frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad1);
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad2);
                frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad1);
                frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad3);
                frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.Control | Keys.NumPad4);
                frm.billRefundToolStripMenuItem2.ShortcutKeys = (Keys.Control | Keys.R);
                frm.billSplitToolStripMenuItem3.ShortcutKeys = (Keys.Alt | Keys.S);
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad5);
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad6);
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad7);
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad8);
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.NumPad2);
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.Control | Keys.I);
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.R);
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.Alt | Keys.I);
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad9);
                frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.B);
            }
            else
            {
                
                // These six create-master shortcuts are restored for every non-Admin level without
                // any feature check.
                frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad0);
                frm.createSeriesToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.S);
                frm.createGroupToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.G);
                frm.createCategoryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
                frm.createItemToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.N);
                frm.createUOMToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.U);
                // Each of the eighteen module checks below reads Active for one fixed Module_Name,
                // so a non-Admin KEYADD makes eighteen round trips. A successful login runs KEYADD
                // twice, once in the branch and once in FormClosed, so 36 queries in all.
                string commandText = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";

                // No parameters are needed because the module name is fixed text. Fill opens and
                // closes con around each of these queries, as in the login lookup.
                da = new SqlDataAdapter(commandText, this.con);

                ds = new DataSet();
                da.Fill(ds);
                // A missing row counts as inactive: with no APOS_ActiveFeature row for the module,
                // the shortcut and its tool strip button are both turned off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The match is an ordinal comparison with the text True, so a stored 'true',
                    // '1' or 'Y' reads as inactive. If several rows share this Module_Name, only
                    // the first returned decides.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad1);
                        // The tool strip button follows the shortcut, so both keyboard and tool
                        // strip access to sales billing are on or off together.
                        frm.toolStripSaleGoods.Enabled = true;
                    }
                    else
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripSaleGoods.Enabled = false;
                    }
                }
                else
                {
                    frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripSaleGoods.Enabled = false;
                }
                // 'Goods Order' switches Ctrl+NumPad2 on goodsOrderToolStripMenuItem and
                // toolStripGoodsOrder together.
                string commandText1 = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(commandText1, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad2);
                        frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsOrder.Enabled = false;
                }
                // 'Sale Return' switches only the Alt+NumPad1 shortcut; no tool strip button is
                // changed for this module.
                string commandText2 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(commandText2, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad1);                      
                    }
                    else
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;

                    }
                }
                else
                {
                    frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                }
                // 'Bill Modification' switches the bill-modify shortcut Ctrl+NumPad3 together with
                // toolStripBillModify.
                string commandText3 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(commandText3, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad3);
                        frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripBillModify.Enabled = false;
                    }
                }
                else
                {
                    frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripBillModify.Enabled = false;
                }
                // 'Bill Operation' switches Ctrl+NumPad4 on billOperationToolStripMenuItem4
                // together with toolStripBillOperate.
                string commandText4 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(commandText4, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.Control | Keys.NumPad4);
                        frm.toolStripBillOperate.Enabled = true;
                    }
                    else
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                        frm.toolStripBillOperate.Enabled = false;
                    }
                }
                else
                {
                    frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                    frm.toolStripBillOperate.Enabled = false;
                }
                // 'Bill Refund' switches Ctrl+R on billRefundToolStripMenuItem2 together with
                // toolStripRefundBill.
                string commandText5 = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                da = new SqlDataAdapter(commandText5, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billRefundToolStripMenuItem2.ShortcutKeys = (Keys.Control | Keys.R);
                        frm.toolStripRefundBill.Enabled = true;
                    }
                    else
                    {
                        frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                        frm.toolStripRefundBill.Enabled = false;
                    }
                }
                else
                {
                   frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                    frm.toolStripRefundBill.Enabled = false;
                }
                // 'Bill Split' switches Alt+S on billSplitToolStripMenuItem3 together with
                // toolStripSplitBill.
                string commandText6 = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                da = new SqlDataAdapter(commandText6, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billSplitToolStripMenuItem3.ShortcutKeys = (Keys.Alt | Keys.S);
                        frm.toolStripSplitBill.Enabled = true;
                    }
                    else
                    {
                        frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                        frm.toolStripSplitBill.Enabled = false;
                    }
                }
                else
                {
                    frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                    frm.toolStripSplitBill.Enabled = false;
                }
                // 'Purchase Entry' switches Ctrl+NumPad5 together with toolStripGoodsPE.
                string commandText7 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(commandText7, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad5);
                        frm.toolStripGoodsPE.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPE.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPE.Enabled = false;
                }
                // 'Purchase Order' switches Ctrl+NumPad6 together with toolStripGoodsPO.
                string commandText8 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(commandText8, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad6);
                        frm.toolStripGoodsPO.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPO.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPO.Enabled = false;
                }
                // 'Wastage' switches Ctrl+NumPad7 together with toolStripGoodsWastage. It is the
                // last module here that also switches a tool strip button; the remaining checks
                // change shortcuts only.
                string commandText9 = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(commandText9, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad7);
                        frm.toolStripGoodsWastage.Enabled = true;
                    }
                    else
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsWastage.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsWastage.Enabled = false;
                }
                // Module_Name 'Return' is a different row from 'Sale Return' above; it controls
                // Ctrl+NumPad8 on the goods return item.
                string commandText10 = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(commandText10, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad8);
                    }
                    else
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                // 'Physical Stock' controls Alt+NumPad2 on goodsPhysicalStockToolStripMenuItem1.
                string commandText11 = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(commandText11, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.NumPad2);
                    }
                    else
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                string commandText12 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(commandText12, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.Control | Keys.I);
                    }
                    else
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                }
                // 'Transfer Receipt' controls Alt+R on transferReceiptToolStripMenuItem1.
                string commandText13 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(commandText13, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.R);
                    }
                    else
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                string commandText14 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(commandText14, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.Alt | Keys.I);
                    }
                    else
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                }
                // The module is named 'Customer Profile', but it controls Ctrl+NumPad9 on the
                // create-customer menu item.
                string commandText15 = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(commandText15, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad9);
                    }
                    else
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                     }
                }
                else
                {
                    frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                // 'Reprint Bill' controls Ctrl+P on reprintBillToolStripMenuItem.
                string commandText16 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(commandText16, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
                    }
                    else
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // 'BarCode Printing' controls Ctrl+B and is the last check. After it, all 24
                // shortcut items have been given a value again on the non-Admin path.
                string commandText17 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(commandText17, this.con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.B);
                    }
                    else
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                   
                }
                else
                {
                    frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
        }
    }
}
