/*
 * Sends one bulk text message by reading a gateway URL template from the database and calling it
 * over HTTP. SendSms runs one stored procedure to get the default message type and passes that
 * type to a second procedure, which returns the URL. It fills the number and text into that URL
 * and issues a GET once CheckInternetConnection succeeds. The static fields are overwritten on
 * every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace POS.Class
{
    internal class SMSBULK
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;
        public static string defmsgtype = "Text";
        public static string url = "";

        /// <summary>
        /// Returns "SUCCESS" when the gateway answered, and "SMS SEND" when the message was skipped
        /// or failed.
        /// </summary>
        public static string SendSms(string mobno, string smsg, string smsuni, string smsflash)
        {
            // Database errors, an empty or malformed URL and HTTP error statuses all end in the
            // catch below.
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output parameters are only filled once ExecuteNonQuery has run, so the value is
                // read afterwards; a NULL output becomes an empty string through DBNull.ToString.
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS Bulk");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!String.IsNullOrEmpty(mobno))
                {
                    if (CheckInternetConnection() == true)
                    {
                        // Example: a template ending in to=@MobileNo&text=@Message, with number
                        // 9000000000 and text Hi there, becomes to=9000000000&text=Hi+there; the
                        // text is substituted last, so placeholder-like words inside it are not
                        // replaced again.
                        url = url.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsg) ?? "");
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(url);
                        // GetResponse throws on an HTTP error status; the body read below is never
                        // inspected, so any non-error reply counts as success.
                        HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                        Stream stream = objResponse.GetResponseStream();
                        StreamReader objReader = new StreamReader(stream);
                        string abc = objReader.ReadToEnd();
                        objResponse.Close();
                        stream.Close();
                        objReader.Close();
                        return "SUCCESS";
                   }
                }

                return "SMS SEND";
            }

            catch (Exception ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
        }


        /// <summary>
        /// Opens and disposes a stream to a fixed public web address; any exception, such as no
        /// network or a timeout, gives false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
