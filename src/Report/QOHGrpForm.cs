/*
 * Displays a quantity-on-hand report built from the APOS_PurchaseMaster table in a Crystal Reports
 * viewer, optionally filtered by location and by a range of item groups. The caller constructs the
 * form and then passes the filter values through FIDATA, which must happen before the form is
 * shown, because Load reads those fields. On Load the form reads the admin print text, picks one
 * of four queries according to which filters are present, fills a DataTable and binds it to a
 * report file loaded from a fixed path. Pressing Escape asks for confirmation before the form
 * closes, and Dispose passes the viewer to ReportCriteria.CloseReport.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS;

namespace POS.Report
{
	/// <summary>
	/// Shows the quantity on hand report by item group.
	/// </summary>
	public class QOHGrpForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// This initial connection is replaced in the constructor by one that uses the DataLAccess
		/// connection string.
		/// </summary>
		SqlConnection con=new SqlConnection();
		string sQuery;
		SqlDataAdapter da;
		DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        DataTable dt;
 
		/// <summary>
		/// Only pcode, fromgrp and togrp decide which query Load runs; a null or empty value means
		/// that filter is not applied.
		/// </summary>
		public string fromgrp,togrp,pcode,date,session,firm;
		/// <summary>
		/// Receives the CPrintText of the first Admin row from PCS_INFO, or a fixed fallback text
		/// when no such row exists.
		/// </summary>
		public string sno = "";
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public QOHGrpForm()
		{
            // CreateConnection must run before SqlCon is read on the next line; con is a separate
            // SqlConnection that only copies its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
		/// <summary>
		/// The parameter dt hides the DataTable field of the same name, so date receives the string
		/// argument and the field is left untouched.
		/// </summary>
		public void FIDATA(string poscode, string frmgrp,string tgrp, string ssn, string fm, string dt)
		{
			pcode=poscode; fromgrp=frmgrp;togrp=tgrp;session=ssn;firm=fm;date=dt;
		}
		
		private void QOHGrpForm_Load(object sender, System.EventArgs e)
		{
			try
			{
                sQuery = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                    da = new SqlDataAdapter(sQuery, con);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");
                    // With no Admin row the fallback text is used; with a row whose CPrintText is
                    // null or empty, sno becomes an empty string.
                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                    }
                    else
                    {
                        sno = "Developed by Example Software-0000000000";
                    }

                    // Example: pcode empty, fromgrp "A", togrp "C" selects the group-range query
                    // below. If only one of fromgrp or togrp is set, the range is ignored and
                    // every group is returned.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                        {

                            sQuery = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster";

                                da = new SqlDataAdapter(sQuery, con);
                                dt = new DataTable();
                                // Fill opens the connection when it is closed and closes it again
                                // afterwards, so no explicit Open call is needed.
                                da.Fill(dt);

                                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                // Every branch loads the same report file, so the columns selected
                                // in all four queries must match the fields that the report
                                // expects.
                                cryRpt.Load("C:\\RENTARO\\QOHGrpreport.rpt");
                                cryRpt.SetDataSource(dt);
                                crystalReportViewer1.ReportSource = cryRpt;
                                crystalReportViewer1.RefreshReport();
                            
                        }
                        else
                        {
                            // BETWEEN includes both ends, and Item_Group values are compared as
                            // the database orders them, not numerically.
                            sQuery = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Group between @fromgrp and @togrp";

                                da = new SqlDataAdapter(sQuery, con);
                                da.SelectCommand.Parameters.AddWithValue("@fromgrp", fromgrp);
                                da.SelectCommand.Parameters.AddWithValue("@togrp", togrp);
                                dt = new DataTable();
                                da.Fill(dt);

                                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                cryRpt.Load("C:\\RENTARO\\QOHGrpreport.rpt");
                                cryRpt.SetDataSource(dt);
                                crystalReportViewer1.ReportSource = cryRpt;
                                crystalReportViewer1.RefreshReport();
                           
                        }
                    }

                    else
                    {
                        if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                        {
                            // Location is matched exactly against pcode, and all groups are
                            // included.
                            sQuery = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@pcode";

                                da = new SqlDataAdapter(sQuery, con);
                                da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                                dt = new DataTable();
                                da.Fill(dt);

                                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                cryRpt.Load("C:\\RENTARO\\QOHGrpreport.rpt");
                                cryRpt.SetDataSource(dt);
                                crystalReportViewer1.ReportSource = cryRpt;
                                crystalReportViewer1.RefreshReport();
                            
                        }
                        else
                        {
                            // Both filters apply together: rows must have the given location and a
                            // group inside the range.
                            sQuery = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where  APOS_PurchaseMaster.Location=@pcode and APOS_PurchaseMaster.Item_Group between @fromgrp and @togrp";

                                da = new SqlDataAdapter(sQuery, con);
                                da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                                da.SelectCommand.Parameters.AddWithValue("@fromgrp", fromgrp);
                                da.SelectCommand.Parameters.AddWithValue("@togrp", togrp);
                                dt = new DataTable();
                                da.Fill(dt);

                                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                cryRpt.Load("C:\\RENTARO\\QOHGrpreport.rpt");
                                cryRpt.SetDataSource(dt);
                                crystalReportViewer1.ReportSource = cryRpt;
                                crystalReportViewer1.RefreshReport();                          
                        }
                    }
                
			}
			catch(SqlException sqle)
			{
				// On any failure the message is shown and the form stays open, with the viewer
				// possibly left without a report source.
				MessageBox.Show(sqle.Message);
			}

			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			finally
			{
				// Runs on both the success path and the error path; closing a connection that is
				// already closed does not throw.
				con.Close();
			}
		}

		private void QOHGrpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Escape)
			{
				// The designer sets KeyPreview to true, so the form receives Escape even when the
				// viewer has focus.
				DialogResult dr=MessageBox.Show("Do You want to Close ?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if(dr==DialogResult.OK)
				{
					Close();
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
			// This runs only on explicit disposal, after the designer components have been
			// disposed and before the base form is disposed.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QOHGrpForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // QOHGrpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "QOHGrpForm";
            this.Text = "QOH(GROUP) REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHGrpForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QOHGrpForm_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
