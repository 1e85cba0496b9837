/*
 * Shows a small dialog where the user picks a location, a wastage reference number and a paper
 * size, then opens a report form with those choices. On load it fills the location list for the
 * firm stored by SSFDATA. Each change of location text queries again for the distinct,
 * non-canceled reference numbers for that location, session and firm. SSFDATA should run before
 * the form loads, because both queries filter on session and firm. Key handlers block typing in
 * the location and paper-size boxes, Enter moves focus forward, and Escape asks before closing.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using POS.Properties;
using System.Collections.Generic;

namespace POS
{
    public class WastageReport : Form
    {
        SqlConnection con=new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// session and firm come from SSFDATA; location and referenceno hold the trimmed values
        /// last passed to the report.
        /// </summary>
        public string location, referenceno, session, firm;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private ComboBox cmbLocation;
        private ComboBox cmbRefNo;
        private Button btnOk;
        private Button btnClose;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private ComboBox cmbPAPERSIZE;
        private Label label5;

        public delegate void delPassData(string location, string referenceno, string ssn, string fm, ComboBox psize);

        public WastageReport()
        {
            dlac.CreateConnection();
            // Fill opens this connection when it is closed, and the finally blocks close it again
            // after each query.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the two filter values read by the load and location queries; the form does not
        /// read them until it loads.
        /// </summary>
        public void SSFDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }
        private void WastageReport_Load(object sender, EventArgs e)
        {
            try
            {
                string query = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    cmbLocation.DisplayMember = "Location";
                    // Binding the table and selecting row 0 change the box text, which fires
                    // cmbLocation_TextChanged and loads the reference numbers for the first
                    // location.
                    cmbLocation.DataSource = ds.Tables["APOS_DefaultLocation"];
                    cmbLocation.SelectedIndex = 0;
                }
                this.ActiveControl = cmbLocation;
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

        private void btnOk_Click(object sender, EventArgs e)
        {
            location = cmbLocation.Text.Trim();
            // This can be empty, because the reference list starts with no selection.
            referenceno = cmbRefNo.Text.Trim();

            // Each click opens a new, non-modal report form; the paper-size box itself is passed,
            // so the report reads its selection.
            Report.WastageReportForm trf = new Report.WastageReportForm();
            trf.LRData(location, referenceno, session, firm, cmbPAPERSIZE);
            trf.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }

        }

        private void cmbLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // DISTINCT collapses repeated reference numbers, and rows whose WSTATUS is
                // 'Canceled' are left out.
                string query1 = "select distinct Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbLocation.Text.Trim());
                // A null session or firm is sent as DBNull; in SQL, Session = NULL is never true,
                // so no rows match and the list is cleared.
                da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds, "APOS_Wastage");
                if (ds.Tables["APOS_Wastage"].Rows.Count > 0)
                {
                    cmbRefNo.DataSource = ds.Tables["APOS_Wastage"];
                    cmbRefNo.DisplayMember = "Reference_No";
                    // An index of -1 leaves no reference number chosen, so the user must pick one.
                    cmbRefNo.SelectedIndex = -1;
                }

                else
                {
                    // Unbinding empties the list so that numbers from the previous location do not
                    // remain.
                    cmbRefNo.DataSource = null;
                }
            }
            catch (SqlException sqlEx)
            {
                sqlEx.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so a location can only be chosen from the list.
            e.Handled = true;
        }

        private void cmbPAPERSIZE_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with the KeyPress handler, this keeps the paper size to one of the listed
            // values, A4 or THERMAL.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbPAPERSIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form gets these keys before the focused control does.
        /// </summary>
        private void WastageReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlgRes == DialogResult.OK)
                {
                    this.Close();
                }
                if (dlgRes == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Enter acts like Tab and moves through the controls in tab order, wrapping at the
                // end; SuppressKeyPress keeps the Enter key from reaching the control.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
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
        /// Builds the layout and wires every event handler above; KeyPreview is set here, and
        /// WastageReport_KeyDown depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WastageReport));
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbLocation = new ComboBox();
            this.cmbRefNo = new ComboBox();
            this.btnOk = new Button();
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
            this.label1.Location = new Point(36, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "LOCATION";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(36, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(122, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "REFERENCE NO.";
            // 
            // cmbLocation
            // 
            this.cmbLocation.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new Point(164, 55);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new Size(164, 26);
            this.cmbLocation.TabIndex = 1;
            this.cmbLocation.TextChanged += new EventHandler(this.cmbLocation_TextChanged);
            this.cmbLocation.KeyDown += new KeyEventHandler(this.cmbLocation_KeyDown);
            this.cmbLocation.KeyPress += new KeyPressEventHandler(this.cmbLocation_KeyPress);
            // 
            // cmbRefNo
            // 
            this.cmbRefNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRefNo.FormattingEnabled = true;
            this.cmbRefNo.Location = new Point(164, 83);
            this.cmbRefNo.Name = "cmbRefNo";
            this.cmbRefNo.Size = new Size(164, 26);
            this.cmbRefNo.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(164, 152);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(248, 152);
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
            this.toolStrip1.Size = new Size(367, 25);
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
            "THERMAL"});
            this.cmbPAPERSIZE.Location = new Point(164, 111);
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
            this.label5.Location = new Point(36, 114);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 19);
            this.label5.TabIndex = 25;
            this.label5.Text = "PAPER SIZE";
            // 
            // WastageReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(367, 225);
            this.Controls.Add(this.cmbPAPERSIZE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbRefNo);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "WastageReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WASTAGE REPORT";
            this.Load += new EventHandler(this.WastageReport_Load);
            this.KeyDown += new KeyEventHandler(this.WastageReport_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
