/*
 * Writes one audit row for an operation. It opens its own connection from DataLAccess's connection
 * string and closes it once the insert has run.
 */
using System;
using System.Data.SqlClient;

namespace POS.Class
{
    /// <summary>
    /// Records who did which operation on which screen (PhysicalStock's CAPTUREOPERATIONALLOG) as one
    /// row of APOS_OperationalLog in the shop database.
    /// </summary>
    public static class OperationalLog
    {
        /// <summary>
        /// The nine values are stored as decimals, and the row is stamped with the local time of
        /// this machine.
        /// </summary>
        public static void SaveOperationalLog(string module, string operation, string refno, string code, string userid, string machine,
            string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8, string value9,
            string defpos, string pos, string firm, string session)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("insert into APOS_OperationalLog(Module_Name,Operation_Type,Reference_No,Code,User_Id,Machine_Name,Value1,Value2,Value3,Value4,Value5,Value6,Value7,Value8,Value9,Def_POS,POS_Code,Firm,Session,Log_Date) values(@Module_Name,@Operation_Type,@Reference_No,@Code,@User_Id,@Machine_Name,@Value1,@Value2,@Value3,@Value4,@Value5,@Value6,@Value7,@Value8,@Value9,@Def_POS,@POS_Code,@Firm,@Session,@Log_Date)", con))
            {
                cmd.Parameters.AddWithValue("@Module_Name", module);
                cmd.Parameters.AddWithValue("@Operation_Type", operation);
                cmd.Parameters.AddWithValue("@Reference_No", refno);
                cmd.Parameters.AddWithValue("@Code", code);
                // A null string is swapped for DBNull, because a parameter whose value is null
                // counts as not supplied and the insert would fail.
                cmd.Parameters.AddWithValue("@User_Id", (object)userid ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Machine_Name", (object)machine ?? DBNull.Value);
                string[] values = { value1, value2, value3, value4, value5, value6, value7, value8, value9 };
                for (int i = 0; i < values.Length; i++)
                {
                    // Each value is parsed with the current culture: "12.50" becomes 12.50, null
                    // becomes 0, and "" throws FormatException before anything is written.
                    cmd.Parameters.AddWithValue("@Value" + (i + 1), Convert.ToDecimal(values[i]));
                }
                cmd.Parameters.AddWithValue("@Def_POS", (object)defpos ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@POS_Code", (object)pos ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Log_Date", DateTime.Now);
                // The connection is opened only after all parameters have been built, so a failed
                // conversion never reaches the database.
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
