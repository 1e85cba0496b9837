/*
 * Collects SQL Server connection details and a terminal session number, stores them as one
 * encrypted comma-separated line in a text file under C:\RENTARO, and then registers the machine
 * against the configured database. btnCreate_Click does the whole sequence. It validates the
 * fields, writes the file and the TerminalDb app setting, and reads the firm row from PCS_INFO
 * through DataLAccess. It then builds an enrolment key from the hardware identifiers that
 * BPLUS.ini switches on, and inserts or updates rows in AUTOENROLL through the new connection and
 * in LICENSE_ACTIVE through the DataGAccess connection. Load has to run first, because it reads
 * the ini flags the click relies on. A SqlException raised during the click sends the chosen
 * drive, the multi-system flag and the file name to CreateCompany instead.
 */
using POS.Class;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using POS.CLASS;

namespace POS
{
    public partial class ConnectionString : Form
    {
        /// <summary>
        /// Adapter for the Access TerminalDbList lookup; CHECKTERMIANLDB builds a new one on every
        /// call.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter oda;

        /// <summary>
        /// Adapter that fills ds from PCS_INFO; it is replaced on every configure attempt.
        /// </summary>
        private SqlDataAdapter da;

        /// <summary>
        /// Command for the AUTOENROLL lookup. Only whether its reader has rows matters.
        /// </summary>
        private SqlCommand cmd;

        /// <summary>
        /// Command for the TerminalDbList insert or update; it is rebuilt on each CHECKTERMIANLDB
        /// call.
        /// </summary>
        private System.Data.OleDb.OleDbCommand ocmd;

        /// <summary>
        /// Reader from the enrolment lookup. Only HasRows is read, and con is closed straight after
        /// that, which ends the reader.
        /// </summary>
        private SqlDataReader readerEnroll;
        /// <summary>
        /// Receives the PCS_INFO row. It is replaced with a fresh DataSet before each fill, so a
        /// table from an earlier click never answers the row count.
        /// </summary>
        DataSet ds = new DataSet();
        System.Data.OleDb.OleDbConnection terminalcon;
        /// <summary>
        /// Connection to the configured database. It is rebuilt from DataLAccess after the terminal
        /// file is written. It starts as an empty, non-null connection because the click handler's
        /// finally block closes it even when the failure happened before it was rebuilt.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Built from DataGAccess in the constructor and used only for the LICENSE_ACTIVE commands.
        /// Those rows therefore go wherever that connection points, which can differ from the
        /// database that receives the AUTOENROLL rows.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        DataGAccess dgac = new DataGAccess();
        DataLAccess dlac = new DataLAccess();
        DataMSAccess dataMSAccess;
        /// <summary>
        /// Result of the TerminalDbList lookup. A non-empty table means the file name is already
        /// listed, so CHECKTERMIANLDB updates the row instead of inserting one.
        /// </summary>
        DataSet dsTERMINALINFO = new DataSet();

        /// <summary>
        /// One tooltip shared by every validation message. Its title is reset before each Show, and
        /// a click on the drive list hides it.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Location read from PCS_INFO. Together with firm and the machine name, it identifies the
        /// enrolment row in both AUTOENROLL and LICENSE_ACTIVE.
        /// </summary>
        string comlocation = "";
        /// <summary>
        /// Full path of the terminal file. filetext holds only the file name, and that name is what
        /// goes into the TerminalDb setting, the Access list and CreateCompany.
        /// </summary>
        string fileName = "";
        string filetext = "";
        /// <summary>
        /// Text "True" or "False" from the multi-system checkbox. It is set only after validation
        /// and the internet check pass, and it is read only on the SqlException path.
        /// </summary>
        private string mscheck;
        /// <summary>
        /// checkpid and checkhdid start as "N", so hardware IDs are skipped until LOADHPKEY
        /// overwrites them. pid and hdid stay empty while their flags are off, and the registration
        /// mail then reports them empty. All these fields keep their values across clicks.
        /// </summary>
        string emailid = "", omobno = "", rmobno = "", checkpid = "N", checkhdid = "N", pid = "", hdid = "", pip = "", padd = "";
        string strHostName = "", enroll = "", encryptenroll = "", terminaldb = "", expiryDate = "";
        string machinename = "", firm = "";
        /// <summary>
        /// generatemachineuid starts as "Y" but Load replaces it. machineuid keeps the last UUID
        /// read, even from an earlier click. When machineuid is empty, the enrolment key is written
        /// in its place.
        /// </summary>
        string generatemachineuid = "Y", machineuid = "";
        /// <summary>
        /// The DataGAccess connection is set up outside the try, so a failure there stops the form
        /// from being built at all. InitializeComponent runs last, so no control exists while the
        /// connections are prepared.
        /// </summary>
        public ConnectionString()
        {
            dgac.CreateConnection();
            // oconn copies only the connection string, so it can be opened and closed on its own
            // by the LICENSE_ACTIVE writes.
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            try
            {
            // Mono's OleDb types throw NotImplementedException when created (and the Access file's
            // settings may be missing): the terminal list is then out of reach and CHECKTERMIANLDB
            // reports it.
            dataMSAccess = new DataMSAccess();
            dataMSAccess.CreateConnection();
            terminalcon = new System.Data.OleDb.OleDbConnection(dataMSAccess.SqlCon.ConnectionString);
            }
            catch (Exception) { }
            InitializeComponent();
        }

        /// <summary>
        /// Fills the drive list with the logical drive roots the system reports, such as "C:\" and
        /// "D:\". The chosen text is later stored unchanged as DBDrive. Focus then goes to the
        /// drive list, so Enter-key navigation starts there.
        /// </summary>
        private void ConnectionString_Load(object sender, EventArgs e)
        {
            string[] logicalDrives = System.Environment.GetLogicalDrives();
            for (int i = 0; i < logicalDrives.Length; i++)
            {
                cmbDrive.Items.Add(logicalDrives[i]);
            }
            LOADHPKEY();
            this.ActiveControl = cmbDrive;
        }
        /// <summary>
        /// Reads four flags from section BSET of C:\RENTARO\BPLUS.ini into fields that
        /// btnCreate_Click tests. Every test compares against exactly "Y" with case-sensitive
        /// equality, so "y", "Yes" or any other text counts as off.
        /// </summary>
        private void LOADHPKEY()
        {
            IniFile ini = new IniFile("C:\\RENTARO\\BPLUS.ini");

            checkpid = ini.IniReadValue("BSET", "PROCID");
            checkhdid = ini.IniReadValue("BSET", "HARDID");
            // With TERMINALDB set to "Y", each session gets its own terminal file, and that file
            // is listed in the Access TerminalDbList.
            terminaldb = ini.IniReadValue("BSET", "TERMINALDB");
            generatemachineuid = ini.IniReadValue("BSET", "GENERATEMCHNUID");
        }
        /// <summary>
        /// Matches the signature of CreateCompany.GETDRIVE. The SqlException path uses it to hand
        /// over the drive list, mscheck and the file name before showing that form.
        /// </summary>
        public delegate void delPassData(ComboBox drive, string MS, string fnm);

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure, showing a tooltip and
        /// moving focus to that field. It then checks internet access before doing any writing.
        /// Everything runs on the UI thread, so the web check, SQL calls, WMI query and mail leave
        /// the dialog unresponsive until they finish.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                //*************validation Starts*************//
                if (string.IsNullOrEmpty(cmbDrive.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Choose Drive", cmbDrive);
                    cmbDrive.Focus();
                    return;
                }

                // MaskFull is true only when all eight digits of the 0000-0000 mask are filled. A
                // partial entry such as "1234-56" stops here.
                if (txtSESSION.MaskFull == false)
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Session shouldn't be empty or wrong format", txtSESSION);
                    txtSESSION.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtServernm.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Name", txtServernm);
                    txtServernm.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtDBName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Database Name", txtDBName);
                    txtDBName.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server ID", txtUserId);
                    txtUserId.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtPwd.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Password", txtPwd);
                    txtPwd.Focus();
                    return;
                }

                // The web check runs after the field checks, so a field error is reported without
                // waiting on the network.
                if (!CheckInternetConnection())
                {
                    MessageBox.Show("Net Connection not Available");
                    return;
                }
                //*************validation Ends*************//
                if (mulsysCheck.Checked)
                {
                    mscheck = "True";
                }
                else
                {
                    mscheck = "False";
                }

                // This branch writes the same file and rows as the else branch, but makes no
                // TestConnection call before writing.
                if (string.IsNullOrEmpty(txtUserId.Text.Trim()) || string.IsNullOrEmpty(txtPwd.Text.Trim()))
                {
                    ExeConfigurationFileMap exeFileMapSettings = new ExeConfigurationFileMap();
                    // Opens the .config beside the executing assembly's path and resets TerminalDb
                    // to the shared file name. If the file has no TerminalDb key, the indexer
                    // returns null. The resulting NullReferenceException is swallowed by the
                    // general catch, and the click ends before any file is written.
                    string strApplicationConfigFilePath = Assembly.GetExecutingAssembly().Location + ".config";
                    exeFileMapSettings.ExeConfigFilename = strApplicationConfigFilePath;

                    Configuration config = ConfigurationManager.OpenMappedExeConfiguration(exeFileMapSettings, ConfigurationUserLevel.None);
                    config.AppSettings.Settings["TerminalDb"].Value = "TerminalInfo.txt";
                    config.Save(ConfigurationSaveMode.Modified, true);
                    // RefreshSection makes later ConfigurationManager.AppSettings reads in this
                    // process see the saved value instead of the cached one.
                    ConfigurationManager.RefreshSection("appSettings");

                    string dataconn, dbname, servernm, serverport, userid, password;
                    dbname = txtDBName.Text.Trim();
                    servernm = txtServernm.Text.Trim();
                    // A blank port field becomes "1". Because the port box accepts digits only,
                    // any other value is purely numeric text.
                    serverport = string.IsNullOrEmpty(txtServerPort.Text.Trim()) ? "1" : txtServerPort.Text.Trim();
                    userid = txtUserId.Text.Trim();
                    password = txtPwd.Text.Trim();
                    // Builds ten comma-separated fields. For example, database "Shop", server
                    // "srv", user "sa", password "p" and a blank port give
                    // "Shop,srv,sa,p,1,1,1,1,1,1". A comma inside any entry would shift the later
                    // fields.
                    dataconn = dbname + "," + servernm;
                    dataconn = dataconn + "," + userid;
                    dataconn = dataconn + "," + password;
                    dataconn = dataconn + "," + serverport + ",1,1,1,1,1";

                    // With the per-session flag on, session text "1234-5678" gives
                    // C:\RENTARO\TerminalInfo1234-5678.txt. The literal hyphen from the mask stays
                    // in the name. Otherwise every session shares C:\RENTARO\TerminalInfo.txt.
                    if (terminaldb == "Y")
                    {
                        fileName = "C:\\RENTARO\\TerminalInfo" + txtSESSION.Text.Trim() + ".txt";
                        filetext = "TerminalInfo" + txtSESSION.Text.Trim() + ".txt";
                    }
                    else
                    {
                        fileName = "C:\\RENTARO\\TerminalInfo.txt";
                        filetext = "TerminalInfo.txt";
                    }
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    // The file ends up holding exactly one line, the encrypted dataconn from this
                    // attempt. A missing C:\RENTARO folder makes CreateText throw, and the general
                    // catch swallows that.
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(DataLAccess.Encrypt(dataconn));
                    }

                    // Only a per-session file is recorded in Access and written into TerminalDb.
                    // That write replaces the shared name saved just above. With the flag off, the
                    // setting stays "TerminalInfo.txt".
                    if (terminaldb == "Y")
                    {
                        CHECKTERMIANLDB(filetext);
                        SetSetting("TerminalDb", filetext);
                    }

                    // The database connection is created at this point, after the file and setting
                    // are rewritten, rather than in the constructor as oconn was.
                    dlac.CreateConnection();
                    con = new SqlConnection(dlac.SqlCon.ConnectionString);
                    string selectcmd = "select Company_Name,Email_Id,Office_PhoneNo,Residence_PhoneNo,Expiry_Date,Location from PCS_INFO where User_Level='T'";
                    da = new SqlDataAdapter(selectcmd, con);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");
                    // If no row has User_Level 'T', nothing is enrolled and no mail is sent. The
                    // dialog then stays open without any message.
                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                        emailid = ds.Tables["PCS_INFO"].Rows[0]["Email_Id"].ToString();
                        omobno = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                        rmobno = ds.Tables["PCS_INFO"].Rows[0]["Residence_PhoneNo"].ToString();
                        // Expiry_Date is stored encrypted. The decrypted text is later parsed with
                        // Convert.ToDateTime, so text that does not parse in the current culture
                        // throws FormatException before any enrolment row is written.
                        expiryDate = EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                        comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();

                        if (checkpid == "Y")
                        {
                            pid = HardwareInfo.GetProcessorId();
                        }
                        if (checkhdid == "Y")
                        {
                            hdid = HardwareInfo.GetHDDSerialNo();
                        }

                        // Asks WMI on the local machine for the product UUID. If several objects
                        // come back, the last one wins. A WMI failure throws and ends the click
                        // through the general catch.
                        if (generatemachineuid.Equals("Y"))
                        {

                            string host = "localhost";
                            var managementScope = new ManagementScope(String.Format("\\\\{0}\\root\\CIMV2", host), null);
                            managementScope.Connect();

                            var query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                            var searcher = new ManagementObjectSearcher(managementScope, query);

                            foreach (ManagementObject queryObj in searcher.Get())
                            {
                                machineuid = queryObj["UUID"].ToString();
                            }
                        }

                        // Concatenates the physical addresses of every Ethernet adapter that is
                        // up, with no separator. For example, two adapters give one 24-character
                        // hex string. Wireless adapters are ignored.
                        string strMacAddress = "";
                        foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                            n.OperationalStatus == OperationalStatus.Up)
                            {
                                strMacAddress += n.GetPhysicalAddress().ToString();
                                padd = "Physical Address :" + strMacAddress;
                            }
                        }
                        // strHostName takes the first resolved address only when that address is
                        // IPv6, and is emptied otherwise. An empty address list makes the [0]
                        // index throw.
                        IPAddress[] localIpv6Address = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                        if (localIpv6Address[0].AddressFamily == (System.Net.Sockets.AddressFamily.InterNetworkV6))
                        {
                            strHostName = localIpv6Address[0].ToString();
                        }
                        else
                        {
                            strHostName = "";
                        }
                        string strHostName1 = "";
                        // pip takes the first IPv4 address in resolver order, or stays empty when
                        // there is none.
                        foreach (IPAddress ipAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                strHostName1 = ipAddress.ToString();
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(strHostName1))
                        {
                            pip = "";
                        }
                        else
                        {
                            pip = strHostName1;
                        }
                        // Assembles the key from fixed text and slices of the IDs. Each slice
                        // needs enough characters: pid at least 10, or 15 when it supplies both
                        // slices; hdid at least 7, or 12 when it supplies both. Shorter IDs throw
                        // ArgumentOutOfRangeException. For example, pid "ABCDEFGHIJKLMNOP" with
                        // the disk flag off gives "AUTODEFGHIJTELRONOGHIJKLMNO2015POS".
                        if (checkpid == "Y")
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + pid.Substring(6, 9) + "2015POS";
                            }
                        }
                        else
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + hdid.Substring(4, 8) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                // A fixed key is used when neither ID is read, so every machine
                                // with both flags off gets the same key.
                                enroll = "AUTOBFBFF00TELRONO4567892015POS";
                            }
                        }
                        // The encrypted key goes only into AUTOENROLL. LICENSE_ACTIVE receives the
                        // plain key.
                        encryptenroll = EDLicense.Encrypt(enroll);
                        machinename = Environment.MachineName;

                        // Looks up an existing enrolment by machine name, location and firm. The
                        // answer decides between the update and insert paths below.
                        con.Open();
                        string strenrollcheck = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(strenrollcheck, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                        cmd.Parameters.AddWithValue("@Location", comlocation);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        readerEnroll = cmd.ExecuteReader();
                        bool officer = readerEnroll != null && readerEnroll.HasRows;
                        con.Close();

                        // An existing enrolment gets fresh IDs, and its AUTOENROLL Status is reset
                        // to encrypted "False". The matching LICENSE_ACTIVE row is also found by
                        // SoftwareType "Book". If no such row exists, that update changes nothing,
                        // and no insert follows.
                        if (officer)
                        {
                            SqlCommand cmd2 = new SqlCommand("update AUTOENROLL set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                            // Stores the encrypted UUID, or the encrypted enrolment key when no
                            // UUID was read.
                            cmd2.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enroll) : EDMachineUId.Encrypt(machineuid));
                            cmd2.Parameters.AddWithValue("@MachineUIdBckUp", encryptenroll);
                            cmd2.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmd2.Parameters.AddWithValue("@Location", comlocation);
                            cmd2.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd2.ExecuteNonQuery();
                            con.Close();

                            // Sets Active to 'True' as literal SQL text. The other values,
                            // including the typed password and the chosen drive, are passed as
                            // parameters.
                            SqlCommand myCommand3 = new SqlCommand("update LICENSE_ACTIVE set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb,DBName=@DBName,DBDrive=@DBDrive where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                            myCommand3.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                            myCommand3.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                            myCommand3.Parameters.AddWithValue("@UEmail", emailid);
                            myCommand3.Parameters.AddWithValue("@UMobileNoO", omobno);
                            myCommand3.Parameters.AddWithValue("@UMobileNoR", rmobno);
                            myCommand3.Parameters.AddWithValue("@UPwdb", password);
                            myCommand3.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                            myCommand3.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                            myCommand3.Parameters.AddWithValue("@MachineName", machinename);
                            myCommand3.Parameters.AddWithValue("@Location", comlocation);
                            myCommand3.Parameters.AddWithValue("@Firm", firm);
                            myCommand3.Parameters.AddWithValue("@SoftwareType", "Book");
                            oconn.Open();
                            myCommand3.ExecuteNonQuery();
                            oconn.Close();
                        }
                        else
                        {
                            // A new enrolment starts with a seven-day BegDays value, a zero
                            // balance, and every AUTOENROLL flag set to encrypted "False".
                            SqlCommand cmd2 = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg)values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@MachineUId,@MachineUIdBckUp,@BalAmount,@Status,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg)", con);
                            cmd2.Parameters.AddWithValue("@Firm", firm);
                            cmd2.Parameters.AddWithValue("@Location", comlocation);
                            cmd2.Parameters.AddWithValue("@Machine_Name", machinename);
                            // InstallDate goes into AUTOENROLL as dd/MM/yyyy text. The expiry date
                            // is reformatted the same way before it is encrypted.
                            cmd2.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                            cmd2.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                            cmd2.Parameters.AddWithValue("@BegDays", 7);
                            cmd2.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enroll) : EDMachineUId.Encrypt(machineuid));
                            cmd2.Parameters.AddWithValue("@MachineUIdBckUP", encryptenroll);
                            cmd2.Parameters.AddWithValue("@BalAmount", "0");
                            cmd2.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveFeatures", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveAttributes", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveInfo", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveDbConfig", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveFTPInfo", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveSeries", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveReferenceSetup", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveAdminLicF", EDIActive.Encrypt("False"));
                            cmd2.Parameters.AddWithValue("@ActiveExpMsg", EDIActive.Encrypt("False"));
                            con.Open();
                            cmd2.ExecuteNonQuery();
                            con.Close();

                            // LICENSE_ACTIVE receives plain "True"/"False" text instead of
                            // encrypted values. Active and the feature, attribute, info,
                            // database-config and FTP flags start as "True"; the rest start as
                            // "False".
                            SqlCommand myCommand3 = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,MachineUId,MachineUIdBckUp,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg,LastRunningDate,LastAccessTime,AccessForm,DBName,DBDrive)values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @MachineUId, @MachineUIdBckUp, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive,@ActiveUser, @LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg,@LastRunningDate,@LastAccessTime,@AccessForm,@DBName,@DBDrive)", oconn);
                            myCommand3.Parameters.AddWithValue("@Firm", firm);
                            myCommand3.Parameters.AddWithValue("@Location", comlocation);
                            myCommand3.Parameters.AddWithValue("@MachineName", machinename);
                            // Formatting today's date and parsing it back with Convert.ToDateTime
                            // drops the time of day. The parse uses the current culture.
                            myCommand3.Parameters.AddWithValue("@InstallDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                            myCommand3.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                            myCommand3.Parameters.AddWithValue("@BegDays", 7);
                            myCommand3.Parameters.AddWithValue("@SoftwareType", "Book");
                            myCommand3.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                            myCommand3.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                            myCommand3.Parameters.AddWithValue("@TotalAmount", "0");
                            myCommand3.Parameters.AddWithValue("@PayAmount", "0");
                            myCommand3.Parameters.AddWithValue("@BalAmount", "0");
                            myCommand3.Parameters.AddWithValue("@Active", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveFlash", "False");
                            myCommand3.Parameters.AddWithValue("@ActiveSms", "False");
                            myCommand3.Parameters.AddWithValue("@UActive", "False");
                            myCommand3.Parameters.AddWithValue("@ActiveUser", "False");
                            myCommand3.Parameters.AddWithValue("@LFTLIC", "False");
                            myCommand3.Parameters.AddWithValue("@UEmail", emailid);
                            myCommand3.Parameters.AddWithValue("@UMobileNoO", omobno);
                            myCommand3.Parameters.AddWithValue("@UMobileNoR", rmobno);
                            myCommand3.Parameters.AddWithValue("@UPwdb", password);
                            myCommand3.Parameters.AddWithValue("@ActiveFeatures", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveAttributes", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveInfo", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveDbConfig", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveFTPInfo", "True");
                            myCommand3.Parameters.AddWithValue("@ActiveSeries", "False");
                            myCommand3.Parameters.AddWithValue("@ActiveReferenceSetup", "False");
                            myCommand3.Parameters.AddWithValue("@ActiveAdminLicF", "False");
                            myCommand3.Parameters.AddWithValue("@ActiveExpMsg", "False");
                            // The round trip through "dd MMMM yyyy" likewise leaves today's date
                            // at midnight. The time is stored separately as 12-hour text, for
                            // example "03:07:09 PM".
                            myCommand3.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                            myCommand3.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                            myCommand3.Parameters.AddWithValue("@AccessForm", "ReConnect");

                            myCommand3.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                            myCommand3.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                            oconn.Open();
                            myCommand3.ExecuteNonQuery();
                            oconn.Close();
                        }
                        // Mails the firm, machine name, hardware IDs, enrolment key and UUID
                        // through SendAdminMail, after both tables have been written.
                        string mailmsg = "registration@vendor.example";
                        string mailmbody = "SUTRA POS(BOOK & STATIONERY)-TELRONO TECH REGISTRATION RECONNECT";
                        string mailmsg2 = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + " MachineUID BckUp No. :" + enroll + " Machine UId :" + machineuid;
                        SendAdminMail.SendAdminEmail(mailmsg, mailmbody, mailmsg2);

                        // Closing the owner also closes this dialog, because WinForms closes owned
                        // forms along with their owner. A dialog with no owner throws here, and
                        // the general catch swallows that.
                        this.Owner.Close();
                    }
                }
                else
                {
                    // The map is created before the test but only used once the test passes.
                    ExeConfigurationFileMap exeFileMapSettings = new ExeConfigurationFileMap();

                    // Tries the server and login against master first. On failure nothing is
                    // written, and the user sees only "Wrong Credential".
                    if (TestConnection())
                    {
                        string strApplicationConfigFilePath = Assembly.GetExecutingAssembly().Location + ".config";
                        exeFileMapSettings.ExeConfigFilename = strApplicationConfigFilePath;

                        Configuration config = ConfigurationManager.OpenMappedExeConfiguration(exeFileMapSettings, ConfigurationUserLevel.None);
                        // As in the branch above, TerminalDb is first reset to the shared name,
                        // and the per-session step further down may replace it.
                        config.AppSettings.Settings["TerminalDb"].Value = "TerminalInfo.txt";
                        config.Save(ConfigurationSaveMode.Modified, true);
                        ConfigurationManager.RefreshSection("appSettings");




                        string dataconn, dbname, servernm, serverport, userid, password;
                        dbname = txtDBName.Text.Trim();
                        servernm = txtServernm.Text.Trim();
                        // The port is saved into the file only. TestConnection above did not use
                        // it.
                        serverport = string.IsNullOrEmpty(txtServerPort.Text.Trim()) ? "1" : txtServerPort.Text.Trim();
                        userid = txtUserId.Text.Trim();
                        password = txtPwd.Text.Trim();
                        dataconn = dbname + "," + servernm;
                        dataconn = dataconn + "," + userid;
                        dataconn = dataconn + "," + password;
                        dataconn = dataconn + "," + serverport + ",1,1,1,1,1";
                        // The session number picks the file exactly as in the branch above.
                        if (terminaldb == "Y")
                        {
                            fileName = "C:\\RENTARO\\TerminalInfo" + txtSESSION.Text.Trim() + ".txt";
                            filetext = "TerminalInfo" + txtSESSION.Text.Trim() + ".txt";
                        }
                        else
                        {
                            fileName = "C:\\RENTARO\\TerminalInfo.txt";
                            filetext = "TerminalInfo.txt";
                        }
                        // Deleting first means a read-only leftover file fails here with an
                        // IOException rather than in CreateText. Either way the general catch ends
                        // the click.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (StreamWriter sw = File.CreateText(fileName))
                        {
                            sw.WriteLine(DataLAccess.Encrypt(dataconn));
                        }

                        // CHECKTERMIANLDB reports its own errors in a message box and returns, so
                        // configuration continues even when the Access list could not be updated.
                        if (terminaldb == "Y")
                        {
                            CHECKTERMIANLDB(filetext);
                            SetSetting("TerminalDb", filetext);
                        }


                        // From here the connection, row read, hardware IDs, key, enrolment writes
                        // and mail follow the same steps as the branch above. The comments below
                        // note only what differs or matters most.
                        dlac.CreateConnection();
                        con = new SqlConnection(dlac.SqlCon.ConnectionString);
                        string selectcmd = "select Company_Name,Email_Id,Office_PhoneNo,Residence_PhoneNo,Expiry_Date,Location from PCS_INFO where User_Level='T'";
                        da = new SqlDataAdapter(selectcmd, con);
                        ds = new DataSet();
                        da.Fill(ds, "PCS_INFO");
                        // Without a firm row, the file and setting are already rewritten but
                        // nothing is enrolled.
                        if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                        {
                            firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                            emailid = ds.Tables["PCS_INFO"].Rows[0]["Email_Id"].ToString();
                            omobno = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                            rmobno = ds.Tables["PCS_INFO"].Rows[0]["Residence_PhoneNo"].ToString();
                            expiryDate = EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                            comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();

                            if (checkpid == "Y")
                            {
                                pid = HardwareInfo.GetProcessorId();
                            }
                            if (checkhdid == "Y")
                            {
                                hdid = HardwareInfo.GetHDDSerialNo();
                            }

                            // The UUID query also runs when neither hardware flag is on, so even
                            // machines with the fixed key normally get a distinct MachineUId.
                            if (generatemachineuid.Equals("Y"))
                            {
                                string host = "localhost";
                                var managementScope = new ManagementScope(String.Format("\\\\{0}\\root\\CIMV2", host), null);
                                managementScope.Connect();

                                var query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                                var searcher = new ManagementObjectSearcher(managementScope, query);

                                foreach (ManagementObject queryObj in searcher.Get())
                                {
                                    machineuid = queryObj["UUID"].ToString();
                                }
                            }

                            string strMacAddress = "";
                            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                            {
                                if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                                n.OperationalStatus == OperationalStatus.Up)
                                {
                                    strMacAddress += n.GetPhysicalAddress().ToString();
                                    padd = "Physical Address :" + strMacAddress;
                                }
                            }

                            // Resolves the host name twice, once for the IPv6 check and again for
                            // the IPv4 search.
                            IPAddress[] localIpv6Address = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                            if (localIpv6Address[0].AddressFamily == (System.Net.Sockets.AddressFamily.InterNetworkV6))
                            {
                                strHostName = localIpv6Address[0].ToString();
                            }
                            else
                            {
                                strHostName = "";
                            }
                            string strHostName1 = "";
                            foreach (IPAddress ipAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                            {
                                if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    strHostName1 = ipAddress.ToString();
                                    break;
                                }
                            }
                            if (string.IsNullOrEmpty(strHostName1))
                            {
                                pip = "";
                            }
                            else
                            {
                                pip = strHostName1;
                            }
                            // Only the two flags read at Load decide which slices form the key, so
                            // changing BPLUS.ini needs the dialog reopened before it takes effect.
                            if (checkpid == "Y")
                            {
                                if (checkhdid == "Y")
                                {
                                    enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + pid.Substring(6, 9) + "2015POS";
                                }
                            }
                            else
                            {
                                if (checkhdid == "Y")
                                {
                                    enroll = "AUTO" + hdid.Substring(4, 8) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    enroll = "AUTOBFBFF00TELRONO4567892015POS";
                                }
                            }
                            encryptenroll = EDLicense.Encrypt(enroll);
                            machinename = System.Environment.MachineName;

                            // con is opened only for this lookup and closed straight away. Each
                            // later command reopens it, so no connection stays open between steps.
                            con.Open();
                            string strenrollcheck = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(strenrollcheck, con);
                            cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmd.Parameters.AddWithValue("@Location", comlocation);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            readerEnroll = cmd.ExecuteReader();
                            bool officer = readerEnroll != null && readerEnroll.HasRows;
                            con.Close();

                            // The update path leaves ExpiryDate, InstallDate and the feature flags
                            // untouched. Only the insert path sets them.
                            if (officer)
                            {
                                SqlCommand cmd2 = new SqlCommand("update AUTOENROLL set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                cmd2.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enroll) : EDMachineUId.Encrypt(machineuid));
                                cmd2.Parameters.AddWithValue("@MachineUIdBckUp", encryptenroll);
                                cmd2.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmd2.Parameters.AddWithValue("@Location", comlocation);
                                cmd2.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd2.ExecuteNonQuery();
                                con.Close();

                                SqlCommand myCommand3 = new SqlCommand("update LICENSE_ACTIVE set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb,DBName=@DBName,DBDrive=@DBDrive where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                myCommand3.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                                myCommand3.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                                myCommand3.Parameters.AddWithValue("@UEmail", emailid);
                                myCommand3.Parameters.AddWithValue("@UMobileNoO", omobno);
                                myCommand3.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                myCommand3.Parameters.AddWithValue("@UPwdb", password);
                                myCommand3.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                                myCommand3.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                                myCommand3.Parameters.AddWithValue("@MachineName", machinename);
                                myCommand3.Parameters.AddWithValue("@Location", comlocation);
                                myCommand3.Parameters.AddWithValue("@Firm", firm);
                                myCommand3.Parameters.AddWithValue("@SoftwareType", "Book");
                                oconn.Open();
                                myCommand3.ExecuteNonQuery();
                                oconn.Close();
                            }
                            else
                            {
                                SqlCommand cmd2 = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg)values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@MachineUId,@MachineUIdBckUp,@BalAmount,@Status,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg)", con);
                                cmd2.Parameters.AddWithValue("@Firm", firm);
                                cmd2.Parameters.AddWithValue("@Location", comlocation);
                                cmd2.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmd2.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                // The decrypted expiry text must parse with Convert.ToDateTime.
                                // Otherwise nothing is inserted into either table.
                                cmd2.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                                cmd2.Parameters.AddWithValue("@BegDays", 7);
                                cmd2.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enroll) : EDMachineUId.Encrypt(machineuid));
                                cmd2.Parameters.AddWithValue("@MachineUIdBckUP", encryptenroll);
                                cmd2.Parameters.AddWithValue("@BalAmount", "0");
                                cmd2.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveFeatures", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveAttributes", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveInfo", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveDbConfig", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveFTPInfo", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveSeries", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveReferenceSetup", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveAdminLicF", EDIActive.Encrypt("False"));
                                cmd2.Parameters.AddWithValue("@ActiveExpMsg", EDIActive.Encrypt("False"));
                                con.Open();
                                cmd2.ExecuteNonQuery();
                                con.Close();

                                // The LICENSE_ACTIVE insert runs after the AUTOENROLL insert with
                                // no transaction. If it fails, the AUTOENROLL row remains, and the
                                // next attempt takes the update path.
                                SqlCommand myCommand3 = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,MachineUId,MachineUIdBckUp,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg,LastRunningDate,LastAccessTime,AccessForm,DBName,DBDrive)values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @MachineUId, @MachineUIdBckUp, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive,@ActiveUser, @LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg,@LastRunningDate,@LastAccessTime,@AccessForm,@DBName,@DBDrive)", oconn);
                                myCommand3.Parameters.AddWithValue("@Firm", firm);
                                myCommand3.Parameters.AddWithValue("@Location", comlocation);
                                myCommand3.Parameters.AddWithValue("@MachineName", machinename);
                                myCommand3.Parameters.AddWithValue("@InstallDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                                myCommand3.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                                myCommand3.Parameters.AddWithValue("@BegDays", 7);
                                myCommand3.Parameters.AddWithValue("@SoftwareType", "Book");
                                myCommand3.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                                myCommand3.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                                myCommand3.Parameters.AddWithValue("@TotalAmount", "0");
                                myCommand3.Parameters.AddWithValue("@PayAmount", "0");
                                myCommand3.Parameters.AddWithValue("@BalAmount", "0");
                                myCommand3.Parameters.AddWithValue("@Active", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveFlash", "False");
                                myCommand3.Parameters.AddWithValue("@ActiveSms", "False");
                                myCommand3.Parameters.AddWithValue("@UActive", "False");
                                myCommand3.Parameters.AddWithValue("@ActiveUser", "False");
                                myCommand3.Parameters.AddWithValue("@LFTLIC", "False");
                                myCommand3.Parameters.AddWithValue("@UEmail", emailid);
                                myCommand3.Parameters.AddWithValue("@UMobileNoO", omobno);
                                myCommand3.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                myCommand3.Parameters.AddWithValue("@UPwdb", password);
                                myCommand3.Parameters.AddWithValue("@ActiveFeatures", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveAttributes", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveInfo", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveDbConfig", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveFTPInfo", "True");
                                myCommand3.Parameters.AddWithValue("@ActiveSeries", "False");
                                myCommand3.Parameters.AddWithValue("@ActiveReferenceSetup", "False");
                                myCommand3.Parameters.AddWithValue("@ActiveAdminLicF", "False");
                                myCommand3.Parameters.AddWithValue("@ActiveExpMsg", "False");
                                myCommand3.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                                myCommand3.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                                myCommand3.Parameters.AddWithValue("@AccessForm", "ReConnect");
                                myCommand3.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                                myCommand3.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                                oconn.Open();
                                myCommand3.ExecuteNonQuery();
                                oconn.Close();
                            }
                            // The mail runs only when a firm row was found, after every database
                            // write.
                            string mailmsg = "registration@vendor.example";
                            string mailmbody = "SUTRA POS(BOOK & STATIONERY)-TELRONO TECH REGISTRATION RECONNECT";
                            string mailmsg2 = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + " MachineUID BckUp No. :" + enroll + " Machine UId :" + machineuid;
                            SendAdminMail.SendAdminEmail(mailmsg, mailmbody, mailmsg2);

                            this.Owner.Close();
                        }
                    }
                    else
                    {
                        // Wrong credentials leave the terminal file and settings from any earlier
                        // attempt as they were.
                        MessageBox.Show("Wrong Credential");
                        return;
                    }
                }

            }
            catch (SqlException exc)
            {
                exc.ToString();
                CreateCompany objCompany = new CreateCompany();
                delPassData passData = new delPassData(objCompany.GETDRIVE);
                passData(cmbDrive, mscheck, filetext);
                objCompany.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // con is never null here, because the field starts as an empty connection.
                con.Close();
            }
        }
        /// <summary>
        /// Adds the terminal file name to the Access TerminalDbList, or updates the database name
        /// already stored for it, using the current database text box. The file name is the key of
        /// that lookup.
        /// </summary>
        public void CHECKTERMIANLDB(string filenm)
        {
            try
            {
                string sql = "select TerminalDBFileName from TerminalDbList where TerminalDBFileName=@TerminalDBFileName";
                oda = new System.Data.OleDb.OleDbDataAdapter(sql, terminalcon);
                // OleDb binds parameters by position, not by name, so this single value fills
                // @TerminalDBFileName whatever name it is given.
                oda.SelectCommand.Parameters.AddWithValue("@TerminalDBFile", filenm);
                dsTERMINALINFO = new DataSet();
                oda.Fill(dsTERMINALINFO, "TerminalDbList");
                if (dsTERMINALINFO.Tables["TerminalDbList"].Rows.Count > 0)
                {
                    // The parameters are added in placeholder order, name first and file second.
                    // Swapping them would swap the stored values.
                    string sql1 = "update TerminalDbList set TerminalDBName = @TerminalDBName where TerminalDBFileName = @TerminalDBFileName";
                    ocmd = new System.Data.OleDb.OleDbCommand(sql1, terminalcon);
                    ocmd.Parameters.AddWithValue("@TerminalDBName", txtDBName.Text.Trim());
                    ocmd.Parameters.AddWithValue("@TerminalDBFileName", filenm);
                    terminalcon.Open();
                    ocmd.ExecuteNonQuery();
                    terminalcon.Close();
                }
                else
                {
                    // Here the order is file then name, matching the column order in the insert.
                    string sql1 = "insert into TerminalDbList(TerminalDBFileName,TerminalDBName)values(@TerminalDBFileName,@TerminalDBName)";
                    ocmd = new System.Data.OleDb.OleDbCommand(sql1, terminalcon);
                    ocmd.Parameters.AddWithValue("@TerminalDBFileName", filenm);
                    ocmd.Parameters.AddWithValue("@TerminalDBName", txtDBName.Text.Trim());
                    terminalcon.Open();
                    ocmd.ExecuteNonQuery();
                    terminalcon.Close();
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            finally
            {
                // terminalcon is null when the constructor could not open the Access settings,
                // hence the null-conditional close.
                terminalcon?.Close();
            }
        }
        /// <summary>
        /// Writes one appSettings value into the running executable's config and refreshes the
        /// cached section. A missing key throws inside the try and is shown as a message, leaving
        /// the file unchanged.
        /// </summary>
        static void SetSetting(String key, String value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configFile.AppSettings.Settings[key].Value = value;
                configFile.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes only this dialog. The owner stays open, unlike after a successful configuration.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a connection to master with the typed server, user and password, then disposes it.
        /// This proves the server is reachable and the login works, but not that the named database
        /// exists. That is first tested by the PCS_INFO read. Any exception gives false.
        /// </summary>
        public bool TestConnection()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = txtServernm.Text.Trim();
            builder.InitialCatalog = "master";
            builder.UserID = txtUserId.Text.Trim();
            builder.Password = txtPwd.Text.Trim();
            SqlConnection cn = new SqlConnection(builder.ConnectionString);
            try
            {
                using (cn)
                {
                    cn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                cn.Close();
            }
            return false;
        }

        /// <summary>
        /// KeyPreview lets the form see Enter before the focused control. Suppressing the key stops
        /// the control from handling it, and focus moves to the next tab stop, wrapping from the
        /// last back to the first.
        /// </summary>
        private void ConnectionString_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Marks every typed character handled, so the drive can only be picked from the list.
        /// </summary>
        private void cmbDrive_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides the "Please Choose Drive" tooltip once the user clicks the list.
        /// </summary>
        private void cmbDrive_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDrive);
        }

        /// <summary>
        /// Lets through digits and control characters such as Backspace, so the port box takes
        /// numeric text only, up to its ten-character limit.
        /// </summary>
        private void txtServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
