using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// What the stock and purchase report criteria screens share: the firm, session and running
    /// date read back from the main window's title (CHOOSEFIRM writes it as
    /// "text -> firm-@-Running Date ->date time--session"), and the look-up lists of their combo
    /// boxes; and, for the report viewers, the closing of the report they show.
    /// </summary>
    public static class ReportCriteria
    {
        /// <summary>
        /// The firm is the trimmed text between "->" and "-@-", the session the first
        /// digits-dash-digits after "--", the date the first d/d/d; each is empty when absent.
        /// </summary>
        public static void Title(Form owner, out string firm, out string session, out string date)
        {
            firm = session = date = "";
            if (owner == null) return;
            firm = CriteriaTitle.Firm(owner);
            session = CriteriaTitle.Session(owner);
            date = new Regex("(\\d+)[/](\\d+)[/](\\d+)").Match(owner.Text).Value;
        }

        /// <summary>
        /// Sets each picker to the running date (day first, as the program writes it), when the
        /// title has one; a picker's Text does not take that form where its format names the month.
        /// </summary>
        public static void Dates(string date, params DateTimePicker[] pickers)
        {
            DateTime d;
            if (!DateTime.TryParseExact(date, "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return;
            foreach (DateTimePicker p in pickers) p.Value = d;
        }

        /// <summary>
        /// Lists the first column of the query in the combo box (a table of its own, so two boxes
        /// never share a selection). The query takes @Firm; select chooses the first row, otherwise
        /// the box starts empty.
        /// </summary>
        public static void Fill(ComboBox cmb, SqlConnection con, string query, string firm, bool select)
        {
            SqlDataAdapter da = new SqlDataAdapter(query, con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmb.DisplayMember = dt.Columns[0].ColumnName;
            cmb.DataSource = dt;
            cmb.SelectedIndex = select && dt.Rows.Count > 0 ? 0 : -1;
        }

        public const string Locations = "select Location from APOS_DefaultLocation where Firm=@Firm";
        public const string POSCodes = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
        public const string Items = "select distinct Item_Code from APOS_PurchaseMaster where Firm=@Firm order by Item_Code";

        /// <summary>
        /// Closes and disposes the report document a viewer shows, so that its report engine job
        /// is let go when the viewer's form is disposed.
        /// </summary>
        public static void CloseReport(CrystalReportViewer viewer)
        {
            ReportDocument report = viewer == null ? null : viewer.ReportSource as ReportDocument;
            if (report != null)
            {
                report.Close();
                report.Dispose();
            }
        }
    }
}
