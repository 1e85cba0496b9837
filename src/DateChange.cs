/*
 * Runs the day-end and running-date change dialog of the point-of-sale client, opened over a Login
 * owner whose title text carries the firm, the running date and the session. On load it parses
 * that title and reads this machine's Auto Backup, Active Backup and Day End attributes, the
 * session's running date and financial-year range, and the mail setup. Saving validates the picked
 * date and, if a web page can be fetched, copies licence-controlled settings from a second
 * database into local tables. It then writes a day-end marker to AUTO_DAYENDINFO, moves
 * AUTO_Session's running date, rolls stock opening balances forward, closes the marker and can
 * write a full database backup. The owner's menus and shortcuts are switched off while the dialog
 * is open and switched back on, by user level and active features, when it closes.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Most fields carry state from DateChange_Load into btnSave_Click and the helpers it calls, so
    /// those helpers are only meaningful after Load has parsed the owner title and read the session
    /// row.
    /// </summary>
    public class DateChange : Form
    {
        /// <summary>
        /// Running_Date from AUTO_Session as read at load. It is the DayEndDate key for every
        /// AUTO_DAYENDINFO read and write. It stays empty when no session row exists, and
        /// Convert.ToDateTime then throws inside those methods, where the error is caught and
        /// shown.
        /// </summary>
        public string currrunningdate = "";

        /// <summary>
        /// Connection to the second database built from DataMYSAccess; only CALLUPDATEVIAONLINE
        /// uses it, as the source of every remote PCSNP_* query.
        /// </summary>
        private SqlConnection mscon;

        /// <summary>
        /// SMO connection made in BACKUPDB from the server name and login that btnSave_Click takes
        /// from the main connection string.
        /// </summary>
        private Microsoft.SqlServer.Management.Common.ServerConnection conn;

        private Microsoft.SqlServer.Management.Smo.Server srv;

        /// <summary>
        /// Shared adapter that nearly every query replaces before use; a method must not expect it
        /// to still hold an earlier query once it has called another method.
        /// </summary>
        private SqlDataAdapter da;

        /// <summary>
        /// Adapter kept apart from da so that the later-date check does not overwrite the shared
        /// adapter.
        /// </summary>
        private SqlDataAdapter daGDATE;

        /// <summary>
        /// Shared command, rebuilt before every single statement; each statement runs on its own
        /// open and close of con.
        /// </summary>
        private SqlCommand cmd;

        /// <summary>
        /// cmdaspur through cmdasTIN each hold one of the eight AS* stored-procedure calls made by
        /// STOCK and are rebuilt on every run.
        /// </summary>
        private SqlCommand cmdaspur;

        private SqlCommand cmdasbill;

        private SqlCommand cmdascredit;

        private SqlCommand cmdaswastage;

        private SqlCommand cmdasreturn;

        private SqlCommand cmdasTIS;

        private SqlCommand cmdasTR;

        private SqlCommand cmdasTIN;

        /// <summary>
        /// Shared table. STOCK and CHILDSTOCK reassign it inside loops that enumerate an earlier
        /// table held in it, which works because each enumeration keeps the table it started with.
        /// </summary>
        private DataTable dt;

        private DataTable dtGDATE;

        private DataSet ds;

        /// <summary>
        /// Holds only the Running_Date re-read made in btnSave_Click, so it never disturbs ds.
        /// </summary>
        private DataSet dsRUNNINGDATE;

        private Backup bkp;

        /// <summary>
        /// Full path of the last backup file, made by BACKUPDB from directory, the database name
        /// and a timestamp.
        /// </summary>
        public string filedbbackupName = "";

        public string sZipFile = "";

        /// <summary>
        /// Running date parsed from the owner title at load. Previous and Next step from it,
        /// btnSave_Click compares the picked date with it, and the conditional AUTO_Session update
        /// uses it to match the stored running date.
        /// </summary>
        public string sdate;

        /// <summary>
        /// comname, comcode and userlevel are set only through CDData; comname serves as the Firm
        /// value in the AUTOENROLL lookup, while every other query uses firm.
        /// </summary>
        public string comname;

        public string comcode;

        /// <summary>
        /// Location of the PCS_INFO row with User_Level 'T'. It is the Location filter for every
        /// licence query in CALLUPDATEVIAONLINE and keeps its earlier value when no such row
        /// exists.
        /// </summary>
        public string comlocation;

        /// <summary>
        /// Trimmed picker text at the time of saving; it becomes the new Running_Date and goes into
        /// the rebuilt owner title.
        /// </summary>
        public string changedate;

        /// <summary>
        /// Active value of this machine's "Auto Backup" attribute; only the exact string "True"
        /// ticks the checkbox.
        /// </summary>
        public string bkcheck;

        public string connectionString;

        /// <summary>
        /// Active value of the "Active Backup" attribute; only "True" lets the user change the
        /// checkbox, and otherwise its loaded state cannot be altered.
        /// </summary>
        public string bkactive;

        /// <summary>
        /// servername, databaseName, dbuid and dbpwd are copied from the main connection string
        /// just before BACKUPDB runs and are empty until then.
        /// </summary>
        public string servername = "";

        public string databaseName = "";

        public string dbuid = "";

        public string dbpwd = "";

        /// <summary>
        /// Folder for the backup file. It is joined directly to the database name, so it needs a
        /// trailing separator, as the "D:\" default has.
        /// </summary>
        public string directory;

        /// <summary>
        /// Default location of the firm being processed in STOCK or CHILDSTOCK; a firm with no
        /// default row keeps the location of the previous one.
        /// </summary>
        public string defloc;

        /// <summary>
        /// demname, deds and dede hold MName, DayStart and DayEnd of the marker that
        /// CHECKSTARTDAYEND found, or empty strings when none exists; btnSave_Click picks its path
        /// from whether they are empty.
        /// </summary>
        public string demname = "";

        public string deds = "";

        public string dede = "";

        /// <summary>
        /// Session code taken from the owner title, in the form digits-dash-digits.
        /// </summary>
        public string session;

        /// <summary>
        /// Firm name taken from the owner title; it is the Firm filter for almost every query.
        /// </summary>
        public string firm;

        public string drive;

        /// <summary>
        /// Active value of the "Day End" attribute, or "False" when the row is missing. Only "True"
        /// lets btnSave_Click run the STOCK rollover.
        /// </summary>
        public string de;

        /// <summary>
        /// startdate and enddate are the financial-year bounds from the session row. They stay
        /// empty when no row exists, and DateTime.Parse on them in btnSave_Click then throws into
        /// that handler's general catch.
        /// </summary>
        public string startdate = "";

        public string enddate = "";

        /// <summary>
        /// sr, ipurtax and tax take Rate, Purchase_Tax and Tax of the current item in STOCK. An
        /// item with no APOS_Item_Master row reuses the values of the item before it.
        /// </summary>
        public string sr;

        public string ipurtax;

        public string tax;

        /// <summary>
        /// Machine name, which keys APOS_Attributes rows and the FTP lookup.
        /// </summary>
        public string mname;

        /// <summary>
        /// Licence number decrypted from AUTOENROLL and sent as LicenseNo in every remote query.
        /// </summary>
        public string autoenroll = "";

        /// <summary>
        /// Compared with "Admin" in KEYADD; any other value, null included, takes the
        /// feature-checked path.
        /// </summary>
        public string userlevel;

        /// <summary>
        /// seid, eid and epwd are filled from AUTO_MailSetup at load, with the sender password
        /// passed through EDMPassword.Decrypt.
        /// </summary>
        public string seid;

        public string eid;

        public string epwd;

        /// <summary>
        /// Licence flags decrypted from AUTOENROLL. Each is compared with the exact string "True"
        /// to decide whether its section of CALLUPDATEVIAONLINE runs, and the "False" defaults keep
        /// every section off when no enrolment row exists.
        /// </summary>
        public string lactivefeatures = "False";

        public string lactiveattributes = "False";

        public string lactiveinfo = "False";

        public string lactivedbconfig = "False";

        public string lactiveftpinfo = "False";

        public string lactiveseries = "False";

        public string lactivereferencesetup = "False";

        /// <summary>
        /// Title prefix read from the ini file at load and placed in front of the firm whenever the
        /// owner title is rebuilt.
        /// </summary>
        public string alogintext = "";

        /// <summary>
        /// Main local connection. Methods open it only around each non-query or reader and close it
        /// right away; adapters open and close it themselves during Fill.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// The owner Login form whose menu, toolbar and shortcuts KEYNONE and KEYADD switch off and
        /// on.
        /// </summary>
        private Login frm;

        /// <summary>
        /// count is the progress bar maximum and c2 the number of items processed so far during
        /// STOCK.
        /// </summary>
        private int count;

        private int c2;

        private IContainer components;

        private Label label1;

        private Button btnSave;

        private Button btnExit;

        private Button btnPrevious;

        private Button btnNext;

        private GroupBox groupBox1;

        private CheckBox chkAutoBackup;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripClose;

        private ToolStripButton toolStripNew;

        private ToolStripButton toolStripAlert;

        private ToolStripButton toolStripPrint;

        private ProgressBar progressBar1;

        private Label label2;

        /// <summary>
        /// Running-date picker. It is disabled and uses a custom dd/MM/yyyy format, so its value
        /// changes only through code: load, Previous, Next, or the reset after a refused change.
        /// </summary>
        private DateTimePicker dateGET;

        /// <summary>
        /// Reads the connection once from DataLAccess; con and connectionString both come from that
        /// one connection string.
        /// </summary>
        public DateChange()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            connectionString = dlac.SqlCon.ConnectionString;
            this.InitializeComponent();
        }

        /// <summary>
        /// Filters window messages so that the dialog cannot be moved.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // 274 is the Win32 WM_SYSCOMMAND message.
            if (msg == 274)
            {
                // The low four bits of a system command's WParam are reserved, so they are masked
                // off before the value is compared with SC_MOVE (61456). Returning without calling
                // the base handler drops the move request from both a title-bar drag and the
                // system menu; all other messages reach the base class.
                if ((m.WParam.ToInt32() & 65520) == 61456)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stores the company name, company code and user level. The caller should call it before
        /// showing the dialog: otherwise userlevel stays null, KEYADD treats the user as non-Admin,
        /// and the AUTOENROLL lookup gets a null firm.
        /// </summary>
        public void CDData(string date, string cname, string ccode, string lvl)
        {
            this.comname = cname;
            this.comcode = ccode;
            this.userlevel = lvl;
        }

        /// <summary>
        /// Sets up the dialog from the owner title and the database before the user acts;
        /// btnSave_Click depends on the fields filled here.
        /// </summary>
        private void DateChange_Load(object sender, EventArgs e)
        {
            // The cast requires the dialog to be shown with a Login owner; any other owner type
            // throws here.
            this.frm = (Login)base.Owner;
            // Locks the owner's menus at once; DateChange_FormClosed unlocks them on every close
            // path.
            this.KEYNONE();
            this.label2.Visible = false;
            this.progressBar1.Visible = false;
            string text = base.Owner.Text;
            // Takes the text from the second dash of the first "--" onward. For a title ending in
            // "--12-13" the input is "-12-13" and the regex below returns "12-13". With no "--",
            // IndexOf gives -1 and the whole title is searched.
            string input = text.Substring(text.IndexOf("--") + 1);
            Regex regex = new Regex("(\\d+)[-](\\d+)");
            Match match = regex.Match(input);
            this.session = match.Value;
            // Lazily captures the text between the first "->" and "-@-", which is the firm in the
            // title format that btnSave_Click writes.
            string input2 = "->(.*?)-@-";
            Match match2 = Regex.Match(text, input2);
            this.firm = match2.Groups[1].Value.Trim();
            this.mname = Environment.MachineName;
            // The first digits/digits/digits run in the title becomes sdate; in the rebuilt title
            // that is the running date placed after "Running Date ->".
            Regex regex2 = new Regex("(\\d+)[/](\\d+)[/](\\d+)");
            Match match3 = regex2.Match(text);
            this.sdate = match3.Value;
            // Shows the title date first; the Running_Date from the session row below replaces it
            // when such a row exists.
            this.dateGET.Text = this.sdate;
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
            sqlConnectionStringBuilder.ConnectionString = this.connectionString;
            try
            {
                // Settings come from an ini file at a fixed path. The lookups below share one try
                // block, so any failure shows an error and skips every later lookup in the block.
                POS.Class.IniFile iniFile = new POS.Class.IniFile("C:\\RENTARO\\BPLUS.ini");
                this.alogintext = iniFile.IniReadValue("BSET", "ALOGINTEXT");
                // First of three ATTRIBUTESRECORD calls that differ only in @Attributes. Each one
                // rebuilds cmd, da and ds, and Fill opens and closes con by itself.
                this.cmd = new SqlCommand("ATTRIBUTESRECORD", this.con);
                this.cmd.CommandType = CommandType.StoredProcedure;
                this.da = new SqlDataAdapter(this.cmd);
                this.da.SelectCommand.Parameters.AddWithValue("@Attributes", "Auto Backup");
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                // Only row 0 is read. A missing row and any Active value other than "True" both
                // leave auto backup unticked.
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.bkcheck = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (this.bkcheck == "True")
                    {
                        this.chkAutoBackup.Checked = true;
                    }
                    else
                    {
                        this.chkAutoBackup.Checked = false;
                    }
                }
                else
                {
                    this.chkAutoBackup.Checked = false;
                }
                this.cmd = new SqlCommand("ATTRIBUTESRECORD", this.con);
                this.cmd.CommandType = CommandType.StoredProcedure;
                this.da = new SqlDataAdapter(this.cmd);
                this.da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Backup");
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                // Decides whether the user may change the checkbox; a missing row disables it.
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.bkactive = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (this.bkactive == "True")
                    {
                        this.chkAutoBackup.Enabled = true;
                    }
                    else
                    {
                        this.chkAutoBackup.Enabled = false;
                    }
                }
                else
                {
                    this.chkAutoBackup.Enabled = false;
                }
                this.cmd = new SqlCommand("ATTRIBUTESRECORD", this.con);
                this.cmd.CommandType = CommandType.StoredProcedure;
                this.da = new SqlDataAdapter(this.cmd);
                this.da.SelectCommand.Parameters.AddWithValue("@Attributes", "Day End");
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                // Day End defaults to "False" when the attribute row is absent, which turns the
                // stock rollover off.
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.de = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.de = "False";
                }
                // Loads the running date and the financial-year bounds for this session and firm.
                // With no matching row, currrunningdate, startdate and enddate keep their empty
                // defaults.
                string selectCommandText = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Session");
                if (this.ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    this.currrunningdate = this.ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    // The picker now shows the stored running date, which may differ from sdate;
                    // Previous and Next still step from sdate.
                    this.dateGET.Text = this.ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    this.startdate = this.ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    this.enddate = this.ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }
                // Reads the firm's mail setup; only the first row is used and the stored password
                // is decrypted on reading.
                string selectCommandText2 = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText2, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_MailSetup");
                if (this.ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    this.eid = this.ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    this.epwd = POS.Class.EDMPassword.Decrypt(this.ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                    this.seid = this.ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                }
            }
            catch (SqlException ex)
            {
                // The form stays open after an error, with whatever fields were set before the
                // failing step.
                MessageBox.Show(ex.Message.ToString(), "Error - 190", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "Error - 194", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Close on a connection that is already closed does nothing, so this is harmless
                // after the adapter calls.
                this.con.Close();
            }
        }

        /// <summary>
        /// Brings licence-controlled configuration from the remote database into local tables. Each
        /// of five sections runs only when its decrypted flag is "True". Within a section, the
        /// local table is cleared and refilled only when the remote query returns at least one row,
        /// so an empty remote result keeps the local data. Each delete and insert runs as its own
        /// command with no transaction around it.
        /// </summary>
        private void CALLUPDATEVIAONLINE()
        {
            try
            {
                DataTable dataTable;
                DataMYSAccess dataMYSAccess = new DataMYSAccess();
                dataMYSAccess.CreateConnection();
                this.mscon = new SqlConnection(dataMYSAccess.SqlCon.ConnectionString);
                // Finds the location used to filter the enrolment and licence queries.
                string cmdText = "select Location from PCS_INFO where User_Level='T'";
                this.da = new SqlDataAdapter(cmdText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "PCS_INFO");
                if (this.ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    this.comlocation = this.ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }
                // Looks up this machine's enrolment for the location and comname, then decrypts
                // the licence number and the flags from it.
                string selectCommandText = "select Enroll_No,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.comname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTOENROLL");
                if (this.ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Enroll_No is decrypted with EDLicense and the flags with EDIActive. With no
                    // row, every flag keeps its previous value.
                    this.autoenroll = POS.Class.EDLicense.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                    this.lactivefeatures = POS.Class.EDIActive.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                    this.lactiveattributes = POS.Class.EDIActive.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["ActiveAttributes"].ToString());
                    this.lactiveinfo = POS.Class.EDIActive.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                    this.lactivedbconfig = POS.Class.EDIActive.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["ActiveDbConfig"].ToString());
                    this.lactiveftpinfo = POS.Class.EDIActive.Decrypt(this.ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                }
                // Replaces APOS_ActiveFeature with the licensed module list. KEYADD later reads
                // this table to decide which shortcuts and toolbar buttons a non-Admin user gets.
                if (this.lactivefeatures == "True")
                {
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", this.mscon);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@LicenseNo", this.autoenroll);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dataTable = new DataTable();
                    sqlDataAdapter.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        // Deletes every row, with no Firm filter, and re-inserts each one tagged
                        // with this firm.
                        string cmdText2 = "delete from APOS_ActiveFeature";
                        this.cmd = new SqlCommand(cmdText2, this.con);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        foreach (DataRow dataRow in DataTableExtensions.AsEnumerable(dataTable))
                        {
                            string cmdText3 = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                            this.cmd = new SqlCommand(cmdText3, this.con);
                            this.cmd.Parameters.AddWithValue("@Module_Name", dataRow["Module_Name"].ToString());
                            this.cmd.Parameters.AddWithValue("@Active", dataRow["Active"].ToString());
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                }
                // Copies the admin contact details, print text and password into the local Admin
                // rows. The password is encrypted with EDPassword before storage, and with several
                // remote rows the last one processed wins.
                if (this.lactiveinfo == "True")
                {
                    SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", this.mscon);
                    sqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    sqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@LicenseNo", this.autoenroll);
                    sqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    sqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dataTable = new DataTable();
                    sqlDataAdapter2.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dataRow2 in DataTableExtensions.AsEnumerable(dataTable))
                        {
                            string cmdText4 = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText = @CPrintText where User_Level='Admin'";
                            this.cmd = new SqlCommand(cmdText4, this.con);
                            this.cmd.Parameters.AddWithValue("@Office_PhoneNo", dataRow2["Office_PhoneNo"].ToString());
                            this.cmd.Parameters.AddWithValue("@Residence_PhoneNo", dataRow2["Residence_PhoneNo"].ToString());
                            this.cmd.Parameters.AddWithValue("@Supervisor_Password", POS.Class.EDPassword.Encrypt(dataRow2["AdminPwd"].ToString()));
                            this.cmd.Parameters.AddWithValue("@CPrintText", dataRow2["PrintText"].ToString());
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                            // Updates the stored Admin login so that it accepts the same password
                            // as PCS_INFO's supervisor password.
                            string cmdText5 = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                            this.cmd = new SqlCommand(cmdText5, this.con);
                            this.cmd.Parameters.AddWithValue("@User_Level", "Admin");
                            this.cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                            this.cmd.Parameters.AddWithValue("@User_Password", POS.Class.EDPassword.Encrypt(dataRow2["AdminPwd"].ToString()));
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                }
                // The FTP and backup settings are filtered by ServerName equal to this machine's
                // name, so each machine receives only its own row set.
                if (this.lactiveftpinfo == "True")
                {
                    SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", this.mscon);
                    sqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@ServerName", this.mname);
                    sqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    sqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@LicenseNo", this.autoenroll);
                    sqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    sqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dataTable = new DataTable();
                    sqlDataAdapter3.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        string cmdText6 = "delete from AUTO_FTPINFO";
                        this.cmd = new SqlCommand(cmdText6, this.con);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        foreach (DataRow dataRow3 in DataTableExtensions.AsEnumerable(dataTable))
                        {
                            // The parameters are bound by name, so the column order here may
                            // differ from the SELECT, as Active and BackupPath do.
                            string cmdText7 = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@BackupTime,@Active,@Location,@Session,@Firm)";
                            this.cmd = new SqlCommand(cmdText7, this.con);
                            this.cmd.Parameters.AddWithValue("@ServerName", dataRow3["ServerName"].ToString());
                            this.cmd.Parameters.AddWithValue("@UserId", dataRow3["UserId"].ToString());
                            // Credential and identifier fields are encrypted with EDLicense only
                            // when non-empty, so an empty remote value is stored as an empty
                            // string. Active is encrypted unconditionally.
                            this.cmd.Parameters.AddWithValue("@Password", (!string.IsNullOrEmpty(dataRow3["Password"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["Password"].ToString()) : dataRow3["Password"].ToString());
                            this.cmd.Parameters.AddWithValue("@DatabaseName", dataRow3["DatabaseName"].ToString());
                            this.cmd.Parameters.AddWithValue("@FtpHost", dataRow3["FtpHost"].ToString());
                            this.cmd.Parameters.AddWithValue("@FtpPath", dataRow3["FtpPath"].ToString());
                            this.cmd.Parameters.AddWithValue("@FtpUid", dataRow3["FtpUid"].ToString());
                            this.cmd.Parameters.AddWithValue("@FtpPwd", (!string.IsNullOrEmpty(dataRow3["FtpPwd"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["FtpPwd"].ToString()) : dataRow3["FtpPwd"].ToString());
                            this.cmd.Parameters.AddWithValue("@GDriveFolderId", (!string.IsNullOrEmpty(dataRow3["GDriveFolderId"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["GDriveFolderId"].ToString()) : dataRow3["GDriveFolderId"].ToString());
                            this.cmd.Parameters.AddWithValue("@OAuthClientId", (!string.IsNullOrEmpty(dataRow3["OAuthClientId"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["OAuthClientId"].ToString()) : dataRow3["OAuthClientId"].ToString());
                            this.cmd.Parameters.AddWithValue("@OAuthClientSecret", (!string.IsNullOrEmpty(dataRow3["OAuthClientSecret"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["OAuthClientSecret"].ToString()) : dataRow3["OAuthClientSecret"].ToString());
                            this.cmd.Parameters.AddWithValue("@ReceiverMailId", dataRow3["ReceiverMailId"].ToString());
                            this.cmd.Parameters.AddWithValue("@SenderMailId", dataRow3["SenderMailId"].ToString());
                            this.cmd.Parameters.AddWithValue("@SenderPassword", (!string.IsNullOrEmpty(dataRow3["SenderPassword"].ToString())) ? POS.Class.EDLicense.Encrypt(dataRow3["SenderPassword"].ToString()) : dataRow3["SenderPassword"].ToString());
                            this.cmd.Parameters.AddWithValue("@BackupPath", dataRow3["BackupPath"].ToString());
                            this.cmd.Parameters.AddWithValue("@BackupTime", dataRow3["BackupTime"].ToString());
                            this.cmd.Parameters.AddWithValue("@Active", POS.Class.EDLicense.Encrypt(dataRow3["Active"].ToString()));
                            this.cmd.Parameters.AddWithValue("@Location", dataRow3["Location"].ToString());
                            this.cmd.Parameters.AddWithValue("@Session", dataRow3["Session"].ToString());
                            this.cmd.Parameters.AddWithValue("@Firm", dataRow3["Firm"].ToString());
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                }
                // Refreshes this machine's attribute rows, which DateChange_Load reads through
                // ATTRIBUTESRECORD, for example Auto Backup and Day End.
                if (this.lactiveattributes == "True")
                {
                    SqlDataAdapter sqlDataAdapter4 = new SqlDataAdapter("select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", this.mscon);
                    sqlDataAdapter4.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    sqlDataAdapter4.SelectCommand.Parameters.AddWithValue("@LicenseNo", this.autoenroll);
                    sqlDataAdapter4.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                    sqlDataAdapter4.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    sqlDataAdapter4.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dataTable = new DataTable();
                    sqlDataAdapter4.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        // The delete is limited to this machine and firm, so attribute rows of
                        // other tills are kept.
                        string cmdText8 = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                        this.cmd = new SqlCommand(cmdText8, this.con);
                        this.cmd.Parameters.AddWithValue("@Machine_Name", this.mname);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        foreach (DataRow dataRow4 in DataTableExtensions.AsEnumerable(dataTable))
                        {
                            string cmdText9 = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            this.cmd = new SqlCommand(cmdText9, this.con);
                            this.cmd.Parameters.AddWithValue("@Attributes", dataRow4["Attributes"].ToString());
                            this.cmd.Parameters.AddWithValue("@Active", dataRow4["Active"].ToString());
                            this.cmd.Parameters.AddWithValue("@Machine_Name", this.mname);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                }
                // Replaces AUTO_DBConfig with the licensed totals and plan. Every value except
                // SESSION and FIRM is encrypted with EDLicense, and FIRM comes from the local
                // firm, not from the remote row.
                if (this.lactivedbconfig == "True")
                {
                    SqlDataAdapter sqlDataAdapter5 = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", this.mscon);
                    sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@LicenseNo", this.autoenroll);
                    sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dataTable = new DataTable();
                    sqlDataAdapter5.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        string cmdText10 = "delete from AUTO_DBConfig";
                        this.cmd = new SqlCommand(cmdText10, this.con);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        foreach (DataRow dataRow5 in DataTableExtensions.AsEnumerable(dataTable))
                        {
                            string cmdText11 = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                            this.cmd = new SqlCommand(cmdText11, this.con);
                            this.cmd.Parameters.AddWithValue("@TOTITEM", POS.Class.EDLicense.Encrypt(dataRow5["TOTITEM"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTEMP", POS.Class.EDLicense.Encrypt(dataRow5["TOTEMP"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTSUPP", POS.Class.EDLicense.Encrypt(dataRow5["TOTSUPP"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTCUST", POS.Class.EDLicense.Encrypt(dataRow5["TOTCUST"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTBILL", POS.Class.EDLicense.Encrypt(dataRow5["TOTBILL"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTSR", POS.Class.EDLicense.Encrypt(dataRow5["TOTSR"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTPUR", POS.Class.EDLicense.Encrypt(dataRow5["TOTPUR"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTWAST", POS.Class.EDLicense.Encrypt(dataRow5["TOTWAST"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTRETURN", POS.Class.EDLicense.Encrypt(dataRow5["TOTRETURN"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTTISSUE", POS.Class.EDLicense.Encrypt(dataRow5["TOTTISSUE"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTTRECEIPT", POS.Class.EDLicense.Encrypt(dataRow5["TOTTRECEIPT"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTTINTERNAL", POS.Class.EDLicense.Encrypt(dataRow5["TOTTINTERNAL"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTAR", POS.Class.EDLicense.Encrypt(dataRow5["TOTAR"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTAS", POS.Class.EDLicense.Encrypt(dataRow5["TOTAS"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTDB", POS.Class.EDLicense.Encrypt(dataRow5["TOTDB"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTORDER", POS.Class.EDLicense.Encrypt(dataRow5["TOTORDER"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTJOB", POS.Class.EDLicense.Encrypt(dataRow5["TOTJOB"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTPACKAGE", POS.Class.EDLicense.Encrypt(dataRow5["TOTPACKAGE"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTPOS", POS.Class.EDLicense.Encrypt(dataRow5["TOTPOS"].ToString()));
                            this.cmd.Parameters.AddWithValue("@TOTFIRM", POS.Class.EDLicense.Encrypt(dataRow5["TOTFIRM"].ToString()));
                            this.cmd.Parameters.AddWithValue("@PLANTYPE", POS.Class.EDLicense.Encrypt(dataRow5["PLANTYPE"].ToString()));
                            this.cmd.Parameters.AddWithValue("@DF", POS.Class.EDLicense.Encrypt(dataRow5["DF"].ToString()));
                            this.cmd.Parameters.AddWithValue("@SESSION", dataRow5["SESSION"].ToString());
                            this.cmd.Parameters.AddWithValue("@FIRM", this.firm);
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // The exception text is built and thrown away, so a failed sync stops quietly at
                // the failing step and btnSave_Click goes on with the day-end.
                ex.ToString();
            }
            catch (Exception ex2)
            {
                ex2.ToString();
            }
            finally
            {
                this.mscon.Close();
            }
        }

        /// <summary>
        /// Disables the owner's main menu and toolbar and clears these menu shortcuts so that no
        /// other screen can be opened while a date change runs; KEYADD sets the same items again.
        /// </summary>
        private void KEYNONE()
        {
            this.frm.MainMenuStrip.Enabled = false;
            this.frm.toolStrip1.Enabled = false;
            this.frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            this.frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            this.frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            this.frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        /// <summary>
        /// Always steps one day back from sdate, not from the picker value, so repeated clicks keep
        /// showing the same date. The result goes through the current culture's short date format
        /// and is parsed back by the picker.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            DateTime dateTime = DateTime.Parse(this.sdate);
            dateTime = dateTime.AddDays(-1.0);
            this.dateGET.Text = dateTime.ToShortDateString();
        }

        /// <summary>
        /// Steps one day forward from sdate. btnSave_Click still rejects the result when it is
        /// later than today.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            DateTime dateTime = DateTime.Parse(this.sdate);
            dateTime = dateTime.AddDays(1.0);
            this.dateGET.Text = dateTime.ToShortDateString();
        }

        /// <summary>
        /// Validates the picked date, then runs the day-end for it. A date before sdate needs no
        /// bills on sdate first; a date on or after sdate needs only the confirmation. Unless the
        /// user cancels, the optional backup runs at the end.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker normally always has text; this guard stops an empty value from
                // reaching DateTime.Parse.
                if (string.IsNullOrEmpty(this.dateGET.Text.Trim()))
                {
                    MessageBox.Show("Current Date field is Required");
                }
                else
                {
                    this.changedate = this.dateGET.Text.Trim();
                    DateTime dateTime = DateTime.Parse(this.changedate);
                    // Formatting and parsing today's short date gives today at midnight, so any
                    // picked date on today passes the next check.
                    DateTime dateTime2 = DateTime.Parse(DateTime.Today.ToShortDateString());
                    DateTime dateTime3 = DateTime.Parse(this.sdate);
                    // Checks run in this order: not after today, inside startdate..enddate
                    // inclusive, then no day-end record dated after the picked date. Only the
                    // first failing check is reported.
                    if (dateTime > dateTime2)
                    {
                        MessageBox.Show("Date Should be less or equal to System Date");
                    }
                    else if (dateTime < DateTime.Parse(this.startdate) || dateTime > DateTime.Parse(this.enddate))
                    {
                        MessageBox.Show("Date is out of range from financial year");
                    }
                    else if (this.DAYENDGREATERDATEALREADYEXIST())
                    {
                        MessageBox.Show("Software Running Date Should be greater than this date");
                    }
                    else
                    {
                        // Moving the running date back is refused when APOS_Billing has any bill
                        // dated sdate, the current running date, for this session and firm.
                        if (dateTime < dateTime3)
                        {
                            // ExecuteReader needs an open connection, unlike the adapter calls,
                            // which open it themselves.
                            this.con.Open();
                            string cmdText = "select Date from APOS_Billing where Date=@Date and Session=@Session and Firm=@Firm";
                            this.cmd = new SqlCommand(cmdText, this.con);
                            this.cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.sdate));
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            SqlDataReader sqlDataReader = null;
                            sqlDataReader = this.cmd.ExecuteReader();
                            bool flag = sqlDataReader != null && sqlDataReader.HasRows;
                            this.con.Close();
                            // A refused change resets the picker to sdate. No confirmation is
                            // asked, and control still reaches the backup step at the end of the
                            // handler.
                            if (flag)
                            {
                                MessageBox.Show("You can't change date. Bill No. already exist on this date");
                                this.dateGET.Text = this.sdate;
                            }
                            if (!flag)
                            {
                                DialogResult dialogResult = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dialogResult == DialogResult.OK)
                                {
                                    // The remote sync runs only when a web page can be fetched;
                                    // offline, the local configuration tables stay as they are.
                                    if (CheckInternetConnection())
                                    {
                                        this.CALLUPDATEVIAONLINE();
                                    }
                                    // Looks for a marker with DayEndDate equal to the current
                                    // running date and Date equal to the picked date.
                                    this.CHECKSTARTDAYEND();
                                    // A finished marker means this same change was already done,
                                    // by any machine. The owner title and menus are refreshed to
                                    // the picked date without touching stock again.
                                    if (!string.IsNullOrEmpty(this.demname) && !string.IsNullOrEmpty(this.dede))
                                    {
                                        string selectCommandText = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        this.da = new SqlDataAdapter(selectCommandText, this.con);
                                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                                        this.dsRUNNINGDATE = new DataSet();
                                        this.da.Fill(this.dsRUNNINGDATE, "AUTO_Session");
                                        if (this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                            // Rebuilds the owner title in the format that
                                            // DateChange_Load parses: the prefix, " -> ", firm,
                                            // "-@-Running Date ->", date, time, "--" and the
                                            // session. Changing this layout breaks those regexes
                                            // the next time the dialog opens.
                                            base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                            this.KEYADD();
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(this.demname) && string.IsNullOrEmpty(this.dede))
                                    {
                                        MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                    }
                                    else
                                    {
                                        // Both flags start true, so a skipped step does not count
                                        // as a failure for the steps that follow.
                                        bool dateUpdated = true, stocked = true;
                                        // The marker is written before the date moves, so another
                                        // machine checking at the same time sees this day-end as
                                        // in progress.
                                        this.STARTDAYEND();
                                        string selectCommandText2 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        this.da = new SqlDataAdapter(selectCommandText2, this.con);
                                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                                        this.dsRUNNINGDATE = new DataSet();
                                        this.da.Fill(this.dsRUNNINGDATE, "AUTO_Session");
                                        if (this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            // An empty stored running date is overwritten without
                                            // a condition.
                                            if (string.IsNullOrEmpty(this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                            {
                                                string cmdText2 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                                this.cmd = new SqlCommand(cmdText2, this.con);
                                                this.cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                                this.cmd.Parameters.AddWithValue("@Session", this.session);
                                                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                                this.con.Open();
                                                this.cmd.ExecuteNonQuery();
                                                this.con.Close();
                                                MessageBox.Show("Date Change Successfully");
                                                base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                            }
                                            else
                                            {
                                                // Changes the date only while the stored
                                                // Running_Date still equals sdate. If two tills both
                                                // load the same date, the first update matches one
                                                // row and the second matches none, so dateUpdated
                                                // becomes false on the second and its rollover is
                                                // skipped.
                                                string cmdText3 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                                this.cmd = new SqlCommand(cmdText3, this.con);
                                                this.cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                                this.cmd.Parameters.AddWithValue("@CurrRunning_Date", this.sdate);
                                                this.cmd.Parameters.AddWithValue("@Session", this.session);
                                                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                                this.con.Open();
                                                dateUpdated = this.cmd.ExecuteNonQuery() > 0;
                                                this.con.Close();
                                                if (dateUpdated)
                                                {
                                                    MessageBox.Show("Date Change Successfully");
                                                    base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Running Date was already changed on another machine");
                                                }
                                            }
                                        }
                                        // Stock rollover runs only when the "Day End" attribute
                                        // read at load is exactly "True". ENDDAYEND runs either
                                        // way, but not after a failed rollover.
                                        if (this.de == "True" && dateUpdated)
                                        {
                                            stocked = this.STOCK();
                                        }
                                        // Closes the marker written by STARTDAYEND. It matches on
                                        // this machine's name, so only the till that started the
                                        // day-end can finish it. A failed rollover leaves it open;
                                        // the running date has moved, so Date Change opened again
                                        // on that date runs the rollover for the same day.
                                        if (stocked)
                                        {
                                            this.ENDDAYEND();
                                        }
                                        // Hides the progress label and bar that STOCK makes
                                        // visible, whether it ran or not.
                                        this.progressBar1.Visible = false;
                                        this.label2.Visible = false;
                                    }
                                }
                                // Cancel returns at once and skips the backup as well.
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Picked date on or after sdate, equal to it included: no bill check,
                            // and otherwise the same steps and marker handling as the branch
                            // above.
                            DialogResult dialogResult2 = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (dialogResult2 == DialogResult.OK)
                            {
                                if (CheckInternetConnection())
                                {
                                    this.CALLUPDATEVIAONLINE();
                                }
                                this.CHECKSTARTDAYEND();
                                if (!string.IsNullOrEmpty(this.demname) && !string.IsNullOrEmpty(this.dede))
                                {
                                    string selectCommandText3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    this.da = new SqlDataAdapter(selectCommandText3, this.con);
                                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                                    this.dsRUNNINGDATE = new DataSet();
                                    this.da.Fill(this.dsRUNNINGDATE, "AUTO_Session");
                                    if (this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                        base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                        this.KEYADD();
                                    }
                                }
                                else if (!string.IsNullOrEmpty(this.demname) && string.IsNullOrEmpty(this.dede))
                                {
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {
                                    bool dateUpdated = true, stocked = true;
                                    this.STARTDAYEND();
                                    string selectCommandText4 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    this.da = new SqlDataAdapter(selectCommandText4, this.con);
                                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                                    this.dsRUNNINGDATE = new DataSet();
                                    this.da.Fill(this.dsRUNNINGDATE, "AUTO_Session");
                                    if (this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        if (string.IsNullOrEmpty(this.dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            string cmdText4 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            this.cmd = new SqlCommand(cmdText4, this.con);
                                            this.cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                            this.con.Open();
                                            this.cmd.ExecuteNonQuery();
                                            this.con.Close();
                                            MessageBox.Show("Date Change Successfully");
                                            base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                        }
                                        else
                                        {
                                            string cmdText5 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            this.cmd = new SqlCommand(cmdText5, this.con);
                                            this.cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            this.cmd.Parameters.AddWithValue("@CurrRunning_Date", this.sdate);
                                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                            this.con.Open();
                                            dateUpdated = this.cmd.ExecuteNonQuery() > 0;
                                            this.con.Close();
                                            if (dateUpdated)
                                            {
                                                MessageBox.Show("Date Change Successfully");
                                                base.Owner.Text = this.alogintext + " -> " + this.firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + this.session;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Running Date was already changed on another machine");
                                            }
                                        }
                                    }
                                    // Same gating as the earlier branch: rollover only when Day
                                    // End is "True" and the date really moved.
                                    if (this.de == "True" && dateUpdated)
                                    {
                                        stocked = this.STOCK();
                                    }
                                    // Same marker handling as the earlier branch: the day-end
                                    // closes only after a successful or skipped rollover.
                                    if (stocked)
                                    {
                                        this.ENDDAYEND();
                                    }
                                    this.progressBar1.Visible = false;
                                    this.label2.Visible = false;
                                }
                            }
                            // Cancel skips the backup as well.
                            if (dialogResult2 == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        // The backup folder comes from the first AUTO_Drive row and falls back to
                        // "D:\" when the table is empty.
                        string selectCommandText5 = "select Drive from AUTO_Drive";
                        this.da = new SqlDataAdapter(selectCommandText5, this.con);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds, "AUTO_Drive");
                        if (this.ds.Tables["AUTO_Drive"].Rows.Count > 0)
                        {
                            this.drive = this.ds.Tables["AUTO_Drive"].Rows[0]["Drive"].ToString();
                        }
                        else
                        {
                            this.drive = "D:\\";
                        }
                        // The backup runs only when the checkbox, set from the Auto Backup
                        // attribute at load, is still ticked.
                        if (this.chkAutoBackup.Checked)
                        {
                            this.directory = this.drive;
                            // Server, database and login for the backup come from the DataLAccess
                            // connection string.
                            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
                            sqlConnectionStringBuilder.ConnectionString = this.dlac.SqlCon.ConnectionString;
                            this.servername = sqlConnectionStringBuilder.DataSource;
                            this.databaseName = sqlConnectionStringBuilder.InitialCatalog;
                            this.dbuid = sqlConnectionStringBuilder.UserID;
                            this.dbpwd = sqlConnectionStringBuilder.Password;
                            // The folder must already exist; the code does not create it.
                            DirectoryInfo directoryInfo = new DirectoryInfo(this.directory);
                            if (!directoryInfo.Exists)
                            {
                                MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                            }
                            else
                            {
                                this.BACKUPDB();
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Exceptions that the called methods do not handle themselves, such as a date that
                // fails to parse or a failed AUTO_Session query, end here with the same message
                // whatever the cause.
                ex.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex2)
            {
                ex2.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Closes con in case an exception left it open, for example during ExecuteReader.
                this.con.Close();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes a full backup of the database through SMO. It must run after btnSave_Click has
        /// filled servername, dbuid, dbpwd, databaseName and directory. The path is sent to SQL
        /// Server, which writes the file on its own machine.
        /// </summary>
        public void BACKUPDB()
        {
            try
            {
                this.conn = new Microsoft.SqlServer.Management.Common.ServerConnection(this.servername, this.dbuid, this.dbpwd);
                this.srv = new Microsoft.SqlServer.Management.Smo.Server(this.conn);
                this.bkp = new Backup();
                // For directory "D:\" and database "POSDB" the file is "D:\POSDB" followed by the
                // 14-digit ddMMyyyyhhmmss stamp and ".bak"; hh is the 12-hour clock.
                this.filedbbackupName = this.directory + this.databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";
                this.bkp.Action = BackupActionType.Database;
                this.bkp.Database = this.databaseName;
                this.bkp.Devices.AddDevice(this.filedbbackupName, DeviceType.File);
                this.bkp.SqlBackup(this.srv);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception goes up to btnSave_Click's
                // handler.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rolls stock over for the day before the picker date. It first runs the AS* procedures
        /// for the firm's default location. Each item there is then recorded through IAUTOSTOCK as
        /// "OpnStock". Finally the current QOH becomes the new opening balance in
        /// APOS_PurchaseMaster and in each APOS_TempRate price row. Returns false when a step fails,
        /// after showing its error, so the caller leaves the day-end open.
        /// </summary>
        private bool STOCK()
        {
            try
            {
                // Stock is closed for the day before the picked date: picking day D rolls stock
                // for D-1. The short date string is parsed again with the current culture for each
                // procedure call.
                DateTime dateTime = DateTime.Parse(this.dateGET.Text.Trim());
                dateTime = dateTime.AddDays(-1.0);
                string text = dateTime.ToShortDateString();
                // The bar's maximum is the firm's item count over all locations. The loop below
                // counts only items at the default location, a subset of that count, so c2 stays
                // within the maximum.
                string cmdText = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                this.cmd = new SqlCommand(cmdText, this.con);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                this.con.Open();
                this.count = Convert.ToInt32(this.cmd.ExecuteScalar());
                this.con.Close();
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.count;
                this.c2 = 0;
                this.label2.Visible = true;
                this.progressBar1.Visible = true;
                // Walks AUTO_Firm rows whose Company_Name equals this firm, so normally one pass.
                string selectCommandText = "select Company_Name from AUTO_Firm where Company_Name=@Company_Name";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Company_Name", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                if (this.dt.Rows.Count > 0)
                {
                    // The enumeration keeps the firm table it started with, so reassigning this.dt
                    // at the item query further down does not change the rows this loop walks.
                    foreach (DataRow dataRow in DataTableExtensions.AsEnumerable(this.dt))
                    {
                        string selectCommandText2 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        this.da = new SqlDataAdapter(selectCommandText2, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.ds = new DataSet();
                        this.da.Fill(this.ds, "APOS_DefaultLocation");
                        // With no default location, defloc keeps its earlier value, possibly null,
                        // and the queries below run with it.
                        if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            this.defloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }
                        // The eight AS* procedures run one after another for the stock date and
                        // default location, each on its own open and close. Their @result outputs
                        // are not read, and the item query below runs only after all of them.
                        this.cmdasbill = new SqlCommand("ASBILL", this.con);
                        this.cmdasbill.CommandType = CommandType.StoredProcedure;
                        this.cmdasbill.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmdasbill.Parameters.AddWithValue("@Session", this.session);
                        this.cmdasbill.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdasbill.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdaspur = new SqlCommand("ASPURCHASE", this.con);
                        this.cmdaspur.CommandType = CommandType.StoredProcedure;
                        this.cmdaspur.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmdaspur.Parameters.AddWithValue("@Session", this.session);
                        this.cmdaspur.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(text));
                        this.cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdaspur.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdascredit = new SqlCommand("ASCREDIT", this.con);
                        this.cmdascredit.CommandType = CommandType.StoredProcedure;
                        this.cmdascredit.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmdascredit.Parameters.AddWithValue("@Session", this.session);
                        this.cmdascredit.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdascredit.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdasreturn = new SqlCommand("ASRETURN", this.con);
                        this.cmdasreturn.CommandType = CommandType.StoredProcedure;
                        // ASRETURN and ASWASTAGE take the location as @POS_Code and
                        // ASTRANSFERINTERNAL as @From_Location; each name must match its
                        // procedure's parameter.
                        this.cmdasreturn.Parameters.AddWithValue("@POS_Code", this.defloc);
                        this.cmdasreturn.Parameters.AddWithValue("@Session", this.session);
                        this.cmdasreturn.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdasreturn.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdaswastage = new SqlCommand("ASWASTAGE", this.con);
                        this.cmdaswastage.CommandType = CommandType.StoredProcedure;
                        this.cmdaswastage.Parameters.AddWithValue("@POS_Code", this.defloc);
                        this.cmdaswastage.Parameters.AddWithValue("@Session", this.session);
                        this.cmdaswastage.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdaswastage.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdasTIS = new SqlCommand("ASTRANSFERISSUE", this.con);
                        this.cmdasTIS.CommandType = CommandType.StoredProcedure;
                        this.cmdasTIS.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmdasTIS.Parameters.AddWithValue("@Session", this.session);
                        this.cmdasTIS.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdasTIS.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", this.con);
                        this.cmdasTR.CommandType = CommandType.StoredProcedure;
                        this.cmdasTR.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmdasTR.Parameters.AddWithValue("@Session", this.session);
                        this.cmdasTR.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdasTR.ExecuteNonQuery();
                        this.con.Close();
                        this.cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", this.con);
                        this.cmdasTIN.CommandType = CommandType.StoredProcedure;
                        this.cmdasTIN.Parameters.AddWithValue("@From_Location", this.defloc);
                        this.cmdasTIN.Parameters.AddWithValue("@Session", this.session);
                        this.cmdasTIN.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(text));
                        this.cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        this.con.Open();
                        this.cmdasTIN.ExecuteNonQuery();
                        this.con.Close();
                        // Reads each item's opening balance, QOH, FQOH, MRP and cost at the
                        // default location after the AS* procedures have run.
                        string selectCommandText3 = "select Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Location=@Location and Firm=@Firm ";
                        this.da = new SqlDataAdapter(selectCommandText3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        if (this.dt.Rows.Count > 0)
                        {
                            // This loop keeps the purchase-master table even though this.dt is
                            // replaced by the APOS_TempRate query inside it.
                            foreach (DataRow dataRow2 in DataTableExtensions.AsEnumerable(this.dt))
                            {
                                this.c2++;
                                this.label2.Text = dataRow2["Item_Description"].ToString();
                                string selectCommandText4 = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                this.da = new SqlDataAdapter(selectCommandText4, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataRow2["Item_Code"].ToString());
                                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                this.ds = new DataSet();
                                this.da.Fill(this.ds);
                                // Only the first APOS_Item_Master row is used for rate and taxes.
                                if (this.ds.Tables[0].Rows.Count > 0)
                                {
                                    this.sr = this.ds.Tables[0].Rows[0]["Rate"].ToString();
                                    this.ipurtax = this.ds.Tables[0].Rows[0]["Purchase_Tax"].ToString();
                                    this.tax = this.ds.Tables[0].Rows[0]["Tax"].ToString();
                                }
                                // Records the item for the stock date as "OpnStock", passing the
                                // old Opening_Balance as @OpnBal and QOH and FQOH as the closing
                                // balances.
                                this.cmd = new SqlCommand("IAUTOSTOCK", this.con);
                                this.cmd.CommandType = CommandType.StoredProcedure;
                                this.cmd.Parameters.AddWithValue("@Item_Code", dataRow2["Item_Code"].ToString());
                                this.cmd.Parameters.AddWithValue("@Item_Description", dataRow2["Item_Description"].ToString());
                                this.cmd.Parameters.AddWithValue("@UOM", dataRow2["UOM"].ToString());
                                this.cmd.Parameters.AddWithValue("@OpnBal", dataRow2["Opening_Balance"].ToString());
                                this.cmd.Parameters.AddWithValue("@ClsQOHBal", dataRow2["QOH"].ToString());
                                this.cmd.Parameters.AddWithValue("@ClsFQOHBal", dataRow2["FQOH"].ToString());
                                this.cmd.Parameters.AddWithValue("@MRP", dataRow2["MRP"].ToString());
                                this.cmd.Parameters.AddWithValue("@StockRate", this.sr);
                                this.cmd.Parameters.AddWithValue("@StockTax", this.tax);
                                this.cmd.Parameters.AddWithValue("@StockPCost", dataRow2["Purchase_Cost"].ToString());
                                this.cmd.Parameters.AddWithValue("@StockPTax", this.ipurtax);
                                this.cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(text));
                                this.cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                                this.cmd.Parameters.AddWithValue("@Session", this.session);
                                this.cmd.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                this.con.Open();
                                this.cmd.ExecuteNonQuery();
                                this.con.Close();
                                // The QOH read above becomes the new opening balance. With
                                // Opening_Balance 10 and QOH 14, IAUTOSTOCK receives 10 and 14,
                                // and Opening_Balance then becomes 14.
                                string cmdText2 = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                this.cmd = new SqlCommand(cmdText2, this.con);
                                this.cmd.Parameters.AddWithValue("@Opening_Balance", dataRow2["QOH"].ToString());
                                this.cmd.Parameters.AddWithValue("@Item_Code", dataRow2["Item_Code"].ToString());
                                this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                                this.cmd.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                this.con.Open();
                                this.cmd.ExecuteNonQuery();
                                this.con.Close();
                                // Each APOS_TempRate row of the item, one per MRP, gets its own
                                // QOH as Opn_Bal, matched on Item_Code and MRP.
                                string selectCommandText5 = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                this.da = new SqlDataAdapter(selectCommandText5, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataRow2["Item_Code"].ToString());
                                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                this.dt = new DataTable();
                                this.da.Fill(this.dt);
                                if (this.dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dataRow3 in DataTableExtensions.AsEnumerable(this.dt))
                                    {
                                        string cmdText3 = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        this.cmd = new SqlCommand(cmdText3, this.con);
                                        this.cmd.Parameters.AddWithValue("@Opn_Bal", dataRow3["QOH"].ToString());
                                        this.cmd.Parameters.AddWithValue("@Item_Code", dataRow3["Item_Code"].ToString());
                                        this.cmd.Parameters.AddWithValue("@MRP", dataRow3["MRP"].ToString());
                                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                                        this.cmd.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                        this.con.Open();
                                        this.cmd.ExecuteNonQuery();
                                        this.con.Close();
                                    }
                                }
                                // c2 was raised once per item, so the bar shows items processed.
                                this.progressBar1.Value = this.c2;
                            }
                        }
                    }
                }
                // Shown once, after every firm and item is done.
                MessageBox.Show("DAY END SUCCSSFULLY");
                return true;
            }
            catch (SqlException ex)
            {
                // Each update has already committed on its own, so items handled before the
                // failure keep their new opening balances while later items keep the old ones.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString());
            }
            finally
            {
                this.con.Close();
            }
            return false;
        }

        /// <summary>
        /// For every firm in AUTO_FIRM, sets each child item's Opening_Balance at the firm's
        /// default location to its QOH. The firm loop keeps its own table although this.dt is
        /// replaced inside it, and any exception is discarded after the updates made so far.
        /// </summary>
        private void CHILDSTOCK()
        {
            try
            {
                string selectCommandText = "select * from AUTO_FIRM";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                if (this.dt.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in DataTableExtensions.AsEnumerable(this.dt))
                    {
                        string selectCommandText2 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        this.da = new SqlDataAdapter(selectCommandText2, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.ds = new DataSet();
                        this.da.Fill(this.ds, "APOS_DefaultLocation");
                        if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            this.defloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }
                        string selectCommandText3 = "select Child_ItemCode,Child_Item,QOH from AUTO_CHILDITEM where Location=@Location and Firm=@Firm";
                        this.da = new SqlDataAdapter(selectCommandText3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        if (this.dt.Rows.Count > 0)
                        {
                            foreach (DataRow dataRow2 in DataTableExtensions.AsEnumerable(this.dt))
                            {
                                string cmdText = "update AUTO_ChildItem set Opening_Balance=@Opening_Balance where Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Location=@Location and Firm=@Firm";
                                this.cmd = new SqlCommand(cmdText, this.con);
                                this.cmd.Parameters.AddWithValue("@Opening_Balance", dataRow2["QOH"].ToString());
                                this.cmd.Parameters.AddWithValue("@Child_ItemCode", dataRow2["Child_ItemCode"].ToString());
                                this.cmd.Parameters.AddWithValue("@Child_Item", dataRow2["Child_Item"].ToString());
                                this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                                this.cmd.Parameters.AddWithValue("@Firm", dataRow["Company_Name"].ToString());
                                this.con.Open();
                                this.cmd.ExecuteNonQuery();
                                this.con.Close();
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex2)
            {
                ex2.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Returns true when AUTO_DAYENDINFO has a record for this session and firm dated strictly
        /// after the picked date. With records on D and D+2, picking D+1 gives true and picking D+2
        /// gives false.
        /// </summary>
        private bool DAYENDGREATERDATEALREADYEXIST()
        {
            bool result;
            try
            {
                string selectCommandText = "select Date from AUTO_DAYENDINFO where Date>@Date and Session=@Session and Firm=@Firm";
                this.daGDATE = new SqlDataAdapter(selectCommandText, this.con);
                this.daGDATE.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.dateGET.Text));
                this.daGDATE.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.daGDATE.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dtGDATE = new DataTable();
                this.daGDATE.Fill(this.dtGDATE);
                if (this.dtGDATE.Rows.Count > 0)
                {
                    result = true;
                    return result;
                }
                result = false;
                return result;
            }
            catch (SqlException)
            {
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Loads the marker for the current running date and the picked date into demname, deds and
        /// dede, using the first row only. No row clears all three, and an exception keeps their
        /// previous values.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string selectCommandText = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.dateGET.Text));
                this.da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(this.currrunningdate));
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_DAYENDINFO");
                if (this.ds.Tables["AUTO_DAYENDINFO"].Rows.Count > 0)
                {
                    this.demname = this.ds.Tables["AUTO_DAYENDINFO"].Rows[0]["MName"].ToString();
                    this.deds = this.ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayStart"].ToString();
                    this.dede = this.ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayEnd"].ToString();
                }
                else
                {
                    this.demname = "";
                    this.deds = "";
                    this.dede = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1188", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR - 1192", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Inserts the start marker with this machine's name, a 12-hour time string and DayStart
        /// "Y". DayEnd is not written here; until ENDDAYEND sets it, a NULL DayEnd reads back as an
        /// empty string in CHECKSTARTDAYEND, which is why another machine sees the day-end as in
        /// progress.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string cmdText = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                this.cmd = new SqlCommand(cmdText, this.con);
                this.cmd.Parameters.AddWithValue("@MName", Environment.MachineName);
                // currrunningdate and the picker text must still equal their values at this point
                // when ENDDAYEND runs, or its update finds no marker.
                this.cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(this.currrunningdate));
                this.cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.dateGET.Text));
                this.cmd.Parameters.AddWithValue("@StartTime", DateTime.Now.ToString("hh:mm:ss tt"));
                this.cmd.Parameters.AddWithValue("@DayStart", "Y");
                this.cmd.Parameters.AddWithValue("@Session", this.session);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1031", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR - 1035", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Sets EndTime and DayEnd "Y" on the marker. It also matches MName against this machine,
        /// so a marker started elsewhere is not changed.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                string cmdText = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                this.cmd = new SqlCommand(cmdText, this.con);
                this.cmd.Parameters.AddWithValue("@MName", Environment.MachineName);
                this.cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(this.currrunningdate));
                this.cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.dateGET.Text));
                this.cmd.Parameters.AddWithValue("@EndTime", DateTime.Now.ToString("hh:mm:ss tt"));
                this.cmd.Parameters.AddWithValue("@DayEnd", "Y");
                this.cmd.Parameters.AddWithValue("@Session", this.session);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1251", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR - 1255", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Closing after confirmation raises FormClosed, which restores the owner's menus.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Every close path, whether button, toolbar, Escape or the window itself, re-enables the
        /// owner's menus and shortcuts here.
        /// </summary>
        private void DateChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.KEYADD();
        }

        /// <summary>
        /// Marks every key press as handled, which throws away the typed character.
        /// </summary>
        private void dateGET_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        /// <summary>
        /// The form receives keys before the focused control because KeyPreview is set, so Escape
        /// works anywhere in the dialog.
        /// </summary>
        private void DateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return;
            }
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Returns true when a fixed web address can be opened and false on any exception. It
        /// blocks the calling thread until the request succeeds or fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            bool result;
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    // The response stream is opened only to show that it can be reached and is
                    // disposed without being read.
                    using (webClient.OpenRead("http://www.google.com"))
                    {
                        result = true;
                        return result;
                    }
                }
            }
            catch
            {
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Re-enables the owner's main menu and toolbar and sets the shortcuts again. Admin gets
        /// every shortcut. Other users always get the five setup shortcuts, and each remaining
        /// module depends on its APOS_ActiveFeature row. No exception is caught here, so a failed
        /// query goes up to the caller.
        /// </summary>
        private void KEYADD()
        {
            this.frm.MainMenuStrip.Enabled = true;
            this.frm.toolStrip1.Enabled = true;
            // The Admin path sets only shortcuts and leaves the toolbar buttons' Enabled state
            // unchanged.
            if (this.userlevel == "Admin")
            {
                this.frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.NumPad0 | Keys.Control);
                this.frm.createSeriesToolStripMenuItem.ShortcutKeys = (Keys.S | Keys.Control);
                this.frm.createGroupToolStripMenuItem.ShortcutKeys = (Keys.G | Keys.Control);
                this.frm.createCategoryToolStripMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
                this.frm.createItemToolStripMenuItem.ShortcutKeys = (Keys.N | Keys.Control);
                this.frm.createUOMToolStripMenuItem.ShortcutKeys = (Keys.U | Keys.Control);
                this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = (Keys.NumPad1 | Keys.Control);
                this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.NumPad2 | Keys.Control);
                this.frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.NumPad1 | Keys.Alt);
                this.frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.NumPad3 | Keys.Control);
                this.frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.NumPad4 | Keys.Control);
                this.frm.billRefundToolStripMenuItem2.ShortcutKeys = (Keys.R | Keys.Control);
                this.frm.billSplitToolStripMenuItem3.ShortcutKeys = (Keys.S | Keys.Alt);
                this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.NumPad5 | Keys.Control);
                this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.NumPad6 | Keys.Control);
                this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.NumPad7 | Keys.Control);
                this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.NumPad8 | Keys.Control);
                this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.NumPad2 | Keys.Alt);
                this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.I | Keys.Control);
                this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.R | Keys.Alt);
                this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.I | Keys.Alt);
                this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.NumPad9 | Keys.Control);
                this.frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Control);
                this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.B | Keys.Control);
                return;
            }
            this.frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.NumPad0 | Keys.Control);
            this.frm.createSeriesToolStripMenuItem.ShortcutKeys = (Keys.S | Keys.Control);
            this.frm.createGroupToolStripMenuItem.ShortcutKeys = (Keys.G | Keys.Control);
            this.frm.createCategoryToolStripMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
            this.frm.createUOMToolStripMenuItem.ShortcutKeys = (Keys.U | Keys.Control);
            // Each module is looked up by its exact Module_Name with no Firm filter. Active must
            // equal "True" exactly, compared case-sensitively, and a missing row disables the
            // module the same way "False" does.
            string selectCommandText = "select Active from APOS_ActiveFeature where Module_Name='Item Master'";
            this.da = new SqlDataAdapter(selectCommandText, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.createItemToolStripMenuItem.ShortcutKeys = (Keys.N | Keys.Control);
                    this.frm.toolStripItem.Enabled = true;
                }
                else
                {
                    this.frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripItem.Enabled = false;
                }
            }
            else
            {
                this.frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripItem.Enabled = false;
            }
            string selectCommandText2 = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
            this.da = new SqlDataAdapter(selectCommandText2, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = (Keys.NumPad1 | Keys.Control);
                    this.frm.toolStripSaleGoods.Enabled = true;
                }
                else
                {
                    this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripSaleGoods.Enabled = false;
                }
            }
            else
            {
                this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripSaleGoods.Enabled = false;
            }
            string selectCommandText3 = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
            this.da = new SqlDataAdapter(selectCommandText3, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.NumPad2 | Keys.Control);
                    this.frm.toolStripGoodsOrder.Enabled = true;
                }
                else
                {
                    this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripGoodsOrder.Enabled = false;
                }
            }
            else
            {
                this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripGoodsOrder.Enabled = false;
            }
            // Sale Return, Return, Physical Stock, the three transfers, Customer Profile, Reprint
            // Bill and BarCode Printing control only a shortcut and no toolbar button.
            string selectCommandText4 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
            this.da = new SqlDataAdapter(selectCommandText4, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.NumPad1 | Keys.Alt);
                }
                else
                {
                    this.frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            }
            string selectCommandText5 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
            this.da = new SqlDataAdapter(selectCommandText5, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.NumPad3 | Keys.Control);
                    this.frm.toolStripBillModify.Enabled = true;
                }
                else
                {
                    this.frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripBillModify.Enabled = false;
                }
            }
            else
            {
                this.frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripBillModify.Enabled = false;
            }
            string selectCommandText6 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
            this.da = new SqlDataAdapter(selectCommandText6, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.NumPad4 | Keys.Control);
                    this.frm.toolStripBillOperate.Enabled = true;
                }
                else
                {
                    this.frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                    this.frm.toolStripBillOperate.Enabled = false;
                }
            }
            else
            {
                this.frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                this.frm.toolStripBillOperate.Enabled = false;
            }
            string selectCommandText7 = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
            this.da = new SqlDataAdapter(selectCommandText7, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.billRefundToolStripMenuItem2.ShortcutKeys = (Keys.R | Keys.Control);
                    this.frm.toolStripRefundBill.Enabled = true;
                }
                else
                {
                    this.frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                    this.frm.toolStripRefundBill.Enabled = false;
                }
            }
            else
            {
                this.frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                this.frm.toolStripRefundBill.Enabled = false;
            }
            string selectCommandText8 = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
            this.da = new SqlDataAdapter(selectCommandText8, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.billSplitToolStripMenuItem3.ShortcutKeys = (Keys.S | Keys.Alt);
                    this.frm.toolStripSplitBill.Enabled = true;
                }
                else
                {
                    this.frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                    this.frm.toolStripSplitBill.Enabled = false;
                }
            }
            else
            {
                this.frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                this.frm.toolStripSplitBill.Enabled = false;
            }
            string selectCommandText9 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
            this.da = new SqlDataAdapter(selectCommandText9, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.NumPad5 | Keys.Control);
                    this.frm.toolStripGoodsPE.Enabled = true;
                }
                else
                {
                    this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripGoodsPE.Enabled = false;
                }
            }
            else
            {
                this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripGoodsPE.Enabled = false;
            }
            string selectCommandText10 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
            this.da = new SqlDataAdapter(selectCommandText10, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.NumPad6 | Keys.Control);
                    this.frm.toolStripGoodsPO.Enabled = true;
                }
                else
                {
                    this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripGoodsPO.Enabled = false;
                }
            }
            else
            {
                this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripGoodsPO.Enabled = false;
            }
            string selectCommandText11 = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
            this.da = new SqlDataAdapter(selectCommandText11, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.NumPad7 | Keys.Control);
                    this.frm.toolStripGoodsWastage.Enabled = true;
                }
                else
                {
                    this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    this.frm.toolStripGoodsWastage.Enabled = false;
                }
            }
            else
            {
                this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                this.frm.toolStripGoodsWastage.Enabled = false;
            }
            string selectCommandText12 = "select Active from APOS_ActiveFeature where Module_Name='Return'";
            this.da = new SqlDataAdapter(selectCommandText12, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.NumPad8 | Keys.Control);
                }
                else
                {
                    this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            }
            string selectCommandText13 = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
            this.da = new SqlDataAdapter(selectCommandText13, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.NumPad2 | Keys.Alt);
                }
                else
                {
                    this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            }
            string selectCommandText14 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
            this.da = new SqlDataAdapter(selectCommandText14, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.I | Keys.Control);
                }
                else
                {
                    this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            }
            string selectCommandText15 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
            this.da = new SqlDataAdapter(selectCommandText15, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.R | Keys.Alt);
                }
                else
                {
                    this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            }
            string selectCommandText16 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
            this.da = new SqlDataAdapter(selectCommandText16, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.I | Keys.Alt);
                }
                else
                {
                    this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            }
            string selectCommandText17 = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
            this.da = new SqlDataAdapter(selectCommandText17, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.NumPad9 | Keys.Control);
                }
                else
                {
                    this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            }
            string selectCommandText18 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
            this.da = new SqlDataAdapter(selectCommandText18, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Control);
                }
                else
                {
                    this.frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
            else
            {
                this.frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            }
            string selectCommandText19 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
            this.da = new SqlDataAdapter(selectCommandText19, this.con);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                if (this.ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                {
                    this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.B | Keys.Control);
                    // Both returns end the method, since this is the last module checked.
                    return;
                }
                this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                return;
            }
            else
            {
                this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// Disposes the designer components container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog's controls and wires the Save, Close, Previous, Next and toolbar Close
        /// clicks as well as the form's Load, KeyDown and FormClosed events. The picker is disabled
        /// with a custom dd/MM/yyyy format, and KeyPreview is turned on so that DateChange_KeyDown
        /// sees Escape.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DateChange));
            this.label1 = new Label();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.groupBox1 = new GroupBox();
            this.dateGET = new DateTimePicker();
            this.chkAutoBackup = new CheckBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.progressBar1 = new ProgressBar();
            this.label2 = new Label();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(5, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "CURRENT DATE";
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = Color.Black;
            this.btnSave.Image = POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(165, 162);
            this.btnSave.Margin = new Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 45);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.BackColor = SystemColors.ButtonHighlight;
            this.btnExit.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnExit.ForeColor = Color.Black;
            this.btnExit.Image = POS.Properties.Resources.close_icon;
            this.btnExit.ImageAlign = ContentAlignment.TopCenter;
            this.btnExit.Location = new Point(249, 162);
            this.btnExit.Margin = new Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 45);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "CLOSE";
            this.btnExit.TextAlign = ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnPrevious.BackColor = SystemColors.ButtonHighlight;
            this.btnPrevious.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = Color.Black;
            this.btnPrevious.Location = new Point(278, 21);
            this.btnPrevious.Margin = new Padding(3, 4, 3, 4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(92, 39);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Text = "<< Previous";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.btnNext.BackColor = SystemColors.ButtonHighlight;
            this.btnNext.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = Color.Black;
            this.btnNext.Location = new Point(278, 59);
            this.btnNext.Margin = new Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(92, 39);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = ">> Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.groupBox1.Controls.Add(this.dateGET);
            this.groupBox1.Controls.Add(this.chkAutoBackup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnNext);
            this.groupBox1.Controls.Add(this.btnPrevious);
            this.groupBox1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = SystemColors.Highlight;
            this.groupBox1.Location = new Point(29, 38);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(376, 113);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Change Running Date";
            this.dateGET.CustomFormat = "dd/MM/yyyy";
            this.dateGET.Enabled = false;
            this.dateGET.Format = DateTimePickerFormat.Custom;
            this.dateGET.Location = new Point(136, 46);
            this.dateGET.Name = "dateGET";
            this.dateGET.Size = new Size(136, 26);
            this.dateGET.TabIndex = 1;
            this.chkAutoBackup.AutoSize = true;
            this.chkAutoBackup.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkAutoBackup.ForeColor = Color.Black;
            this.chkAutoBackup.Location = new Point(136, 79);
            this.chkAutoBackup.Name = "chkAutoBackup";
            this.chkAutoBackup.Size = new Size(97, 20);
            this.chkAutoBackup.TabIndex = 7;
            this.chkAutoBackup.Text = "Auto Backup";
            this.chkAutoBackup.UseVisualStyleBackColor = true;
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripClose,
                this.toolStripNew,
                this.toolStripAlert,
                this.toolStripPrint
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(445, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.progressBar1.Location = new Point(7, 242);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(430, 23);
            this.progressBar1.TabIndex = 18;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(4, 221);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 17);
            this.label2.TabIndex = 19;
            this.label2.Text = "   ";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(445, 281);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnSave);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "DateChange";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DATE CHANGE";
            base.FormClosed += new FormClosedEventHandler(this.DateChange_FormClosed);
            base.Load += new EventHandler(this.DateChange_Load);
            base.KeyDown += new KeyEventHandler(this.DateChange_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
