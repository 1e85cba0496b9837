/*
 * Sends WhatsApp messages through a gateway URL template stored in the database. Both send methods
 * first run the same lookup: they call CALLSMSAPI with the caller's message type and "SMS
 * WhatsApp". They then substitute the number and URL-encoded text into the template and issue one
 * GET. SendSms puts the customer name into the text, while SendSingleSms sends the trimmed text
 * box content as it is. Neither inspects the gateway's reply body, so only an exception from the
 * call shows a failure.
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
    internal class SMSWHATSAPP
    {
        /// <summary>
        /// Each call replaces this with a new connection built from the DataLAccess connection
        /// string, and it is open only around each procedure call.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Holds the last URL built: the filled-in one after a send, or the raw template when the
        /// number was empty.
        /// </summary>
        public static string url = "";
        public static string wrongphone = "";
        static ChromeDriver seleniumChromeDriver; // unused; starting Chrome at class load made every send throw where no driver is found
        static SqlCommand cmd;

        public static string SendSms(string mobno, string custname, TextBox smsg, TextBox imagepath, TextBox pdfpath, string filetype, string defmsgtype, string firm)
        {
            // The template lookup runs before the number check, so a database round trip happens
            // even when there is nothing to send.
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL output becomes an empty string here; WebRequest.Create then throws on the
                // empty URL and execution lands in the catch.
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!String.IsNullOrEmpty(mobno))
                {
                    // Only {CustomerName} is replaced; e.g. "Hello {CustomerName}" with custname
                    // "Shop One" becomes "Hello Shop One", then "Hello+Shop+One" after encoding.
                    url = url.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsg.Text.Trim().ToString().Replace("{CustomerName}", custname)) ?? "");

                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
 
                    HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(url);
                    // GetResponse throws a WebException on HTTP error statuses or network
                    // failures, and the catch turns that into "SMS SEND".
                    HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                    Stream stream = objResponse.GetResponseStream();
                    StreamReader objReader = new StreamReader(stream);
                    string abc = objReader.ReadToEnd();
                    objResponse.Close();
                    stream.Close();
                    objReader.Close(); 

                    return "SMS SEND";
                }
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
        /// Same flow as SendSms, but the trimmed text is sent unchanged, so placeholders such as
        /// {CustomerName} go out literally.
        /// </summary>
        public static string SendSingleSms(string mobno, TextBox smsg, TextBox imagepath, TextBox pdfpath, string filetype, string defmsgtype, string firm)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // A null or empty number skips the request and returns "SMS SEND".
                if (!String.IsNullOrEmpty(mobno))
                {
                    url = url.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsg.Text.Trim()) ?? "");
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
                else
                {
                    return "SMS SEND";
                }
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
        /// Opens and immediately disposes a stream to a fixed public web address; any exception,
        /// such as no network or a timeout, gives false.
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
