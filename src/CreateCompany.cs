/*
 * Creates and fills a new company database, then saves the company's first records into it. The
 * caller hands over the drive through GETDRIVE before the form loads. Load splits the DataLAccess
 * connection string into server, catalog and login, creates the database files in a folder on that
 * drive, and builds its tables with CREATETABLES. It then fills the city, state and country lists
 * and shows whichever machine keys the INI flags ask for. Save validates the firm name and
 * session, then writes firm, session, admin login, PCS_INFO and default-location rows through con.
 * con points at the same catalog, because both come from the same DataLAccess connection string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Windows.Forms;
using POS.Class;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class CreateCompany : Form
    {
        /// <summary>
        /// Command and data fields shared across handlers; Load and Save each replace cmd, da and
        /// ds with a new object every time they run a query, so no value carries over between
        /// queries.
        /// </summary>
        SqlCommand cmd,cmdCLICENSEACTIVE;
        SqlDataAdapter da;
        SqlDataReader readerEnroll;
        DataSet ds;
        /// <summary>
        /// Plain string state shared by the handlers: GETDRIVE sets drive and mscheck, Load sets
        /// datasource, db, uid, pwd, mdf, ldf and the host values, and LOADHPKEY sets pid and hdid.
        /// </summary>
        string set, set1, mpid, hdid, pid, padd, pcname, server, ipaddress, connectionstring, db, datasource, mdf, ldf, uid, pwd, drive, strHostName, encryptpwd, adminpwd, pip, dnsaddress, enroll, mscheck, unienroll, mname,auid,encryptenroll,getencrypt;
        private IContainer components;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox txtFirm;
        private TextBox txtAddress1;
        private TextBox txtAddress2;
        private ComboBox cmbCity;
        private TextBox txtPinCode;
        private TextBox txtRegAddress1;
        private TextBox txtRegAddress2;
        private TextBox txtMobNoO;
        private TextBox txtMobNoR;
        private TextBox txtFax;
        private TextBox txtEMail;
        private TextBox txtWebSite;
        private TextBox txtCSName;
        private TextBox txtSuperUid;
        private TextBox txtSuperPwd;
        private Button btnSave;
        private Button btnClose;
        private Label label19;
        private Label label20;
        private Label label18;
        private Label label17;
        private CheckBox chkCopyAddress;
        private GroupBox groupBox1;
        private Label label21;
        private Label label16;
        private TextBox txtProcessorkey;
        private TextBox txtHardwarekey;
        private TextBox txtContactPerson;
        private Label label15;
        private ComboBox cmbCountry;
        private ComboBox cmbState;
        private Label label23;
        private Label label22;
        private TextBox txtCST;
        private Label label24;
        private TextBox txtTIN;
        private Label label1;
        private Label label25;
        private TextBox txtLocation;
        private Label label26;
        private PictureBox pbLoadHPKey;
        private Label label28;
        private Label label27;
        private DateTimePicker dateEnd;
        private DateTimePicker dateStart;
        private Label label29;
        private TextBox txtMachineUid;
        private MaskedTextBox txtSession;
        /// <summary>
        /// con is rebuilt in the constructor from DataLAccess's connection string, so its catalog
        /// is the database Load creates; Save opens it and the finally blocks of Load and Save
        /// close it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection oconn = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Defaults used until GETDRIVE and LOADHPKEY run. Any flag that is not exactly "Y" after
        /// the INI read leaves that key box empty. mobnolength's 10 is replaced by MOBNOLEN in
        /// Load.
        /// </summary>
        string fileName = "";
        string checkpid = "N";
        string checkhdid = "N";
        string generatemachineuid = "Y";
        int mobnolength = 10;
        /// <summary>
        /// One tooltip shared by the form: Save shows the empty-firm warning on txtFirm, and the
        /// TIN key handler hides any tip on txtTIN.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// CreateConnection must run on each access object before its SqlCon is read.
        /// connectionstring is saved here because Load parses it later for the server, catalog,
        /// user id and password.
        /// </summary>
        public CreateCompany()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            connectionstring = dlac.SqlCon.ConnectionString;
            InitializeComponent();
        }

        /// <summary>
        /// Blocks maximizing: a system command whose masked code is SC_MAXIMIZE returns before
        /// base.WndProc, so the window never receives it. All other messages, including other
        /// system commands, go through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of a system command's wParam are used by the system
                    // itself, so they are masked off before comparing. Any variant of the maximize
                    // command therefore still equals 0xF030.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MAXIMIZE)
                        return;
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stores the given value in set1. Because get.ToString() is called, a null argument throws
        /// NullReferenceException instead of storing null.
        /// </summary>
        public void PdData(string get)
        {
            set1 = get.ToString();
        }
        private void txtTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.txtTIN);
        }
        /// <summary>
        /// Must be called before the form loads, since Load builds the database folder from drive.
        /// For example, a combo text of "D:\" gives the folder "D:\PCSNP_Database". An empty text
        /// gives a relative "PCSNP_Database" under the current directory.
        /// </summary>
        public void GETDRIVE(ComboBox getdrive, string MS, string fnm)
        {
            drive = getdrive.Text;
            mscheck = MS;
            fileName = fnm;
        }
        /// <summary>
        /// Resolves a host by pinging it and returns the address the reply came from. Any status
        /// other than Success, such as a timeout, gives null, which Load turns into a null
        /// ipaddress through the ?. operator.
        /// </summary>
        public static System.Net.IPAddress GetIPAddress(string hostName)
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply pingReply = ping.Send(hostName);
            if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                return pingReply.Address;
            }
            return null;
        }
       /// <summary>
       /// Runs the whole database setup once per showing: read the mobile-number length, parse the
       /// connection string, create the database, build its tables, fill the lookup lists, then
       /// load the machine keys. Any exception after the try begins ends with one generic error
       /// message, and later steps are skipped.
       /// </summary>
       private void CreateCompany_Load(object sender, EventArgs e)
        {
            label25.Visible = true;
            txtLocation.Visible = true;
            txtLocation.Text = "Store";
            mname = Environment.MachineName;
            POS.Class.IniFile iniFile = new POS.Class.IniFile(@"C:\RENTARO\BPLUS.ini");
            // MOBNOLEN caps both phone boxes. This read and the ping below come before the try
            // block, so an exception from either leaves Load without reaching the database steps
            // or their error message.
            mobnolength = Convert.ToInt32(iniFile.IniReadValue("BSET", "MOBNOLEN"));
            txtMobNoO.MaxLength = mobnolength;
            txtMobNoR.MaxLength = mobnolength;
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.ConnectionString = connectionstring;
            datasource = csb.DataSource;
            db = csb.InitialCatalog;
            uid = csb.UserID;
            pwd = csb.Password;
            pcname = SystemInformation.ComputerName;
            ipaddress = GetIPAddress(System.Net.Dns.GetHostName())?.ToString();
            // server is built as the computer name on TCP port 1433. It is kept in a field; the
            // connections below use datasource from the connection string, not this value.
            server = "tcp:" + pcname + ",1433";
            try
            {
                string folderName = drive + @"PCSNP_Database";
                System.IO.Directory.CreateDirectory(folderName);
                // The data and log files are named after the catalog. For example, drive "D:\" and
                // db "Shop" give D:\PCSNP_Database\Shop.mdf and D:\PCSNP_Database\Shop.ldf.
                mdf = folderName + @"\" + db + ".mdf";
                ldf = folderName + @"\" + db + ".ldf";
                DirectoryInfo direc = new DirectoryInfo(folderName);
                // This connection names no database, so CREATE DATABASE runs against the server's
                // default database using SQL login credentials taken from the parsed connection
                // string.
                SqlConnection sqlCon = new SqlConnection("Server='" + datasource + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=false");
                if (!direc.Exists)
                {
                    direc.Delete();
                }
                if (direc.Exists)
                {
                    // The name is placed in square brackets, so every ] is doubled to keep it a
                    // single identifier; for example, a]b becomes [a]]b]. The file paths are
                    // string literals, so their single quotes are doubled instead.
                    string dbName = db.Replace("]", "]]");
                    SqlCommand cmd = new SqlCommand(" CREATE DATABASE  [" + dbName + "]  ON PRIMARY (NAME = [" + dbName + "_Data], FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = [" + dbName + "_Log], FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)", sqlCon);
                    try
                    {
                        sqlCon.Open();
                        cmd.ExecuteNonQuery();
                        MessageBox.Show("DataBase is Created Successfully", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch (Exception ex)
                    {
                        // If creation fails, including when the database already exists, the raw
                        // error and a general notice are shown and the form closes. The return
                        // stops table creation, although the finally block below still closes
                        // sqlCon.
                        MessageBox.Show(ex.Message);
                        MessageBox.Show("Something wrong or Database Already Exist or You are Client ", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                    finally
                    {
                        if (sqlCon.State == ConnectionState.Open)
                        {
                            sqlCon.Close();
                        }
                    }
                }

                // A second connection, this time into the new catalog, so that CREATETABLES and
                // the lookup queries below create and read tables inside the company database.
                SqlConnection sqlCon1 = new SqlConnection("Server='" + datasource + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=false");
                // Its tables, cities and states, and those of db/schema.sql, shipped beside the program.
                CREATETABLES(sqlCon1, datasource, db, uid, pwd, drive, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));

                // DISTINCT gives each city name once in the list even when the seed inserts the
                // same name more than once. SelectedIndex -1 leaves the box blank, so the user
                // must pick or type a value.
                string st = "select distinct City from AUTO_City";
                da = new SqlDataAdapter(st, sqlCon1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_City");
                if (ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    cmbCity.DataSource = ds.Tables["AUTO_City"];
                    cmbCity.DisplayMember = "City";
                    cmbCity.SelectedIndex = -1;
                }
                string st1 = "select distinct State from AUTO_State";
                da = new SqlDataAdapter(st1, sqlCon1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_State");
                if (ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["AUTO_State"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }
                // Countries come from AUTO_State rather than a table of their own. DISTINCT
                // reduces the seeded rows to one entry per country.
                string st2 = "select distinct Country from AUTO_State";
                da = new SqlDataAdapter(st2, sqlCon1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_State");
                if (ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["AUTO_State"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }

                // Called only after the database steps succeed, so a database failure also leaves
                // the machine-key boxes empty.
                LOADHPKEY();
                txtFirm.Focus();

            }
            catch (SqlException ex)
            {
                string ss = ex.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Makes a company database's own tables on sqlCon1: the cities, states, its connection and
        /// the drive its backups go to, then the tables and procedures of the schema file. Create
        /// Company runs it on the database it has just created; start.sh and the tests make their
        /// company databases with it too, so every company database holds the same tables.
        /// </summary>
        public static void CREATETABLES(SqlConnection sqlCon1, string datasource, string db, string uid, string pwd, string drive, string schema)
        {
            // Every command is built before the connection opens. The execute order below is what
            // matters: each CREATE TABLE runs before the inserts that target that table.
            // AUTO_Drive is created last of the four, even though its command is built first here.
            SqlCommand CMdrive = new SqlCommand("create table AUTO_Drive(Drive nvarchar(max))", sqlCon1);
            SqlCommand cm2 = new SqlCommand("create table AUTO_City(City nvarchar(50),State nvarchar(50),Country nvarchar(50),Firm nvarchar(120),Session nvarchar(12))", sqlCon1);
            SqlCommand c21 = new SqlCommand("insert into AUTO_City(City)values('Kanpur')", sqlCon1);
            SqlCommand c22 = new SqlCommand("insert into AUTO_City(City)values('Dehradun')", sqlCon1);
            SqlCommand c23 = new SqlCommand("insert into AUTO_City(City)values('Lucknow')", sqlCon1);
            SqlCommand c24 = new SqlCommand("insert into AUTO_City(City)values('Merrut')", sqlCon1);
            SqlCommand c25 = new SqlCommand("insert into AUTO_City(City)values('Moradabad')", sqlCon1);
            SqlCommand c26 = new SqlCommand("insert into AUTO_City(City)values('Etawah')", sqlCon1);
            SqlCommand c27 = new SqlCommand("insert into AUTO_City(City)values('Ramnagar')", sqlCon1);
            SqlCommand c28 = new SqlCommand("insert into AUTO_City(City)values('Bareilly')", sqlCon1);
            SqlCommand c29 = new SqlCommand("insert into AUTO_City(City)values('Gurgaon')", sqlCon1);
            SqlCommand c30 = new SqlCommand("insert into AUTO_City(City)values('Faridabad')", sqlCon1);
            SqlCommand c31 = new SqlCommand("insert into AUTO_City(City)values('Bijnor')", sqlCon1);
            SqlCommand c32 = new SqlCommand("insert into AUTO_City(City)values('Haldwani')", sqlCon1);
            SqlCommand c33 = new SqlCommand("insert into AUTO_City(City)values('Haridwar')", sqlCon1);
            SqlCommand c34 = new SqlCommand("insert into AUTO_City(City)values('Rudrapur')", sqlCon1);
            SqlCommand c35 = new SqlCommand("insert into AUTO_City(City)values('Ghaziabad')", sqlCon1);
            SqlCommand c36 = new SqlCommand("insert into AUTO_City(City)values('Bijnor')", sqlCon1);
            SqlCommand c37 = new SqlCommand("insert into AUTO_City(City)values('Gandhinagar')", sqlCon1);
            SqlCommand c38 = new SqlCommand("insert into AUTO_City(City)values('Varansi')", sqlCon1);
            SqlCommand c39 = new SqlCommand("insert into AUTO_City(City)values('Pune')", sqlCon1);
            SqlCommand c40 = new SqlCommand("insert into AUTO_City(City)values('Bhopal')", sqlCon1);
            SqlCommand cm3 = new SqlCommand("create table AUTO_State(Country nvarchar(50),State nvarchar(50),StateCode varchar(7),Firm nvarchar(120),Session nvarchar(12))", sqlCon1);
            SqlCommand c41 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Andhra Pradesh','37')", sqlCon1);
            SqlCommand c42 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Arunachal Pradesh','12')", sqlCon1);
            SqlCommand c43 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Assam','18')", sqlCon1);
            SqlCommand c44 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Bihar','10')", sqlCon1);
            SqlCommand c45 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Chhattisgarh','22')", sqlCon1);
            SqlCommand c46 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Delhi','07')", sqlCon1);
            SqlCommand c47 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Goa','30')", sqlCon1);
            SqlCommand c48 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Gujarat','24')", sqlCon1);
            SqlCommand c49 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Haryana','06')", sqlCon1);
            SqlCommand c50 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Himachal Pradesh','02')", sqlCon1);
            SqlCommand c51 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Jammu and Kashmir','01')", sqlCon1);
            SqlCommand c52 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Jharkhand','20')", sqlCon1);
            SqlCommand c53 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Karnataka','29')", sqlCon1);
            SqlCommand c54 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Kerala','32')", sqlCon1);
            SqlCommand c55 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Lakshadweep Islands','31')", sqlCon1);
            SqlCommand c56 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Madhya Pradesh','23')", sqlCon1);
            SqlCommand c57 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Maharashtra','27')", sqlCon1);
            SqlCommand c58 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Manipur','14')", sqlCon1);
            SqlCommand c59 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Meghalaya','17')", sqlCon1);
            SqlCommand c60 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Mizoram','15')", sqlCon1);
            SqlCommand c61 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Nagaland','13')", sqlCon1);
            SqlCommand c62 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Odisha','21')", sqlCon1);
            SqlCommand c63 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Pondicherry','34')", sqlCon1);
            SqlCommand c64 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Punjab','03')", sqlCon1);
            SqlCommand c65 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Rajasthan','08')", sqlCon1);
            SqlCommand c66 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Sikkim','11')", sqlCon1);
            SqlCommand c67 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Tamil Nadu','33')", sqlCon1);
            SqlCommand c68 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Telangana','36')", sqlCon1);
            SqlCommand c69 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Tripura','16')", sqlCon1);
            SqlCommand c70 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Uttar Pradesh','09')", sqlCon1);
            SqlCommand c71 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Uttarakhand','05')", sqlCon1);
            SqlCommand c72 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','West Bengal','19')", sqlCon1);
            SqlCommand c73 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Andaman and Nicobar Islands','35')", sqlCon1);
            SqlCommand c74 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Chandigarh','04')", sqlCon1);
            SqlCommand c75 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Dadra & Nagar Haveli and Daman & Diu','26')", sqlCon1);
            SqlCommand c76 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Ladakh','38')", sqlCon1);
            SqlCommand c77 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Other Territory','97')", sqlCon1);
            SqlCommand c78 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('Nepal','Kathmandu','00')", sqlCon1);
            SqlCommand c79 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('China','Bizing','00')", sqlCon1);
            SqlCommand cm = new SqlCommand("create table AUTO_Connection(Server_Name nvarchar(200),Database_Name nvarchar(200),UserId nvarchar(20),Password nvarchar(100),Security nvarchar(100),Firm nvarchar(120),Session nvarchar(12))", sqlCon1);
            // Connection details and the drive go in as parameters. A null argument is stored as
            // an empty string because of the ?? "". The Security column always gets the literal
            // text shown, whatever credentials are passed.
            SqlCommand cm1 = new SqlCommand("insert into AUTO_Connection(Server_Name,Database_Name,UserId,Password,Security)values(@Server_Name,@Database_Name,@UserId,@Password,'Integrated Security=true')", sqlCon1);
            cm1.Parameters.AddWithValue("@Server_Name", datasource ?? "");
            cm1.Parameters.AddWithValue("@Database_Name", db ?? "");
            cm1.Parameters.AddWithValue("@UserId", uid ?? "");
            cm1.Parameters.AddWithValue("@Password", pwd ?? "");
            
            SqlCommand c80 = new SqlCommand("insert into AUTO_Drive(Drive)values(@Drive)", sqlCon1);
            c80.Parameters.AddWithValue("@Drive", drive ?? "");
          
            // There is no try block in this method, so the first statement that fails, for example
            // a CREATE TABLE on a table that already exists, throws to the caller and the
            // remaining statements do not run.
            sqlCon1.Open();
            cm2.ExecuteNonQuery();
            c21.ExecuteNonQuery();
            c22.ExecuteNonQuery();
            c23.ExecuteNonQuery();
            c24.ExecuteNonQuery();
            c25.ExecuteNonQuery();
            c26.ExecuteNonQuery();
            c27.ExecuteNonQuery();
            c28.ExecuteNonQuery();
            c29.ExecuteNonQuery();
            c30.ExecuteNonQuery();
            c31.ExecuteNonQuery();
            c32.ExecuteNonQuery();
            c33.ExecuteNonQuery();
            c34.ExecuteNonQuery();
            c35.ExecuteNonQuery();
            c36.ExecuteNonQuery();
            c37.ExecuteNonQuery();
            c38.ExecuteNonQuery();
            c39.ExecuteNonQuery();
            c40.ExecuteNonQuery();
            cm3.ExecuteNonQuery();
            c41.ExecuteNonQuery();
            c42.ExecuteNonQuery();
            c43.ExecuteNonQuery();
            c44.ExecuteNonQuery();
            c45.ExecuteNonQuery();
            c46.ExecuteNonQuery();
            c47.ExecuteNonQuery();
            c48.ExecuteNonQuery();
            c49.ExecuteNonQuery();
            c50.ExecuteNonQuery();
            c51.ExecuteNonQuery();
            c52.ExecuteNonQuery();
            c53.ExecuteNonQuery();
            c54.ExecuteNonQuery();
            c55.ExecuteNonQuery();
            c56.ExecuteNonQuery();
            c57.ExecuteNonQuery();
            c58.ExecuteNonQuery();
            c59.ExecuteNonQuery();
            c60.ExecuteNonQuery();
            c61.ExecuteNonQuery();
            c62.ExecuteNonQuery();
            c63.ExecuteNonQuery();
            c64.ExecuteNonQuery();
            c65.ExecuteNonQuery();
            c66.ExecuteNonQuery();
            c67.ExecuteNonQuery();
            c68.ExecuteNonQuery();
            c69.ExecuteNonQuery();
            c70.ExecuteNonQuery();
            c71.ExecuteNonQuery();
            c72.ExecuteNonQuery();
            c73.ExecuteNonQuery();
            c74.ExecuteNonQuery();
            c75.ExecuteNonQuery();
            c76.ExecuteNonQuery();
            c77.ExecuteNonQuery();
            c78.ExecuteNonQuery();
            c79.ExecuteNonQuery();
            cm.ExecuteNonQuery();
            cm1.ExecuteNonQuery();
            CMdrive.ExecuteNonQuery();
            c80.ExecuteNonQuery();
            // The company's other tables and procedures: db/schema.sql.
            foreach (string batch in Regex.Split(File.ReadAllText(schema), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim().Length > 0) new SqlCommand(batch, sqlCon1).ExecuteNonQuery();
            sqlCon1.Close();
        }

        /// <summary>
        /// Fills the three machine-key boxes according to the BSET flags PROCID, HARDID and
        /// GENERATEMCHNUID. Each flag turns its key on only when it equals "Y" exactly. Save later
        /// writes these box texts into PCS_INFO as they stand.
        /// </summary>
        private void LOADHPKEY()
        {
            try
            {
                POS.Class.IniFile iniFile = new POS.Class.IniFile(@"C:\RENTARO\BPLUS.ini");
                checkpid = iniFile.IniReadValue("BSET", "PROCID");
                checkhdid = iniFile.IniReadValue("BSET", "HARDID");
                generatemachineuid = iniFile.IniReadValue("BSET", "GENERATEMCHNUID");
                
                // The boxes are cleared first, so a key whose flag is off is saved as an empty
                // string rather than a stale value.
                txtProcessorkey.Text = "";
                txtHardwarekey.Text = "";
                txtMachineUid.Text = "";
                if (checkpid == "Y")
                {
                    pid = POS.Class.HardwareInfo.GetProcessorId();
                    txtProcessorkey.Text = pid;
                }

                if (checkhdid == "Y")
                {
                    hdid = POS.Class.HardwareInfo.GetHDDSerialNo();
                    txtHardwarekey.Text = hdid;
                }
                
                if (generatemachineuid.Equals("Y"))
                {
                    string serverName = "localhost"; 
                    // Reads the product UUID through WMI on the local machine. If the query
                    // returns more than one object, the loop leaves the last UUID in the box.
                    ManagementScope scope = new ManagementScope($@"\\{serverName}\root\CIMV2");
                    scope.Connect();

                    ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");

                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                    foreach (ManagementObject obj in searcher.Get())
                    {
                        txtMachineUid.Text = obj["UUID"].ToString();
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Any failure, whether reading the INI, a hardware call or WMI, shows its message
                // and skips the later keys. For example, if the processor read throws, the disk
                // serial and UUID are not loaded.
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Saves the company in the database Load has made: the firm, its session (the running
        /// date starts at the start date), the super user (id and password in EDPassword's form,
        /// level Admin, as Login and the admin gates read them), the Admin row of PCS_INFO with the
        /// machine keys shown, and the firm's default location. The firm name stands as the company
        /// code, as the form asks for no other. No licence or enrolment row is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: the firm name first, then the session. Each failure returns
                // before con opens, so nothing is written.
                if (string.IsNullOrEmpty(txtFirm.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Firm Name", txtFirm);
                    txtFirm.Focus();
                    return;
                }
                // ValidateFinancialYear shows its own message on failure, so this branch only
                // moves focus back to the session box.
                if (!ValidateFinancialYear(txtSession.Text.Trim()))
                {
                    txtSession.Focus();
                    return;
                }
                string firm = txtFirm.Text.Trim();
                cmd = new SqlCommand("insert into AUTO_Firm(Company_Name,Contact_Person,Address,Address1,Country,State,City,PinCode,Reg_Address,Reg_Address1,Office_PhoneNo,Residence_PhoneNo,Fax,Email,Web_Site,CST_No,TIN_No)values(@Company_Name,@Contact_Person,@Address,@Address1,@Country,@State,@City,@PinCode,@Reg_Address,@Reg_Address1,@Office_PhoneNo,@Residence_PhoneNo,@Fax,@Email,@Web_Site,@CST_No,@TIN_No)", con);
                cmd.Parameters.AddWithValue("@Company_Name", firm);
                cmd.Parameters.AddWithValue("@Contact_Person", txtContactPerson.Text.Trim());
                cmd.Parameters.AddWithValue("@Address", txtAddress1.Text.Trim());
                cmd.Parameters.AddWithValue("@Address1", txtAddress2.Text.Trim());
                cmd.Parameters.AddWithValue("@Country", cmbCountry.Text.Trim());
                cmd.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                cmd.Parameters.AddWithValue("@City", cmbCity.Text.Trim());
                cmd.Parameters.AddWithValue("@PinCode", txtPinCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Reg_Address", txtRegAddress1.Text.Trim());
                cmd.Parameters.AddWithValue("@Reg_Address1", txtRegAddress2.Text.Trim());
                cmd.Parameters.AddWithValue("@Office_PhoneNo", txtMobNoO.Text.Trim());
                cmd.Parameters.AddWithValue("@Residence_PhoneNo", txtMobNoR.Text.Trim());
                cmd.Parameters.AddWithValue("@Fax", txtFax.Text.Trim());
                cmd.Parameters.AddWithValue("@Email", txtEMail.Text.Trim());
                cmd.Parameters.AddWithValue("@Web_Site", txtWebSite.Text.Trim());
                cmd.Parameters.AddWithValue("@CST_No", txtCST.Text.Trim());
                cmd.Parameters.AddWithValue("@TIN_No", txtTIN.Text.Trim());
                // Each insert runs on its own with no transaction. If a later insert throws, the
                // rows already written stay, and the catch only shows the message.
                con.Open();
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("insert into AUTO_Session(Firm,Session,startdate,enddate,Running_Date)values(@Firm,@Session,@startdate,@enddate,@Running_Date)", con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@Session", txtSession.Text.Trim());
                // Value.Date drops the time of day from both stored dates. Running_Date instead
                // gets the picker's displayed text, whose format depends on the picker settings.
                cmd.Parameters.AddWithValue("@startdate", dateStart.Value.Date);
                cmd.Parameters.AddWithValue("@enddate", dateEnd.Value.Date);
                cmd.Parameters.AddWithValue("@Running_Date", dateStart.Text);
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password)values(@Company_Code,@User_Id,'Admin',@User_Password)", con);
                cmd.Parameters.AddWithValue("@Company_Code", firm);
                cmd.Parameters.AddWithValue("@User_Id", EDPassword.Encrypt(txtSuperUid.Text.Trim()));
                cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(txtSuperPwd.Text.Trim()));
                cmd.ExecuteNonQuery();

                // The PCS_INFO row repeats the firm name as both code and name. It holds the same
                // encrypted password as the login row and the three key box texts, which are empty
                // if their flags were off.
                cmd = new SqlCommand("insert into PCS_INFO(Company_Code,Company_Name,Location,User_Level,Address,Address1,City,State,Country,PinCode,TIN_No,Email_Id,Office_PhoneNo,Residence_PhoneNo,Supervisor_Password,Processor_Key,Hardware_Key,MachineUId)values(@Company_Code,@Company_Name,@Location,'Admin',@Address,@Address1,@City,@State,@Country,@PinCode,@TIN_No,@Email_Id,@Office_PhoneNo,@Residence_PhoneNo,@Supervisor_Password,@Processor_Key,@Hardware_Key,@MachineUId)", con);
                cmd.Parameters.AddWithValue("@Company_Code", firm);
                cmd.Parameters.AddWithValue("@Company_Name", firm);
                cmd.Parameters.AddWithValue("@Location", txtLocation.Text.Trim());
                cmd.Parameters.AddWithValue("@Address", txtAddress1.Text.Trim());
                cmd.Parameters.AddWithValue("@Address1", txtAddress2.Text.Trim());
                cmd.Parameters.AddWithValue("@City", cmbCity.Text.Trim());
                cmd.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                cmd.Parameters.AddWithValue("@Country", cmbCountry.Text.Trim());
                cmd.Parameters.AddWithValue("@PinCode", txtPinCode.Text.Trim());
                cmd.Parameters.AddWithValue("@TIN_No", txtTIN.Text.Trim());
                cmd.Parameters.AddWithValue("@Email_Id", txtEMail.Text.Trim());
                cmd.Parameters.AddWithValue("@Office_PhoneNo", txtMobNoO.Text.Trim());
                cmd.Parameters.AddWithValue("@Residence_PhoneNo", txtMobNoR.Text.Trim());
                cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(txtSuperPwd.Text.Trim()));
                cmd.Parameters.AddWithValue("@Processor_Key", txtProcessorkey.Text.Trim());
                cmd.Parameters.AddWithValue("@Hardware_Key", txtHardwarekey.Text.Trim());
                cmd.Parameters.AddWithValue("@MachineUId", txtMachineUid.Text.Trim());
                cmd.ExecuteNonQuery();

                cmd = new SqlCommand("insert into APOS_DefaultLocation(Default_Set,Firm,Location)values('True',@Firm,@Location)", con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@Location", txtLocation.Text.Trim());
                cmd.ExecuteNonQuery();
                MessageBox.Show("Record Saved Successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Accepts only a year pair such as 2015-2016 whose end picker shows 31 March of the second
        /// year. Each rejection shows its own message and returns false, so callers only need the
        /// bool.
        /// </summary>
        public bool ValidateFinancialYear(string financialYear)
        {
            // Regular expression for validating the format yyyy-yyyy
            Regex regex = new Regex(@"^\d{4}-\d{4}$");

            // Check if the string matches the format
            if (!regex.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }

            // Split the year range
            string[] years = financialYear.Split('-');
            // The regex guarantees exactly four digits on each side, so both parses succeed and
            // each year is at most 9999.
            int startYear = int.Parse(years[0]);
            int endYear = int.Parse(years[1]);

            // Check if end year is greater than or equal to start year
            if (endYear < startYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }

            // Check if the years are consecutive
            if (startYear + 1 != endYear)
            {
                MessageBox.Show("The financial year should be in valid format.. Please use the format like 2015-2016.");
                return false;
            }

            DateTime startDate = new DateTime(startYear, 4, 1); // 1st April of start year
            DateTime endDate = new DateTime(endYear, 3, 31); // 31st March of end year
            // DateTime.Parse reads the pickers' displayed text using the current culture. The end
            // picker must therefore show exactly 31 March of the end year; for 2015-2016 that is
            // 2016-03-31 at midnight, or this check fails.
            DateTime fromDate = DateTime.Parse(dateStart.Text);
            DateTime toDate = DateTime.Parse(dateEnd.Text);

            // Check if the end date is correct
            if (toDate != endDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }

            // Check if start date is before or equal to end date
            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }
    }
}
