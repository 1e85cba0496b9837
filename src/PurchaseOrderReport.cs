/*
 * A Windows Forms dialog where the user picks a location, a purchase order reference number and a
 * paper size, then opens a PurchaseOrderForm with those choices. The session and firm stored by
 * SSFDATA filter both database queries, so SSFDATA should be called before the form is shown. On
 * load the location combo is filled from APOS_DefaultLocation for the firm. Each change of the
 * location text reloads the distinct reference numbers for that location, session and firm. The
 * con, da and ds fields are shared, and each query replaces da and ds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using POS.Properties;
namespace POS
{
    public class PurchaseOrderReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in PurchaseOrderReport_Load and reused by every cmbLocation_TextChanged query;
        /// SqlDataAdapter.Fill opens and closes it when it is closed.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
      public delegate void delPassData (string location, string referenceno, string ssn, string fm, System.Windows.Forms.ComboBox psize);
       /// <summary>
       /// Set by btnOK_Click from the trimmed combo texts just before they are passed on.
       /// </summary>
       public string location;
       public string referenceno;
       public string session,firm;

        private IContainer components;
        private Label label1;
        private ComboBox cmbLocation;
        private Label label2;
        private ComboBox cmbRefNo;
        private Button btnOK;
        private Button btnClose;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private ComboBox cmbPAPERSIZE;
        private Label label5;

       DataLAccess dlac = new DataLAccess();

        public PurchaseOrderReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the session and firm used as query parameters here and forwarded to
        /// PurchaseOrderForm.
        /// </summary>
        public void SSFDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
            
        }

        private void PurchaseOrderReport_Load(object sender, EventArgs e)
        {
            try
            {
                

                dlac.CreateConnection();
                // A separate SqlConnection is built from dlac's connection string, so this form's
                // adapters use their own connection object.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // LOCATION
                string qryl = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(qryl, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // When the firm has no default locations, the combo stays empty and no reference
                // numbers are loaded.
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    cmbLocation.DisplayMember = "Location";
                    cmbLocation.DataSource = ds.Tables[0];
                    // Binding with the display member already set raises TextChanged with the
                    // first location, so the reference numbers for that location load at once.
                    cmbLocation.SelectedIndex = 0;
                }                
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Combo text is read rather than the selected item, so an empty string is passed when
            // nothing is chosen.
            location = cmbLocation.Text.Trim();
            referenceno = cmbRefNo.Text.Trim();
            POS.Report.PurchaseOrderForm POP = new POS.Report.PurchaseOrderForm();
            // The paper-size ComboBox itself is handed over, not its text.
            POP.LRData(location, referenceno, session, firm, cmbPAPERSIZE);                                                           
            POP.Show();
        }           
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Runs on every text change, including the one raised while binding in Load, and
        /// re-queries each time.
        /// </summary>
        private void cmbLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string qrybat = "select Distinct Reference_No from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrybat, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                // A null session is sent as an empty string, so only rows whose Session equals ''
                // can match.
                da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_PurchaseOrder");
                if (ds.Tables["APOS_PurchaseOrder"].Rows.Count > 0)
                {
                    cmbRefNo.DataSource = ds.Tables[0];
                    cmbRefNo.DisplayMember = "Reference_No";
                    // Index -1 leaves no reference preselected after each reload.
                    cmbRefNo.SelectedIndex = -1;
                }
                else
                {
                    // Clearing the source empties the list, so references from the previous
                    // location do not remain.
                    cmbRefNo.DataSource = null;
                }

            }
            catch (SqlException ex) {
                ex.ToString();
            }
            catch (Exception ex) {
                ex.ToString();
            }
        }

        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is blocked here and every typed character in cmbLocation_KeyPress, so a
            // location can only be picked from the list.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is true, so these keys reach the form before the focused control.
        /// </summary>
        private void PurchaseOrderReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
                {
                    Close();
                }
            if (result == DialogResult.Cancel)
                {
                    return;
                }                
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is suppressed and focus moves forward through tab-stop controls, wrapping
                // from the last to the first.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void cmbRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is uppercased before it reaches the box, e.g. 'a' becomes 'A'.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbPAPERSIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled=true;
        }

        private void cmbPAPERSIZE_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with cmbPAPERSIZE_KeyPress, this keeps the paper size to the dropdown
            // items, starting from "A4".
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only base.Dispose runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the Load, key and click handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PurchaseOrderReport));
            this.label1 = new Label();
            this.cmbLocation = new ComboBox();
            this.label2 = new Label();
            this.cmbRefNo = new ComboBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.cmbPAPERSIZE = new ComboBox();
            this.label5 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(32, 56);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "LOCATION";
            // 
            // cmbLocation
            // 
            this.cmbLocation.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new Point(160, 54);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new Size(169, 26);
            this.cmbLocation.TabIndex = 1;
            this.cmbLocation.TextChanged += new EventHandler(this.cmbLocation_TextChanged);
            this.cmbLocation.KeyDown += new KeyEventHandler(this.cmbLocation_KeyDown);
            this.cmbLocation.KeyPress += new KeyPressEventHandler(this.cmbLocation_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(32, 84);
            this.label2.Name = "label2";
            this.label2.Size = new Size(122, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "REFERENCE NO.";
            // 
            // cmbRefNo
            // 
            this.cmbRefNo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbRefNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbRefNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRefNo.FormattingEnabled = true;
            this.cmbRefNo.Location = new Point(160, 82);
            this.cmbRefNo.Name = "cmbRefNo";
            this.cmbRefNo.Size = new Size(169, 26);
            this.cmbRefNo.Sorted = true;
            this.cmbRefNo.TabIndex = 2;
            this.cmbRefNo.KeyPress += new KeyPressEventHandler(this.cmbRefNo_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(160, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(244, 142);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(372, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // cmbPAPERSIZE
            // 
            this.cmbPAPERSIZE.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPAPERSIZE.FormattingEnabled = true;
            this.cmbPAPERSIZE.Items.AddRange(new object[] {
            "A4",
            "A5",
            "THERMAL"});
            this.cmbPAPERSIZE.Location = new Point(160, 110);
            this.cmbPAPERSIZE.Margin = new Padding(3, 4, 3, 4);
            this.cmbPAPERSIZE.Name = "cmbPAPERSIZE";
            this.cmbPAPERSIZE.Size = new Size(107, 26);
            this.cmbPAPERSIZE.TabIndex = 3;
            this.cmbPAPERSIZE.Text = "A4";
            this.cmbPAPERSIZE.KeyDown += new KeyEventHandler(this.cmbPAPERSIZE_KeyDown);
            this.cmbPAPERSIZE.KeyPress += new KeyPressEventHandler(this.cmbPAPERSIZE_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(32, 113);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "PAPER SIZE";
            // 
            // PurchaseOrderReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(372, 220);
            this.Controls.Add(this.cmbPAPERSIZE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "PurchaseOrderReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PURCHASE ORDER REPORT";
            this.Load += new EventHandler(this.PurchaseOrderReport_Load);
            this.KeyDown += new KeyEventHandler(this.PurchaseOrderReport_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
