/*
 * Sends a balance reminder to one supplier or customer through the WhatsApp gateway URL template
 * stored in the database. SendSuppBalSms fills the text box template and fetches the URL for the
 * given message type. It then inserts the number and encoded text and issues a single GET. It
 * checks neither the number nor connectivity before sending, so every failure shows up only as the
 * "SMS SEND" result.
 */
using OpenQA.Selenium.Chrome;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace POS.Class
{
    internal class SMSSUPPCUSTBALANCE
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        public static string url = "";
        public static string wrongphone = "";
        public static string smstext = "";
        static ChromeDriver seleniumChromeDriver; // unused; starting Chrome at class load made every send throw where no driver is found
        static SqlCommand cmd;

        public static string SendSuppBalSms(string sccode, string scname, string mobno, string remamount, TextBox smsg, string passdefmsgtype, string firm, string session)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Both {SuppName} and {CustName} take scname, so one template serves either party;
                // e.g. "{CustName} owes {Amount}" with scname "Shop One" and remamount "1500"
                // gives "Shop One owes 1500". The text stays in smstext until the next call.
                smstext = smsg.Text.Trim().ToString().Replace("{SuppName}", scname).Replace("{CustName}", scname).Replace("{Amount}", remamount).Replace("{Firm}", firm);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // A null or empty mobno leaves the number slot empty, and the request is still
                // sent.
                url = url.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smstext) ?? "");

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                Stream stream = objResponse.GetResponseStream();
                StreamReader objReader = new StreamReader(stream);
                string abc = objReader.ReadToEnd();
                objResponse.Close();
                stream.Close();
                objReader.Close();

                return "SUCCESS";
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
        }


        /// <summary>
        /// Opens and disposes a stream to a fixed public web address and returns false on any
        /// exception.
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
