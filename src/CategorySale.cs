/*
 * A Windows Forms dialog that collects criteria for a category sale report and opens the report
 * window. On load it reads the owner form's title to get the session, firm and a starting date,
 * then fills the POS code list for that firm and the category list. Each change to the category
 * text reloads the distinct rates for that category. OK checks that a category and a rate are
 * chosen, then hands the three combo boxes and the date, type, session and firm strings to a new
 * report form. All queries share one connection, adapter and DataSet, and each query opens and
 * closes the connection around its Fill.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;

namespace POS
{
    public class CategorySale : System.Windows.Forms.Form
    {
        System.Data.SqlClient.SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// CreateConnection must run before SqlCon is read, which the constructor does before
        /// copying its connection string into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filled by the Load and OK handlers and passed on to the report form.
        /// </summary>
        public string date, date1, type, session, firm;
        ToolTip tooltip = new ToolTip();

        private IContainer components;
        private Label label1;
        private Label label2;
        private ComboBox cmbCategory;
        private ComboBox cmbRate;
        private Button btnOk;
        private Button btnClose;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private RadioButton rbtnDaily;
        private RadioButton rbtnPeriodically;
        private ComboBox cmbPOS;
        private Label label5;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;

        
        public CategorySale()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
         
        }
        
        private void CategorySale_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The form must be shown with an owner, and the cast needs that owner to be a
                // Login form; otherwise it throws, the general catch shows the message, and both
                // lists stay empty.
                Login login = (Login)this.Owner;
                string txttittle = this.Owner.Text;
                // If "--" is missing, IndexOf gives -1 and the substring starts at 0, so the whole
                // title is searched. For a title containing "Main--5-6", word is "-5-6" and the
                // regex yields session "5-6".
                string word = txttittle.Substring(txttittle.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match1 = regex.Match(word);
                session = match1.Value;

                // Lazily captures the text between "->" and the first "-@-". For "x->Alpha -@-y"
                // firm becomes "Alpha"; with no match firm is an empty string.
                string pattern = @"->(.*?)-@-";
                Match match = Regex.Match(txttittle, pattern); // here we search the text
                firm = match.Groups[1].Value.Trim();

                Regex date = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match date1 = date.Match(txttittle);
                POS.Class.ReportCriteria.Dates(date1.Value, dateTimePicker1, dateTimePicker2);
                // Starts in the single-date layout to match rbtnDaily being checked by default,
                // replacing the designer's "FROM DATE" caption.
                label3.Text = "Date";
                label4.Visible = false;
                dateTimePicker2.Visible = false;

                string qry1 = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                da = new SqlDataAdapter(qry1, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // SelectedIndex 0 is set only when rows exist, since an empty list would reject
                // that index.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                string qry = "select Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Category_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables[0];
                    cmbCategory.DisplayMember = "Item_Description";
                    // Index -1 leaves the category blank so the user has to choose one before OK
                    // passes validation.
                    cmbCategory.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every text change, including each typed or autocompleted keystroke, and queries
        /// rates for the trimmed text. When no rows come back, cmbRate keeps whatever list it had
        /// before.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string qry = "select distinct Rate from APOS_Item_Master where Item_Category=@category";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@category", cmbCategory.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbRate.DataSource = ds.Tables[0];
                    cmbRate.DisplayMember = "Rate";
                    cmbRate.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                // Errors here show no message. The finally block closes the shared connection so
                // the next Open does not fail on an already open connection.
                ex.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Matches the report form's GETDATA signature. The combo boxes themselves are passed, not
        /// their text.
        /// </summary>
        public delegate void delPassData(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string type, string ssn, string fm);
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Category is checked before rate, so only the first empty field gets the tooltip
                // and focus.
                if (string.IsNullOrEmpty(cmbCategory.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Category", cmbCategory);
                    cmbCategory.Focus();
                }
                else if (string.IsNullOrEmpty(cmbRate.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Rate", cmbRate);
                    cmbRate.Focus();
                }
                else
                {
                    // Picker text follows the custom "dd MMMM yyyy" format. The end date is read
                    // even in daily mode, where its picker is hidden.
                    date = dateTimePicker1.Text;
                    date1 = dateTimePicker2.Text;

                    // Both radio buttons sit directly on the form, so they form one group and only
                    // one branch runs per click.
                    if (rbtnDaily.Checked)
                    {
                        type = "Daily";
                        Report.CategorySaleForm fss = new Report.CategorySaleForm();
                        // GETDATA is called before Show so the report form holds its criteria
                        // before it is displayed.
                        new delPassData(fss.GETDATA).Invoke(cmbPOS, cmbCategory, cmbRate, date, date1, type, session, firm);
                        fss.Show();
                    }
                    if (rbtnPeriodically.Checked)
                    {
                        type = "Periodically";
                        Report.CategorySaleForm fss1 = new Report.CategorySaleForm();
                        new delPassData(fss1.GETDATA).Invoke(cmbPOS, cmbCategory, cmbRate, date, date1, type, session, firm);
                        fss1.Show();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void rbtnDaily_CheckedChanged(object sender, System.EventArgs e)
        {
            label3.Text = "DATE";
            label4.Visible = false;
            dateTimePicker2.Visible = false;
        }

        private void rbtnPeriodically_CheckedChanged(object sender, System.EventArgs e)
        {
            label3.Text = "FROM DATE";
            label4.Visible = true;
            dateTimePicker2.Visible = true;
        }
    
        /// <summary>
        /// Marking every keypress handled blocks typed characters, so a POS code can only be picked
        /// from the list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is suppressed separately here.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void toolStripClose_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even when a child
        /// control has focus; other keys pass through untouched.
        /// </summary>
        private void CategorySale_KeyDown(object sender , KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
            else
            {
                return;
            }
        }

        private void CategorySale_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the event handlers used above. It sets
        /// rbtnDaily as checked, which is the default that the Load handler's date layout relies
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CategorySale));
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbCategory = new ComboBox();
            this.cmbRate = new ComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.rbtnDaily = new RadioButton();
            this.rbtnPeriodically = new RadioButton();
            this.cmbPOS = new ComboBox();
            this.label5 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(33, 105);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "CATEGORY";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(33, 134);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "SALE RATE";
            // 
            // cmbCategory
            // 
            this.cmbCategory.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCategory.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCategory.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new Point(144, 102);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(155, 27);
            this.cmbCategory.TabIndex = 2;
            this.cmbCategory.TextChanged += new EventHandler(this.cmbCategory_TextChanged);
            // 
            // cmbRate
            // 
            this.cmbRate.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbRate.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbRate.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRate.FormattingEnabled = true;
            this.cmbRate.Location = new Point(144, 131);
            this.cmbRate.Name = "cmbRate";
            this.cmbRate.Size = new Size(89, 27);
            this.cmbRate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(33, 163);
            this.label3.Name = "label3";
            this.label3.Size = new Size(93, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "FROM DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(33, 192);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 19);
            this.label4.TabIndex = 8;
            this.label4.Text = "TO DATE";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(144, 160);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(181, 26);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(144, 188);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(181, 26);
            this.dateTimePicker2.TabIndex = 10;
            // 
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDaily.ForeColor = Color.Black;
            this.rbtnDaily.Location = new Point(41, 36);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new Size(62, 23);
            this.rbtnDaily.TabIndex = 11;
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
            this.rbtnPeriodically.Location = new Point(217, 36);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new Size(108, 23);
            this.rbtnPeriodically.TabIndex = 12;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.UseVisualStyleBackColor = true;
            this.rbtnPeriodically.CheckedChanged += new EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(144, 73);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(89, 27);
            this.cmbPOS.TabIndex = 13;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(33, 76);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 19);
            this.label5.TabIndex = 14;
            this.label5.Text = "POS CODE";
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
            this.toolStrip1.Size = new Size(360, 25);
            this.toolStrip1.TabIndex = 15;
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
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(226, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = global::POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(144, 230);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(83, 45);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // CategorySale
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(360, 288);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.rbtnDaily);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbRate);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CategorySale";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CATEGORY SALE REPORT";
            this.FormClosed += new FormClosedEventHandler(this.CategorySale_FormClosed);
            this.Load += new EventHandler(this.CategorySale_Load);
            this.KeyDown += new KeyEventHandler(this.CategorySale_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
