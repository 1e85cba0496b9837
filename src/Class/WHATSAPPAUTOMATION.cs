using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Web;
using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// Drives WhatsApp Web in Chrome through ChromeDriver for WhatsAppIntialization: starts the
    /// driver, keeps the wait that the chosen net speed allows, and sends one message, with an
    /// optional file, to the gateway URL stored for "Whats App Automation".
    /// </summary>
    internal class WHATSAPPAUTOMATION
    {
        static ChromeDriver driver;
        static int waitseconds = 20;

        /// <summary>
        /// Starts Chrome once; "SUCCESS" when the driver runs, else the driver's error text.
        /// </summary>
        public static string initializewhatsapp(string speedtype)
        {
            try
            {
                initializewhatsappspeed(speedtype);
                if (driver == null)
                {
                    driver = new ChromeDriver();
                }
                return "SUCCESS";
            }
            catch (Exception ex)
            {
                driver = null;
                return ex.Message;
            }
        }

        /// <summary>
        /// Fast waits 10 seconds for WhatsApp Web, Slow 40 and anything else 20.
        /// </summary>
        public static string initializewhatsappspeed(string speedtype)
        {
            if (speedtype == "Fast")
            {
                waitseconds = 10;
            }
            else if (speedtype == "Slow")
            {
                waitseconds = 40;
            }
            else
            {
                waitseconds = 20;
            }
            return "Net Speed : " + speedtype + " (waits up to " + waitseconds + " seconds)";
        }

        /// <summary>
        /// Opens the URL with @MobileNo and @Message filled in, attaches the file in path when
        /// there is one, and presses send.
        /// </summary>
        public static string sendinitialzesms(string url, TextBox mobno, TextBox smsg, TextBox path)
        {
            try
            {
                if (driver == null)
                {
                    return "Please Initialize Chrome Driver first";
                }
                string sendurl = url.Replace("@MobileNo", mobno.Text.Trim()).Replace("@Message", HttpUtility.UrlEncode(smsg.Text.Trim()) ?? "");
                driver.Navigate().GoToUrl(sendurl);
                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(waitseconds));
                IWebElement send = null;
                wait.Until(d =>
                {
                    if (d.PageSource.Contains("Phone number shared via url is invalid"))
                    {
                        return true;
                    }
                    var buttons = d.FindElements(By.XPath("//span[@data-icon='send']"));
                    send = buttons.Count > 0 ? buttons[0] : null;
                    return send != null;
                });
                if (send == null)
                {
                    return "Failed" + "\n" + "Phone number not active on whats app !";
                }
                if (!string.IsNullOrEmpty(path.Text.Trim()))
                {
                    driver.FindElement(By.XPath("//div[@title='Attach']")).Click();
                    driver.FindElement(By.XPath("//input[@type='file']")).SendKeys(path.Text.Trim());
                    send = wait.Until(d => d.FindElements(By.XPath("//div[@role='button']//span[@data-icon='send']")).Count > 0 ? d.FindElement(By.XPath("//div[@role='button']//span[@data-icon='send']")) : null);
                }
                send.Click();
                return "Message sent to " + mobno.Text.Trim();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
