using System;
using System.Data.SqlClient;

namespace POS.Class
{
    /// <summary>
    /// Records one operation (screen, kind of operation, document, user, machine, the figures the
    /// screen passes, POS, location, firm and session) as a row of APOS_OperationalLog.
    /// </summary>
    internal static class OperationalLog
    {
        public static void SaveOperationalLog(string formname, string operationaltype, string referenceno, string documentno, string userid, string machinename,
            string amount1, string amount2, string amount3, string amount4, string amount5, string amount6, string amount7, string amount8, string amount9,
            string poscode, string location, string firm, string session)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                string q = "insert into APOS_OperationalLog(Form_Name,Operational_Type,Reference_No,Document_No,User_Id,Machine_Name,Amount1,Amount2,Amount3,Amount4,Amount5,Amount6,Amount7,Amount8,Amount9,Log_Date,POS_Code,Location,Firm,Session)values(@Form_Name,@Operational_Type,@Reference_No,@Document_No,@User_Id,@Machine_Name,@Amount1,@Amount2,@Amount3,@Amount4,@Amount5,@Amount6,@Amount7,@Amount8,@Amount9,@Log_Date,@POS_Code,@Location,@Firm,@Session)";
                SqlCommand cmd = new SqlCommand(q, con);
                cmd.Parameters.AddWithValue("@Form_Name", formname);
                cmd.Parameters.AddWithValue("@Operational_Type", operationaltype);
                cmd.Parameters.AddWithValue("@Reference_No", referenceno);
                cmd.Parameters.AddWithValue("@Document_No", documentno);
                cmd.Parameters.AddWithValue("@User_Id", userid ?? "");
                cmd.Parameters.AddWithValue("@Machine_Name", machinename ?? "");
                string[] amounts = { amount1, amount2, amount3, amount4, amount5, amount6, amount7, amount8, amount9 };
                for (int i = 0; i < amounts.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@Amount" + (i + 1), amounts[i]);
                }
                cmd.Parameters.AddWithValue("@Log_Date", DateTime.Now);
                cmd.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                cmd.Parameters.AddWithValue("@Location", location ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
