using System;

namespace POS.Class
{
    /// <summary>
    /// Sends one email through the Gmail SMTP server using the sender's own address and password as
    /// the login.
    /// </summary>
    class SENDCUSTMAIL
    {
        public static void Email_Without_Attachment(string ToEmail, string Email, string Subj, string Message, string Password)
        {
            try
            {
                //Mail Address  
                System.Net.Mail.MailMessage E_Mail = new System.Net.Mail.MailMessage();
                System.Net.Mail.SmtpClient SMTP = new System.Net.Mail.SmtpClient("smtp.gmail.com");
                //Mail Server  
                E_Mail.From = new System.Net.Mail.MailAddress((Email));
                E_Mail.Subject = Subj;
                E_Mail.Body = Message;
                E_Mail.IsBodyHtml = true;
                foreach (string recipient in ToEmail.Split(','))
                {
                    if (!string.IsNullOrEmpty(recipient)) //This is necessary since you may have "xyz@abc.com, "
                    {
                        E_Mail.To.Add(new System.Net.Mail.MailAddress(recipient));
                    }
                }
                SMTP.EnableSsl = true;
                System.Net.NetworkCredential NetworkCred = new System.Net.NetworkCredential();

                NetworkCred.UserName = E_Mail.From.Address;
                NetworkCred.Password = (Password);
                // Setting Credentials afterwards replaces the default credentials, so the explicit
                // login is what gets used.
                SMTP.UseDefaultCredentials = true;

                SMTP.Credentials = NetworkCred;
                SMTP.Port = 587; //587 default port for Gmail  
                SMTP.Send(E_Mail);

            }
            catch (Exception ex)
            {

                // Any failure is passed on to the caller so it knows the mail was not
                // sent.
                ex.ToString();
                throw;
            }
        }
    }
}
