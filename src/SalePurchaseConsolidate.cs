/*
 * A dialog that collects a POS code, a date range and a from/to item code range, then passes them
 * to the stock ledger form. On load it reads the firm, session and dates out of the owner window's
 * title. It fills the POS list from APOS_SaleInfo for that firm, and both item lists from
 * APOS_Item_Master for the chosen POS. Changing the POS reloads both item lists. Item codes can
 * also come from a ListofUser help window, or from outside callers through PassValue and
 * PassValue1. Typed text in the combos is discarded, Enter moves to the next control and Escape
 * asks before closing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using POS.Properties;

#endregion


namespace POS
{
    public class SalePurchaseConsolidate : Form
    {
        public SalePurchaseConsolidate()
        {
            // CreateConnection must run before SqlCon is read, because the form's own connection
            // is built from that connection string and replaces the one made by the field
            // initializer.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            // Message 274 is WM_SYSCOMMAND, and masking with 0xFFF0 and comparing to SC_MOVE drops
            // system move requests, so the window cannot be dragged or moved from its system menu.
            int msg = m.Msg;
            if (msg == 274 && (m.WParam.ToInt32() & 65520) == 61456)
            {
                return;
            }
            base.WndProc(ref m);
        }

        public void PassValue(string id, string nm)
        {
            // Sets the start of the range. When the end is still blank it gets the same code,
            // giving a one-item range; a non-blank end is left as it was.
            this.cmbfrmitem.Text = id;
            if (string.IsNullOrEmpty(this.cmbtoitem.Text.Trim()))
            {
                this.cmbtoitem.Text = id;
                return;
            }
            this.cmbtoitem.Text = this.cmbtoitem.Text;
        }

        public void PassValue1(string id, string nm)
        {
            this.cmbtoitem.Text = id;
        }

        private void SalePurchaseConsolidate_Load(object sender, EventArgs e)
        {
            try
            {
                // Any non-Login owner or a missing owner throws here, and the general catch below
                // reports it, so nothing else in the load runs.
                Login login = (Login)base.Owner;
                string text = base.Owner.Text;
                // When "--" is absent, IndexOf gives -1 and the search covers the whole title.
                // Otherwise it starts at the second dash, so a title part like "--12-13" still
                // yields the session "12-13".
                string input = text.Substring(text.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(\\d+)[-](\\d+)");
                System.Text.RegularExpressions.Match match = regex.Match(input);
                this.session = match.Value;
                System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("(\\d+)[/](\\d+)[/](\\d+)");
                System.Text.RegularExpressions.Match match2 = regex2.Match(text);
                POS.Class.ReportCriteria.Dates(match2.Value, this.dateTimePicker1, this.dateTimePicker2);
                string pattern = "->(.*?)-@-";
                System.Text.RegularExpressions.Match match3 = System.Text.RegularExpressions.Regex.Match(text, pattern);
                // Takes the text between "->" and "-@-". On no match the group value is an empty
                // string, and every query then filters on an empty firm.
                this.firm = match3.Groups[1].Value.Trim();
                string selectCommandText = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_SaleInfo");
                if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                    this.cmbPOS.DisplayMember = "POS_Code";
                    // Selecting index 0 changes the combo text, which raises cmbPOS_TextChanged,
                    // so the item lists may be filled there before the queries below fill them
                    // again.
                    this.cmbPOS.SelectedIndex = 0;
                }
                // If no POS rows came back, cmbPOS text is empty and this query runs with an empty
                // POS code.
                string selectCommandText2 = "select Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                this.da = new SqlDataAdapter(selectCommandText2, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Item_Master");
                if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    this.cmbfrmitem.DataSource = this.ds.Tables["APOS_Item_Master"];
                    this.cmbfrmitem.DisplayMember = "Item_Code";
                    // No item is preselected, so the range starts blank until the user picks one
                    // or PassValue sets it.
                    this.cmbfrmitem.SelectedIndex = -1;
                }
                else
                {
                    this.cmbfrmitem.DataSource = null;
                }
                // A separate DataSet is filled so each item combo is bound to its own table and
                // their selections do not follow each other.
                string selectCommandText3 = "select Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                this.da = new SqlDataAdapter(selectCommandText3, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Item_Master");
                if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    this.cmbtoitem.DataSource = this.ds.Tables["APOS_Item_Master"];
                    this.cmbtoitem.DisplayMember = "Item_Code";
                    this.cmbtoitem.SelectedIndex = -1;
                }
                else
                {
                    this.cmbtoitem.DataSource = null;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 125", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "Error 129", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Fill opens and closes the connection on its own when it finds it closed, so this
                // Close only matters if something left it open.
                this.con.Close();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.str = "From Item Code Help For Sale/Purchase";
            ListofUser listofUser = new ListofUser(this);
            // The two help handlers differ only in the help string passed to TXTData, along with
            // the POS combo and firm. str keeps the last string sent.
            new SalePurchaseConsolidate.delPassData(listofUser.TXTData).Invoke(this.str, this.cmbPOS, this.firm);
            listofUser.Owner = this;
            listofUser.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.str = "To Item Code Help For Sale/Purchase";
            ListofUser listofUser = new ListofUser(this);
            new SalePurchaseConsolidate.delPassData(listofUser.TXTData).Invoke(this.str, this.cmbPOS, this.firm);
            listofUser.Owner = this;
            listofUser.Show();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The item range and period go to the stock ledger, which lists each item's sales and
            // purchases.
            Report.StockLedgerForm stockLedger = new Report.StockLedgerForm();
            stockLedger.GETDATA(this.cmbfrmitem, this.cmbtoitem, this.dateTimePicker1.Text, this.dateTimePicker2.Text, this.firm);
            stockLedger.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so these combos change only by picking from the
            // list or through code.
            e.Handled = true;
        }

        private void comboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbfrmitem_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbtoitem_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Repeats the load-time item queries for the new POS text, resetting both ranges
                // to no selection. A POS with no items unbinds both lists.
                string selectCommandText = "select Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Item_Master");
                if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    this.cmbfrmitem.DataSource = this.ds.Tables["APOS_Item_Master"];
                    this.cmbfrmitem.DisplayMember = "Item_Code";
                    this.cmbfrmitem.SelectedIndex = -1;
                }
                else
                {
                    this.cmbfrmitem.DataSource = null;
                }
                string selectCommandText2 = "select Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                this.da = new SqlDataAdapter(selectCommandText2, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Item_Master");
                if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    this.cmbtoitem.DataSource = this.ds.Tables["APOS_Item_Master"];
                    this.cmbtoitem.DisplayMember = "Item_Code";
                    this.cmbtoitem.SelectedIndex = -1;
                }
                else
                {
                    this.cmbtoitem.DataSource = null;
                }
            }
            catch (SqlException ex)
            {
                // Unlike the load handler, errors here show without a caption or icon.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                this.con.Close();
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void comboBox2_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void SalePurchaseConsolidate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control's handlers.
            // SuppressKeyPress stops Enter from reaching that control while focus moves on in tab
            // order, wrapping at the end.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                base.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    base.Close();
                }
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SalePurchaseConsolidate));
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.cmbtoitem = new ComboBox();
            this.cmbfrmitem = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.cmbPOS = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(144, 64);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(182, 26);
            this.dateTimePicker2.TabIndex = 27;
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(144, 92);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(182, 26);
            this.dateTimePicker1.TabIndex = 26;
            this.cmbtoitem.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbtoitem.FormattingEnabled = true;
            this.cmbtoitem.Location = new Point(144, 176);
            this.cmbtoitem.Name = "cmbtoitem";
            this.cmbtoitem.Size = new Size(157, 26);
            this.cmbtoitem.TabIndex = 25;
            this.cmbtoitem.KeyPress += this.cmbtoitem_KeyPress;
            this.cmbfrmitem.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbfrmitem.FormattingEnabled = true;
            this.cmbfrmitem.Location = new Point(144, 148);
            this.cmbfrmitem.Name = "cmbfrmitem";
            this.cmbfrmitem.Size = new Size(157, 26);
            this.cmbfrmitem.TabIndex = 24;
            this.cmbfrmitem.KeyPress += this.cmbfrmitem_KeyPress;
            this.comboBox2.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[]
            {
                "Item Code",
                "Item Group",
                "Item Category"
            });
            this.comboBox2.Location = new Point(144, 120);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(157, 26);
            this.comboBox2.TabIndex = 23;
            this.comboBox2.Text = "Item Code";
            this.comboBox2.KeyDown += this.comboBox2_KeyDown;
            this.comboBox2.KeyPress += this.comboBox2_KeyPress;
            this.cmbPOS.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(144, 36);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(124, 26);
            this.cmbPOS.TabIndex = 22;
            this.cmbPOS.TextChanged += this.cmbPOS_TextChanged;
            this.cmbPOS.KeyDown += this.cmbPOS_KeyDown;
            this.cmbPOS.KeyPress += this.cmbPOS_KeyPress;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(20, 179);
            this.label6.Name = "label6";
            this.label6.Size = new Size(68, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "TO ITEM";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(20, 151);
            this.label5.Name = "label5";
            this.label5.Size = new Size(91, 19);
            this.label5.TabIndex = 20;
            this.label5.Text = "FROM ITEM";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(20, 123);
            this.label4.Name = "label4";
            this.label4.Size = new Size(91, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "REPORT ON";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(20, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 18;
            this.label3.Text = "TO DATE";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 17;
            this.label2.Text = "FROM DATE";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(20, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 16;
            this.label1.Text = "POS CODE";
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(228, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += this.btnClose_Click;
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOk.Image = Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(144, 210);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += this.btnOk_Click;
            this.pictureBox2.Image = Resources.help;
            this.pictureBox2.Location = new Point(302, 176);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(24, 23);
            this.pictureBox2.TabIndex = 29;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += this.pictureBox2_Click;
            this.pictureBox1.Image = Resources.help;
            this.pictureBox1.Location = new Point(302, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(24, 22);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += this.pictureBox1_Click;
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripClose,
                this.toolStripNew,
                this.toolStripAlert,
                this.toolStripPrint
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(356, 25);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += this.toolStripClose_Click;
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(356, 263);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.dateTimePicker2);
            base.Controls.Add(this.dateTimePicker1);
            base.Controls.Add(this.cmbtoitem);
            base.Controls.Add(this.cmbfrmitem);
            base.Controls.Add(this.comboBox2);
            base.Controls.Add(this.cmbPOS);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "SalePurchaseConsolidate";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SALE PURCHASE CONSOLIDATE";
            base.Load += this.SalePurchaseConsolidate_Load;
            base.KeyDown += this.SalePurchaseConsolidate_KeyDown;
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Replaced in the constructor and shared by all the adapters the form creates.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// da and ds are overwritten by every query, so they only hold the latest result.
        /// </summary>
        private SqlDataAdapter da;

        private DataSet ds;

        public string str;

        public string icode;

        public string session;

        public string firm;

        private IContainer components;

        private Button btnClose;

        private Button btnOk;

        private PictureBox pictureBox2;

        private PictureBox pictureBox1;

        private DateTimePicker dateTimePicker2;

        private DateTimePicker dateTimePicker1;

        private ComboBox comboBox2;

        private ComboBox cmbPOS;

        private Label label6;

        private Label label5;

        private Label label4;

        private Label label3;

        private Label label2;

        private Label label1;

        /// <summary>
        /// Public so code outside the form can read or set the chosen item range.
        /// </summary>
        public ComboBox cmbtoitem;

        public ComboBox cmbfrmitem;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripClose;

        private ToolStripButton toolStripNew;

        private ToolStripButton toolStripAlert;

        private ToolStripButton toolStripPrint;

        /// <summary>
        /// Signature of ListofUser.TXTData, used by the help icons to hand over the help caption,
        /// the POS combo and the firm.
        /// </summary>
        public delegate void delPassData(string helpstr, ComboBox cmb, string fm);
    }
}
