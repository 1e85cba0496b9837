/*
 * Displays a stock register as a Crystal report in a maximized viewer that fills the form. A
 * caller first passes the POS code and the from and to item codes through FIDATA, then shows the
 * form. The Load handler reads those three fields and picks one of four queries by which of them
 * are blank. It fills a DataTable through the form's connection and binds it to a report file
 * loaded from a fixed disk path. Escape asks before closing, and disposal releases the designer
 * components and passes the viewer to Class.ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
	/// <summary>
	/// Shows the stock register report.
	/// </summary>
	public class StockRegisterForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adapter, data set and table are reassigned by each query in the Load handler, so they
        /// hold only the latest fill.
        /// </summary>
        private SqlDataAdapter da;
        private SqlConnection con = new SqlConnection();
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        private DataTable dt;
        /// <summary>
        /// Set on load from CPrintText, or to a fixed fallback text when no admin row comes back.
        /// </summary>
        string sno = "";
        /// <summary>
        /// Filter values copied from the combo boxes by FIDATA. They stay null if FIDATA is never
        /// called, and the Load handler treats null the same as blank.
        /// </summary>
        string fcode;
        string tcode;
        string pcode;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public StockRegisterForm()
		{
			//
			// Required for Windows Form Designer support
			//
             dlac.CreateConnection();
             // Builds a separate connection for this form from the connection string that
             // CreateConnection prepares on the data-access object.
             con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
        /// <summary>
        /// Must run before the form is shown, because the Load handler reads the three codes only
        /// once. Text is trimmed, so a combo box holding only spaces counts as blank and turns that
        /// filter off.
        /// </summary>
        public void FIDATA(ComboBox cmbPOSCode, ComboBox cmbFCode, ComboBox cmbTCode)
        {
            pcode = cmbPOSCode.Text.Trim();
            fcode = cmbFCode.Text.Trim();
            tcode = cmbTCode.Text.Trim();
       
        }

        /// <summary>
        /// Any SqlException or other exception is shown in a message box, and the form stays open.
        /// The finally block closes the connection either way.
        /// </summary>
        private void StockRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first returned row is read, so any further admin rows are ignored.
                string str = "select [Office_PhoneNo],CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A database null becomes an empty string through ToString, so sno ends up
                    // empty rather than null.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());

                }
                else
                {
                    sno = "Developed by Vendor-0000000000";

                }

                // There are four branches. With no POS code and no range, every joined row is
                // returned. A range alone filters Item_Code, a POS code alone filters POS_Code,
                // and both together apply both filters. Only the queries without a range also
                // select APOS_Item_Master.POS_Code.
                if (string.IsNullOrEmpty(pcode))
                {
                    // The range branch runs when either bound is set. If only one is set, the
                    // other is sent as an empty string. For example, fcode A10 with a blank tcode
                    // gives BETWEEN 'A10' AND '', whose lower bound is above the upper bound under
                    // usual string ordering.
                    if (string.IsNullOrEmpty(fcode) && string.IsNullOrEmpty(tcode))
                    {
                        // Inner joins keep only items that have a billing row on the same POS
                        // code, a purchase row and a matching category. Each item repeats once for
                        // every billing and purchase pair.
                        string report = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description ";


                        da = new SqlDataAdapter(report, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report file is read from this absolute path at run time. Its field
                        // layout must accept the columns of the table bound next.
                        cryst.Load(@"C:\RENTARO\StockRegisterrpt.rpt");
                        cryst.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryst;
                        crystalReportViewer1.RefreshReport();

                    }
                    else
                    {

                        string report = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode";

                        da = new SqlDataAdapter(report, con);
                        // The cast to object lets the null-coalescing fallback supply an empty
                        // string while the field is still null.
                        da.SelectCommand.Parameters.AddWithValue("@fcode", (object)fcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@tcode", (object)tcode ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryst.Load(@"C:\RENTARO\StockRegisterrpt.rpt");
                        cryst.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryst;
                        crystalReportViewer1.RefreshReport();
                    }

                }
                else
                {
                    if (string.IsNullOrEmpty(fcode) && string.IsNullOrEmpty(tcode))
                    {
                        string report = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.POS_Code=@pcode";


                        da = new SqlDataAdapter(report, con);
                        // pcode is known to be non-empty here, so it is passed without the
                        // fallback used for the range codes.
                        da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryst.Load(@"C:\RENTARO\StockRegisterrpt.rpt");
                        cryst.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryst;
                        crystalReportViewer1.RefreshReport();

                    }
                    else
                    {
                        // The filters combine with AND, so a row must fall in the item range and
                        // also belong to the POS code.
                        string report = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode and APOS_Item_Master.POS_Code=@pcode";

                        da = new SqlDataAdapter(report, con);
                        da.SelectCommand.Parameters.AddWithValue("@fcode", (object)fcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@tcode", (object)tcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryst.Load(@"C:\RENTARO\StockRegisterrpt.rpt");
                        cryst.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryst;
                        crystalReportViewer1.RefreshReport();
                    }

                }

            }
            catch (SqlException Sqle)
            {
                MessageBox.Show(Sqle.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself. This call still ensures the
                // connection is closed after an exception.
                con.Close();
            }


        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even while the
        /// report viewer has focus.
        /// </summary>
        private void StockRegisterForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form, and Cancel returns and leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {

                    return;
                }
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs only on explicit disposal, after the designer components are released. It hands
			// the viewer to ReportCriteria before the base form disposes.
			if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockRegisterForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(339, 293);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // StockRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 293);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "StockRegisterForm";
            this.Text = "STOCK REGISTER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StockRegisterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockRegisterForm_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion

	
		
	}
}
