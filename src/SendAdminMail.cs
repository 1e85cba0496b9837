/*
 * Sends one plain-text email over an authenticated, encrypted SMTP connection and reports the
 * outcome as a returned string instead of throwing. The static method builds the message,
 * credentials and client anew on each call, and never reads the instance fields.
 */
namespace POS
{
    public class SendAdminMail
    {

        public string receivemailid = null;
        public string subject = null;
        public string body = null;

        public static string SendAdminEmail(string receivemailid, string subject, string body)
        {
            System.Net.Mail.MailMessage mssg = new System.Net.Mail.MailMessage(
          "noreply@sender.example", receivemailid, subject, body);
            mssg.IsBodyHtml = false;
            System.Net.NetworkCredential myCredential = new System.Net.NetworkCredential(
          "noreply@sender.example", "<SMTP_PASSWORD>");
            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(
            "smtp.gmail.com", 587);
            smtp.EnableSsl = true;
            smtp.UseDefaultCredentials =false ;
            smtp.Credentials = myCredential;
            smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;

            try
            {
                smtp.Send(mssg);
                return "Mail Send";
            }
            catch (System.Net.Mail.SmtpException Sh)
            {
                // Only SmtpException is caught, so callers detect failure by comparing the result
                // with the success string, since the error text is returned in its place.
                return (Sh.ToString());
            }
        }
    }
}
