/*
 * A report dialog that collects a POS code, a group code and one or two dates, then passes them,
 * along with a session and firm read from the owner window's caption, to one of two report forms.
 * On load it parses the owner's caption, fills both combo boxes from the database, and hides the
 * to-date until periodic mode is chosen. OK copies the control values into the public fields and
 * hands them through delPassData to the chosen form's GroupData before showing it. The toolbar,
 * the Close button and Escape all ask for confirmation before closing, and the title-bar close is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS
{
    public class DailyGroupWiseItemReport : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from dlac's connection string; the
        /// load handler opens and closes it around each Fill.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;

        DataLAccess dlac = new DataLAccess();
        DataSet ds;
        /// <summary>
        /// The load handler sets session and firm, and btnOK_Click sets the rest just before they
        /// are passed on in delegate order.
        /// </summary>
        public string pcode, date, tdate,gcode,session,firm;
        /// <summary>
        /// This signature must match GroupData on both report forms, since arguments are matched by
        /// position.
        /// </summary>
        public delegate void delPassData(string pcode, string date, string tdate, string gcode, string snn, string fm);

        private System.ComponentModel.IContainer components = null;
        private RadioButton rbtnDaily;
        private RadioButton rbtnPeriodically;
        private RadioButton rbtnDetailed;
        private RadioButton rbtnSummary;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox cmbPOS;
        private ComboBox cmbGroup;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button btnOK;
        private Button btnClose;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;

        public DailyGroupWiseItemReport()
        {
            // CreateConnection runs first because SqlCon's connection string is read on the next
            // line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x0112;
            int SC_CLOSE = 0xF060;
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam are masking bits, so the command is compared only
                // after masking with 0xFFF0. Returning without calling base drops the close
                // request, which leaves the confirmed handlers as the only way to close the form.
                if ((m.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                {
                    return; // cancel closing of form when X button is pressed
                }
            }
            base.WndProc(ref m);
        }
        private void DailyGroupWiseItemReport_Load(object sender, EventArgs e)
        {
            // The owner must be set before Load, because its Text is parsed below.
            Login objform = (Login)Owner;
            label3.Visible = false;
            dateTimePicker2.Visible = false;
            string log = Owner.Text;
            // If "--" is absent, IndexOf returns -1 and the search covers the whole caption.
            string ss = log.Substring(log.IndexOf(@"--") + 1);
            // The first digits-dash-digits run becomes the session; for "...--12-13..." session is
            // "12-13", and it is empty when nothing matches.
            Regex reg = new Regex(@"(\d+)[-](\d+)");
            Match matcher = reg.Match(ss);
            session = matcher.Value;
            // Firm is the trimmed text between "->" and the first following "-@-", or empty if the
            // caption lacks them.
            string p = "->(.*?)-@-";
            Match m = Regex.Match(log, p);
            firm = m.Groups[1].Value.Trim();
            // The first d/d/d run in the caption is handed to ReportCriteria.Dates to seed both
            // pickers.
            Regex reg1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match matcher2 = reg1.Match(log);
            POS.Class.ReportCriteria.Dates(matcher2.Value, dateTimePicker1, dateTimePicker2);
            try
            {
                string qrypos = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(qrypos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // The combo is bound only when rows exist; otherwise it stays empty, and OK sends
                // an empty POS code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    this.cmbPOS.DisplayMember = "POS_Code";
                    this.cmbPOS.ValueMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                // Unlike the POS query, group codes are not filtered by firm.
                string qrycode = "select GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(qrycode, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Group_Master");
                con.Close();
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables["APOS_Group_Master"];
                    this.cmbGroup.DisplayMember = "GroupCode";
                    this.cmbGroup.ValueMember = "GroupCode";
                    cmbGroup.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { ex.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void rbtnDaily_CheckedChanged(object sender, EventArgs e)
        {
            label3.Visible = false;
            dateTimePicker2.Visible = false;
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            label3.Visible = true;
            dateTimePicker2.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            pcode = cmbPOS.Text;
            date = dateTimePicker1.Text;
            // This is read even in daily mode, while the picker is hidden.
            tdate = dateTimePicker2.Text;
            gcode = cmbGroup.Text;
            // Daily and Periodically share the form as their container, so at most one branch
            // runs.
            if (rbtnDaily.Checked == true)
            {
                POS.Report.GroupWiseReportForm f = new POS.Report.GroupWiseReportForm();
                delPassData del = new delPassData(f.GroupData);
                del(pcode, date, tdate, gcode, session, firm);
                f.Show();
            }
            if (rbtnPeriodically.Checked == true)
            {
                POS.Report.GroupWisePDForm f = new POS.Report.GroupWisePDForm();
                delPassData del = new delPassData(f.GroupData);
                del(pcode, date, tdate, gcode, session, firm);
                f.Show();
            }
        }

        /// <summary>
        /// Swallowing every key keeps the text limited to values picked from the bound list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void DailyGroupWiseItemReport_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler only sees Escape because KeyPreview is set in InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }

            }
        }

        private void DailyGroupWiseItemReport_FormClosed(object sender, FormClosedEventArgs e)
        {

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
        /// Detailed and Summary sit inside groupBox1, so they form a radio group separate from
        /// Daily and Periodically.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyGroupWiseItemReport));
            this.rbtnDaily = new RadioButton();
            this.rbtnPeriodically = new RadioButton();
            this.rbtnDetailed = new RadioButton();
            this.rbtnSummary = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.cmbPOS = new ComboBox();
            this.cmbGroup = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDaily.ForeColor = Color.Black;
            this.rbtnDaily.Location = new Point(48, 33);
            this.rbtnDaily.Margin = new Padding(3, 4, 3, 4);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new Size(62, 23);
            this.rbtnDaily.TabIndex = 0;
            this.rbtnDaily.TabStop = true;
            this.rbtnDaily.Text = "Daily";
            this.rbtnDaily.UseVisualStyleBackColor = true;
            this.rbtnDaily.CheckedChanged += new EventHandler(this.rbtnDaily_CheckedChanged);
            // 
            // rbtnPeriodically
            // 
            this.rbtnPeriodically.AutoSize = true;
            this.rbtnPeriodically.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPeriodically.ForeColor = Color.Black;
            this.rbtnPeriodically.Location = new Point(223, 33);
            this.rbtnPeriodically.Margin = new Padding(3, 4, 3, 4);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new Size(108, 23);
            this.rbtnPeriodically.TabIndex = 1;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.UseVisualStyleBackColor = true;
            this.rbtnPeriodically.CheckedChanged += new EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // rbtnDetailed
            // 
            this.rbtnDetailed.AutoSize = true;
            this.rbtnDetailed.Checked = true;
            this.rbtnDetailed.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDetailed.ForeColor = Color.Black;
            this.rbtnDetailed.Location = new Point(72, 25);
            this.rbtnDetailed.Margin = new Padding(3, 4, 3, 4);
            this.rbtnDetailed.Name = "rbtnDetailed";
            this.rbtnDetailed.Size = new Size(84, 23);
            this.rbtnDetailed.TabIndex = 3;
            this.rbtnDetailed.TabStop = true;
            this.rbtnDetailed.Text = "Detailed";
            this.rbtnDetailed.UseVisualStyleBackColor = true;
            // 
            // rbtnSummary
            // 
            this.rbtnSummary.AutoSize = true;
            this.rbtnSummary.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSummary.ForeColor = Color.Black;
            this.rbtnSummary.Location = new Point(195, 25);
            this.rbtnSummary.Margin = new Padding(3, 4, 3, 4);
            this.rbtnSummary.Name = "rbtnSummary";
            this.rbtnSummary.Size = new Size(93, 23);
            this.rbtnSummary.TabIndex = 4;
            this.rbtnSummary.Text = "Summary";
            this.rbtnSummary.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnDetailed);
            this.groupBox1.Controls.Add(this.rbtnSummary);
            this.groupBox1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.SteelBlue;
            this.groupBox1.Location = new Point(7, 59);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(359, 67);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(47, 136);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "POS CODE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(47, 194);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "FROM DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(47, 223);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "TO DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(47, 165);
            this.label4.Name = "label4";
            this.label4.Size = new Size(101, 19);
            this.label4.TabIndex = 9;
            this.label4.Text = "GROUP CODE";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(163, 132);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(122, 27);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // cmbGroup
            // 
            this.cmbGroup.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new Point(163, 161);
            this.cmbGroup.Margin = new Padding(3, 4, 3, 4);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(168, 27);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.KeyPress += new KeyPressEventHandler(this.cmbGroup_KeyPress);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(163, 190);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(168, 26);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(163, 218);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(168, 26);
            this.dateTimePicker2.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(163, 257);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(247, 257);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 6;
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
            this.toolStrip1.Size = new Size(373, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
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
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // DailyGroupWiseItemReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(373, 313);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.rbtnDaily);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DailyGroupWiseItemReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GROUP WISE ITEM REPORT";
            this.FormClosed += new FormClosedEventHandler(this.DailyGroupWiseItemReport_FormClosed);
            this.Load += new EventHandler(this.DailyGroupWiseItemReport_Load);
            this.KeyDown += new KeyEventHandler(this.DailyGroupWiseItemReport_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
