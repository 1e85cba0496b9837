/*
 * Records daily employee attendance in a Windows Forms grid. Each row holds one employee and four
 * check boxes (present, absent, leave, holiday), and the cell click handler clears the other three
 * when one is clicked. The user picks ADD or MODIFY and a date, then presses ADD to build the grid
 * columns and fill them. ADD lists active employees, all marked absent. MODIFY lists the rows
 * stored for that date with their saved flags. SAVE writes each row back as Y/N flags, inserting
 * in one transaction for a new date or updating row by row for a saved one, then sends the names
 * marked absent to the office phone number read at load time, over an HTTP request. Changing the
 * combo box removes the grid columns so ADD can build them again, and every handler shares one
 * SqlConnection and a set of scratch fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO;

namespace POS
{
    /// <summary>
    /// Summary description for Attendance.
    /// </summary>
    public class EMPLOYEEPRESENT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection on the dlac connection string. Every handler
        /// shares it and opens and closes it around its own work, so it must be closed again before
        /// another handler runs.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Scratch objects shared by all handlers. Each query creates new ones and overwrites the
        /// fields, so none of them carries a value from one handler to the next.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;
        SqlDataReader readEmpAtt;
        /// <summary>
        /// Hold the "Y"/"N" flags (present, absent, leave, holiday) for the grid row being read in
        /// MODIFY or written on SAVE. They are overwritten for every row.
        /// </summary>
        String p;
        String a;
        String l;
        String h;
        /// <summary>
        /// Both hold the current time as an "HH:mm" string. time goes into the Time column on
        /// insert and modtime into Mod_Time on update.
        /// </summary>
        string modtime;
        string time;
        /// <summary>
        /// Collects the absent employee names, one per line, for the outgoing message.
        /// </summary>
        String smsg;
        /// <summary>
        /// Phone number taken from the first PCS_INFO row in Load. It stays null when no row is
        /// found, and then no message is sent.
        /// </summary>
        string sphno;
        /// <summary>
        /// These six columns stay null until btnADD_Click creates them. After that click the grid
        /// order is PRESENT 0, ABSENT 1, LEAVE 2, HOLIDAY 3, EMPLOYEEID 4, EMPLOYEENAME 5, and
        /// every other method addresses cells by these indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn PRESENT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ABSENT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LEAVE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HOLIDAY;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPLOYEEID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPLOYEENAME;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private DateTimePicker dateATT;
        private Label label1;
        private Button btnADD;
        private DataGridView dgvAttendance;
        private Button btnClose;
        private Button btnOK;
        private Button btnReset;
        private Label label2;
        private ComboBox cmbATYPE;

        /// <summary>
        /// Reads the connection string from dlac.SqlCon only after CreateConnection has run, so
        /// this form works on its own SqlConnection instead of the one held by dlac.
        /// </summary>
        public EMPLOYEEPRESENT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Loads the phone number that receives the absence message after a save. Any failure is
        /// silently ignored, which leaves sphno null.
        /// </summary>
        private void EMPLOYEEPRESENT_Load(object sender, System.EventArgs e)
        {
            try
            {
                String strsql = "select Office_PhoneNo from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(strsql, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first matching row is used when several rows have User_Level 'T'.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sphno = ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
            }
            catch (SqlException Ex)
            {
                Ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Ensures the shared connection is closed however the load ended, so later
                // handlers can call Open without failing.
                con.Close();
            }
        }

        /// <summary>
        /// Builds the grid columns, then fills the grid for the chosen mode. Errors are swallowed,
        /// so an empty grid is the only sign of a failed query.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays disabled until the combo box changes. A second click would otherwise
                // insert a second set of six columns and shift the cell indexes the other handlers
                // depend on.
                btnADD.Enabled = false;

                // New column objects are created on each build so the fields always refer to the
                // set currently in the grid, which the combo handler removes by reference.
                this.EMPLOYEEID = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.EMPLOYEENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.PRESENT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.ABSENT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.LEAVE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.HOLIDAY = new System.Windows.Forms.DataGridViewCheckBoxColumn();

                dgvAttendance.Columns.Insert(0, EMPLOYEEID);
                EMPLOYEEID.HeaderText = "EMPLOYEE ID";
                EMPLOYEEID.Width = 120;
                dgvAttendance.Columns.Insert(1, EMPLOYEENAME);
                EMPLOYEENAME.HeaderText = "EMPLOYEE NAME";
                EMPLOYEENAME.Width = 180;
                // Each insert at a low index pushes earlier columns right. After ID 0 and NAME 1,
                // PRESENT at 0 gives P, ID, NAME. ABSENT at 1 gives P, A, ID, NAME, and so on,
                // ending with the four check boxes at 0 to 3, ID at 4 and NAME at 5.
                dgvAttendance.Columns.Insert(0, PRESENT);
                PRESENT.HeaderText = "PRESENT";
                PRESENT.Width = 60;
                dgvAttendance.Columns.Insert(1, ABSENT);
                ABSENT.HeaderText = "ABSENT";
                ABSENT.Width = 60;
                dgvAttendance.Columns.Insert(2, LEAVE);
                LEAVE.HeaderText = "LEAVE";
                LEAVE.Width = 60;
                dgvAttendance.Columns.Insert(3, HOLIDAY);
                HOLIDAY.HeaderText = "HOLIDAY";
                HOLIDAY.Width = 60;

                // An exact match on the trimmed text is required. Any other text, including a
                // typed value, builds the columns but loads no rows.
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    String strsql = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active'";
                    da = new SqlDataAdapter(strsql, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // DataPropertyName binds each column to the table column of that name.
                        // DataColumn.ToString yields the column name here, so ID and NAME fill
                        // from the query.
                        dgvAttendance.Columns[4].DataPropertyName = ds.Tables[0].Columns["Employee_Id"].ToString();
                        dgvAttendance.Columns[5].DataPropertyName = ds.Tables[0].Columns["Employee_Name"].ToString();

                        dgvAttendance.DataSource = ds.Tables[0];
                        dgvAttendance.ClearSelection();
                    }

                    // Marks every employee absent by default, so the user only ticks the
                    // exceptions. When the query returned no rows, the count is 0 and nothing
                    // happens.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        (dgvAttendance.Rows[i].Cells[1] as DataGridViewCheckBoxCell).Value = true;
                    }
                }

                if (cmbATYPE.Text.Trim().Equals("MODIFY"))
                {
                    // Lists only employees already saved for this date, not the current active
                    // list. Employees added since that save do not appear.
                    String strsql1 = "select Employee_Id,Employee_Name from AUTO_EmployeeAttendance where  Date=Convert(DateTime,@Date,103)";
                    da = new SqlDataAdapter(strsql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                    ds = new DataSet();
                    dt = new DataTable();
                    // The same query fills two objects: ds is used for the row count and column
                    // names, and dt becomes the grid's data source.
                    da.Fill(ds);
                    da.Fill(dt);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dgvAttendance.Columns[4].DataPropertyName = ds.Tables[0].Columns["Employee_Id"].ToString();
                        dgvAttendance.Columns[5].DataPropertyName = ds.Tables[0].Columns["Employee_Name"].ToString();

                        dgvAttendance.DataSource = dt;
                        dgvAttendance.ClearSelection();
                    }

                    // Runs one flag query per grid row, so N employees cost N round trips.
                    // Cells[4] is the employee ID column by the insert order above.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        String strsql = "select Present,Absent,Leave,Holiday from AUTO_EmployeeAttendance where Employee_Id=@Employee_Id and Date=Convert(DateTime,@Date,103)";
                        da = new SqlDataAdapter(strsql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Employee_Id", Convert.ToString(dgvAttendance.Rows[i].Cells[4].Value));
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        ds = new DataSet();
                        da.Fill(ds);
                        // If no record is found for a row, its check boxes keep their current
                        // values.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            p = ds.Tables[0].Rows[0]["Present"].ToString();
                            a = ds.Tables[0].Rows[0]["Absent"].ToString();
                            l = ds.Tables[0].Rows[0]["Leave"].ToString();
                            h = ds.Tables[0].Rows[0]["Holiday"].ToString();

                            // Only the exact string "Y" ticks a box. "N", an empty value or any
                            // other text clears it.
                            if (p == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = false;
                            }
                            if (a == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = false;
                            }
                            if (l == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = false;
                            }
                            if (h == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = false;
                            }
                        }
                    }
                }
            }
            catch (SqlException Ex)
            {
                // Failures are ignored, and btnADD stays disabled until the combo box changes.
                Ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Saves the grid for the selected date: ADD inserts new rows, and any other combo text
        /// takes the MODIFY path. Both paths then send the absence message. Every error is shown to
        /// the user, and the finally closes the shared connection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both are taken at the same moment. Only time is used by ADD and only modtime by
                // MODIFY.
                time = DateTime.Now.ToString("HH:mm");
                modtime = DateTime.Now.ToString("HH:mm");
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    con.Open();
                    // The date is passed as a DateTime parameter here, while the absence and load
                    // queries convert the picker text with SQL Server style 103.
                    String sstatus1 = "select Date from AUTO_EmployeeAttendance where Date=@Date";
                    cmd = new SqlCommand(sstatus1, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                    readEmpAtt = cmd.ExecuteReader();
                    // Any stored row for the date counts as made, even if it covers only some
                    // employees.
                    Boolean status1 = readEmpAtt != null && readEmpAtt.HasRows;
                    con.Close();

                    if (status1 == true)
                    {
                        MessageBox.Show("Attendance Made Successfully.. You Can Only Modify");
                    }
                    else
                    {
                        String strsql;
                        // All rows go in one transaction. If a row fails part way, the close in
                        // the finally below rolls back the earlier rows, so the date is not made
                        // and ADD can be tried again.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // Converts each row's four check boxes to Y/N flags and inserts one record
                        // per grid row.
                        for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                        {
                            // Convert.ToBoolean returns false for a null cell value, so a box
                            // never ticked or loaded is stored as "N".
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value) == true)
                            {
                                p = "Y";
                            }
                            else
                            {
                                p = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value) == true)
                            {
                                a = "Y";
                            }
                            else
                            {
                                a = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value) == true)
                            {
                                l = "Y";
                            }
                            else
                            {
                                l = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value) == true)
                            {
                                h = "Y";
                            }
                            else
                            {
                                h = "N";
                            }
                            strsql = "insert into AUTO_EmployeeAttendance(Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date,Time)values(@Employee_Id,@Employee_Name,@Present,@Absent,@Leave,@Holiday,@Date,@Time)";
                            cmd = new SqlCommand(strsql, con);
                            cmd.Parameters.AddWithValue("@Employee_Id", dgvAttendance.Rows[i].Cells[4].Value);
                            cmd.Parameters.AddWithValue("@Employee_Name", dgvAttendance.Rows[i].Cells[5].Value);
                            cmd.Parameters.AddWithValue("@Present", p);
                            cmd.Parameters.AddWithValue("@Absent", a);
                            cmd.Parameters.AddWithValue("@Leave", l);
                            cmd.Parameters.AddWithValue("@Holiday", h);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                            cmd.Parameters.AddWithValue("@Time", time);
                            // Every command must carry tran while the connection has an open
                            // transaction. Otherwise ExecuteNonQuery throws and the finally's
                            // close rolls back the rows already written.
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        con.Close();

                        smsg = "";
                        // Reads the absent names back from the table rather than from the grid, so
                        // the message reflects what was stored.
                        String sstatus = "select Employee_Name from AUTO_EmployeeAttendance where Date=Convert(DateTime,@Date,103) and Absent='Y'";
                        da = new SqlDataAdapter(sstatus, con);
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        dt = new DataTable();
                        da.Fill(dt);
                        // With two absentees A and B, smsg becomes "A\nB\n". With none, it stays
                        // empty and the message still goes out.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            smsg = smsg + dr["Employee_Name"].ToString() + "\n";
                        }
                        // For example: "These are absent A\nB\n On 05 March 2024", with the date
                        // as the picker's custom format shows it.
                        var sms = "These are absent " + smsg + " On " + dateATT.Text;
                        // The connection check makes its own web request first. The message is
                        // skipped when that request fails or no phone number was loaded.
                        if (CheckInternetConnection() == true && !string.IsNullOrEmpty(sphno))
                        {
                            // Only the receiver and message values are escaped. All other query
                            // parameters are fixed text.
                            WebRequest requesttwo = WebRequest.Create("http://203.0.113.10/index.php/smsapi/httpapi/?uname=SMS_USER&password=SMS_PASSWORD&sender=SENDER_ID&receiver=" + Uri.EscapeDataString(sphno) + " &route=TA&msgtype=1&sms=" + Uri.EscapeDataString(sms));
                            // GetResponse throws on a failed gateway call. The catch below then
                            // shows its error in place of the success message, though the rows are
                            // already written.
                            HttpWebResponse responsetwo = (HttpWebResponse)requesttwo.GetResponse();
                            Stream dataStreamtwo = responsetwo.GetResponseStream();
                            StreamReader readertwo = new StreamReader(dataStreamtwo);
                            // The gateway's reply is read to the end and then dropped, so its
                            // content has no effect on the outcome.
                            string thanksresult = readertwo.ReadToEnd();
                            responsetwo.Close();
                            dataStreamtwo.Close();
                            readertwo.Close();
                        }
                        MessageBox.Show("Employee Attendance Made Successfully");
                    }
                }
                else
                {
                    // Updates rows that already exist for the date, and refuses when the date has
                    // no saved rows.
                    con.Open();
                    String sstatus1 = "select Date from AUTO_EmployeeAttendance where Date=@Date";
                    cmd = new SqlCommand(sstatus1, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                    readEmpAtt = cmd.ExecuteReader();
                    Boolean status1 = readEmpAtt != null && readEmpAtt.HasRows;
                    con.Close();
                    if (status1 == true)
                    {
                        String strsql;
                        // No transaction is used here, and each update opens and closes the
                        // connection itself. If a later row fails, the earlier updates stay
                        // written.
                        for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value) == true)
                            {
                                p = "Y";
                            }
                            else
                            {
                                p = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value) == true)
                            {
                                a = "Y";
                            }
                            else
                            {
                                a = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value) == true)
                            {
                                l = "Y";
                            }
                            else
                            {
                                l = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value) == true)
                            {
                                h = "Y";
                            }
                            else
                            {
                                h = "N";
                            }
                            // Matches on employee ID and date. A grid row with no stored record
                            // for that date updates nothing, and the zero row count is not
                            // checked.
                            strsql = "update AUTO_EmployeeAttendance set Present=@Present,Absent=@Absent,Leave=@Leave,Holiday=@Holiday,Mod_Time=@Mod_Time where Employee_Id=@Employee_Id  and Date=@Date ";
                            cmd = new SqlCommand(strsql, con);
                            cmd.Parameters.AddWithValue("@Employee_Id", dgvAttendance.Rows[i].Cells[4].Value);
                            cmd.Parameters.AddWithValue("@Employee_Name", dgvAttendance.Rows[i].Cells[5].Value);
                            cmd.Parameters.AddWithValue("@Present", p);
                            cmd.Parameters.AddWithValue("@Absent", a);
                            cmd.Parameters.AddWithValue("@Leave", l);
                            cmd.Parameters.AddWithValue("@Holiday", h);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                            cmd.Parameters.AddWithValue("@Mod_Time", modtime);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Rebuilds the absent list from the stored rows, as the ADD path does.
                        smsg = "";
                        String sstatus = "select Employee_Name from AUTO_EmployeeAttendance where Date=Convert(DateTime,@Date,103) and Absent='Y'";
                        da = new SqlDataAdapter(sstatus, con);
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            smsg = smsg + dr["Employee_Name"].ToString() + "\n";
                        }
                        {
                            var sms = "These are absent " + smsg + " On " + dateATT.Text;
                            if (CheckInternetConnection() == true && !string.IsNullOrEmpty(sphno))
                            {
                                WebRequest requesttwo = WebRequest.Create("http://203.0.113.10/index.php/smsapi/httpapi/?uname=SMS_USER&password=SMS_PASSWORD&sender=SENDER_ID&receiver=" + Uri.EscapeDataString(sphno) + " &route=TA&msgtype=1&sms=" + Uri.EscapeDataString(sms));
                                // As in ADD, a failed gateway call throws here, and the catch
                                // reports it after all the updates have been saved.
                                HttpWebResponse responsetwo = (HttpWebResponse)requesttwo.GetResponse();
                                Stream dataStreamtwo = responsetwo.GetResponseStream();
                                StreamReader readertwo = new StreamReader(dataStreamtwo);
                                string thanksresult = readertwo.ReadToEnd();
                                responsetwo.Close();
                                dataStreamtwo.Close();
                                readertwo.Close();
                            }
                            MessageBox.Show("Attendance Modify Successfully");
                        }
                    }
                    else
                    {
                        // Shown when the date has no saved rows, so MODIFY never creates records.
                        MessageBox.Show("First Made Attendance then Modify");
                    }
                }
            }
            catch (SqlException Ex)
            {
                // Shows the error text instead of a success message. The finally still closes the
                // connection, which also ends any uncommitted transaction.
                MessageBox.Show(Ex.Message);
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
        /// <summary>
        /// Returns true only if a read stream to that address opens. Any exception gives false. The
        /// stream is never read, and the call blocks the caller until the request succeeds or
        /// fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Restores the ADD default by ticking the ABSENT cell (index 1) in every row. The other
        /// three cells are not changed here.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvAttendance.Rows.Count; i++)
            {
                (dgvAttendance.Rows[i].Cells[1] as DataGridViewCheckBoxCell).Value = true;
            }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult res = new DialogResult();
            res = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Needs KeyPreview, which the designer sets, so the form sees keys before the focused
        /// control does.
        /// </summary>
        private void EMPLOYEEPRESENT_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, wrapping at the end.
            // SuppressKeyPress keeps the focused control from also receiving the key.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks the same close question as the CLOSE buttons.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Clears the other three boxes when one is clicked, so that clicking leaves at most one
        /// ticked. The clicked box itself is toggled by the grid. Clicks in the ID or name columns
        /// change nothing.
        /// </summary>
        private void dgvAttendance_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click comes with row index -1 and has no row to change.
            if (e.RowIndex < 0) return;
            // The column comes from CurrentCell. For example, a click on LEAVE (column 2) in row 3
            // clears cells 0, 1 and 3 of row 3.
            if (this.dgvAttendance.CurrentCell.ColumnIndex == 0)
            {
                (this.dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (this.dgvAttendance.CurrentCell.ColumnIndex == 1)
            {
                (this.dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (this.dgvAttendance.CurrentCell.ColumnIndex == 2)
            {
                (this.dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = false;
            }
            if (this.dgvAttendance.CurrentCell.ColumnIndex == 3)
            {
                (this.dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = false;
                (this.dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = false;
            }
        }

        /// <summary>
        /// Removes the grid columns and unbinds the data so the next ADD click can rebuild them for
        /// the new mode.
        /// </summary>
        private void cmbATYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs before the removals so ADD works again even if a removal throws. Before the
                // first ADD the column fields are null, the first Remove throws, and the catch
                // swallows it.
                btnADD.Enabled = true;

                this.dgvAttendance.Columns.Remove(PRESENT);
                this.dgvAttendance.Columns.Remove(ABSENT);
                this.dgvAttendance.Columns.Remove(LEAVE);
                this.dgvAttendance.Columns.Remove(HOLIDAY);
                // Unbinding happens before the ID and name columns are removed. The check box
                // columns go first because they hold no data binding.
                this.dgvAttendance.DataSource = null;
                this.dgvAttendance.Columns.Remove(EMPLOYEEID);
                this.dgvAttendance.Columns.Remove(EMPLOYEENAME);
            }
            catch (SqlException Ex)
            {
                Ex.ToString();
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

        /// <summary>
        /// Uses the same confirmation as btnClose_Click.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult res = new DialogResult();
            res = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.OK)
            {
                this.Close();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only what the designer registered in components. The managed resources are
            // released only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMPLOYEEPRESENT));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.dateATT = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvAttendance = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbATYPE = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendance)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(911, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // dateATT
            // 
            this.dateATT.CustomFormat = "dd MMMM yyyy";
            this.dateATT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateATT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateATT.Location = new System.Drawing.Point(81, 60);
            this.dateATT.Name = "dateATT";
            this.dateATT.Size = new System.Drawing.Size(167, 26);
            this.dateATT.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 19);
            this.label1.TabIndex = 17;
            this.label1.Text = "DATE";
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnADD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Location = new System.Drawing.Point(81, 92);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(85, 45);
            this.btnADD.TabIndex = 3;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvAttendance
            // 
            this.dgvAttendance.AllowUserToAddRows = false;
            this.dgvAttendance.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvAttendance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttendance.Location = new System.Drawing.Point(260, 30);
            this.dgvAttendance.Name = "dgvAttendance";
            this.dgvAttendance.Size = new System.Drawing.Size(648, 441);
            this.dgvAttendance.TabIndex = 19;
            this.dgvAttendance.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttendance_CellContentClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 19);
            this.label2.TabIndex = 23;
            this.label2.Text = "ATT. TYPE";
            // 
            // cmbATYPE
            // 
            this.cmbATYPE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbATYPE.FormattingEnabled = true;
            this.cmbATYPE.Items.AddRange(new object[] {
            "ADD",
            "MODIFY"});
            this.cmbATYPE.Location = new System.Drawing.Point(81, 31);
            this.cmbATYPE.Name = "cmbATYPE";
            this.cmbATYPE.Size = new System.Drawing.Size(167, 26);
            this.cmbATYPE.TabIndex = 1;
            this.cmbATYPE.Text = "ADD";
            this.cmbATYPE.SelectedIndexChanged += new System.EventHandler(this.cmbATYPE_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = global::POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(88, 426);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(85, 45);
            this.btnReset.TabIndex = 22;
            this.btnReset.Text = "RESET";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.save1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(4, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "SAVE";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(172, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 45);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // EMPLOYEEPRESENT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(911, 476);
            this.Controls.Add(this.cmbATYPE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvAttendance);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateATT);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EMPLOYEEPRESENT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EMPLOYEE PRESENT";
            this.Load += new System.EventHandler(this.EMPLOYEEPRESENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EMPLOYEEPRESENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
