/*
 * Runs a form for sending a WhatsApp message, with an optional attached file, through the
 * WHATSAPPAUTOMATION helpers. On load it reads the login session and firm from the owner form's
 * caption and the mobile number length from an INI file. It then calls LOADURL, which asks the
 * database for the default message type and, only for "Whats App Automation", the send URL. The
 * browser-driver, speed-change and send handlers all check or reuse the fields set there:
 * defmsgtype, url, speedtype and the number regex.
 */
using System;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Zen.Barcode;
using System.Web;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using POS.Class;

namespace POS
{
    public class WhatsAppIntialization : Form
    {
        /// <summary>
        /// Opened and closed around each stored procedure call; cmd is replaced for every call and
        /// read back afterwards for its output parameters.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Null until the Load handler builds it from mobnolen, so btnSend_Click depends on Load
        /// having run.
        /// </summary>
        Regex number;
        string session, firm;
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Filled by LOADURL; while it stays empty, every WhatsApp action shows the "Please set"
        /// message.
        /// </summary>
        string defmsgtype = "";
        string url = "";
        string speedtype = "Average";
        /// <summary>
        /// Default only; the Load handler overwrites it from the INI key MOBNOLEN.
        /// </summary>
        int mobnolen = 10;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Button btnInitialize;
        private Button btnTerminate;
        private CheckBox checkBox1;
        private Label label1;
        private Label label2;
        private WebBrowser webBrowser1;
        private Button btnLogout;
        private TextBox txtWhatsAppNo;
        private TextBox txtMessage;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnSend;
        private Label label3;
        private Label label4;
        private Label label5;
        private LinkLabel linkChromeDriver;
        private Panel panel1;
        private Button btnINICHROMEDRIVER;
        private PictureBox pbLOADURL;
        private GroupBox gbNetSpeed;
        private RadioButton rbtnAverage;
        private RadioButton rbtnSlow;
        private RadioButton rbtnFast;
        private PictureBox pbChangeSpeed;

        /// <summary>
        /// CreateConnection runs first so that dlac.SqlCon exists when its connection string is
        /// copied into this form's own connection.
        /// </summary>
        public WhatsAppIntialization()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void btnInitialize_Click(object sender, EventArgs e)
        {

        }

        private void WhatsAppIntialization_Load(object sender, EventArgs e)
        {
            // Reads Owner.Text directly, so the form must be shown with an owner. For a caption
            // like "App--12-34 ->Acme -@-", the substring starts one character after "--", the
            // login regex matches "12-34", and the firm group captures "Acme" once trimmed. If
            // "--" is absent, IndexOf gives -1 and the whole caption is searched.
            String caption = Owner.Text;
            String GuidandLoginId = caption.Substring(caption.IndexOf("--") + 1);
            Regex LoginId = new Regex(@"(\d+)[-](\d+)");
            Match m = LoginId.Match(GuidandLoginId);
            session = m.Value; //for Login ID
            string pattern = @"->(.*?)-@-";
            Match firmname = System.Text.RegularExpressions.Regex.Match(caption, pattern);
            firm = firmname.Groups[1].Value.Trim(); //for FIRM

            IniFile ini = new POS.Class.IniFile(@"C:\RENTARO\BPLUS.ini");
            // A non-numeric MOBNOLEN throws here. With 10, the box accepts at most 10 characters
            // and the regex becomes ^\d{10}$.
            mobnolen = Convert.ToInt32(ini.IniReadValue("BSET", "MOBNOLEN"));
            txtWhatsAppNo.MaxLength = mobnolen;
            number = new Regex(@"^\d{" + mobnolen + "}$"); //mobile number length
            LOADURL();
        }

        private void pbLOADURL_Click(object sender, EventArgs e)
        {
            LOADURL();
        }

        /// <summary>
        /// Makes two chained stored procedure calls. The second call runs only when the first
        /// returns exactly "Whats App Automation". Otherwise url keeps its earlier value. Any error
        /// is shown in a message box, and finally closes the connection even when an exception
        /// interrupts it.
        /// </summary>
        private void LOADURL()
        {
            try
            {
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1"); //Default Message = 1
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A database NULL output gives DBNull, whose ToString is an empty string, so
                // defmsgtype never becomes null here.
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                if (defmsgtype.Equals("Whats App Automation"))
                {
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The @SMSAPI output is declared with room for 1050 characters; it becomes the
                    // url passed to sendinitialzesms.
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void btnINICHROMEDRIVER_Click(object sender, EventArgs e)
        {
            try
            {
                if (defmsgtype.Equals("Whats App Automation"))
                {

                    // Maps the radio group to a speed string. Average is the fallback and is also
                    // the designer's default checked button.
                    if (rbtnFast.Checked)
                    {
                        speedtype = "Fast";
                    }
                    else if (rbtnSlow.Checked)
                    {
                        speedtype = "Slow";
                    }
                    else
                    {
                        speedtype = "Average";
                    }
                    // Any returned text other than "SUCCESS" is treated as an error message and
                    // shown.
                    string msg = WHATSAPPAUTOMATION.initializewhatsapp(speedtype);
                    if (msg != "SUCCESS")
                    {
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please set Whats App Automation to use this service");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void pbChangeSpeed_Click(object sender, EventArgs e)
        {
            if (rbtnFast.Checked)
            {
                speedtype = "Fast";
            }
            else if (rbtnSlow.Checked)
            {
                speedtype = "Slow";
            }
            else
            {
                speedtype = "Average";
            }
            // Uses the same mapping as the driver button and shows whatever text the speed helper
            // returns.
            MessageBox.Show(WHATSAPPAUTOMATION.initializewhatsappspeed(speedtype), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkChromeDriver_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("Chrome", "https://chromedriver.chromium.org/downloads");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // FilterIndex is one-based, so 2 selects "All Files" rather than the PDF filter.
                OpenFileDialog openFileDialog1 = new OpenFileDialog()
                {
                    InitialDirectory = "C:\\",
                    Title = "Browse PDF Files",
                    CheckFileExists = true,
                    CheckPathExists = true,
                    DefaultExt = "pdf",
                    Filter = "PDF Files (*.pdf)|*.pdf;|All Files (*.*)|*.*",
                    FilterIndex = 2,
                    RestoreDirectory = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // txtPath is disabled in the designer, so this dialog is the only way its text
                    // gets set.
                    txtPath.Text = openFileDialog1.FileName.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (defmsgtype.Equals("Whats App Automation"))
                {
                    // The checks run in order: URL, empty number, then wrong length. Each failure
                    // shows a tooltip on the number box and stops there.
                    if (string.IsNullOrEmpty(url))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("Whats App URL Shouldn't empty", (IWin32Window)this.txtWhatsAppNo);
                        txtWhatsAppNo.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtWhatsAppNo.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("Whats App No. Shouldn't empty", (IWin32Window)this.txtWhatsAppNo);
                        txtWhatsAppNo.Focus();
                    }
                    else if (!string.IsNullOrEmpty(txtWhatsAppNo.Text.Trim()) && !(number.IsMatch(txtWhatsAppNo.Text.Trim())))
                    {
                        toolTip.ToolTipTitle = "Wrong Input";
                        toolTip.Show("Whats App no. Should be " + mobnolen + " digit", (IWin32Window)this.txtWhatsAppNo);
                        txtWhatsAppNo.Focus();
                    }
                    else
                    {
                        // Passes the text boxes themselves rather than their text.
                        String msg = WHATSAPPAUTOMATION.sendinitialzesms(url, txtWhatsAppNo, txtMessage, txtPath);
                        // On this reply the inputs are kept so the number can be corrected. Any
                        // other reply is shown and all three fields are cleared.
                        if (msg.Contains("Phone number not active on whats app"))
                        {
                            toolTip.ToolTipTitle = "NOT VALID";
                            toolTip.Show("Failed" + "\n" + "Phone number not active on whats app !", (IWin32Window)this.txtWhatsAppNo);
                            txtWhatsAppNo.Focus();
                        }
                        else
                        {
                            MessageBox.Show(msg);
                            txtWhatsAppNo.Text = "";
                            txtMessage.Text = "";
                            txtPath.Text = "";
                            txtWhatsAppNo.Focus();
                        }
                    }



                }
                else
                {
                    MessageBox.Show("Please set Whats App Automation to use this service");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txtWhatsAppNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides any validation tooltip as soon as the user types again.
            toolTip.Hide((IWin32Window)this.txtWhatsAppNo);
            // allow digits and CTRL+Backspace, delete
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                // Marking the key handled drops it, so only digits and control keys such as
                // Backspace reach the box.
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. panel1 and its browser controls start hidden, and only some
        /// buttons get Click handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhatsAppIntialization));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.btnInitialize = new Button();
            this.btnTerminate = new Button();
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.webBrowser1 = new WebBrowser();
            this.btnLogout = new Button();
            this.txtWhatsAppNo = new TextBox();
            this.txtMessage = new TextBox();
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.linkChromeDriver = new LinkLabel();
            this.btnSend = new Button();
            this.panel1 = new Panel();
            this.gbNetSpeed = new GroupBox();
            this.rbtnAverage = new RadioButton();
            this.rbtnSlow = new RadioButton();
            this.rbtnFast = new RadioButton();
            this.pbChangeSpeed = new PictureBox();
            this.pbLOADURL = new PictureBox();
            this.btnINICHROMEDRIVER = new Button();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbNetSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChangeSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOADURL)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Bisque;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(534, 25);
            this.toolStrip1.TabIndex = 83;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "Close";
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "Print";
            // 
            // btnInitialize
            // 
            this.btnInitialize.BackColor = SystemColors.ButtonHighlight;
            this.btnInitialize.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnInitialize.Location = new Point(16, 20);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new Size(75, 29);
            this.btnInitialize.TabIndex = 84;
            this.btnInitialize.Text = "Initialize";
            this.btnInitialize.UseVisualStyleBackColor = false;
            this.btnInitialize.Click += new EventHandler(this.btnInitialize_Click);
            // 
            // btnTerminate
            // 
            this.btnTerminate.BackColor = SystemColors.ButtonHighlight;
            this.btnTerminate.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTerminate.Location = new Point(97, 20);
            this.btnTerminate.Name = "btnTerminate";
            this.btnTerminate.Size = new Size(86, 29);
            this.btnTerminate.TabIndex = 85;
            this.btnTerminate.Text = "Terminate";
            this.btnTerminate.UseVisualStyleBackColor = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = ContentAlignment.TopCenter;
            this.checkBox1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new Point(189, 17);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(93, 36);
            this.checkBox1.TabIndex = 86;
            this.checkBox1.Text = "Chrome Hide";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(350, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(122, 18);
            this.label1.TabIndex = 87;
            this.label1.Text = "ENGINE : STOPPED";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(350, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(167, 18);
            this.label2.TabIndex = 88;
            this.label2.Text = "SENDER ID : UNAVAILABLE";
            this.label2.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(16, 67);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(266, 185);
            this.webBrowser1.TabIndex = 89;
            // 
            // btnLogout
            // 
            this.btnLogout.BackColor = SystemColors.ButtonHighlight;
            this.btnLogout.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.Location = new Point(108, 271);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new Size(75, 39);
            this.btnLogout.TabIndex = 90;
            this.btnLogout.Text = "Logout";
            this.btnLogout.UseVisualStyleBackColor = false;
            // 
            // txtWhatsAppNo
            // 
            this.txtWhatsAppNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWhatsAppNo.Location = new Point(114, 160);
            this.txtWhatsAppNo.Name = "txtWhatsAppNo";
            this.txtWhatsAppNo.Size = new Size(204, 26);
            this.txtWhatsAppNo.TabIndex = 1;
            this.txtWhatsAppNo.KeyPress += new KeyPressEventHandler(this.txtWhatsAppNo_KeyPress);
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new Point(114, 189);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(411, 110);
            this.txtMessage.TabIndex = 2;
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Location = new Point(114, 302);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(330, 26);
            this.txtPath.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = SystemColors.ButtonHighlight;
            this.btnBrowse.Location = new Point(450, 302);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 26);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(6, 163);
            this.label3.Name = "label3";
            this.label3.Size = new Size(103, 18);
            this.label3.TabIndex = 96;
            this.label3.Text = "WhatsApp No.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(6, 233);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 18);
            this.label4.TabIndex = 97;
            this.label4.Text = "Message";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(6, 305);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 18);
            this.label5.TabIndex = 98;
            this.label5.Text = "Attach";
            // 
            // linkChromeDriver
            // 
            this.linkChromeDriver.AutoSize = true;
            this.linkChromeDriver.Location = new Point(5, 43);
            this.linkChromeDriver.Name = "linkChromeDriver";
            this.linkChromeDriver.Size = new Size(142, 14);
            this.linkChromeDriver.TabIndex = 99;
            this.linkChromeDriver.TabStop = true;
            this.linkChromeDriver.Text = "Download Chrome Driver";
            this.linkChromeDriver.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkChromeDriver_LinkClicked);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = SystemColors.ButtonHighlight;
            this.btnSend.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Image = global::POS.Properties.Resources.whatsappimage;
            this.btnSend.ImageAlign = ContentAlignment.TopCenter;
            this.btnSend.Location = new Point(114, 336);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(94, 50);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "Send";
            this.btnSend.TextAlign = ContentAlignment.BottomCenter;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLogout);
            this.panel1.Controls.Add(this.btnInitialize);
            this.panel1.Controls.Add(this.btnTerminate);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new Point(549, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(287, 339);
            this.panel1.TabIndex = 100;
            this.panel1.Visible = false;
            // 
            // gbNetSpeed
            // 
            this.gbNetSpeed.Controls.Add(this.rbtnAverage);
            this.gbNetSpeed.Controls.Add(this.rbtnSlow);
            this.gbNetSpeed.Controls.Add(this.rbtnFast);
            this.gbNetSpeed.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbNetSpeed.ForeColor = Color.Purple;
            this.gbNetSpeed.Location = new Point(86, 85);
            this.gbNetSpeed.Name = "gbNetSpeed";
            this.gbNetSpeed.Size = new Size(268, 69);
            this.gbNetSpeed.TabIndex = 103;
            this.gbNetSpeed.TabStop = false;
            this.gbNetSpeed.Text = "Choose Your Net Speed";
            // 
            // rbtnAverage
            // 
            this.rbtnAverage.AutoSize = true;
            this.rbtnAverage.Checked = true;
            this.rbtnAverage.Location = new Point(184, 29);
            this.rbtnAverage.Name = "rbtnAverage";
            this.rbtnAverage.Size = new Size(77, 22);
            this.rbtnAverage.TabIndex = 2;
            this.rbtnAverage.TabStop = true;
            this.rbtnAverage.Text = "Average";
            this.rbtnAverage.UseVisualStyleBackColor = true;
            // 
            // rbtnSlow
            // 
            this.rbtnSlow.AutoSize = true;
            this.rbtnSlow.Location = new Point(98, 29);
            this.rbtnSlow.Name = "rbtnSlow";
            this.rbtnSlow.Size = new Size(56, 22);
            this.rbtnSlow.TabIndex = 1;
            this.rbtnSlow.Text = "Slow";
            this.rbtnSlow.UseVisualStyleBackColor = true;
            // 
            // rbtnFast
            // 
            this.rbtnFast.AutoSize = true;
            this.rbtnFast.Location = new Point(12, 29);
            this.rbtnFast.Name = "rbtnFast";
            this.rbtnFast.Size = new Size(51, 22);
            this.rbtnFast.TabIndex = 0;
            this.rbtnFast.Text = "Fast";
            this.rbtnFast.UseVisualStyleBackColor = true;
            // 
            // pbChangeSpeed
            // 
            this.pbChangeSpeed.Image = global::POS.Properties.Resources.refresh;
            this.pbChangeSpeed.Location = new Point(356, 115);
            this.pbChangeSpeed.Name = "pbChangeSpeed";
            this.pbChangeSpeed.Size = new Size(22, 21);
            this.pbChangeSpeed.TabIndex = 104;
            this.pbChangeSpeed.TabStop = false;
            this.pbChangeSpeed.Click += new EventHandler(this.pbChangeSpeed_Click);
            // 
            // pbLOADURL
            // 
            this.pbLOADURL.Image = global::POS.Properties.Resources.refresh;
            this.pbLOADURL.Location = new Point(320, 163);
            this.pbLOADURL.Name = "pbLOADURL";
            this.pbLOADURL.Size = new Size(22, 21);
            this.pbLOADURL.TabIndex = 102;
            this.pbLOADURL.TabStop = false;
            this.pbLOADURL.Click += new EventHandler(this.pbLOADURL_Click);
            // 
            // btnINICHROMEDRIVER
            // 
            this.btnINICHROMEDRIVER.BackColor = SystemColors.ButtonHighlight;
            this.btnINICHROMEDRIVER.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnINICHROMEDRIVER.Image = global::POS.Properties.Resources.chrome_image;
            this.btnINICHROMEDRIVER.ImageAlign = ContentAlignment.TopCenter;
            this.btnINICHROMEDRIVER.Location = new Point(149, 29);
            this.btnINICHROMEDRIVER.Name = "btnINICHROMEDRIVER";
            this.btnINICHROMEDRIVER.Size = new Size(169, 50);
            this.btnINICHROMEDRIVER.TabIndex = 101;
            this.btnINICHROMEDRIVER.Text = "Initialize Chrome Driver";
            this.btnINICHROMEDRIVER.TextAlign = ContentAlignment.BottomCenter;
            this.btnINICHROMEDRIVER.UseVisualStyleBackColor = false;
            this.btnINICHROMEDRIVER.Click += new EventHandler(this.btnINICHROMEDRIVER_Click);
            // 
            // WhatsAppIntialization
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(534, 416);
            this.Controls.Add(this.pbChangeSpeed);
            this.Controls.Add(this.gbNetSpeed);
            this.Controls.Add(this.pbLOADURL);
            this.Controls.Add(this.btnINICHROMEDRIVER);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkChromeDriver);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtWhatsAppNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WhatsAppIntialization";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WhatsApp Intialization";
            this.Load += new EventHandler(this.WhatsAppIntialization_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbNetSpeed.ResumeLayout(false);
            this.gbNetSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChangeSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOADURL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
