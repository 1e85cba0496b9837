/*
 * Sends one plain-text email through the same authenticated SMTP setup and returns a status
 * string, keeping no state between calls and leaving the instance fields unused.
 */
namespace POS
{
    public class SendMail
    {

        public string receivemailid = null;
        public string subject = null;
        public string body = null;

        public static string SendEmail(string receivemailid, string subject, string body)
        {
            System.Net.Mail.MailMessage mssg = new System.Net.Mail.MailMessage(
          "noreply@sender.example", receivemailid, subject, body);
            mssg.IsBodyHtml = false;
            System.Net.NetworkCredential myCredential = new System.Net.NetworkCredential(
          "noreply@sender.example", "<SMTP_PASSWORD>");
            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(
            "smtp.gmail.com", 587);
            // With port 587, EnableSsl makes the client upgrade the connection with STARTTLS
            // before the credentials are sent.
            smtp.EnableSsl = true;
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = myCredential;
            smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;

            try
            {
                smtp.Send(mssg);
                // This success text is lowercase, unlike the admin sender's, so callers must match
                // this exact string.
                return "mail send";
            }
            catch (System.Net.Mail.SmtpException Sh)
            {
                return (Sh.ToString());
            }
        }
    }
}
