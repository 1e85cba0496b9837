/*
 * Lets the operator confirm or move the running business date of a POS session, and runs the
 * day-end when the date moves. Load parses the firm and session out of the parent window's title,
 * fills the running date and session bounds from AUTO_Session, reads this machine's "Day End" and
 * "Date Change Automatic" attributes and rewrites the title. btnOK_Click then checks the picked
 * date and, after bill checks and confirmations, may pull licensed settings from a second
 * database, marks a day-end start, moves Running_Date, rolls stock forward through STOCK and marks
 * the end. The methods share state through instance fields and read dates straight from txtDate
 * and the picker, so both controls must keep their values for the whole sequence. KEYADD restores
 * the parent's menus and shortcuts, and it runs again whenever the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text.RegularExpressions;
using POS.Class;

namespace POS
{
    public partial class CurrentDate : Form
    {
        /// <summary>
        /// The instance created here is replaced in the constructor by one built from DataLAccess's
        /// connection string. Every local query, command and adapter in this form uses this one
        /// connection, and each step opens and closes it around its own statement, so a step must
        /// not leave it open for the next one; adapters' Fill calls open and close it on their own.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Connection to the second database that CALLUPDATEVIAONLINE reads licence-controlled
        /// settings from; it is set only inside that method and is used only for remote selects,
        /// never for writes.
        /// </summary>
        SqlConnection mscon;
        /// <summary>
        /// The adapter, command, data set and table fields below are shared scratch objects: every
        /// query reassigns them, so a value read in one method is overwritten by the next query and
        /// nothing should rely on their contents across calls.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// daGDATE and dtGDATE belong to DAYENDGREATERDATEALREADYEXIST, which keeps its lookup
        /// apart from the shared da and ds.
        /// </summary>
        SqlDataAdapter daGDATE;
        SqlCommand cmd;
        /// <summary>
        /// Each of these command fields holds one stock-movement procedure call built and run in
        /// STOCK, one per procedure.
        /// </summary>
        SqlCommand cmdaspur;
        SqlCommand cmdasbill;
        SqlCommand cmdascredit;
        SqlCommand cmdaswastage;
        SqlCommand cmdasreturn;
        SqlCommand cmdasTIS;
        SqlCommand cmdasTR;
        SqlCommand cmdasTIN;
        DataSet ds;
        /// <summary>
        /// Holds the AUTO_Session row re-read in btnOK_Click's day-end branches, after the start
        /// mark has been written.
        /// </summary>
        DataSet dsRUNNINGDATE;
        DataRow dr;
        DataTable dt;
        DataTable dtGDATE;
        /// <summary>
        /// Supplies the local connection string in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The parent window cast to Login in Load; KEYADD reaches the parent's menu items and tool
        /// buttons through it, so KEYADD only works once Load has assigned it.
        /// </summary>
        Login frm;
        /// <summary>
        /// Set by SLVLDATA. Exactly "Admin" makes KEYADD restore every shortcut without checking
        /// features; any other value, including this empty default, takes the feature-checked
        /// branch.
        /// </summary>
        string userlevel = "";

        /// <summary>
        /// The picker's text captured when OK is pressed; it is written as the new Running_Date and
        /// shown in the rebuilt parent title.
        /// </summary>
        string changedate;
        /// <summary>
        /// The running date text taken from txtDate when OK is pressed; the guarded Running_Date
        /// update uses it as the value the row must still hold.
        /// </summary>
        string sdate;
        /// <summary>
        /// Company name found at load; it is only set when AUTO_Firm has a row for the firm, and
        /// CALLUPDATEVIAONLINE uses it as the Firm filter for the enrolment row.
        /// </summary>
        string comname;
        /// <summary>
        /// The digits-dash-digits text parsed from the parent title in Load; it filters every
        /// session-scoped query and day-end record.
        /// </summary>
        string session;
        /// <summary>
        /// Firm name parsed from the parent title in Load; most queries and every write in this
        /// form filter or stamp rows with it.
        /// </summary>
        string firm;
        /// <summary>
        /// Decrypted enrolment number; it is sent as LicenseNo in every second-database query of
        /// CALLUPDATEVIAONLINE.
        /// </summary>
        string autoenroll = "";
        /// <summary>
        /// Location of the first PCS_INFO row with User_Level 'T'; when there is no such row it
        /// stays empty and is passed as an empty Location filter.
        /// </summary>
        string comlocation = "";
        /// <summary>
        /// The firm's default location, set in STOCK and CHILDSTOCK; it keeps its last value when
        /// no default row is found.
        /// </summary>
        string defloc;
        /// <summary>
        /// Rate, purchase tax and tax of the item being processed in STOCK; they keep the previous
        /// item's values when an item has no APOS_Item_Master row.
        /// </summary>
        string sr;
        string ipurtax;
        string tax;
        /// <summary>
        /// Firm-wide APOS_PurchaseMaster row count, used as the progress bar's maximum in STOCK.
        /// </summary>
        int count;
        /// <summary>
        /// Number of items processed so far in STOCK; reset to 0 at the start of each run and
        /// copied to the progress bar after each item.
        /// </summary>
        int c2;
        int c4;
        string mname;
        /// <summary>
        /// Decrypted licence flags from the enrolment row. Each is compared with the exact string
        /// "True", and they start as "False" so that without an enrolment row no remote settings
        /// are pulled.
        /// </summary>
        string lactivefeatures = "False";
        string lactiveattributes = "False";
        string lactiveinfo = "False";
        string lactivedbconfig = "False";
        string lactiveftpinfo = "False";
        string lactiveseries = "False";
        string lactivereferencesetup = "False";
        
        /// <summary>
        /// Filled by CHECKSTARTDAYEND from a matching AUTO_DAYENDINFO record: machine name,
        /// DayStart and DayEnd, or empty strings when none matches. btnOK_Click chooses its day-end
        /// branch from demname and dede.
        /// </summary>
        string demname = "";
        string deds = "";
        string dede = "";
        /// <summary>
        /// Receiver id, sender id and decrypted sender password, loaded from AUTO_MailSetup in
        /// Load; they stay empty when the firm has no mail setup row.
        /// </summary>
        string seid = "";
        string eid = "";
        string epwd = "";
        /// <summary>
        /// Active value of this machine's "Day End" attribute, read once in Load; only "True" makes
        /// the day-end run STOCK.
        /// </summary>
        string de = "False";
        /// <summary>
        /// Active value of this machine's "Date Change Automatic" attribute; "True" pins the picker
        /// to today and disables it.
        /// </summary>
        string dca = "False";
        /// <summary>
        /// Session bounds as text from AUTO_Session. btnOK_Click parses them for its range check,
        /// so they must hold parseable dates by the time OK is pressed.
        /// </summary>
        string startdate = "";
        string enddate = "";
        /// <summary>
        /// Title prefix read from the INI file in Load; every parent title this form writes starts
        /// with it.
        /// </summary>
        string alogintext = "";
        /// <summary>
        /// Builds the local connection before InitializeComponent, so con exists by the time Load
        /// runs; nothing is opened here.
        /// </summary>
        public CurrentDate()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the user level that KEYADD reads. It only has effect if called before KEYADD
        /// runs, which happens on the OK paths and on every close of the form.
        /// </summary>
        public void SLVLDATA(string ulvl)
        {
            userlevel = ulvl;
        }

        /// <summary>
        /// Prepares everything the OK handler depends on: firm and session from the parent title,
        /// company labels, running date and session bounds, the two machine attributes and the mail
        /// settings. A failure shows its message and leaves every field not yet read at its
        /// default, for example de and dca at "False" and startdate and enddate empty.
        /// </summary>
        private void CurrenDate_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the form to be shown as an MDI child of a Login window; a
                // different parent type throws and the general catch shows the message.
                frm = (Login)this.MdiParent;
                // The item label and progress bar stay hidden until STOCK shows them during a
                // stock rollover.
                label6.Visible = false;
                progressBar1.Visible = false;

                //Session and Firm
                string title = this.MdiParent.Text;
                // The title ends in "--" plus the session, so the substring from one past "--"
                // keeps a single leading dash: "...--5-6" gives "-5-6", and the regex then matches
                // "5-6". With no "--", IndexOf returns -1, Substring(0) keeps the whole title, and
                // the first digits-dash-digits run anywhere in it becomes the session.
                string SessionwithDash = title.Substring(title.IndexOf("--") + 1);
                Regex re = new Regex(@"(\d+)[-](\d+)");
                Match mt = re.Match(SessionwithDash);
                // An unmatched regex gives an empty Value, so session becomes "" and the session
                // queries below find no row.
                session = mt.Value;

                string compWD = @"->(.*?)-@-";
                // The lazy group takes the text between the first "->" and the next "-@-": for
                // "Shop -> Main Store-@-Running Date ->..." the group is " Main Store", which Trim
                // turns into "Main Store". Without a match Groups[1].Value is empty and firm
                // becomes "".
                Match mtComp = System.Text.RegularExpressions.Regex.Match(title, compWD);
                firm = mtComp.Groups[1].Value.Trim();
                // The machine name keys the per-machine attribute lookups here and the enrolment
                // and day-end records later.
                mname = System.Environment.MachineName;

                // Reads the ALOGINTEXT key of the BSET section from a fixed INI file path; the
                // value becomes the prefix of every title this form writes.
                IniFile ini1 = new IniFile("C:\\RENTARO\\BPLUS.ini");
                alogintext = ini1.IniReadValue("BSET", "ALOGINTEXT");
                //Session and Firm

                //retreve to company name
                string qrycname = "select Company_Name,Contact_Person from AUTO_Firm where Company_Name=@Company_Name";
                // The company row is looked up by the firm name parsed from the title, so label3
                // and comname are only set when a row matches it.
                da = new SqlDataAdapter(qrycname, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    // label3 shows the company name; label4 shows the contact person, or stays
                    // blank when the column is empty or null, since DBNull reads as an empty
                    // string.
                    label3.Text = ds.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    comname = ds.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    if (String.IsNullOrEmpty(ds.Tables["AUTO_Firm"].Rows[0]["Contact_Person"].ToString()))
                    {
                        label4.Text = "";
                    }
                    else
                    {
                        label4.Text = ds.Tables["AUTO_Firm"].Rows[0]["Contact_Person"].ToString();
                    }
                    
                }
                //retreve to company name

                //retreve to running date
                string qry = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                // Only the first matching session row is used. With no row, txtDate stays empty
                // and startdate and enddate stay "", which later makes the date parsing in
                // btnOK_Click throw.
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    // txtDate keeps the stored text as it is and is the single source of the
                    // current running date: btnOK_Click parses it as lockdate and copies it to
                    // sdate, STOCK dates its rollover with it, and the day-end record stores it as
                    // DayEndDate.
                    txtDate.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    dateSoftwareRunning.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    // Bounds of the session; btnOK_Click compares the picked date against them
                    // inclusively.
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                    // The rebuilt title must keep the shape that the parsing above reads: prefix,
                    // " -> ", firm, "-@-Running Date ->", date, time, "--", session.
                    MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.txtDate.Text + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                }

                //retreve to deactive stock while dayend
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                // ATTRIBUTESRECORD is called with the attribute name, machine and firm, and only
                // the Active column of its first row is used; no row counts as "False". The value
                // is read only here, so attribute rows that CALLUPDATEVIAONLINE rewrites later
                // take effect the next time the form loads.
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Day End");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    de = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    de = "False";
                }
                //retreve to deactive stock while dayend

                //retrive to activate calender
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                // Same procedure, now for "Date Change Automatic"; any text other than exactly
                // "True", including "true", counts as off.
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Date Change Automatic");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dca = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dca = "False";
                }

                // With automatic change on, the running date can only move to today because the
                // picker is disabled; with it off, the picker starts at the stored running date
                // and the operator chooses.
                if (dca == "True")
                {
                    // The text is parsed back into the picker's value, and the picker shows it in
                    // its own dd/MM/yyyy format.
                    // Value, not Text: Mono's picker parses Text only in its own dd/MM/yyyy format.
                    dateSoftwareRunning.Value = DateTime.Today;
                    dateSoftwareRunning.Enabled = false;
                }
                else
                {
                    // The picker stays editable and takes focus, holding the stored running date
                    // set above until the operator changes it.
                    dateSoftwareRunning.Enabled = true;
                    this.dateSoftwareRunning.Focus();
                }
                //retrive to activate calender

                //Retreve to send via mail
                string qrymail = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                // Mail settings for the firm; without a row eid, epwd and seid keep their empty
                // initial values.
                da = new SqlDataAdapter(qrymail, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_MailSetup");
                if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    // SMailPWD is stored encrypted and is decrypted here through EDMPassword
                    // before being kept in epwd.
                    epwd = EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                    seid = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                }
                //Retreve to send via mail
            }
            catch (SqlException ex)
            {
                // A database error is shown and the form stays open with whatever fields were read
                // before it.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure, such as the cast of the parent or a missing title, is shown
                // the same way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this Close only matters
                // if a step left con open.
                con.Close();
            }
        }

        /// <summary>
        /// Copies licence-controlled settings from the second database into local tables before the
        /// day-end runs. Each block is gated by a flag decrypted from this machine's enrolment row
        /// and replaces local rows only when the remote query returned at least one row, so an
        /// empty remote result leaves local data as it was. Failures end the method without a
        /// message; a failure between a delete and its inserts leaves only the rows inserted so
        /// far.
        /// </summary>
        private void CALLUPDATEVIAONLINE()
        {
            try
            {
                // DataMYSAccess supplies the second database's connection string; mscon is built
                // from it for the remote selects, while every local write below still goes through
                // con.
                DataMYSAccess dmlac = new DataMYSAccess();
                dmlac.CreateConnection();
                mscon = new SqlConnection(dmlac.SqlCon.ConnectionString);

                // Takes the location of the first PCS_INFO row with User_Level 'T'; all enrolment
                // and remote queries filter by it.
                string qrylocation = "select Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(qrylocation, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }

                // The enrolment row is keyed by machine, location and comname. When no row
                // matches, autoenroll and the flags keep their previous values, which on a fresh
                // form means every flag is "False" and nothing is pulled.
                string qryautoenroll = "select Enroll_No,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qryautoenroll, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", comname);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Enroll_No is decrypted with EDLicense and the flags with EDIActive; a flag
                    // only counts as on when it decrypts to exactly "True".
                    autoenroll = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                    lactivefeatures = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                    lactiveattributes = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAttributes"].ToString());
                    lactiveinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                    lactivedbconfig = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveDbConfig"].ToString());
                    lactiveftpinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                }

                // Feature list: the remote query filters by SoftwareType "Book", the licence
                // number, location and firm.
                if (lactivefeatures == "True")
                {
                    SqlDataAdapter daafmys = new SqlDataAdapter("select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    daafmys.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    daafmys.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daafmys.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daafmys.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    daafmys.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //deactive all the active features in local file
                        string queryaf = "delete from APOS_ActiveFeature";
                        // The delete has no WHERE, so every local feature row goes, for all firms,
                        // before the remote rows are inserted stamped with the local firm; KEYADD
                        // reads this table to decide which shortcuts non-admin users get.
                        cmd = new SqlCommand(queryaf, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //active all the active features from cloud
                        foreach (DataRow rw in dt.AsEnumerable())
                        {
                            // One insert per remote row; Active is copied as text, and KEYADD
                            // treats only exactly "True" as enabled.
                            string queryaf1 = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                            cmd = new SqlCommand(queryaf1, con);
                            cmd.Parameters.AddWithValue("@Module_Name", rw["Module_Name"].ToString());
                            cmd.Parameters.AddWithValue("@Active", rw["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // Admin info: each remote row overwrites the single PCS_INFO Admin row and the
                // admin login's password, so with several remote rows the last one wins.
                if (lactiveinfo == "True")
                {
                    SqlDataAdapter daadmysi = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                    daadmysi.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    daadmysi.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daadmysi.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    daadmysi.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daadmysi.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    daadmysi.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //insert data in cloud to local
                        foreach (DataRow rw in dt.AsEnumerable())
                        {
                            // AdminPwd arrives in plain text and is stored encrypted through
                            // EDPassword.Encrypt, both as Supervisor_Password here and as the
                            // login password in the next update.
                            string uqryai = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText = @CPrintText where User_Level='Admin'";
                            cmd = new SqlCommand(uqryai, con);
                            cmd.Parameters.AddWithValue("@Office_PhoneNo", rw["Office_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", rw["Residence_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(rw["AdminPwd"].ToString()));
                            cmd.Parameters.AddWithValue("@CPrintText", rw["PrintText"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Updates only the login row whose level is "Admin" and whose User_Id
                            // equals the fixed stored value passed below; if no row matches,
                            // nothing changes and no error is raised.
                            string uqryaadmname = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                            cmd = new SqlCommand(uqryaadmname, con);
                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                            // The User_Id value is a fixed string compared as stored; nothing in
                            // this form derives or changes it.
                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");

                            cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(rw["AdminPwd"].ToString()));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // Backup and FTP settings: the remote rows are filtered by ServerName equal to
                // this machine's name, together with licence, location and firm.
                if (lactiveftpinfo == "True")
                {
                    SqlDataAdapter daftpmys = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    daftpmys.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                    daftpmys.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    daftpmys.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daftpmys.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daftpmys.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    daftpmys.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // The local table is cleared completely before the remote rows are
                        // inserted, as with the feature list.
                        string queryaf = "delete from AUTO_FTPINFO";
                        cmd = new SqlCommand(queryaf, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow rw in dt.AsEnumerable())
                        {
                            // The insert lists Active after BackupTime while the remote select
                            // lists it before BackupPath; parameters are bound by name, so the
                            // order does not matter.
                            string ftpinsert = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@BackupTime,@Active,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(ftpinsert, con);
                            cmd.Parameters.AddWithValue("@ServerName", rw["ServerName"].ToString());
                            cmd.Parameters.AddWithValue("@UserId", rw["UserId"].ToString());
                            // Secret-like columns are encrypted with EDLicense only when
                            // non-empty, so an empty remote value stays empty locally instead of
                            // becoming an encrypted empty string.
                            cmd.Parameters.AddWithValue("@Password", (!string.IsNullOrEmpty(rw["Password"].ToString())) ? EDLicense.Encrypt(rw["Password"].ToString()) : rw["Password"].ToString());
                            cmd.Parameters.AddWithValue("@DatabaseName", rw["DatabaseName"].ToString());
                            cmd.Parameters.AddWithValue("@FtpHost", rw["FtpHost"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPath", rw["FtpPath"].ToString());
                            cmd.Parameters.AddWithValue("@FtpUid", rw["FtpUid"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPwd", (!string.IsNullOrEmpty(rw["FtpPwd"].ToString())) ? EDLicense.Encrypt(rw["FtpPwd"].ToString()) : rw["FtpPwd"].ToString());
                            cmd.Parameters.AddWithValue("@GDriveFolderId", (!string.IsNullOrEmpty(rw["GDriveFolderId"].ToString())) ? EDLicense.Encrypt(rw["GDriveFolderId"].ToString()) : rw["GDriveFolderId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientId", (!string.IsNullOrEmpty(rw["OAuthClientId"].ToString())) ? EDLicense.Encrypt(rw["OAuthClientId"].ToString()) : rw["OAuthClientId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientSecret", (!string.IsNullOrEmpty(rw["OAuthClientSecret"].ToString())) ? EDLicense.Encrypt(rw["OAuthClientSecret"].ToString()) : rw["OAuthClientSecret"].ToString());
                            cmd.Parameters.AddWithValue("@ReceiverMailId", rw["ReceiverMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderMailId", rw["SenderMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderPassword", (!string.IsNullOrEmpty(rw["SenderPassword"].ToString())) ? EDLicense.Encrypt(rw["SenderPassword"].ToString()) : rw["SenderPassword"].ToString());
                            cmd.Parameters.AddWithValue("@BackupPath", rw["BackupPath"].ToString());
                            cmd.Parameters.AddWithValue("@BackupTime", rw["BackupTime"].ToString());
                            // Active, unlike the columns above, is encrypted even when it is
                            // empty.
                            cmd.Parameters.AddWithValue("@Active", EDLicense.Encrypt(rw["Active"].ToString()));
                            cmd.Parameters.AddWithValue("@Location", rw["Location"].ToString());
                            cmd.Parameters.AddWithValue("@Session", rw["Session"].ToString());
                            // Session and Firm are copied from the remote row, not from this
                            // form's session and firm.
                            cmd.Parameters.AddWithValue("@Firm", rw["Firm"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // Attributes: only this machine's and firm's rows are deleted and replaced, so
                // other machines keep theirs. These are the rows ATTRIBUTESRECORD reads in Load
                // for "Day End" and "Date Change Automatic".
                if (lactiveattributes == "True")
                {
                    SqlDataAdapter daatsmys = new SqlDataAdapter("select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                    daatsmys.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    daatsmys.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daatsmys.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    daatsmys.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daatsmys.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    daatsmys.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        string uqrydeatsi = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                        cmd = new SqlCommand(uqrydeatsi, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        foreach (DataRow rw in dt.AsEnumerable())
                        {
                            string uqryatsi = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            cmd = new SqlCommand(uqryatsi, con);
                            cmd.Parameters.AddWithValue("@Attributes", rw["Attributes"].ToString());
                            cmd.Parameters.AddWithValue("@Active", rw["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                if (lactivedbconfig == "True")
                {
                    // Database configuration limits and plan values for this licence, location and
                    // firm.
                    SqlDataAdapter dadbcmys = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    dadbcmys.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    dadbcmys.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dadbcmys.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dadbcmys.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    dadbcmys.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //query to delete all the records in AUTO_DBConfig
                        string qdelp = "delete from AUTO_DBConfig";
                        // Every local configuration row is removed, for all firms, before the
                        // remote rows are copied in.
                        cmd = new SqlCommand(qdelp, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //query to delete all the records in AUTO_DBConfig
                        //insert a record from cloud to local
                        foreach (DataRow rw in dt.AsEnumerable())
                        {
                            string dinsert = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                            cmd = new SqlCommand(dinsert, con);
                            // Each value except SESSION is encrypted with EDLicense before
                            // storing, and FIRM is set to the local firm rather than taken from
                            // the remote row.
                            cmd.Parameters.AddWithValue("@TOTITEM", EDLicense.Encrypt(rw["TOTITEM"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTEMP", EDLicense.Encrypt(rw["TOTEMP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSUPP", EDLicense.Encrypt(rw["TOTSUPP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTCUST", EDLicense.Encrypt(rw["TOTCUST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTBILL", EDLicense.Encrypt(rw["TOTBILL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSR", EDLicense.Encrypt(rw["TOTSR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPUR", EDLicense.Encrypt(rw["TOTPUR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTWAST", EDLicense.Encrypt(rw["TOTWAST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTRETURN", EDLicense.Encrypt(rw["TOTRETURN"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTISSUE", EDLicense.Encrypt(rw["TOTTISSUE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", EDLicense.Encrypt(rw["TOTTRECEIPT"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", EDLicense.Encrypt(rw["TOTTINTERNAL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAR", EDLicense.Encrypt(rw["TOTAR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAS", EDLicense.Encrypt(rw["TOTAS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTDB", EDLicense.Encrypt(rw["TOTDB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTORDER", EDLicense.Encrypt(rw["TOTORDER"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTJOB", EDLicense.Encrypt(rw["TOTJOB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPACKAGE", EDLicense.Encrypt(rw["TOTPACKAGE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPOS", EDLicense.Encrypt(rw["TOTPOS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTFIRM", EDLicense.Encrypt(rw["TOTFIRM"].ToString()));
                            cmd.Parameters.AddWithValue("@PLANTYPE", EDLicense.Encrypt(rw["PLANTYPE"].ToString()));
                            cmd.Parameters.AddWithValue("@DF", EDLicense.Encrypt(rw["DF"].ToString()));
                            cmd.Parameters.AddWithValue("@SESSION", rw["SESSION"].ToString());
                            cmd.Parameters.AddWithValue("@FIRM", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        //insert a record from cloud to local
                    }
                }
            }
            catch (SqlException mysqle)
            {
                // A database error ends the sync silently; the ToString result is discarded and
                // the day-end continues with local settings.
                mysqle.ToString();
            }
            catch (Exception ex)
            {
                // Any other exception is dropped the same way.
                ex.ToString();
            }
            finally
            {
                // Each Fill on mscon opened and closed it by itself; this Close runs whatever
                // happened above.
                mscon.Close();
            }
        }

        /// <summary>
        /// Runs because the form's KeyPreview is set, so keys reach this handler before the focused
        /// control sees them.
        /// </summary>
        private void CurrentDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control; focus then moves
                // forward through the tab order, wrapping past the last control.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, and FormClosed then runs KEYADD to restore the parent's
                // menus.
                this.Close();
            }
        }

        /// <summary>
        /// Validates the picked date and either closes without change or runs a day-end. The checks
        /// run in this order and the first match wins: equal to the running date, later than today,
        /// outside the session, earlier than a date already in AUTO_DAYENDINFO, earlier than the
        /// running date, later than the running date. Only the last two branches write anything.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker's Text uses its custom dd/MM/yyyy format, and DateTime.Parse reads it
                // with the current culture, so both must agree on the order of day and month.
                this.changedate = dateSoftwareRunning.Text.ToString();
                sdate = txtDate.Text.ToString();
                DateTime dt1 = DateTime.Parse(this.changedate);
                // The round trip through the short date string yields today at midnight, so it
                // compares cleanly with the picked date.
                DateTime sysdate = DateTime.Parse(DateTime.Today.ToShortDateString());
                // lockdate is the running date shown at load, parsed from txtDate.
                DateTime lockdate = DateTime.Parse(this.txtDate.Text);

                if (dt1 == lockdate)
                {
                    // Picking the running date itself changes nothing: the menus are restored and
                    // the form closes.
                    KEYADD();
                    this.Close();
                }

                else if (dt1 > sysdate)
                {
                    // A date after today is refused; unlike the next two refusals, this path
                    // restores the menus and closes the form instead of returning focus to the
                    // picker.
                    MessageBox.Show("Date Should be less or equal to System Date");
                    KEYADD();
                    this.Close();
                }
                else if (dt1<DateTime.Parse(startdate) || dt1 > DateTime.Parse(enddate))
                {
                    // Both bounds are inclusive, so a date equal to StartDate or EndDate passes.
                    // With empty bounds, because no session row was found, Parse throws and the
                    // general catch shows the message.
                    MessageBox.Show("Date is out of range from financial year");
                    this.dateSoftwareRunning.Focus();
                }

                else if (DAYENDGREATERDATEALREADYEXIST() == true)
                {
                    // Refuses a date earlier than one already recorded in AUTO_DAYENDINFO: if
                    // records exist up to three days after the running date, picking two days
                    // after is refused, while picking three days after passes.
                    MessageBox.Show("Software Running Date Should be greater than this date");
                    this.dateSoftwareRunning.Focus();
                }
                else if (dt1 < lockdate)
                {
                    // Moving backward: bills already saved on the current running date block the
                    // change.
                    con.Open();
                    string qry = "select Date from APOS_Billing where Date=@Date and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader temp = null;
                    temp = cmd.ExecuteReader();
                    // Only HasRows is needed, and con is closed right after so the next command on
                    // it starts clean.
                    bool billexist = temp != null && temp.HasRows;
                    con.Close();

                    if (billexist)
                    {
                        MessageBox.Show("YOU CAN'T CHANGE DATE. BILL ARE ALREADY EXIST ON THIS DATE");
                        // The picker is set back to the running date before the menus are restored
                        // and the form closes.
                        dateSoftwareRunning.Text = sdate.ToString();
                        KEYADD();
                        this.Close();
                    }
                    // A separate if rather than else; when bills existed, billexist is still true
                    // after the close above and this block is skipped.
                    if (!billexist)
                    {
                        con.Open();
                        // Pending bills are APOS_BillPrint rows with status 'Pending' on the
                        // current running date; they only lead to an extra question, not a
                        // refusal.
                        string qry1 = "select Bill_No from APOS_BillPrint where Bill_Status='Pending' and Date=@Date and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(qry1, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader temp1 = cmd.ExecuteReader();
                        bool pendingbill = temp1 != null && temp1.HasRows;
                        con.Close();

                        if (pendingbill)
                        {
                            System.Windows.Forms.DialogResult result;
                            // The dialog offers OK and Cancel; closing it from its title bar also
                            // returns Cancel, so the two ifs below cover every answer.
                            result = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                System.Windows.Forms.DialogResult result1;
                                // A second confirmation; OK here starts the day-end sequence.
                                result1 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                                if (result1 == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The remote sync runs only when the web check succeeds;
                                    // offline, the day-end continues with local settings.
                                    if (CheckInternetConnection())
                                    {
                                        CALLUPDATEVIAONLINE();
                                    }
                                    // Looks up the day-end record for this exact pair of dates,
                                    // from any machine; the three branches below depend on its
                                    // MName and DayEnd.
                                    CHECKSTARTDAYEND();

                                    // Both set means a finished record for this pair already
                                    // exists: nothing is written, only the parent title shows the
                                    // picked date, and the form stays open.
                                    if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                    {
                                        string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        da = new SqlDataAdapter(qry6, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsRUNNINGDATE = new DataSet();
                                        da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                        if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            // The running date is read back from the session row
                                            // here, while the title below is built from the picked
                                            // date.
                                            string Current_Date = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                            // Rebuilt in the same shape Load parses: prefix, " ->
                                            // ", firm, "-@-Running Date ->", date and time, "--",
                                            // session.
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            KEYADD();
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                    {
                                        // A record with a machine name but no DayEnd counts as
                                        // still running; nothing is changed, the form stays open,
                                        // and FormClosed restores the menus later.
                                        MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                    }
                                    else
                                    {
                                        // No record exists yet. The start is marked first, so a
                                        // second attempt for the same pair of dates falls into the
                                        // in-progress branch above. Then the date is moved, stock
                                        // is rolled forward and the end is marked, unless the
                                        // rollover failed.
                                        STARTDAYEND();

                                        // Running_Date is read again after the start mark, to
                                        // choose between the two forms of the update below.
                                        string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        da = new SqlDataAdapter(qry6, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsRUNNINGDATE = new DataSet();
                                        da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                        if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            // A null or empty stored Running_Date cannot be
                                            // matched by the guarded update in the other branch,
                                            // so it is set here without a guard.
                                            if (String.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                            {
                                                string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                                cmd = new SqlCommand(qry4, con);
                                                // Written as the picker's dd/MM/yyyy text; the
                                                // column's type decides how SQL Server converts it.
                                                cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                                cmd.Parameters.AddWithValue("@Session", session);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                // This branch runs the stock rollover whenever Day
                                                // End is on, since the unguarded update always
                                                // reaches the session row.
                                                MessageBox.Show("Date Change Successfully");
                                                MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                bool stocked = true;
                                                if (de == "True")
                                                {
                                                    // STOCK reads txtDate, which still shows the old
                                                    // running date, so the rollover is dated with the
                                                    // day being closed, not the picked date.
                                                    stocked = STOCK();
                                                }
                                                // ENDDAYEND finds its record by machine name and by
                                                // the same two dates STARTDAYEND wrote. txtDate and
                                                // the picker must not change between the two calls.
                                                // A failed rollover leaves the record open; the
                                                // running date has moved, so the next day-end checks
                                                // another pair of dates, and Date Change opened on
                                                // the moved date runs the rollover for the day before.
                                                if (stocked)
                                                {
                                                    ENDDAYEND();
                                                }
                                                // KEYADD restores the menus before the close;
                                                // FormClosed then runs it once more with the same
                                                // result.
                                                KEYADD();
                                                this.Close();
                                            }
                                            else
                                            {
                                                // This update only matches while Running_Date still
                                                // equals the value read at load, so a date that was
                                                // already moved elsewhere is left as it is.
                                                string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                                // Example: loaded running date A, picked date B. If
                                                // nobody changed it, Running_Date = A matches the
                                                // session row and becomes B; if another machine
                                                // already set it to C, no row matches.
                                                cmd = new SqlCommand(qry4, con);
                                                cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                                cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                                cmd.Parameters.AddWithValue("@Session", session);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                // ExecuteNonQuery returns the number of matched
                                                // rows, so anything above zero means this call moved
                                                // the date.
                                                bool dateUpdated = cmd.ExecuteNonQuery() > 0;
                                                con.Close();
                                                if (dateUpdated)
                                                {
                                                    MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                                    MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                }
                                                else
                                                {
                                                    // When another machine moved the date first, the
                                                    // title keeps the old date and only this message
                                                    // tells the operator.
                                                    MessageBox.Show("Running Date was already changed on another machine");
                                                }
                                                bool stocked = true;
                                                // Only the machine whose update moved the date rolls
                                                // stock forward, so two machines closing the same
                                                // day do not both roll it. When no row matched,
                                                // stocked stays true and ENDDAYEND still closes this
                                                // machine's record.
                                                if (de == "True" && dateUpdated)
                                                {
                                                    stocked = STOCK();
                                                }
                                                if (stocked)
                                                {
                                                    ENDDAYEND();
                                                }
                                                KEYADD();
                                                this.Close();
                                            }
                                        }
                                    }
                                }
                                // Cancel on the second dialog restores the menus and closes; no
                                // start mark has been written at this point.
                                if (result1 == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    KEYADD();
                                    this.Close();
                                }
                            }
                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                // Cancel on the first dialog closes the same way, leaving the date
                                // and stock untouched.
                                KEYADD();
                                this.Close();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result;
                            // Backward move without pending bills: a single confirmation leads
                            // into the same sequence as above.
                            result = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                // As above, the remote settings are pulled before the day-end
                                // record is checked, but only when the web check succeeds.
                                if (CheckInternetConnection())
                                {
                                    CALLUPDATEVIAONLINE();
                                }
                                // Same lookup by running date and picked date; its result picks
                                // one of the three branches below.
                                CHECKSTARTDAYEND();

                                if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                {
                                    string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(qry6, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        string Current_Date = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        // A finished record for the pair: only the title and the
                                        // menus change, and the form stays open.
                                        KEYADD();
                                    }
                                }
                                else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                {
                                    // A started but unfinished record for the pair: nothing is
                                    // written here.
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {
                                    // The start mark is written before the date moves, so another
                                    // attempt for the same pair meanwhile lands in the in-progress
                                    // branch.
                                    STARTDAYEND();

                                    string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(qry6, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        if (String.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            // An empty stored date is replaced without checking
                                            // its old value, as in the pending-bills branch.
                                            string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(qry4, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            bool stocked = true;
                                            if (de == "True")
                                            {
                                                // The rollover runs here whenever Day End is on,
                                                // dated by txtDate, which still holds the old
                                                // running date.
                                                stocked = STOCK();
                                            }
                                            if (stocked)
                                            {
                                                ENDDAYEND();
                                            }
                                            KEYADD();
                                            this.Close();
                                        }
                                        else
                                        {
                                            // Guarded update: it only moves the date if
                                            // Running_Date still equals sdate, the value loaded
                                            // into txtDate.
                                            string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(qry4, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            bool dateUpdated = cmd.ExecuteNonQuery() > 0;
                                            con.Close();
                                            if (dateUpdated)
                                            {
                                                MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                                MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Running Date was already changed on another machine");
                                            }
                                            bool stocked = true;
                                            // The rollover needs both the Day End attribute and a
                                            // successful guarded update.
                                            if (de == "True" && dateUpdated)
                                            {
                                                stocked = STOCK();
                                            }
                                            // ENDDAYEND runs unless STOCK reported a failure, so a
                                            // record whose update matched nothing is still marked
                                            // finished.
                                            if (stocked)
                                            {
                                                ENDDAYEND();
                                            }
                                            KEYADD();
                                            this.Close();
                                        }
                                    }
                                }
                            }
                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                // Cancel, or closing the dialog, restores the menus and closes
                                // without writing anything.
                                KEYADD();
                                this.Close();
                            }
                        }
                    }
                }
                else if (dt1 > lockdate)
                {
                    // Moving forward: only pending bills on the current running date are checked;
                    // saved bills do not block a forward move as they do a backward one.
                    con.Open();
                    string qry = "select Bill_No from APOS_BillPrint where Bill_Status='Pending' and Date=@Date and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry, con);
                    // Uses txtDate directly, which holds the same text as sdate.
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(txtDate.Text));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader temp = cmd.ExecuteReader();
                    // Only HasRows is used, and con is closed straight after.
                    bool pendingbill = temp != null && temp.HasRows;
                    con.Close();

                    if (pendingbill)
                    {
                        System.Windows.Forms.DialogResult result;
                        // Same two-step confirmation as in the backward branch; the first answer
                        // decides whether to continue despite pending bills.
                        result = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            System.Windows.Forms.DialogResult result1;
                            // OK on this second dialog starts the forward day-end.
                            result1 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                            if (result1 == System.Windows.Forms.DialogResult.OK)
                            {
                                // Remote settings are pulled only when the web check succeeds; a
                                // failed or offline sync does not stop the forward move.
                                if (CheckInternetConnection())
                                {
                                    CALLUPDATEVIAONLINE();
                                }
                                // Looks up a record for this pair of dates from any machine before
                                // anything is written.
                                CHECKSTARTDAYEND();

                                if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                {
                                    string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(qry6, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        string Current_Date = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                        // A finished record for the pair: the title shows the
                                        // picked date although nothing is written, and the form
                                        // stays open.
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        KEYADD();
                                    }
                                }
                                else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                {
                                    // An unfinished record for the pair blocks this attempt
                                    // without writing anything.
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {
                                    // Start mark first, so a parallel attempt for the same pair
                                    // sees it as in progress.
                                    STARTDAYEND();

                                    string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(qry6, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        if (String.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            // Unguarded update, reached only when the session row
                                            // has no running date.
                                            string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(qry4, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            bool stocked = true;
                                            if (de == "True")
                                            {
                                                // Day End on: stock is rolled forward for the old
                                                // running date held in txtDate.
                                                stocked = STOCK();
                                            }
                                            if (stocked)
                                            {
                                                ENDDAYEND();
                                            }
                                            KEYADD();
                                            this.Close();
                                        }
                                        else
                                        {
                                            // Guarded update: it matches only while Running_Date
                                            // still equals the loaded value, so a date moved
                                            // elsewhere is left as it is.
                                            string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(qry4, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            // A count of zero means another machine moved the date
                                            // since this form loaded.
                                            bool dateUpdated = cmd.ExecuteNonQuery() > 0;
                                            con.Close();
                                            if (dateUpdated)
                                            {
                                                MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                                MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Running Date was already changed on another machine");
                                            }
                                            bool stocked = true;
                                            // Rollover only when this call moved the date and Day
                                            // End is on.
                                            if (de == "True" && dateUpdated)
                                            {
                                                stocked = STOCK();
                                            }
                                            // A false from STOCK leaves the record without DayEnd,
                                            // so CHECKSTARTDAYEND will report this pair as in
                                            // progress.
                                            if (stocked)
                                            {
                                                ENDDAYEND();
                                            }
                                            KEYADD();
                                            this.Close();
                                        }
                                    }
                                }
                            }
                            // Cancel on the second question: menus restored, form closed, nothing
                            // written.
                            if (result1 == System.Windows.Forms.DialogResult.Cancel)
                            {
                                KEYADD();
                                this.Close();
                            }
                        }
                        // Cancel on the first question behaves the same.
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            KEYADD();
                            this.Close();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        // Forward move without pending bills: one confirmation, then the same
                        // sequence.
                        result = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Offline, the remote sync is skipped and the day-end uses local
                            // settings.
                            if (CheckInternetConnection())
                            {
                                CALLUPDATEVIAONLINE();
                            }
                            // Fresh lookup for the pair; demname and dede are overwritten, or
                            // cleared when no record matches.
                            CHECKSTARTDAYEND();

                            if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                            {
                                string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(qry6, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    string Current_Date = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                    // Finished record: title updated to the picked date, form left
                                    // open.
                                    MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                    KEYADD();
                                }
                            }
                            else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                            {
                                // Unfinished record: only this message, and the form stays open.
                                MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                            }
                            else
                            {
                                // The start mark is written with the current txtDate and picker
                                // values, which ENDDAYEND must later match.
                                STARTDAYEND();

                                string qry6 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(qry6, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    if (String.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                    {
                                        // Running_Date empty: set without a guard.
                                        string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(qry4, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        bool stocked = true;
                                        if (de == "True")
                                        {
                                            // STOCK reports its own success or failure message
                                            // before returning.
                                            stocked = STOCK();
                                        }
                                        if (stocked)
                                        {
                                            ENDDAYEND();
                                        }
                                        KEYADD();
                                        this.Close();
                                    }
                                    else
                                    {
                                        // Guarded update against the date loaded at form start.
                                        string qry4 = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(qry4, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        // True only when this call matched the session row.
                                        bool dateUpdated = cmd.ExecuteNonQuery() > 0;
                                        con.Close();
                                        if (dateUpdated)
                                        {
                                            MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        }
                                        else
                                        {
                                            MessageBox.Show("Running Date was already changed on another machine");
                                        }
                                        bool stocked = true;
                                        // Skips the rollover when Day End is off or another
                                        // machine already moved the date.
                                        if (de == "True" && dateUpdated)
                                        {
                                            stocked = STOCK();
                                        }
                                        // ENDDAYEND marks the record finished unless the rollover
                                        // failed.
                                        if (stocked)
                                        {
                                            ENDDAYEND();
                                        }
                                        KEYADD();
                                        this.Close();
                                    }
                                }
                            }
                        }
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            // Cancel, or closing the dialog, restores the menus and closes without
                            // changes.
                            KEYADD();
                            this.Close();
                        }
                    }
                }
            }
            catch (SqlException orclex1)
            {
                // Database errors anywhere in the handler, including in the bill checks, end here
                // with a titled message; the form stays open unless a path already closed it.
                MessageBox.Show(orclex1.Message.ToString(), "ERROR - 908", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception Ex1)
            {
                // Other failures, such as unparseable date text in the picker, txtDate or the
                // session bounds, are shown the same way.
                MessageBox.Show(Ex1.Message.ToString(), "ERROR - 912", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con in case an exception was thrown between an Open and its Close.
                con.Close();
            }
        }

        /// <summary>
        /// Rolls stock forward for the day being closed. For the firm's default location it runs
        /// the movement procedures, records an OpnStock snapshot per item, then copies QOH into
        /// Opening_Balance and into each MRP row's Opn_Bal. It is called only when the Day End
        /// attribute is True. Returns false when a step fails, after showing its error, so the
        /// caller leaves the day-end open.
        /// </summary>
        private bool STOCK()
        {
            // The whole rollover runs inside one try: any exception ends it with a message and a
            // false result, while every step already executed stays written.
            try
            {
                // tempdate is the running date before the change; every procedure call and
                // snapshot below is dated with it.
                string tempdate = txtDate.Text.ToString();


                //count of stock count
                string qry = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                // Counts the firm's rows at every location, while the loop below walks only the
                // default location, so the bar may stop short of full.
                cmd = new SqlCommand(qry, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;
                // The bar and the item label become visible here and stay visible after STOCK
                // ends.
                label6.Visible = true;
                progressBar1.Visible = true;
                //count of stock count

                //company details
                string comle = "select Company_Name from AUTO_Firm where Company_Name=@Company_Name";
                // The loop runs once per matching firm row, and each pass handles the firm's
                // default location.
                da = new SqlDataAdapter(comle, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    //stock report branch wise
                    foreach (DataRow rw in dt.AsEnumerable())
                    {
                        //default location
                        string qryloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        // Default location is the first row with Default_Set 'True'; without one,
                        // defloc keeps whatever it held before, which on a fresh form is null.
                        da = new SqlDataAdapter(qryloc, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }//default location
                        //calculate stock
                        cmdasbill = new SqlCommand("ASBILL", con);
                        // Eight movement procedures run in a fixed order, each with its own open
                        // and close, all dated with tempdate. Parameters bind by name, so each
                        // name must match its procedure; each call also gets an int @result output
                        // parameter.
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();

                        // ASPURCHASE takes its date as @PEDATE rather than @Date.
                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(tempdate));
                        cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();

                        // ASCREDIT takes the same location, session, firm and date parameters as
                        // ASBILL.
                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();

                        // ASRETURN and ASWASTAGE take the location as @POS_Code.
                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();

                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();

                        // Transfer issue and receipt take the default location as @Location.
                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();

                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();

                        // ASTRANSFERINTERNAL takes the location as @From_Location.
                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(tempdate));
                        cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();
                        //calculate stock

                        string qry1 = "select Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Location=@Location and Firm=@Firm ";
                        // Items are read only after all eight procedures have run, so whatever
                        // they wrote to QOH is part of the snapshot.
                        da = new SqlDataAdapter(qry1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                        // dt is reassigned here and again for each item; each foreach keeps
                        // enumerating the table it started on, because AsEnumerable was evaluated
                        // once at its start.
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow rw1 in dt.AsEnumerable())
                            {
                                // c2 counts items across all passes and drives the progress bar.
                                c2++;
                                // Shows the description of the item being processed.
                                label6.Text = rw1["Item_Description"].ToString();

                                string itemsr = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(itemsr, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", rw1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                                ds = new DataSet();
                                da.Fill(ds, "APOS_Item_Master");

                                // With no matching item master row, sr, ipurtax and tax keep the
                                // previous item's values, which then go into this item's snapshot.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    sr = ds.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    ipurtax = ds.Tables["APOS_Item_Master"].Rows[0]["Purchase_Tax"].ToString();
                                    tax = ds.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                                }

                                // IAUTOSTOCK records an "OpnStock" snapshot for the day: the old
                                // opening balance, closing QOH and FQOH, MRP, rate and tax values.
                                // Example: Opening_Balance 10 and QOH 7 are sent as OpnBal 10 and
                                // ClsQOHBal 7.
                                cmd = new SqlCommand("IAUTOSTOCK", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", rw1["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", rw1["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", rw1["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBal", rw1["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", rw1["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", rw1["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", rw1["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockRate", sr);
                                cmd.Parameters.AddWithValue("@StockTax", tax);
                                cmd.Parameters.AddWithValue("@StockPCost", rw1["Purchase_Cost"].ToString());
                                cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(tempdate));
                                cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Then the next day opens with today's closing: in the example
                                // Opening_Balance becomes 7. This has to follow the snapshot,
                                // which needs the old value.
                                string qry10 = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(qry10, con);
                                cmd.Parameters.AddWithValue("@Opening_Balance", rw1["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", rw1["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Each MRP row of APOS_TempRate for the item gets its own QOH as
                                // opening balance, matched by Item_Code and MRP.
                                string uqry = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(uqry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", rw1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow rw2 in dt.AsEnumerable())
                                    {
                                        string qry31 = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(qry31, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", rw2["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", rw2["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", rw2["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", rw["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                // The bar advances once per item.
                                progressBar1.Value = c2;
                            }
                        }
                    }
                    //stock report branch wise	
                }
                // Reached only after every firm row and item is done; true lets the caller mark
                // the day-end finished.
                MessageBox.Show("DAY END SUCCSSFULLY");
                return true;
            }
            catch (SqlException sqlex)
            {
                // A database error is shown and the method returns false, so the day-end record
                // stays open while the steps already run remain written.
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure, such as an unparseable tempdate, is handled the same way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes con if an exception was thrown while it was open.
                con.Close();
            }
            // Reached only through one of the catch blocks.
            return false;
        }

        /// <summary>
        /// Rolls child-item stock forward at the firm's default location by copying each row's QOH
        /// into its Opening_Balance, matched by child code, child name, location and firm. Failures
        /// are dropped without a message.
        /// </summary>
        private void CHILDSTOCK()
        {
            try
            {
                //childstock
                string qryloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                // Same default-location lookup as in STOCK; defloc keeps its last value when no
                // row has Default_Set 'True'.
                da = new SqlDataAdapter(qryloc, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                string qry50 = "select Child_ItemCode,Child_Item,QOH from AUTO_CHILDITEM where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qry50, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow rw9 in dt.AsEnumerable())
                    {
                        // Example: a child row with QOH 4 gets Opening_Balance 4, ready for the
                        // next day.
                        string qry56 = "update AUTO_ChildItem set Opening_Balance=@Opening_Balance where Child_ItemCode=@Child_ItemCode and Child_Item=@Child_Item and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(qry56, con);
                        cmd.Parameters.AddWithValue("@Opening_Balance", rw9["QOH"].ToString());
                        cmd.Parameters.AddWithValue("@Child_ItemCode", rw9["Child_ItemCode"].ToString());
                        cmd.Parameters.AddWithValue("@Child_Item", rw9["Child_Item"].ToString());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                //childstock
            }
            catch (SqlException ax)
            {
                // Database errors end the method silently; the ToString result is discarded.
                ax.ToString();
            }
            catch (Exception ayx)
            {
                ayx.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Re-enables the parent's main menu and toolbar and resets the shortcut keys on the
        /// parent's menu items. Admin gets every shortcut without a database read. Other users get
        /// five creation shortcuts unconditionally and the rest per APOS_ActiveFeature row: exactly
        /// "True" restores the shortcut and, where the feature has one, enables its toolbar button;
        /// any other text or no row clears the shortcut and disables that button.
        /// </summary>
        private void KEYADD()
        {
            // Both bars are enabled for every user level, before any shortcut is set.
            MdiParent.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            // The comparison is exact and case-sensitive; any other spelling takes the
            // feature-checked branch.
            if (userlevel == "Admin")
            {
                // Admin shortcuts pair a key with Control or Alt; several keys are used twice,
                // such as NumPad1 with Control for sale of goods and with Alt for sale return. The
                // feature toolbar buttons are not touched here and keep their current state.
                this.frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad0)
                                | Keys.Control)));
                this.frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.S)
                                | Keys.Control)));
                this.frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.G)
                                | Keys.Control)));
                this.frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.C)
                                | Keys.Control)));
                this.frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.N)
                                | Keys.Control)));
                this.frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.U)
                                | Keys.Control)));

                this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad1)
                                | Keys.Control)));
                this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad2)
                                | Keys.Control)));
                this.frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad1)
                                | Keys.Alt)));
                this.frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad3)
                                | Keys.Control)));
                this.frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)(((Keys.NumPad4)
                                | Keys.Control)));
                this.frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys)(((Keys.R)
                                | Keys.Control)));
                this.frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys)(((Keys.S)
                                | Keys.Alt)));

                this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad5)
                                | Keys.Control)));
                this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad6)
                                | Keys.Control)));
                this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad7)
                                | Keys.Control)));
                this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad8)
                                | Keys.Control)));
                this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad2)
                                | Keys.Alt)));

                this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)(((Keys.I)
                                | Keys.Control)));
                this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.R)
                                | Keys.Alt)));
                this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)(((Keys.I)
                                | Keys.Alt)));

                this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad9)
                                | Keys.Control)));

                this.frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.P)
                                | Keys.Control)));
                this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.B)
                                | Keys.Control)));
            }
            else
            {
                // Non-admin users always get these five creation shortcuts, without any feature
                // check.
                this.frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad0)
                                | Keys.Control)));
                this.frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.S)
                                | Keys.Control)));
                this.frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.G)
                                | Keys.Control)));
                this.frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.C)
                                | Keys.Control)));
                this.frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.U)
                                | Keys.Control)));

                // Features are looked up by module name only, with no firm filter, and only the
                // first row's Active is read; Fill opens and closes con by itself.
                string qryitem = "select Active from APOS_ActiveFeature where Module_Name='Item Master'";
                da = new SqlDataAdapter(qryitem, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.N)
                                | Keys.Control)));
                        this.frm.toolStripItem.Enabled = true;
                    }
                    else
                    {
                        this.frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripItem.Enabled = false;
                    }
                }
                else
                {
                    this.frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripItem.Enabled = false;
                }

                // The module name must match the stored text exactly, including its capitals.
                string qrygor = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(qrygor, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad1)
                                | Keys.Control)));
                        this.frm.toolStripSaleGoods.Enabled = true;
                    }
                    else
                    {
                        this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripSaleGoods.Enabled = false;
                    }
                }
                else
                {
                    this.frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripSaleGoods.Enabled = false;
                }

                //GOODS ORDER
                string qrygo = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(qrygo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad2)
                                | Keys.Control)));
                        this.frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    this.frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripGoodsOrder.Enabled = false;
                }

                // Sale return has no toolbar button here; only its Alt+NumPad1 shortcut is set or
                // cleared.
                string qrysr = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(qrysr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad1)
                                | Keys.Alt)));
                    }
                    else
                    {
                        this.frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                }

                string qrybm = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(qrybm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad3)
                                | Keys.Control)));
                        this.frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        this.frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripBillModify.Enabled = false;
                    }
                }
                else
                {
                    this.frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripBillModify.Enabled = false;
                }

                string qrybo = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(qrybo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)(((Keys.NumPad4)
                                | Keys.Control)));
                        this.frm.toolStripBillOperate.Enabled = true;
                    }
                    else
                    {
                        this.frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripBillOperate.Enabled = false;
                    }
                }
                else
                {
                    this.frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripBillOperate.Enabled = false;
                }

                string qrybr = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                da = new SqlDataAdapter(qrybr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        // Refund uses Control+R, while transfer receipt uses Alt+R.
                        this.frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys)(((Keys.R)| Keys.Control)));
                        this.frm.toolStripRefundBill.Enabled = true;
                    }
                    else
                    {
                        this.frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripRefundBill.Enabled = false;
                    }
                }
                else
                {
                    this.frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripRefundBill.Enabled = false;
                }

                // Split uses Alt+S, while create series uses Control+S.
                string qrybs = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                da = new SqlDataAdapter(qrybs, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys)(((Keys.S)
                                | Keys.Alt)));
                        this.frm.toolStripSplitBill.Enabled = true;
                    }
                    else
                    {
                        this.frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripSplitBill.Enabled = false;
                    }
                }
                else
                {
                    this.frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripSplitBill.Enabled = false;
                }

                string qrype = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(qrype, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad5)
                                | Keys.Control)));
                        this.frm.toolStripGoodsPE.Enabled = true;

                    }
                    else
                    {
                        this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripGoodsPE.Enabled = false;
                    }
                }
                else
                {
                    this.frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripGoodsPE.Enabled = false;
                }

                string qrypegor = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(qrypegor, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad6)
                                | Keys.Control)));
                        this.frm.toolStripGoodsPO.Enabled = true;
                    }
                    else
                    {
                        this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripGoodsPO.Enabled = false;
                    }
                }
                else
                {
                    this.frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripGoodsPO.Enabled = false;
                }

                string qrytr = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(qrytr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.NumPad7)
                                | Keys.Control)));
                        this.frm.toolStripGoodsWastage.Enabled = true;
                    }
                    else
                    {
                        this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                        this.frm.toolStripGoodsWastage.Enabled = false;
                    }
                }
                else
                {
                    this.frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    this.frm.toolStripGoodsWastage.Enabled = false;
                }

                // Goods return, like sale return, only has its shortcut set or cleared.
                string qrytir = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(qrytir, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad8)
                                | Keys.Control)));
                    }
                    else
                    {
                        this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                }

                // Physical stock uses Alt+NumPad2, while goods order uses Control+NumPad2.
                string qrypas = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(qrypas, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad2)
                                | Keys.Alt)));
                    }
                    else
                    {
                        this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                }

                // The three transfer features have shortcuts only: internal Control+I, receipt
                // Alt+R and issue Alt+I.
                string qryti = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(qryti, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)(((Keys.I)
                                | Keys.Control)));
                    }
                    else
                    {
                        this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)(Keys.None));
                }

                string qryctr = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(qryctr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.R)
                                | Keys.Alt)));
                    }
                    else
                    {
                        this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                }

                string qryait = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(qryait, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)(((Keys.I)
                                | Keys.Alt)));
                    }
                    else
                    {
                        this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)(Keys.None));
                }

                // Customer profile uses Control+NumPad9 and has no toolbar button here.
                string qrycp = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(qrycp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)(((Keys.NumPad9)
                                | Keys.Control)));
                    }
                    else
                    {
                        this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.None));
                }

                string qryrebill = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(qryrebill, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.P)
                                | Keys.Control)));
                    }
                    else
                    {
                        this.frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                }

                // Barcode printing is the last feature checked; features without a row end with no
                // shortcut.
                string qrybarp = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(qrybarp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.B)
                                | Keys.Control)));
                    }
                    else
                    {
                        this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                    }
                }
                else
                {
                    this.frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.None));
                }
            }
        }

        /// <summary>
        /// Returns true when AUTO_DAYENDINFO holds any record for this session and firm whose Date
        /// is later than the picked date. A database error counts as no later record; other
        /// exceptions, such as unparseable picker text, reach btnOK_Click's catch.
        /// </summary>
        private bool DAYENDGREATERDATEALREADYEXIST()
        {
            try
            {
                string qry47 = "select Date from AUTO_DAYENDINFO where Date>@Date and Session=@Session and Firm=@Firm";
                daGDATE = new SqlDataAdapter(qry47, con);
                // Reads the picker text again rather than dt1; both come from the same text.
                daGDATE.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                daGDATE.SelectCommand.Parameters.AddWithValue("@Session", session);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtGDATE = new DataTable();
                daGDATE.Fill(dtGDATE);

                if (dtGDATE.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the day-end record for this session and firm whose DayEndDate is the running date
        /// in txtDate and whose Date is the picked date, from any machine. Only the first row is
        /// used. On no match the three fields are cleared; on an error the message is shown and
        /// they keep their earlier values, which on a fresh form are empty.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string qry47 = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qry47, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_DAYENDINFO");
                if (ds.Tables["AUTO_DAYENDINFO"].Rows.Count > 0)
                {
                    demname= ds.Tables["AUTO_DAYENDINFO"].Rows[0]["MName"].ToString();
                    deds = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayStart"].ToString();
                    // A null DayEnd reads as an empty string, which btnOK_Click takes as a day-end
                    // not yet finished.
                    dede = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayEnd"].ToString();
                }
                else
                {
                    demname = "";
                    deds = "";
                    dede = "";
                }
            }
            catch (SqlException ex22)
            {
                MessageBox.Show(ex22.Message.ToString(), "ERROR - 1741", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
            catch (Exception ex23)
            {
                MessageBox.Show(ex23.Message.ToString(), "ERROR - 1745", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Fill handles the connection itself; this Close leaves con closed in every case.
                con.Close();
            }
        }

        /// <summary>
        /// Writes the start mark for this machine: DayEndDate is the running date being closed,
        /// Date is the picked date, DayStart is "Y". DayEnd is not set, so CHECKSTARTDAYEND sees
        /// the record as running until ENDDAYEND sets it. Errors are shown but not reported to the
        /// caller, which goes on to move the date either way.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string qry47 = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(qry47, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                // The start time is stored as 12-hour text such as "hh:mm:ss tt", without the
                // date.
                cmd.Parameters.AddWithValue("@StartTime", (DateTime.Now.ToString("hh:mm:ss tt")));
                cmd.Parameters.AddWithValue("@DayStart", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex22)
            {
                MessageBox.Show(ex22.Message.ToString(), "ERROR - 1772", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex23)
            {
                MessageBox.Show(ex23.Message.ToString(), "ERROR - 1776", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Finishes the record by setting EndTime and DayEnd "Y". It matches by this machine's name
        /// and the same two dates STARTDAYEND used, so a record started by another machine is not
        /// touched, and zero matched rows pass without a message.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                string qry47 = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(qry47, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                cmd.Parameters.AddWithValue("@EndTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayEnd", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex22)
            {
                MessageBox.Show(ex22.Message.ToString(), "ERROR - 1804", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
            catch (Exception ex23)
            {
                MessageBox.Show(ex23.Message.ToString(), "ERROR - 1808", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Tries to open a response stream from a fixed public web address and returns true only if
        /// that succeeds; any exception, from name lookup, connection or timeout, returns false.
        /// The call blocks the calling thread, here the UI thread, until it completes or fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    // The using disposes the response stream before returning; only a successful
                    // open counts as connected.
                    using (client.OpenRead("http://www.google.com"))
                        return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every close, whether by Escape, the OK paths or otherwise, restores the parent's menus
        /// and shortcuts.
        /// </summary>
        private void CurrentDate_FormClosed(object sender, FormClosedEventArgs e)
        {
            KEYADD();
        }

        /// <summary>
        /// Runs STOCK directly, with none of the date checks, day-end records or Running_Date
        /// update, and ignores its result.
        /// </summary>
        private void btnDAYEND_Click(object sender, EventArgs e)
        {
            STOCK();
        }
    }
}
