/*
 * Registers this installation against a license record and copies the licensed settings into the
 * application's own tables. On load, LOADHPKEY reads three flags from an ini file, builds a
 * hardware-derived enroll string, loads the Admin company row and may fill the machine UID box.
 * Those fields are the shared state every later step reads. The OK button reruns LOADHPKEY and
 * finds an active LICENSE_ACTIVE row through oconn, then the matching AUTOENROLL row through con.
 * If the typed license number and the stored UIDs agree, it writes the license data and mirrors
 * feature, admin, FTP, attribute and limit tables from a third connection.
 */
using POS.CLASS;
using POS.Class;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net;
using System.Windows.Forms;

namespace POS
{
    public partial class Registration : Form
    {
        /// <summary>
        /// Built from DataMYSAccess only after a successful match, so it stays null until then;
        /// that is why the finally block checks it before closing. A later successful click
        /// replaces it with a new connection.
        /// </summary>
        SqlConnection mscon;
        /// <summary>
        /// Replaced in the constructor with a connection using the DataLAccess connection string.
        /// Every PCS_INFO, AUTOENROLL, AUTO_LOGIN and mirror-table command goes through it, and
        /// each opens and closes it around a single command.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection lcon;
        /// <summary>
        /// Replaced in the constructor with a connection using the DataGAccess connection string;
        /// it serves only the LICENSE_ACTIVE lookup in btnOK_Click.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        SqlDataAdapter da;
        SqlDataReader reader;
        SqlCommand cmd;
        /// <summary>
        /// Each dataset that is used gets recreated just before its Fill, so values read from it
        /// always come from the latest query and not from an earlier click.
        /// </summary>
        DataSet ds, dsPIP, dsCOMINFO, dsOLICENSE, dsENROLL;
        /// <summary>
        /// Shared between LOADHPKEY, SENDMACHINEUIDMAIL and btnOK_Click: comcode, firm and
        /// comlocation come from PCS_INFO, while pid, hdid, enroll and mname come from the machine.
        /// The l-prefixed fields hold one LICENSE_ACTIVE row as text. All are null until first set.
        /// </summary>
        String comcode, comlocation, pid, hdid, pip,enroll,mscheck,firm,mname,lexpirydate, llicenseno, ltamount, lpamount, lbamount, lactive, lactiveflash, lactivesms, lmessage, luactive,llftlic,lactivefeatures, lactiveattributes, lactiveinfo, lactivedbconfig, lactiveftpinfo, lactiveseries, lactivereferencesetup, lactiveadminlicf, lactiveexpmsg;
        /// <summary>
        /// Static, so the failed-attempt count carries over to every Registration instance created
        /// in the same process; nothing here resets it.
        /// </summary>
        static int count,lbegdays;

        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        
        /// <summary>
        /// Reused by pbSENDMAIL_Click to point at the empty license box instead of showing a
        /// message box.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// These defaults only hold until LOADHPKEY reads the ini file; each flag counts as on only
        /// when it equals exactly "Y", so any other text, including "y", turns its source off.
        /// </summary>
        string checkpid = "N";
        string checkhdid = "N";
        string generatemachineuid = "Y";
        /// <summary>
        /// Filled from LICENSE_ACTIVE in btnOK_Click and compared, after encryption, with the
        /// stored AUTOENROLL values; the backup value is used by the branch taken when machine UID
        /// generation is off.
        /// </summary>
        String lmachineuid = "";
        String lmachineuidbckup = "";
        /// <summary>
        /// The connections are only prepared here and nothing opens them, so a wrong connection
        /// string only shows up when the first query runs.
        /// </summary>
        public Registration()
        {
            // CreateConnection must run before SqlCon is read, because its connection string is
            // copied into a new, separate SqlConnection object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region LOADING
        /// <summary>
        /// The cast requires the caller to have set Owner to a Login form before showing this one;
        /// any other owner throws. The owner stays disabled until a successful registration or the
        /// Close button closes it.
        /// </summary>
        private void Registration_Load(object sender, EventArgs e)
        {
            ((Login)Owner).Enabled = false;
            // Loading keys, company data and the machine UID here means the mail icon already has
            // firm and UID values to send before OK is ever pressed.
            LOADHPKEY();
            txtReg.Focus();
        }
        #endregion

        #region To Load Hdd & Prosser Key
        /// <summary>
        /// Builds the enroll string from processor and disk ids and loads company and UID data. Any
        /// exception from the ini read, hardware query, SQL or WMI is shown as a message and the
        /// remaining steps are skipped, leaving those fields as they were.
        /// </summary>
        private void LOADHPKEY()
        {
            try
            {
                // All three flags come from section BSET: PROCID and HARDID choose which hardware
                // ids feed the enroll string, and GENERATEMCHNUID decides whether the system UUID
                // is read and which verification branch btnOK_Click takes.
                POS.Class.IniFile ini = new POS.Class.IniFile("C:\\RENTARO\\BPLUS.ini");
                checkpid = ini.IniReadValue("BSET", "PROCID");
                checkhdid = ini.IniReadValue("BSET", "HARDID");
                generatemachineuid = ini.IniReadValue("BSET", "GENERATEMCHNUID");
                // Hardware ids are fetched only when their flag is "Y"; otherwise pid and hdid
                // keep their previous values, which are null on the first run.
                if (checkpid == "Y")
                {
                    pid = POS.Class.HardwareInfo.GetProcessorId();
                }
                if (checkhdid == "Y")
                {
                    hdid = POS.Class.HardwareInfo.GetHDDSerialNo();
                }
                // Each branch splices fixed markers around substrings of the ids. For example,
                // with both flags on, a processor id "ABCDEFGHIJKL" gives Substring(3, 7) =
                // "DEFGHIJ" and a disk id "0123456789" gives Substring(2, 5) = "23456", so enroll
                // begins "AUTODEFGHIJPCSNP23456".
                if (checkpid == "Y")
                {
                    if (checkhdid == "Y")
                    {
                        // Needs a processor id of at least 10 characters and a disk id of at least
                        // 7; a shorter value throws ArgumentOutOfRangeException, which the catch
                        // below reports before mname and company data are loaded.
                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        // Processor-only form: Substring(6, 9) needs at least 15 characters, a
                        // longer minimum than the first substring.
                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                    }
                }
                else if (checkhdid == "Y")
                {
                    // Disk-only form: Substring(4, 8) needs a disk id of at least 12 characters.
                    enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                }
                else
                {
                    // With neither flag set, every machine gets this same fixed enroll string, so
                    // the machine UID box or the machine name is what tells installations apart.
                    enroll = "AUTOBFBFF00PCSNP4567892015POS";
                }

                // The machine name is the machine key in the LICENSE_ACTIVE, AUTOENROLL, FTP and
                // attribute lookups and is included in the mail body.
                mname = System.Environment.MachineName;

                //Load Company Information
                String comQ = "select Company_Name,Company_Code,Location from PCS_INFO where User_Level='Admin'";
                // Only the first Admin row is used; if there is none, comcode, firm and
                // comlocation keep their earlier values, which are null on the first load.
                da = new SqlDataAdapter(comQ, con);
                dsCOMINFO = new DataSet();
                da.Fill(dsCOMINFO, "PCS_INFO");
                if (dsCOMINFO.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comcode = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                    firm = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    comlocation = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }
                // Connects to the CIMV2 namespace on the local machine and reads UUID from
                // Win32_ComputerSystemProduct. When the flag is off, the box is not touched, so it
                // stays empty and enroll serves as the machine UID everywhere.
                if(generatemachineuid.Equals("Y"))
                {
                    string path = "localhost";
                    ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", path), null);
                    scope.Connect();
                    ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        // If the query returns several objects, the last one wins. The box is
                        // disabled and masked in the designer, so the user can neither edit nor
                        // see the value, but code still reads it.
                        txtMachineUid.Text = queryObj["UUID"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is shown; the method returns normally, so callers carry on with
                // whatever fields were set before the failure.
                MessageBox.Show(e.Message);
            }
        }

        //Send Machine UID Mail
        private void SENDMACHINEUIDMAIL()
        {
            // Relies on firm, mname, pid, hdid and enroll set by LOADHPKEY; any of them still null
            // is concatenated as empty text.
            String email = "licence.desk@mail.example";
            String sub = "BOOK SHOP COMPANY LICENSE MACHINE UID";
            // The machine UID in the body uses the same fallback as the lookups in btnOK_Click,
            // the trimmed box text or else enroll, so the value mailed is the one later searched
            // for.
            String body = "FIRM NAME : " + firm + " SYSTEM NAME : " + mname + " Processor Id : " + pid + " Harddisk Id : " + hdid + "  MachineUID BckUp No. : " + enroll + " Machine UId : " + (string.IsNullOrEmpty(txtMachineUid.Text.Trim()) ? enroll : txtMachineUid.Text.Trim()) + " License No. : " + txtReg.Text.Trim();
               
            String retmsg = SendAdminMail.SendAdminEmail(email, sub, body);
            
            // Success is decided only by an exact match with "Mail Send"; any other returned text
            // shows the failure message.
            if (retmsg.Equals("Mail Send"))
            {
                MessageBox.Show("MAIL SEND SUCCESSFULLY....PLEASE TRY TO REGISTER AFTER FEW MINUTES");
            }
            else
            {
                MessageBox.Show("MAIL NOT SEND....PLEASE TRY TO SEND AFTER FEW MINUTES OR CHECK INTERNET CONNECTION");
            }
        }
        #endregion

        #region Keyboard Event
        //Enter Event
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Flow: internet check, fresh LOADHPKEY, LICENSE_ACTIVE lookup, AUTOENROLL lookup,
            // then one of two verification branches that either write everything and close the
            // owner, or count a failed attempt.
            try
            {
                // Without a connection nothing is queried or written; only the message at the end
                // is shown.
                if (CheckInternetConnection())
                {
                    // Rerun on every click so firm, location, hardware ids and UID reflect the
                    // current ini, company and hardware values before the lookup uses them.
                    LOADHPKEY();
                    // A row is found only when all six values match; ActiveUser is compared
                    // against the text "True", and SoftwareType is fixed to "Book" here and in
                    // every mirror query below.
                    String levelac = "select ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,LFTLIC,Message,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg from LICENSE_ACTIVE where Firm=@Firm and MachineName=@MachineName and Location=@Location and SoftwareType=@SoftwareType and MachineUId=@MachineUId and ActiveUser=@ActiveUser";
                    da = new SqlDataAdapter(levelac, oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                    // Same fallback as elsewhere: the trimmed box text, or enroll when the box is
                    // empty, as it is whenever GENERATEMCHNUID is not "Y".
                    da.SelectCommand.Parameters.AddWithValue("@MachineUId", (string.IsNullOrEmpty(txtMachineUid.Text.Trim()) ? enroll : txtMachineUid.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@ActiveUser", "True");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");
                    // Only the first matching row is read if several exist.
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        lexpirydate = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString();
                        // A null BegDays becomes "" after ToString, and Convert.ToInt32("") throws
                        // FormatException, which the general catch reports before any write.
                        lbegdays = Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString());
                        lmachineuid = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["MachineUId"].ToString();
                        lmachineuidbckup = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["MachineUIdBckUp"].ToString();
                        llicenseno = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LicenseNo"].ToString();
                        ltamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["TotalAmount"].ToString();
                        lpamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["PayAmount"].ToString();
                        lbamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString();
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        lactiveflash = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString();
                        lactivesms = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString();
                        luactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString();
                        llftlic = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LFTLIC"].ToString();
                        lmessage = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString();
                        lactivefeatures = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFeatures"].ToString();
                        lactiveattributes = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAttributes"].ToString();
                        lactiveinfo = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveInfo"].ToString();
                        lactivedbconfig = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveDbConfig"].ToString();
                        lactiveftpinfo = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFTPInfo"].ToString();
                        lactiveseries = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSeries"].ToString();
                        lactivereferencesetup = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveReferenceSetup"].ToString();
                        lactiveadminlicf = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAdminLicF"].ToString();
                        lactiveexpmsg = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveExpMsg"].ToString();
                        // Uses the same rules as LOADHPKEY, and since LOADHPKEY has just run with
                        // the same pid and hdid, the result equals the current enroll; the backup
                        // branch compares against it.
                        if (checkpid == "Y")
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                            }
                        }
                        else if (checkhdid == "Y")
                        {
                            enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                        }
                        else
                        {
                            enroll = "AUTOBFBFF00PCSNP4567892015POS";
                        }

                        //Check Enroll No Already Exit
                        String co = "select MachineUId,MachineUIdBckUp,Enroll_No from AUTOENROLL where Machine_Name=@Machine_Name and MachineUId=@MachineUId and Firm=@Firm and Location=@Location";
                        // MachineUId is stored encrypted, so the search value is run through
                        // EDMachineUId.Encrypt first; a row matches only if Encrypt yields the
                        // same text for the same input every time.
                        da = new SqlDataAdapter(co, con);
                        da.SelectCommand.Parameters.AddWithValue("@Machine_name", mname);
                        da.SelectCommand.Parameters.AddWithValue("@MachineUId", (string.IsNullOrEmpty(txtMachineUid.Text.Trim()) ? POS.CLASS.EDMachineUId.Encrypt(enroll) : POS.CLASS.EDMachineUId.Encrypt(txtMachineUid.Text.Trim())));
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        dsENROLL = new DataSet();
                        da.Fill(dsENROLL, "AUTOENROLL");
                        if (dsENROLL.Tables["AUTOENROLL"].Rows.Count > 0)
                        {
                            // The GENERATEMCHNUID flag picks the check: "Y" verifies the hardware
                            // UUID with EDMachineUId, anything else verifies the backup UID with
                            // EDLicense.
                            if (generatemachineuid.Equals("Y"))
                            {
                                // All three must hold: the typed license equals the LICENSE_ACTIVE
                                // number (case-sensitive, and the box forces upper case); the
                                // decrypted stored UID equals the box text; and encrypting the
                                // LICENSE_ACTIVE UID reproduces the stored cipher text.
                                if (txtReg.Text.Trim().Equals(llicenseno)
                                && POS.CLASS.EDMachineUId.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString()).Equals(txtMachineUid.Text.Trim())
                                && POS.CLASS.EDMachineUId.Encrypt(lmachineuid).Equals(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString()))
                                {
                                    //Registration
                                    String reg = "update AUTOENROLL set Enroll_No=@Enroll_No,ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveFeatures=@ActiveFeatures,ActiveAttributes=@ActiveAttributes,ActiveInfo=@ActiveInfo,ActiveDbConfig=@ActiveDbConfig,ActiveFTPInfo=@ActiveFTPInfo,ActiveSeries=@ActiveSeries,ActiveReferenceSetup=@ActiveReferenceSetup,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                    // The update is keyed by machine name, location and firm only,
                                    // so every AUTOENROLL row for this machine gets the new data,
                                    // not just the row found above.
                                    cmd = new SqlCommand(reg, con);
                                    // License number and status flags are stored encrypted, with
                                    // EDLicense and EDIActive respectively, while BegDays, Message
                                    // and BalAmount go in as plain values.
                                    cmd.Parameters.AddWithValue("@Enroll_No", POS.Class.EDLicense.Encrypt(llicenseno));
                                    // Convert.ToDateTime parses the expiry text with the current
                                    // culture, then it is reformatted as two-digit day, two-digit
                                    // month and four-digit year before encryption, e.g. day 5 of
                                    // month 3 becomes "05/03/" followed by the year.
                                    cmd.Parameters.AddWithValue("@ExpiryDate", POS.Class.EDDate.Encrypt((Convert.ToDateTime(lexpirydate)).ToString("dd/MM/yyyy")));
                                    cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                    cmd.Parameters.AddWithValue("@Message", lmessage);
                                    cmd.Parameters.AddWithValue("@BalAmount", lbamount);
                                    cmd.Parameters.AddWithValue("@Status", POS.Class.EDIActive.Encrypt(lactive));
                                    cmd.Parameters.AddWithValue("@ActiveFlash", POS.Class.EDIActive.Encrypt(lactiveflash));
                                    cmd.Parameters.AddWithValue("@ActiveSms", POS.Class.EDIActive.Encrypt(lactivesms));
                                    cmd.Parameters.AddWithValue("@UActive", POS.Class.EDIActive.Encrypt(luactive));
                                    cmd.Parameters.AddWithValue("@LFTLIC", POS.Class.EDIActive.Encrypt(llftlic));
                                    cmd.Parameters.AddWithValue("@ActiveFeatures", POS.Class.EDIActive.Encrypt(lactivefeatures));
                                    cmd.Parameters.AddWithValue("@ActiveAttributes", POS.Class.EDIActive.Encrypt(lactiveattributes));
                                    cmd.Parameters.AddWithValue("@ActiveInfo", POS.Class.EDIActive.Encrypt(lactiveinfo));
                                    cmd.Parameters.AddWithValue("@ActiveDBConfig", POS.Class.EDIActive.Encrypt(lactivedbconfig));
                                    cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.Class.EDIActive.Encrypt(lactiveftpinfo));
                                    cmd.Parameters.AddWithValue("@ActiveSeries", POS.Class.EDIActive.Encrypt(lactiveseries));
                                    cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.Class.EDIActive.Encrypt(lactivereferencesetup));
                                    cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.Class.EDIActive.Encrypt(lactiveadminlicf));
                                    cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.Class.EDIActive.Encrypt(lactiveexpmsg));
                                    cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                    cmd.Parameters.AddWithValue("@Location", comlocation);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // Each statement opens and closes con on its own with no
                                    // transaction, so if a later step throws, the earlier updates
                                    // stay committed and the catch only reports the message.
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    //PCS_INFO
                                    String reginfo = "update PCS_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                                    // Only PCS_INFO rows with User_Level 'T' get the expiry, in
                                    // the same encrypted format as AUTOENROLL.
                                    cmd = new SqlCommand(reginfo, con);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", POS.Class.EDDate.Encrypt((Convert.ToDateTime(lexpirydate)).ToString("dd/MM/yyyy")));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // AUTO_LOGIN
                                    if (lactive.Equals("True"))
                                    {
                                        String autologu = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                                        cmd = new SqlCommand(autologu, con);
                                        cmd.Parameters.AddWithValue("@Status", "Active");
                                        cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                    //PCSNPACTIVEAFEATURE DATA STORE
                                    DataMYSAccess msac = new DataMYSAccess();
                                    msac.CreateConnection();
                                    mscon = new SqlConnection(msac.SqlCon.ConnectionString);
                                    // The mirror tables are keyed by the typed license number,
                                    // which at this point equals llicenseno because of the check
                                    // above.
                                    SqlDataAdapter msda = new SqlDataAdapter("select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    msda.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                    msda.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    msda.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    msda.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable msdt = new DataTable();
                                    msda.Fill(msdt);
                                    // The local table is cleared only when the source returned at
                                    // least one row; an empty result leaves the local rows in
                                    // place.
                                    if (msdt.Rows.Count > 0)
                                    {
                                        // The delete has no WHERE clause, so feature rows of every
                                        // firm are removed, and the rows inserted next all carry
                                        // the current firm.
                                        String delafeature = "delete from APOS_ActiveFeature";
                                        cmd = new SqlCommand(delafeature, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        foreach (DataRow dr in msdt.AsEnumerable())
                                        {
                                            String affed = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                                            cmd = new SqlCommand(affed, con);
                                            cmd.Parameters.AddWithValue("@Module_Name", dr["Module_Name"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    //PCSNPADMINNO DATA STORE
                                    SqlDataAdapter msdaa = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    msdaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                    msdaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    msdaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    msdaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable msdtt = new DataTable();
                                    msdaa.Fill(msdtt);
                                    if (msdtt.Rows.Count > 0)
                                    {
                                        // Each admin row overwrites the same Admin PCS_INFO row
                                        // and the same AUTO_LOGIN user, so with several rows the
                                        // last one wins.
                                        foreach (DataRow dr in msdtt.AsEnumerable())
                                        {
                                            //PCS_INFO
                                            String regad = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                                            cmd = new SqlCommand(regad, con);
                                            cmd.Parameters.AddWithValue("@Office_PhoneNo", dr["Office_PhoneNo"].ToString());
                                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", dr["Residence_PhoneNo"].ToString());
                                            // Both PCS_INFO and AUTO_LOGIN receive the admin
                                            // password through EDPassword.Encrypt, so both tables
                                            // hold it in the same encrypted form.
                                            cmd.Parameters.AddWithValue("@Supervisor_Password", POS.Class.EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                                            cmd.Parameters.AddWithValue("@CPrintText", dr["PrintText"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            // AUTO_LOGIN
                                            String AULOGUADP = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                                            cmd = new SqlCommand(AULOGUADP, con);
                                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                            // The user id is matched as stored text against this
                                            // fixed literal; if no Admin row has exactly this
                                            // value, the update changes nothing and reports no
                                            // error.
                                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                                            cmd.Parameters.AddWithValue("@User_Password", POS.Class.EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    //PCSNPFTPINFO
                                    SqlDataAdapter msdaaa = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    msdaaa.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                                    msdaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                    msdaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    msdaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    msdaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable msdttt = new DataTable();
                                    msdaaa.Fill(msdttt);
                                    if (msdttt.Rows.Count > 0)
                                    {
                                        // Clears every AUTO_FTPINFO row before the copy, not just
                                        // those for this machine or firm.
                                        String del = "delete from AUTO_FTPINFO";
                                        cmd = new SqlCommand(del, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        foreach (DataRow dr in msdttt.AsEnumerable())
                                        {
                                            String ftftpinfo = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                                            cmd = new SqlCommand(ftftpinfo, con);
                                            cmd.Parameters.AddWithValue("@ServerName", dr["ServerName"].ToString());
                                            cmd.Parameters.AddWithValue("@UserId", dr["UserId"].ToString());
                                            // Password, FtpPwd, SenderPassword and Active are
                                            // encrypted with EDLicense; Location, Session and Firm
                                            // are copied from the source row rather than from the
                                            // local fields.
                                            cmd.Parameters.AddWithValue("@Password", POS.Class.EDLicense.Encrypt(dr["Password"].ToString()));
                                            cmd.Parameters.AddWithValue("@DatabaseName", dr["DatabaseName"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpHost", dr["FtpHost"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPath", dr["FtpPath"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpUid", dr["FtpUid"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPwd", POS.Class.EDLicense.Encrypt(dr["FtpPwd"].ToString()));
                                            cmd.Parameters.AddWithValue("@ReceiverMailId", dr["ReceiverMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderMailId", dr["SenderMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderPassword", POS.Class.EDLicense.Encrypt(dr["SenderPassword"].ToString()));
                                            cmd.Parameters.AddWithValue("@BackupPath", dr["BackupPath"].ToString());
                                            cmd.Parameters.AddWithValue("@PathLink", dr["PathLink"].ToString());
                                            cmd.Parameters.AddWithValue("@BackupTime", dr["BackupTime"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", POS.Class.EDLicense.Encrypt(dr["Active"].ToString()));
                                            cmd.Parameters.AddWithValue("@Location", dr["Location"].ToString());
                                            cmd.Parameters.AddWithValue("@Session", dr["Session"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", dr["Firm"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    //PCSNPATTRIBUTES DATA STORE
                                    SqlDataAdapter msdaaaa = new SqlDataAdapter("select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                                    msdaaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                    msdaaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    msdaaaa.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                                    msdaaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    msdaaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable msdtttt = new DataTable();
                                    msdaaaa.Fill(msdtttt);
                                    if (msdtttt.Rows.Count > 0)
                                    {
                                        // Unlike the other mirror deletes, this one removes only
                                        // this machine's and firm's rows, so attributes of other
                                        // machines in the same database survive.
                                        String delat = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                                        cmd = new SqlCommand(delat, con);
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        foreach (DataRow dr in msdtttt.AsEnumerable())
                                        {
                                            String aattrib = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                                            cmd = new SqlCommand(aattrib, con);
                                            cmd.Parameters.AddWithValue("@Attributes", dr["Attributes"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    //PCSNPDBCONFIG
                                    SqlDataAdapter msdaaaaa = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    msdaaaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                    msdaaaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    msdaaaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    msdaaaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable msdtttttt = new DataTable();
                                    msdaaaaa.Fill(msdtttttt);
                                    if (msdtttttt.Rows.Count > 0)
                                    {
                                        // The whole AUTO_DBConfig table is cleared, regardless of
                                        // firm.
                                        String delad = "delete from AUTO_DBConfig";
                                        cmd = new SqlCommand(delad, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        foreach (DataRow dr in msdtttttt.AsEnumerable())
                                        {
                                            String AUDBCON = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                                            cmd = new SqlCommand(AUDBCON, con);
                                            // Every count, PLANTYPE and DF is encrypted with
                                            // EDLicense; SESSION stays plain and FIRM comes from
                                            // the local company row.
                                            cmd.Parameters.AddWithValue("@TOTITEM", POS.Class.EDLicense.Encrypt(dr["TOTITEM"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTEMP", POS.Class.EDLicense.Encrypt(dr["TOTEMP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSUPP", POS.Class.EDLicense.Encrypt(dr["TOTSUPP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTCUST", POS.Class.EDLicense.Encrypt(dr["TOTCUST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTBILL", POS.Class.EDLicense.Encrypt(dr["TOTBILL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSR", POS.Class.EDLicense.Encrypt(dr["TOTSR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPUR", POS.Class.EDLicense.Encrypt(dr["TOTPUR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTWAST", POS.Class.EDLicense.Encrypt(dr["TOTWAST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTRETURN", POS.Class.EDLicense.Encrypt(dr["TOTRETURN"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTISSUE", POS.Class.EDLicense.Encrypt(dr["TOTTISSUE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", POS.Class.EDLicense.Encrypt(dr["TOTTRECEIPT"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", POS.Class.EDLicense.Encrypt(dr["TOTTINTERNAL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAR", POS.Class.EDLicense.Encrypt(dr["TOTAR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAS", POS.Class.EDLicense.Encrypt(dr["TOTAS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTDB", POS.Class.EDLicense.Encrypt(dr["TOTDB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTORDER", POS.Class.EDLicense.Encrypt(dr["TOTORDER"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTJOB", POS.Class.EDLicense.Encrypt(dr["TOTJOB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPACKAGE", POS.Class.EDLicense.Encrypt(dr["TOTPACKAGE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPOS", POS.Class.EDLicense.Encrypt(dr["TOTPOS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTFIRM", POS.Class.EDLicense.Encrypt(dr["TOTFIRM"].ToString()));
                                            cmd.Parameters.AddWithValue("@PLANTYPE", POS.Class.EDLicense.Encrypt(dr["PLANTYPE"].ToString()));
                                            cmd.Parameters.AddWithValue("@DF", POS.Class.EDLicense.Encrypt(dr["DF"].ToString()));
                                            cmd.Parameters.AddWithValue("@SESSION", dr["SESSION"].ToString());
                                            cmd.Parameters.AddWithValue("@FIRM", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    // Closing the Login owner also closes this owned form, which
                                    // ends registration.
                                    MessageBox.Show("Registered Successfully");
                                    ((Login)Owner).Close();
                                }
                                else
                                {
                                    // Any mismatch in license number or UID lands here. From the
                                    // fourth failure on (count > 3) an extra notice appears, but
                                    // the OK button stays usable and nothing is locked.
                                    MessageBox.Show("Incorrect License No.");
                                    count++;
                                    if (count > 3)
                                    {
                                        MessageBox.Show("Your try has been Finished ...Please Contact to Administrator", "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            else if (txtReg.Text.Trim().Equals(llicenseno)
                                && POS.Class.EDLicense.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUIdBckUp"].ToString()).Equals(enroll)
                                && POS.Class.EDLicense.Encrypt(lmachineuidbckup).Equals(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUIdBckUp"].ToString()))
                            {
                                //Registration
                                String reg = "update AUTOENROLL set Enroll_No=@Enroll_No,ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveFeatures=@ActiveFeatures,ActiveAttributes=@ActiveAttributes,ActiveInfo=@ActiveInfo,ActiveDbConfig=@ActiveDbConfig,ActiveFTPInfo=@ActiveFTPInfo,ActiveSeries=@ActiveSeries,ActiveReferenceSetup=@ActiveReferenceSetup,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                // From here the write sequence repeats the UUID branch step for
                                // step, so a change to one sequence needs the same change in the
                                // other.
                                cmd = new SqlCommand(reg, con);
                                cmd.Parameters.AddWithValue("@Enroll_No", POS.Class.EDLicense.Encrypt(llicenseno));
                                cmd.Parameters.AddWithValue("@ExpiryDate", POS.Class.EDDate.Encrypt((Convert.ToDateTime(lexpirydate)).ToString("dd/MM/yyyy")));
                                cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                cmd.Parameters.AddWithValue("@Message", lmessage);
                                cmd.Parameters.AddWithValue("@BalAmount", lbamount);
                                cmd.Parameters.AddWithValue("@Status", POS.Class.EDIActive.Encrypt(lactive));
                                cmd.Parameters.AddWithValue("@ActiveFlash", POS.Class.EDIActive.Encrypt(lactiveflash));
                                cmd.Parameters.AddWithValue("@ActiveSms", POS.Class.EDIActive.Encrypt(lactivesms));
                                cmd.Parameters.AddWithValue("@UActive", POS.Class.EDIActive.Encrypt(luactive));
                                cmd.Parameters.AddWithValue("@LFTLIC", POS.Class.EDIActive.Encrypt(llftlic));
                                cmd.Parameters.AddWithValue("@ActiveFeatures", POS.Class.EDIActive.Encrypt(lactivefeatures));
                                cmd.Parameters.AddWithValue("@ActiveAttributes", POS.Class.EDIActive.Encrypt(lactiveattributes));
                                cmd.Parameters.AddWithValue("@ActiveInfo", POS.Class.EDIActive.Encrypt(lactiveinfo));
                                cmd.Parameters.AddWithValue("@ActiveDBConfig", POS.Class.EDIActive.Encrypt(lactivedbconfig));
                                cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.Class.EDIActive.Encrypt(lactiveftpinfo));
                                cmd.Parameters.AddWithValue("@ActiveSeries", POS.Class.EDIActive.Encrypt(lactiveseries));
                                cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.Class.EDIActive.Encrypt(lactivereferencesetup));
                                cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.Class.EDIActive.Encrypt(lactiveadminlicf));
                                cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.Class.EDIActive.Encrypt(lactiveexpmsg));
                                cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //PCS_INFO
                                String reginfo = "update PCS_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                                cmd = new SqlCommand(reginfo, con);
                                cmd.Parameters.AddWithValue("@Expiry_Date", POS.Class.EDDate.Encrypt((Convert.ToDateTime(lexpirydate)).ToString("dd/MM/yyyy")));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // AUTO_LOGIN
                                if (lactive.Equals("True"))
                                {
                                    String autologu = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                                    cmd = new SqlCommand(autologu, con);
                                    cmd.Parameters.AddWithValue("@Status", "Active");
                                    cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                //PCSNPACTIVEAFEATURE DATA STORE
                                DataMYSAccess msac = new DataMYSAccess();
                                msac.CreateConnection();
                                mscon = new SqlConnection(msac.SqlCon.ConnectionString);
                                SqlDataAdapter msda = new SqlDataAdapter("select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                msda.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                msda.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                msda.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                msda.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                DataTable msdt = new DataTable();
                                msda.Fill(msdt);
                                if (msdt.Rows.Count > 0)
                                {
                                    String delafeature = "delete from APOS_ActiveFeature";
                                    cmd = new SqlCommand(delafeature, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    foreach (DataRow dr in msdt.AsEnumerable())
                                    {
                                        String affed = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                                        cmd = new SqlCommand(affed, con);
                                        cmd.Parameters.AddWithValue("@Module_Name", dr["Module_Name"].ToString());
                                        cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                //PCSNPADMINNO DATA STORE
                                SqlDataAdapter msdaa = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                msdaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                msdaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                msdaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                msdaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                DataTable msdtt = new DataTable();
                                msdaa.Fill(msdtt);
                                if (msdtt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in msdtt.AsEnumerable())
                                    {
                                        //PCS_INFO
                                        String regad = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password where User_Level='Admin'";
                                        cmd = new SqlCommand(regad, con);
                                        cmd.Parameters.AddWithValue("@Office_PhoneNo", dr["Office_PhoneNo"].ToString());
                                        cmd.Parameters.AddWithValue("@Residence_PhoneNo", dr["Residence_PhoneNo"].ToString());
                                        cmd.Parameters.AddWithValue("@Supervisor_Password", POS.Class.EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // AUTO_LOGIN
                                        String AULOGUADP = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                                        cmd = new SqlCommand(AULOGUADP, con);
                                        cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                        cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                                        cmd.Parameters.AddWithValue("@User_Password", POS.Class.EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                //PCSNPFTPINFO
                                SqlDataAdapter msdaaa = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                msdaaa.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                                msdaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                msdaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                msdaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                msdaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                DataTable msdttt = new DataTable();
                                msdaaa.Fill(msdttt);
                                if (msdttt.Rows.Count > 0)
                                {
                                    String del = "delete from AUTO_FTPINFO";
                                    cmd = new SqlCommand(del, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    foreach (DataRow dr in msdttt.AsEnumerable())
                                    {
                                        String ftftpinfo = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                                        cmd = new SqlCommand(ftftpinfo, con);
                                        cmd.Parameters.AddWithValue("@ServerName", dr["ServerName"].ToString());
                                        cmd.Parameters.AddWithValue("@UserId", dr["UserId"].ToString());
                                        cmd.Parameters.AddWithValue("@Password", POS.Class.EDLicense.Encrypt(dr["Password"].ToString()));
                                        cmd.Parameters.AddWithValue("@DatabaseName", dr["DatabaseName"].ToString());
                                        cmd.Parameters.AddWithValue("@FtpHost", dr["FtpHost"].ToString());
                                        cmd.Parameters.AddWithValue("@FtpPath", dr["FtpPath"].ToString());
                                        cmd.Parameters.AddWithValue("@FtpUid", dr["FtpUid"].ToString());
                                        cmd.Parameters.AddWithValue("@FtpPwd", POS.Class.EDLicense.Encrypt(dr["FtpPwd"].ToString()));
                                        cmd.Parameters.AddWithValue("@ReceiverMailId", dr["ReceiverMailId"].ToString());
                                        cmd.Parameters.AddWithValue("@SenderMailId", dr["SenderMailId"].ToString());
                                        cmd.Parameters.AddWithValue("@SenderPassword", POS.Class.EDLicense.Encrypt(dr["SenderPassword"].ToString()));
                                        cmd.Parameters.AddWithValue("@BackupPath", dr["BackupPath"].ToString());
                                        cmd.Parameters.AddWithValue("@PathLink", dr["PathLink"].ToString());
                                        cmd.Parameters.AddWithValue("@BackupTime", dr["BackupTime"].ToString());
                                        cmd.Parameters.AddWithValue("@Active", POS.Class.EDLicense.Encrypt(dr["Active"].ToString()));
                                        cmd.Parameters.AddWithValue("@Location", dr["Location"].ToString());
                                        cmd.Parameters.AddWithValue("@Session", dr["Session"].ToString());
                                        cmd.Parameters.AddWithValue("@Firm", dr["Firm"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                //PCSNPATTRIBUTES DATA STORE
                                SqlDataAdapter msdaaaa = new SqlDataAdapter("select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                                msdaaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                msdaaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                msdaaaa.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                                msdaaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                msdaaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                DataTable msdtttt = new DataTable();
                                msdaaaa.Fill(msdtttt);
                                if (msdtttt.Rows.Count > 0)
                                {
                                    String delat = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                                    cmd = new SqlCommand(delat, con);
                                    cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    foreach (DataRow dr in msdtttt.AsEnumerable())
                                    {
                                        String aattrib = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                                        cmd = new SqlCommand(aattrib, con);
                                        cmd.Parameters.AddWithValue("@Attributes", dr["Attributes"].ToString());
                                        cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                //PCSNPDBCONFIG
                                SqlDataAdapter msdaaaaa = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                msdaaaaa.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Book");
                                msdaaaaa.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                msdaaaaa.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                msdaaaaa.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                DataTable msdtttttt = new DataTable();
                                msdaaaaa.Fill(msdtttttt);
                                if (msdtttttt.Rows.Count > 0)
                                {
                                    String delad = "delete from AUTO_DBConfig";
                                    cmd = new SqlCommand(delad, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    foreach (DataRow dr in msdtttttt.AsEnumerable())
                                    {
                                        String AUDBCON = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                                        cmd = new SqlCommand(AUDBCON, con);
                                        cmd.Parameters.AddWithValue("@TOTITEM", POS.Class.EDLicense.Encrypt(dr["TOTITEM"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTEMP", POS.Class.EDLicense.Encrypt(dr["TOTEMP"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTSUPP", POS.Class.EDLicense.Encrypt(dr["TOTSUPP"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTCUST", POS.Class.EDLicense.Encrypt(dr["TOTCUST"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTBILL", POS.Class.EDLicense.Encrypt(dr["TOTBILL"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTSR", POS.Class.EDLicense.Encrypt(dr["TOTSR"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTPUR", POS.Class.EDLicense.Encrypt(dr["TOTPUR"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTWAST", POS.Class.EDLicense.Encrypt(dr["TOTWAST"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTRETURN", POS.Class.EDLicense.Encrypt(dr["TOTRETURN"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTTISSUE", POS.Class.EDLicense.Encrypt(dr["TOTTISSUE"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTTRECEIPT", POS.Class.EDLicense.Encrypt(dr["TOTTRECEIPT"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTTINTERNAL", POS.Class.EDLicense.Encrypt(dr["TOTTINTERNAL"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTAR", POS.Class.EDLicense.Encrypt(dr["TOTAR"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTAS", POS.Class.EDLicense.Encrypt(dr["TOTAS"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTDB", POS.Class.EDLicense.Encrypt(dr["TOTDB"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTORDER", POS.Class.EDLicense.Encrypt(dr["TOTORDER"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTJOB", POS.Class.EDLicense.Encrypt(dr["TOTJOB"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTPACKAGE", POS.Class.EDLicense.Encrypt(dr["TOTPACKAGE"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTPOS", POS.Class.EDLicense.Encrypt(dr["TOTPOS"].ToString()));
                                        cmd.Parameters.AddWithValue("@TOTFIRM", POS.Class.EDLicense.Encrypt(dr["TOTFIRM"].ToString()));
                                        cmd.Parameters.AddWithValue("@PLANTYPE", POS.Class.EDLicense.Encrypt(dr["PLANTYPE"].ToString()));
                                        cmd.Parameters.AddWithValue("@DF", POS.Class.EDLicense.Encrypt(dr["DF"].ToString()));
                                        cmd.Parameters.AddWithValue("@SESSION", dr["SESSION"].ToString());
                                        cmd.Parameters.AddWithValue("@FIRM", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                // As in the UUID branch, closing the owner also closes this form.
                                MessageBox.Show("Registered Successfully");
                                ((Login)Owner).Close();
                            }
                            else
                            {
                                // Shares the static counter with the UUID branch, so failures on
                                // either path add up.
                                MessageBox.Show("Incorrect License No.");
                                count++;
                                if (count > 3)
                                {
                                    MessageBox.Show("Your try has been Finished ...Please Contact to Administrator", "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            // LICENSE_ACTIVE matched, but no AUTOENROLL row exists for this
                            // machine name, encrypted UID, firm and location.
                            MessageBox.Show("License No. either not Found or not Correct");
                        }
                    }
                    else
                    {
                        // No LICENSE_ACTIVE row matched all six filter values, including
                        // ActiveUser "True".
                        MessageBox.Show("License No. either not Active or not Correct..Please Contact Administrator");
                    }
                }
                else
                {
                    // Shown when the reachability check fails; no lookups or writes take place.
                    MessageBox.Show("Net Connection not Available");
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first; both handlers only show the message, so a failure
                // after some writes leaves those writes in place.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on every path, including the early-message ones; closing an already closed
                // connection is harmless, and a mscon from an earlier click is closed again.
                con.Close();
                oconn.Close();
                if (mscon != null)
                {
                    mscon.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Tries to read from a fixed public web address and returns true once a stream opens; the
        /// using blocks dispose stream and client. Any exception counts as no connection. The call
        /// is synchronous, so the UI waits for the response or timeout.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sending needs both a working connection and a non-empty license box; an empty box gets a
        /// tooltip titled "EMPTY" and focus instead of a mail.
        /// </summary>
        private void pbSENDMAIL_Click(object sender, EventArgs e)
        {
            if (CheckInternetConnection())
            {
                if (string.IsNullOrEmpty(txtReg.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("LICENSE NO. SHOULDN'T EMPTY", txtReg);
                    txtReg.Focus();
                    return;
                }
                // Uses the firm, hardware ids and UID loaded on form load, plus the current
                // license text.
                SENDMACHINEUIDMAIL();
            }
            else
            {
                MessageBox.Show("Net Connection not Available");
            }
        }

        /// <summary>
        /// Closing the Login owner also closes this owned form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((Login)Owner).Close();
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of FormType does not count; returns the
        /// first match in Application.OpenForms, or null.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.GetType() == FormType)
                {
                    return openForm;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps a single ConnectionString window: an existing one is brought forward instead of
        /// opening a second.
        /// </summary>
        private void btnReconfigure_Click(object sender, EventArgs e)
        {
            Form openForm = IsFormAlreadyOpen(typeof(ConnectionString));
            if (openForm == null)
            {
                ConnectionString conform = new ConnectionString();
                // As an owned form it stays above this form and closes with it.
                conform.Owner = this;
                conform.Show();
            }
            else
            {
                openForm.BringToFront();
                openForm.Focus();
            }
        }
    }
}
