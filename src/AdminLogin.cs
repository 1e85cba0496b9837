/*
 * Shows a supervisor login dialog that must be opened as an MDI child of the Login form, after
 * ULCode has given it the caller's user id, user level, company code and the name of the screen to
 * open. On load it disables the parent's menu strip and toolbar and blanks 24 menu shortcuts, and
 * KEYADD turns them back on either after a successful supervisor login or when the dialog is
 * closed. A login click looks up the stored password for the typed id within the company, among
 * accounts of level 'T' or 'Admin', and decrypts it with EDPassword. On a match it opens the
 * screen named by menuname as a sibling MDI child and hides itself. When KEYADD restores shortcuts
 * for a non-Admin caller, most of them come back only if the APOS_ActiveFeature table marks the
 * matching module active.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using POS.Class;
namespace POS
{
    public partial class AdminLogin : Form
    {

        /// <summary>
        /// Shared connection used by every adapter in button1_Click and KEYADD. The constructor
        /// replaces this first instance with one built from the DataLAccess connection string, so
        /// only that second object is ever used for queries.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Adapter and result set are fields rather than locals, and each lookup overwrites both
        /// with fresh objects. Code that reads ds therefore sees only the most recent query's
        /// result.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Used only in the constructor to obtain a connection string. This form opens its own
        /// SqlConnection instead of sharing dlac's.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// userid, userlevel, ccode and menuname are filled by ULCode and describe the caller, not
        /// the supervisor who logs in here. password receives the decrypted stored password from
        /// the last successful id lookup and keeps it after the lookup ends.
        /// </summary>
        public string userid, userlevel, ccode, menuname, password, getpwd;

        /// <summary>
        /// Delegate types declared for passing a name, or a name and id, to other code; this class
        /// itself does not invoke them.
        /// </summary>
        public delegate void delSName(string name);
        public delegate void delSNameUID(string name, string uid);

        #region Constructor
        /// <summary>
        /// Builds the connection before InitializeComponent, so the field is ready by the time any
        /// event handler wired up in the designer can run.
        /// </summary>
        public AdminLogin()
        {
            // CreateConnection has to come first, because the next line reads dlac.SqlCon and
            // needs the connection string it sets up.
            dlac.CreateConnection();
            // Only the connection string is copied, so closing this connection in button1_Click's
            // finally block does not touch dlac's own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region IsFormAlreadyOpen
        /// <summary>
        /// Walks Application.OpenForms and returns the first open form whose runtime type is
        /// exactly FormType, or null if there is none. The comparison uses GetType() ==, so a form
        /// of a derived type does not count as a match. Forms that have been hidden rather than
        /// closed, as this dialog is after a successful login, stay in OpenForms and are still
        /// found.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            // Reached only when no open form has the requested type, so callers must check for
            // null before using the result.
            return null;
        }
        #endregion

        #region WndProc
        /// <summary>
        /// Stops the user from moving the dialog while still passing every other window message to
        /// the base class. A drag on the title bar or Move on the system menu arrives as
        /// WM_SYSCOMMAND carrying SC_MOVE in WParam, and returning early here drops that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_SYSCOMMAND and SC_MOVE are the standard Win32 values for the system-command
            // message and its move request.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of a system-command WParam are used by Windows for its own
                    // purposes, so they are masked off before comparing. For example, a title-bar
                    // drag sends 0xF012, and 0xF012 & 0xFFF0 gives 0xF010, which equals SC_MOVE
                    // and is blocked.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    // Returning without calling base.WndProc means the move never starts. Other
                    // system commands such as close fall through to the base call below.
                    if (command == SC_MOVE)
                        return;
                    break;
            }
            // Every message other than a masked SC_MOVE, including all non-system-command
            // messages, gets default handling.
            base.WndProc(ref m);
        }
        #endregion

        #region ULCode
        /// <summary>
        /// Must be called before the dialog is used. menuname picks which screen button1_Click
        /// opens, ccode limits the password lookup to one company, and userlevel decides how KEYADD
        /// restores shortcuts. If menuname matches none of the names in button1_Click, a login
        /// click opens nothing.
        /// </summary>
        public void ULCode(string uid, string ulevel, string ccode, string menuname)
        {
            userid = uid;
            userlevel = ulevel;
            // this. is needed because the parameters ccode and menuname hide the fields of the
            // same name; without it the assignments would only write the parameters back to
            // themselves.
            this.ccode = ccode;
            this.menuname = menuname;
        }
        #endregion

        #region AdminLogin_Load
        /// <summary>
        /// The parent Login form whose menus and toolbar this dialog locks and unlocks. It is set
        /// in AdminLogin_Load, so KEYNONE and KEYADD must not run before the form has loaded.
        /// </summary>
        Login frm;
        /// <summary>
        /// Name handed to the opened screens through SNMDATA. button1_Click sets it to "Admin"
        /// before any branch runs.
        /// </summary>
        public string sname = "";
        /// <summary>
        /// Runs once when the form is first shown. It captures the MDI parent, locks the parent's
        /// navigation, then puts the cursor in the user id box.
        /// </summary>
        private void AdminLogin_Load(object sender, EventArgs e)
        {
            // The direct cast requires the dialog to have been given a Login form as its
            // MdiParent. Any other parent type throws InvalidCastException here, and with no
            // parent frm stays null, so KEYNONE fails on its first line.
            frm = (Login)this.MdiParent;
            // Locking happens on load so that, while the supervisor prompt is open, the operator
            // cannot reach other screens through the parent's menu, toolbar or keyboard shortcuts.
            KEYNONE();
            // Focus is set after the lock so that typing starts in the user id field, which has
            // TabIndex 1.
            txtUserID.Focus();
        }
        #endregion

        #region KEYNONE
        /// <summary>
        /// Disables the parent's main menu strip and toolbar and clears the shortcut of 24 menu
        /// items, the same items KEYADD later restores. Clearing the shortcuts matters as well as
        /// disabling the strip, so that no key combination opens another screen while this dialog
        /// is up.
        /// </summary>
        private void KEYNONE()
        {
            // MainMenuStrip is the Form property that points at the parent's main menu; disabling
            // it greys out the whole menu bar.
            frm.MainMenuStrip.Enabled = false;
            frm.toolStrip1.Enabled = false;
            // Keys.None removes the key combination entirely. KEYADD has to reassign the exact
            // combination again, because nothing here keeps the previous value.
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
        #endregion

        #region button1_Click
        /// <summary>
        /// Checks the supervisor credentials and, on success, opens the screen named by menuname.
        /// The flow is: look up the stored password for the typed id within company ccode, decrypt
        /// it, compare it with the typed password, then open the target form, restore the parent's
        /// navigation and hide this dialog. The 14 branches run the same query and differ only in
        /// which form they create and what they pass to it. Because menuname matches at most one of
        /// the distinct names, only one branch does any work per click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Set before the try so that every branch passes the same "Admin" name on to the
            // screen it opens.
            sname = "Admin";
            
            try
            {
                // menuname must match exactly, including case, the code and spaces, for example
                // "IM-Item Master". Any other text skips this branch.
                if (this.menuname == "IM-Item Master")
                {
                    // The user id matches either as stored in plain text or in its
                    // EDPassword-encrypted form, so rows kept either way are found. Only accounts
                    // of the caller's company with User_Level 'T' or 'Admin' qualify. The values
                    // are bound as parameters, not concatenated into the SQL text.
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    // The typed id is trimmed before binding, so "  ABC " is searched as "ABC",
                    // both as-is and after encryption on the next line.
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    // ccode comes from ULCode; a different company code makes an otherwise valid
                    // supervisor id return no rows.
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    // Fill opens the connection itself if it is closed and loads the rows into a
                    // table named AUTO_Login, which the next lines read by that name.
                    da.Fill(ds, "AUTO_Login");
                    // No matching row is reported as a wrong user id, whether the id does not
                    // exist, belongs to another company or has a different user level.
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        // Only the first returned row is used; the query has no ORDER BY, so if
                        // several rows match, which one is read depends on the database. The
                        // stored value is decrypted before comparing, so plain typed text can be
                        // checked against it.
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        // string.Equals is an ordinal, case-sensitive compare applied after
                        // trimming the typed text. For example, typed " Pass1 " becomes "Pass1"
                        // and matches only a stored value that decrypts to exactly "Pass1", not
                        // "pass1".
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            ItemMaster t = new ItemMaster();
                            // The new screen gets the same MDI parent as this dialog, so it opens
                            // inside the Login window next to it rather than as a free-standing
                            // window.
                            t.MdiParent = this.MdiParent;
                            t.Show();
                            // KEYADD runs before Hide and inside the try. If its feature queries
                            // throw, the catch below reports the error while the new screen is
                            // already open and this dialog is still visible.
                            KEYADD();
                            // The dialog is hidden, not closed, so FormClosed does not fire and
                            // KEYADD is not called a second time. The instance stays in
                            // Application.OpenForms.
                            this.Hide();
                        }
                        else
                        {
                            // A wrong password clears only the password box and keeps the user id,
                            // so the supervisor can retype just the password.
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        // An unknown id clears the id box and returns focus there; the password
                        // box keeps its text.
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
                // Same lookup as above; on success it opens POSBilling.
                if (this.menuname == "PB-POS Billing")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            POSBilling ps = new POSBilling();
                            // The billing screen is handed sname, which is always "Admin" at this
                            // point, before it is shown.
                            ps.SNMDATA(sname);
                            ps.MdiParent = this.MdiParent;
                            ps.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens SALERETURN and passes it sname.
                if (this.menuname == "SR-Sale Return")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            SALERETURN s = new SALERETURN();
                            s.SNMDATA(sname);
                            s.MdiParent = this.MdiParent;
                            s.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens CustomerProfile.
                if (this.menuname == "CP-Customer Profile")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            CustomerProfile cp = new CustomerProfile();
                            // The two-argument SNMDATA receives sname for both parameters, so the
                            // customer screen gets "Admin" twice.
                            cp.SNMDATA(sname, sname);
                            cp.MdiParent = this.MdiParent;
                            cp.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens Order_Booking without passing any name or
                // level.
                if (this.menuname == "OB-Order Booking")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            Order_Booking o = new Order_Booking();
                            o.MdiParent = this.MdiParent;
                            o.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens BillOperation without passing any name or
                // level.
                if (this.menuname == "BO-Bill Operation")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            BillOperation b = new BillOperation();
                            b.MdiParent = this.MdiParent;
                            b.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens BillModify with the supervisor name.
                if (this.menuname == "BE-Bill Edit")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            // Reassigns the value already set at the start of the click, so
                            // BillModify receives "Admin" just like the other screens that take
                            // sname.
                            sname = "Admin";
                            BillModify b = new BillModify();
                            b.SNMDATA(sname);
                            b.MdiParent = this.MdiParent;
                            b.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens Bill_Refund and passes it sname.
                if (this.menuname == "BR-Bill Refund")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            Bill_Refund b = new Bill_Refund();
                            b.SNMDATA(sname);
                            b.MdiParent = this.MdiParent;
                            b.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens BillSplit without passing any name or level.
                if (this.menuname == "BSP-Bill Split")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            BillSplit bs = new BillSplit();
                            bs.MdiParent = this.MdiParent;
                            bs.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens PurchaseOrder filling the parent's client area.
                if (this.menuname == "PO-Purchase Order")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            PurchaseOrder po = new PurchaseOrder();
                            // LevelDATA receives the userlevel and userid given to ULCode, that is
                            // the caller's, not the supervisor id typed in this dialog.
                            po.LevelDATA(userlevel, userid);
                            po.MdiParent = this.MdiParent;
                            // Docking to Fill makes the purchase order screen take the whole MDI
                            // client area; the other screens opened here keep their own size.
                            po.Dock = DockStyle.Fill;
                            po.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens PurchaseEntry with the caller's level and id.
                if (this.menuname == "PE-Purchase Entry")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            PurchaseEntry pe = new PurchaseEntry();
                            pe.LevelDATA(userlevel, userid);
                            pe.MdiParent = this.MdiParent;
                            pe.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens TransferIssue with the caller's level and id.
                if (this.menuname == "TI-Transfer Issue")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            TransferIssue ti = new TransferIssue();
                            ti.LevelDATA(userlevel, userid);
                            ti.MdiParent = this.MdiParent;
                            ti.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens Transfer_Receipt with the caller's level and
                // id.
                if (this.menuname == "TR-Transfer Receipt")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            Transfer_Receipt tr = new Transfer_Receipt();
                            tr.LevelDATA(userlevel, userid);
                            tr.MdiParent = this.MdiParent;
                            tr.Show();
                            KEYADD();
                            this.Hide();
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
                // Same lookup; on success it opens Transfer_Internal with the caller's level and
                // id.
                if (this.menuname == "TIN-Transfer Internal")
                {
                    string qry = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        this.password = EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(this.password))
                        {
                            Transfer_Internal tc = new Transfer_Internal();
                            tc.LevelDATA(userlevel, userid);
                            tc.MdiParent = this.MdiParent;
                            tc.Show();
                            KEYADD();
                            this.Hide();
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
            catch (SqlException sqle)
            {
                // Database errors from Fill, or from the feature queries in KEYADD, show the
                // server's message and leave both text boxes as they are, so the user can simply
                // retry.
                MessageBox.Show(sqle.Message, "Error 579", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                // Any other exception is reported as a wrong user id, which clears the id box. The
                // exception object itself is not shown or kept.
                ex.ToString();
                MessageBox.Show("Incorrect User Id");
                txtUserID.Text = "";
                txtUserID.Focus();
            }
            finally
            {
                // Runs on success, failure and exception alike. Fill already closes a connection
                // it opened itself, and closing an already-closed SqlConnection does not throw, so
                // this line is harmless in every case.
                con.Close();
            }
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Closing needs an OK in the confirmation box. Closing raises FormClosed, which calls
        /// KEYADD, so the parent's navigation is unlocked even though nobody logged in.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves the dialog open and the parent still locked.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion

        #region AdminLogin_KeyDown
        /// <summary>
        /// Needs KeyPreview, which the designer sets to true, so the form sees Enter and Escape
        /// before the focused text box or button does.
        /// </summary>
        private void AdminLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like Tab here: with the designer tab order it moves from user id to
            // password, then to the LOGIN button, then to CLOSE, wrapping back to the start after
            // the last stop.
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter from also reaching the focused control
                // after focus has moved.
                e.SuppressKeyPress = true;
                // The arguments are forward, tab stops only, include nested controls such as the
                // text boxes inside the group box, and wrap around at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the Close button and the toolbar Close
            // button.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
        #endregion

        #region AdminLogin_FormClosed
        /// <summary>
        /// Unlocks the parent's menu, toolbar and shortcuts whenever the dialog is really closed,
        /// whether from the Close button, the toolbar, Escape or the window's close box. A
        /// successful login only hides the dialog, so this does not fire on that path.
        /// </summary>
        private void AdminLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs against frm, which AdminLogin_Load set. KEYADD's feature queries are not inside
            // a try block, so any error they raise here goes straight to the caller of the event.
            KEYADD();
        }
        #endregion

        #region toolStripClose_Click
        /// <summary>
        /// Toolbar version of the Close button, with the same confirmation and the same KEYADD on
        /// close. The New, Alert and Print toolbar buttons have no click handlers wired up.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion        

        #region KEYADD
        /// <summary>
        /// Undoes KEYNONE. It always re-enables the parent's menu strip and toolbar. For a caller
        /// whose level is exactly "Admin" it restores all 24 shortcuts. For any other level it
        /// restores the six master-data shortcuts unconditionally and decides each remaining one
        /// from the APOS_ActiveFeature table. Each feature check runs its own query on the shared
        /// connection, on the UI thread, with no error handling here.
        /// </summary>
        private void KEYADD()
        {
            // The menu strip and toolbar as a whole are re-enabled first; individual toolbar
            // buttons are then adjusted below only for non-Admin callers.
            frm.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            // The compare is ordinal and case-sensitive, so a level of "admin" or "T" takes the
            // feature-checked path below.
            if (this.userlevel == "Admin")
            {
                // The Admin path sets shortcuts only and does not touch the individual toolbar
                // buttons, such as toolStripSaleGoods, so those keep whatever enabled state they
                // already had.
                frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad0));
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.S));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.G));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.C));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.N));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.U));
                frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad1));
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad2));
                frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys.Alt
                | Keys.NumPad1));
                frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad3));
                frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys.Control
                | Keys.NumPad4));
                frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys.Control
                | Keys.R));
                frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys.Alt
                | Keys.S));
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad5));
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad6));
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad7));
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys.Control
                | Keys.NumPad8));
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys.Alt
                | Keys.NumPad2));
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys.Control
                | Keys.I));
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys.Alt
                | Keys.R));
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys.Alt
                | Keys.I));
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys.Control
                | Keys.NumPad9));
                frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.P));
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.B));
            }
            else
            {
                // These six creation shortcuts come back for every non-Admin caller without any
                // feature check.
                frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.NumPad0));
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.S));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.G));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.C));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.N));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys.Control
                | Keys.U));
                // Each module's state is read from its own row, selected by a fixed module name.
                // From here on the same pattern repeats for each module: query, then set or clear
                // the shortcut, and for some modules also enable or disable the matching toolbar
                // button.
                string qry = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                // Fill without a table name puts the result in ds.Tables[0], which the checks
                // below read.
                da.Fill(ds);
                // A missing row counts as inactive: the else branch clears the shortcut and
                // disables the button, the same as an explicit non-"True" value.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read. A bit column comes back as a bool, whose
                    // ToString is "True" or "False". Any other text, including lower-case "true",
                    // and a NULL, which becomes an empty string, all count as inactive.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad1));
                        // Billing is one of the modules whose toolbar button follows the feature
                        // flag as well as its shortcut.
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
                // The query string is reused, but da and ds are replaced with new objects for
                // every module, so an earlier result never leaks into the next check.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad2));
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
                // Sale Return changes only its Alt+NumPad1 shortcut; no toolbar button is enabled
                // or disabled for it.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys.Alt
                        | Keys.NumPad1));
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
                // The table's module name 'Bill Modification' controls the billModify menu item
                // and the toolStripBillModify button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad3));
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
                // 'Bill Operation' controls Ctrl+NumPad4 and the toolStripBillOperate button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad4));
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
                // 'Bill Refund' controls Ctrl+R and the toolStripRefundBill button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys.Control
                        | Keys.R));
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
                // 'Bill Split' controls Alt+S and the toolStripSplitBill button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys.Alt
                        | Keys.S));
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
                // 'Purchase Entry' controls Ctrl+NumPad5 and the toolStripGoodsPE button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad5));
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
                // 'Purchase Order' controls Ctrl+NumPad6 and the toolStripGoodsPO button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad6));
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
                // 'Wastage' controls Ctrl+NumPad7 and the toolStripGoodsWastage button; it is the
                // last module that also switches a toolbar button.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad7));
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
                // From this module on, only shortcut keys change. 'Return' maps to the
                // goods-return menu item, not to Sale Return, which is checked separately above.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad8));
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
                // 'Physical Stock' controls Alt+NumPad2 on the physical stock menu item.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys.Alt
                        | Keys.NumPad2));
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
                qry = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys.Control
                        | Keys.I));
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
                qry = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys.Alt
                        | Keys.R));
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
                qry = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys.Alt
                        | Keys.I));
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
                // 'Customer Profile' controls Ctrl+NumPad9 on the create-customer menu item.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys.Control
                        | Keys.NumPad9));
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
                // 'Reprint Bill' controls Ctrl+P.
                qry = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.P));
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
                // 'BarCode Printing' is the last check and controls Ctrl+B. After it the non-Admin
                // path has set all 24 shortcuts, matching every item KEYNONE cleared.
                qry = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys.Control
                        | Keys.B));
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
        #endregion
    }
}
