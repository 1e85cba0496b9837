using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// What the report criteria screens read from the main window (their Owner, Login): the firm,
    /// session and running date from its title as CHOOSEFIRM writes it
    /// ("text -> firm-@-Running Date ->dd/MM/yyyy time--session"), and the lists they offer.
    /// </summary>
    public static class CriteriaTitle
    {
        /// <summary>The trimmed text between "->" and "-@-".</summary>
        public static string Firm(Form owner)
        {
            return Regex.Match(owner.Text, @"->(.*?)-@-").Groups[1].Value.Trim();
        }

        /// <summary>The first digits-dash-digits after "--" (e.g. "2026-2027").</summary>
        public static string Session(Form owner)
        {
            string title = owner.Text;
            return new Regex(@"(\d+)[-](\d+)").Match(title.Substring(title.IndexOf("--") + 1)).Value;
        }

        /// <summary>Sets the pickers to the running date of the title; they keep today when it has none.</summary>
        public static void SetDate(Form owner, params DateTimePicker[] pickers)
        {
            POS.Class.ReportCriteria.Dates(new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(owner.Text).Value, pickers);
        }

        /// <summary>Lists the first column of the query's rows in the combo; @Firm is the firm given.</summary>
        public static void Fill(ComboBox cmb, string query, string firm)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                SqlDataAdapter da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmb.Items.Clear();
                foreach (DataRow row in dt.Rows) cmb.Items.Add(row[0].ToString());
                if (cmb.Items.Count > 0 && cmb.DropDownStyle == ComboBoxStyle.DropDownList) cmb.SelectedIndex = 0;
            }
        }

        /// <summary>The firm's POS codes, as the criteria screens list them.</summary>
        public static void FillPOS(ComboBox cmb, string firm)
        {
            Fill(cmb, "select POS_Code from APOS_SaleInfo where Firm=@Firm", firm);
        }
    }
}
