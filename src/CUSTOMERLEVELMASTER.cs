/*
 * Maintains the APOS_CustomerLevel table of membership types and their amounts through a Windows
 * Forms dialog. On load it fills an autocomplete list for the member-type box and a read-only grid
 * from that table. Typing a type that exists fills the amount box with its stored amount. Save
 * either inserts a new type or, after confirmation, updates the amount of an existing one, and
 * Delete removes a matching type. After each write both boxes are cleared and the grid and
 * autocomplete list are reloaded, with every handler sharing one connection and overwriting the
 * same adapter, command and data fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{

    public class CUSTOMERLEVELMASTER : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string;
        /// commands open and close it explicitly, while SqlDataAdapter.Fill opens a closed
        /// connection itself and closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These fields are reassigned by whichever handler runs, so none of them carries data from
        /// one call to the next.
        /// </summary>
        SqlDataAdapter da;//To carry your already configured information with the database connection to the memory
        SqlCommand cmd;//To define the sql command
        SqlDataReader reader;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Shows the empty-type warning from Save; txtMemType_KeyPress hides it on the next
        /// keystroke.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        private TextBox txtMemType;
        private Label label2;
        private Label label1;
        private TextBox txtAmount;
        private DataGridView dgvMember;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;

        public CUSTOMERLEVELMASTER()
        {
            // The connection must be set before Load fires, because Load queries the table through
            // con.
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CUSTOMERLEVELMASTER_Load(object sender, EventArgs e)
        {
            // The autocomplete list is built before the grid; errors from either are caught and
            // dropped, so the form still opens.
            try
            {
                memberBIND();
                dgvMEMBERBIND();
            }
            catch (SqlException s) { s.ToString(); }
            catch (Exception a) { a.ToString(); }
        }

        private void memberBIND()
        {
            try
            {
                // Each Member_Type row adds one entry in the order the table returns them, so a
                // repeated type appears more than once.
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string sql = "select Member_Type from APOS_CustomerLevel";
                da = new SqlDataAdapter(sql, con);
                dt = new DataTable();
                da.Fill(dt); ;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                // Suggest shows a drop-down of matches without completing the text; assigning a
                // fresh collection on each call picks up types added or deleted since.
                txtMemType.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMemType.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMemType.AutoCompleteCustomSource = coll;
            }
            catch (SqlException s) { s.ToString(); }
            catch (Exception a) { a.ToString(); }
        }

        private void dgvMEMBERBIND()
        {
            try
            {
                string sql = "select Member_Type,Amount from APOS_CustomerLevel order by Member_Type";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds);
                // When the table has no rows the grid is left with whatever it was bound to
                // before.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Naming the designer columns and binding them by field name makes Column1 and
                    // Column2 show Member_Type and Amount from the table.
                    dgvMember.Columns[0].Name = "Member_Type";
                    dgvMember.Columns[0].DataPropertyName = "Member_Type";
                    dgvMember.Columns[1].Name = "Amount";
                    dgvMember.Columns[1].DataPropertyName = "Amount";
                    dgvMember.DataSource = ds.Tables[0];
                    // Binding selects the first cell by default; clearing it leaves no row
                    // highlighted.
                    dgvMember.ClearSelection();
                }
            }
            catch (SqlException s) { s.ToString(); }
            catch (Exception a) { a.ToString(); }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming first makes a blank or spaces-only type count as empty; the warning
                // appears and nothing touches the database.
                if (string.IsNullOrEmpty(txtMemType.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("MEMBER TYPE SHOULDN'T EMPTY", txtMemType);
                    txtMemType.Focus();
                }
                else
                {
                    // ExecuteReader needs an open connection, unlike Fill, so it is opened here by
                    // hand.
                    con.Open();
                    string sql = "select Member_Type from APOS_CustomerLevel where Member_Type=@Member_Type";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                    reader = cmd.ExecuteReader();
                    // HasRows is read before Close, because the reader cannot be queried once its
                    // connection is closed.
                    bool exists = reader != null && reader.HasRows;
                    con.Close();
                    if (exists)
                    {
                        // Cancel returns with both boxes left as typed; only OK goes on to the
                        // update.
                        DialogResult dres = MessageBox.Show("MEMBER TYPE ALREADY EXIST. DO YOU WANT TO UPDATE?", "DUPLICATE ENTRY", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dres == DialogResult.OK)
                        {
                            string upq = "update APOS_CustomerLevel set Amount=@Amount where Member_Type=@Member_Type";
                            cmd = new SqlCommand(upq, con);
                            cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                            // The amount is sent as the trimmed text, for example "12.50", and any
                            // conversion to the column's type happens on the server.
                            cmd.Parameters.AddWithValue("@Amount", txtAmount.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("MEMBERSHIP DETAIL UPDATED SUCCESSFULLY");
                            // Clearing the amount first and then the type fires
                            // txtMemType_TextChanged with an empty type, which finds no row and
                            // clears the amount again.
                            txtAmount.Text = "";
                            txtMemType.Text = "";
                            txtMemType.Focus();
                            // The grid and the autocomplete list are reloaded so the changed row
                            // shows at once.
                            dgvMEMBERBIND();
                            memberBIND();
                        }
                        else if (dres == DialogResult.Cancel) { return; }
                    }
                    else
                    {
                        string insertq = "insert into APOS_CustomerLevel(Member_Type,Amount)values(@Member_Type,@Amount)";
                        cmd = new SqlCommand(insertq, con);
                        cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtAmount.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("MEMBERSHIP DETAIL SAVED SUCCESSFULLY");
                        txtAmount.Text = "";
                        txtMemType.Text = "";
                        txtMemType.Focus();
                        dgvMEMBERBIND();
                        memberBIND();
                    }
                }
            }
            catch (SqlException s) { MessageBox.Show(s.Message); }
            catch (Exception a) { MessageBox.Show(a.Message); }
            finally { if (con.State != ConnectionState.Closed) con.Close(); }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Clearing the type also runs the TextChanged lookup, which empties the amount box.
            txtMemType.Text = "";
            txtAmount.Text = "";
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // con is closed here, so Fill opens and closes it for the lookup; the delete only
                // runs if the lookup finds the type.
                string sql = "select * from APOS_CustomerLevel where Member_Type=@Member_Type";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string insertq = "delete from APOS_CustomerLevel where Member_Type=@Member_Type";
                    cmd = new SqlCommand(insertq, con);
                    cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", txtAmount.Text.Trim());
                    // The delete command is run on an explicitly opened connection, because
                    // ExecuteNonQuery does not open it itself.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("MEMBERSHIP TYPE DELETED SUCCESSFULLY");
                    txtMemType.Text = "";
                    txtAmount.Text = "";                    
                    txtMemType.Focus();
                    dgvMEMBERBIND();
                    memberBIND();
                }
                else
                {
                    // With no matching row nothing is deleted and both boxes keep their text.
                    MessageBox.Show("MEMBERSHIP TYPE DOESN'T EXIST");
                    txtMemType.Focus();
                }
            }
            catch (SqlException s) { s.ToString(); }
            catch (Exception a) { a.ToString(); }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel or closing the box leaves it open.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            switch (dr)
            {
                case DialogResult.OK:
                    this.Close();
                    break;
            }
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A dot is accepted only while the text has none; with "12" a dot is kept, with "12.5"
            // a second dot is dropped.
            if (e.KeyChar == '.')
            {
                if (txtAmount.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
           
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                // Letters, signs such as '-' and spaces are dropped, while digits and control keys
                // such as Backspace pass through.
                e.Handled = true;
            }
        }

        private void CUSTOMERLEVELMASTER_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview lets the form see Enter before the focused control; the keypress is
            // suppressed and focus moves forward through tab stops, wrapping from the last to the
            // first.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks the same close question as the Close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                switch (dr)
                {
                    case DialogResult.OK:
                        this.Close();
                        break;
                }
            }

        }

        private void txtMemType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMemType);
        }

        /// <summary>
        /// Runs a query on every text change, so typing "GOLD" looks up "G", "GO", "GOL" and "GOLD"
        /// in turn, and only an exact match on the trimmed text fills the amount.
        /// </summary>
        private void txtMemType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sql = "select Amount from APOS_CustomerLevel where Member_Type=@Member_Type";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first returned row is used if a type appears more than once.
                    txtAmount.Text = ds.Tables[0].Rows[0]["Amount"].ToString();
                }
                else
                {
                    // No match clears the amount, so a partly typed type never shows an old value.
                    txtAmount.Text = "";
                }
            }
            catch (SqlException s) { s.ToString(); }
            catch (Exception a) { a.ToString(); }
            finally { con.Close(); }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as btnCLOSE_Click.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            switch (dr)
            {
                case DialogResult.OK:
                    this.Close();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets Form dispose its own
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the type box upper-cases input and takes at most 28 characters, the
        /// grid columns are read-only with no new-row line, and KeyPreview is turned on for the
        /// Enter and Escape handling.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CUSTOMERLEVELMASTER));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.txtMemType = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtAmount = new TextBox();
            this.dgvMember = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.btnCLOSE = new Button();
            this.btnDELETE = new Button();
            this.btnRESET = new Button();
            this.btnSAVE = new Button();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMember)).BeginInit();
            this.SuspendLayout();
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
            this.toolStrip1.Size = new Size(431, 25);
            this.toolStrip1.TabIndex = 26;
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
            // txtMemType
            // 
            this.txtMemType.CharacterCasing = CharacterCasing.Upper;
            this.txtMemType.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMemType.Location = new Point(179, 42);
            this.txtMemType.Margin = new Padding(3, 4, 3, 4);
            this.txtMemType.MaxLength = 28;
            this.txtMemType.Name = "txtMemType";
            this.txtMemType.Size = new Size(181, 27);
            this.txtMemType.TabIndex = 1;
            this.txtMemType.TextChanged += new EventHandler(this.txtMemType_TextChanged);
            this.txtMemType.KeyPress += new KeyPressEventHandler(this.txtMemType_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(24, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(146, 19);
            this.label2.TabIndex = 20;
            this.label2.Text = "MEMBERSHIP TYPE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(24, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 19);
            this.label1.TabIndex = 27;
            this.label1.Text = "AMOUNT";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new Point(179, 71);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(114, 27);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // dgvMember
            // 
            this.dgvMember.AllowUserToAddRows = false;
            this.dgvMember.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Highlight;
            headerStyle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvMember.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvMember.ColumnHeadersHeight = 30;
            this.dgvMember.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvMember.EnableHeadersVisualStyles = false;
            this.dgvMember.Location = new Point(23, 173);
            this.dgvMember.Name = "dgvMember";
            this.dgvMember.Size = new Size(375, 150);
            this.dgvMember.TabIndex = 28;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "MemberShip Type";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 180;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Amount";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(325, 113);
            this.btnCLOSE.Margin = new Padding(3, 4, 3, 4);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "Clos&e";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::POS.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(241, 113);
            this.btnDELETE.Margin = new Padding(3, 4, 3, 4);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 45);
            this.btnDELETE.TabIndex = 5;
            this.btnDELETE.Text = "Delete";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ButtonHighlight;
            this.btnRESET.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::POS.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(157, 113);
            this.btnRESET.Margin = new Padding(3, 4, 3, 4);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 4;
            this.btnRESET.Text = "Reset";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::POS.Properties.Resources.save1;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(73, 113);
            this.btnSAVE.Margin = new Padding(3, 4, 3, 4);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 3;
            this.btnSAVE.Text = "Save";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // CUSTOMERLEVELMASTER
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(431, 341);
            this.Controls.Add(this.dgvMember);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtMemType);
            this.Controls.Add(this.label2);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CUSTOMERLEVELMASTER";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER LEVEL MASTER";
            this.Load += new EventHandler(this.CUSTOMERLEVELMASTER_Load);
            this.KeyDown += new KeyEventHandler(this.CUSTOMERLEVELMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvMember)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
