using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Main window and MDI container. Its title carries the firm, running date and session that
    /// CHOOSEFIRM writes and the other screens parse back. At start it shows Registration over
    /// itself while this machine holds no licence; otherwise the user signs in, chooses the firm
    /// and then the running date.
    /// </summary>
    public partial class Login : Form
    {
        DataLAccess dlac = new DataLAccess();
        public string userid = "";
        public string userlevel = "";
        public string ccode = "";

        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(@"C:\RENTARO\BPLUS.ini");
            this.Text = ini.IniReadValue("BSET", "ALOGINTEXT");
            MainMenuStrip.Enabled = false;
            toolStrip1.Enabled = false;
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            if (!LICENSED())
            {
                Registration reg = new Registration();
                reg.Owner = this;
                reg.Show();
            }
            else
            {
                txtUserId.Focus();
            }
        }

        /// <summary>
        /// A licence is the AUTOENROLL row that Registration writes for this machine, with the firm
        /// and location of the Admin row of PCS_INFO and an enrolment number.
        /// </summary>
        private bool LICENSED()
        {
            try
            {
                dlac.CreateConnection();
                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                {
                    SqlDataAdapter da = new SqlDataAdapter("select Company_Name,Location from PCS_INFO where User_Level='Admin'", con);
                    DataTable dtinfo = new DataTable();
                    da.Fill(dtinfo);
                    if (dtinfo.Rows.Count == 0)
                    {
                        return false;
                    }
                    da = new SqlDataAdapter("select Enroll_No from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", Environment.MachineName);
                    da.SelectCommand.Parameters.AddWithValue("@Location", dtinfo.Rows[0]["Location"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", dtinfo.Rows[0]["Company_Name"].ToString());
                    DataTable dtenroll = new DataTable();
                    da.Fill(dtenroll);
                    return dtenroll.Rows.Count > 0 && dtenroll.Rows[0]["Enroll_No"].ToString() != "";
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Master menu, Create Series: the reference number setup, which reads the firm and
        /// session from its owner's title.
        /// </summary>
        private void createSeriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefNoSetup rs = new RefNoSetup();
            rs.Owner = this;
            rs.Show();
        }

        /// <summary>Master menu, Create POS: the tills of the firm in the title.</summary>
        private void createPOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            POSMaster pm = new POSMaster();
            pm.Owner = this;
            pm.Show();
        }

        /// <summary>Master menu, Settlement Code: the settlement codes and modes the bills and accounts read.</summary>
        private void settlementCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettlementCodeMaster sc = new SettlementCodeMaster();
            sc.Owner = this;
            sc.Show();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                {
                    SqlDataAdapter da = new SqlDataAdapter("select User_Id,User_Password,User_Level,Company_Code from AUTO_Login where User_Id=@User_Id or User_Id=@EUser_Id", con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserId.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserId.Text.Trim()));
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0 && txtPassword.Text.Trim().Equals(EDPassword.Decrypt(dt.Rows[0]["User_Password"].ToString())))
                    {
                        userid = dt.Rows[0]["User_Id"].ToString();
                        userlevel = dt.Rows[0]["User_Level"].ToString();
                        ccode = dt.Rows[0]["Company_Code"].ToString();
                        pnlLogin.Visible = false;
                        // Enter belongs to the screens opened inside the window from now on.
                        AcceptButton = null;
                        CHOOSEFIRM cf = new CHOOSEFIRM();
                        cf.Owner = this;
                        cf.Show();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id or Password");
                        txtPassword.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the running date for the firm and session in the title; CHOOSEFIRM calls it after
        /// the firm is chosen.
        /// </summary>
        public void RELOGINCURRDATE()
        {
            CurrentDate cd = new CurrentDate();
            cd.MdiParent = this;
            cd.SLVLDATA(userlevel);
            cd.Show();
        }

        #region Start-up and administration screens: Utility menu, AdminLogin and ADMINSUPERLOGIN
        /// <summary>
        /// Create Company makes the database the connection file names, in the drive it is handed:
        /// ConnectionString hands it the drive chosen from this machine's drives; here it is the
        /// first of them.
        /// </summary>
        private void createCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateCompany cc = new CreateCompany();
            cc.GETDRIVE(new ComboBox { Text = Environment.GetLogicalDrives()[0] }, "False", "TerminalInfo.txt");
            cc.Owner = this;
            cc.Show();
        }

        private void dateChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateChange dc = new DateChange();
            dc.CDData("", CriteriaTitle.Firm(this), ccode, userlevel);
            dc.Owner = this;
            dc.Show();
        }

        private void transferDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TransferData td = new TransferData();
            td.Owner = this;
            td.Show();
        }

        /// <summary>The menu items and buttons of the screens AdminLogin guards carry its menuname in their Tag.</summary>
        private void adminLoginMenu_Click(object sender, EventArgs e)
        {
            AdminLogin al = new AdminLogin();
            al.ULCode(userid, userlevel, ccode, ((ToolStripItem)sender).Tag.ToString());
            al.MdiParent = this;
            al.Show();
        }

        /// <summary>The menu items of the screens ADMINSUPERLOGIN guards carry its menuname in their Tag.</summary>
        private void adminSuperLoginMenu_Click(object sender, EventArgs e)
        {
            ADMINSUPERLOGIN asl = new ADMINSUPERLOGIN();
            asl.ULCode(userid, userlevel, ccode, ((ToolStripItem)sender).Tag.ToString());
            asl.Owner = this;
            asl.Show();
        }
        #endregion

        #region Report criteria screens no admin gate names: Reports menu, Print Bar Code
        private void reportScreenMenu_Click(object sender, EventArgs e)
        {
            Form f;
            switch (((ToolStripItem)sender).Tag.ToString())
            {
                case "ItemSale": f = new ItemSale(); break;
                case "ItemSaleReturn": f = new ItemSaleReturn(); break;
                case "ChildItemHistory": f = new ChildItemHistory(); break;
                case "PRODUCTGROUPSALE": f = new PRODUCTGROUPSALE(); break;
                case "SaleReport_HSN_": f = new SaleReport_HSN_(); break;
                case "CustomerWiseSetSaleReport": f = new CustomerWiseSetSaleReport(); break;
                case "OtherReports": f = new OtherReports(); break;
                case "DailyGroupWiseItemReport": f = new DailyGroupWiseItemReport(); break;
                case "StockReportCriteria": f = new StockReportCriteria(); break;
                case "ItemWiseLedger": f = new ItemWiseLedger(); break;
                case "PurchaseEntryReport": f = new PurchaseEntryReport(); break;
                case "ITEMPURCHASE": f = new ITEMPURCHASE(); break;
                case "WastageReport": WastageReport wr = new WastageReport(); wr.SSFDATA(CriteriaTitle.Session(this), CriteriaTitle.Firm(this)); f = wr; break;
                case "PurchaseOrderReport": PurchaseOrderReport por = new PurchaseOrderReport(); por.SSFDATA(CriteriaTitle.Session(this), CriteriaTitle.Firm(this)); f = por; break;
                default: f = new BarCodePrinting(); break;
            }
            f.Owner = this;
            f.Show();
        }
        #endregion

        #region Excel import/export and messages: Utility menu
        private void importExportItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExportMenuItems ie = new ImportExportMenuItems();
            ie.Owner = this;
            ie.Show();
        }

        private void importExportSuppliersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExportSupplier ies = new ImportExportSupplier();
            ies.Owner = this;
            ies.Show();
        }

        private void importExportEmployeesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExportEmployee iee = new ImportExportEmployee();
            iee.Owner = this;
            iee.Show();
        }

        private void whatsAppInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WhatsAppIntialization wa = new WhatsAppIntialization();
            wa.Owner = this;
            wa.Show();
        }
        #endregion

        #region Customer and accounts screens nothing else opens: Master, Sales and Utility menus (the day book opens through ADMINSUPERLOGIN)
        /// <summary>Child items of the firm in the title (CHILDITEM reads it from its owner when the type is not ITEM).</summary>
        private void childItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHILDITEM ci = new CHILDITEM();
            ci.DATA("", "");
            ci.Owner = this;
            ci.Show();
        }

        private void customerLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CUSTOMERLEVELMASTER cl = new CUSTOMERLEVELMASTER();
            cl.Owner = this;
            cl.Show();
        }

        private void pointDiscountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            USEPOINTDISCOUNT pd = new USEPOINTDISCOUNT();
            pd.Owner = this;
            pd.Show();
        }

        private void arSettlementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ARSettlement ar = new ARSettlement();
            ar.Owner = this;
            ar.Show();
        }

        private void employeeAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EMPLOYEEPRESENT ep = new EMPLOYEEPRESENT();
            ep.Owner = this;
            ep.Show();
        }
        #endregion

        #region Masters of groups, categories, units and suppliers: Master menu (the firm from the title)
        private void createGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupMaster gm = new GroupMaster();
            gm.Owner = this;
            gm.Show();
        }

        private void createCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemCategoryMaster icm = new ItemCategoryMaster();
            icm.Owner = this;
            icm.Show();
        }

        private void createUOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnitofMeasurement uom = new UnitofMeasurement();
            uom.Owner = this;
            uom.Show();
        }

        private void createSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupplierMaster sm = new SupplierMaster();
            sm.Owner = this;
            sm.Show();
        }
        #endregion
    }
}
