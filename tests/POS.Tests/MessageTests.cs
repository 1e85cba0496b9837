/*
 * Sends SMS through gateway URL templates stored in AUTO_ConfigApi and checks both the senders'
 * return strings and the requests the listener records. It also checks the WhatsApp screen's
 * refusals. Each test writes its template row through StoreApi first. The bulk tests also mark the
 * type default through SetDefault, and WithProxy points the process proxy at the listener for the
 * internet check. The WhatsApp tests open the screen from the login window's menu, then assert on
 * the messages taken and on the number box.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using POS.Class;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// SMS through the gateway URL the shop database holds (CALLSMSAPI), with a listener on
    /// 127.0.0.1 as the gateway; the WhatsApp screen's refusals before its browser starts.
    /// </summary>
    [Collection("db")]
    public class MessageTests
    {
        readonly Fixture db;
        public MessageTests(Fixture db) { this.db = db; }

        /// <summary>Stores the gateway URL for a message type and API type, enabled.</summary>
        void StoreApi(string messageType, string apiType, string url)
        {
            // Delete-then-insert leaves one enabled row for the pair, with DefMsg 0 until
            // SetDefault runs.
            db.Execute("delete from AUTO_ConfigApi where MessageType=@p0 and APIType=@p1", Fixture.Db, messageType, apiType);
            db.Execute("insert into AUTO_ConfigApi(MessageType,APIType,SMSAPI,IsEnabled,DefMsg) values(@p0,@p1,@p2,1,0)", Fixture.Db, messageType, apiType, url);
        }

        /// <summary>Makes messageType the default one that CALLDEFAULTMSGTYPE returns.</summary>
        void SetDefault(string messageType)
        {
            // Clearing every DefMsg first means only rows of messageType are default afterwards,
            // whatever an earlier test set.
            db.Execute("update AUTO_ConfigApi set DefMsg=0", Fixture.Db);
            db.Execute("update AUTO_ConfigApi set DefMsg=1 where MessageType=@p0", Fixture.Db, messageType);
        }

        /// <summary>
        /// The senders take TextBox controls, so plain texts are wrapped in one.
        /// </summary>
        static TextBox Box(string text) { return Ui.Run(() => new TextBox { Text = text }); }

        /// <summary>
        /// Bulk SMS first checks the internet by opening a public page; here that check is
        /// answered through the listener, set as the process's web proxy.
        /// </summary>
        static string WithProxy(string proxy, Func<string> send)
        {
            // DefaultWebProxy is process-wide; restoring it in finally, even when the send throws,
            // keeps later tests off this proxy.
            IWebProxy old = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
            try { return send(); } finally { WebRequest.DefaultWebProxy = old; }
        }

        [Fact]
        public void Bulk_SMS_reaches_the_gateway_with_the_number_and_the_message_and_a_failed_send_reads_unsent()
        {
            using (var gw = new Gateway())
            {
                // The @MobileNo and @Message placeholders are replaced and the message is
                // form-encoded: "Bill 12 paid: Rs 250" arrives as Bill+12+paid%3a+Rs+250, with
                // spaces as + and the colon as %3a.
                StoreApi("Text", "SMS Bulk", gw.Url + "/bulk?to=@MobileNo&text=@Message");
                SetDefault("Text");
                string result = WithProxy(gw.Url, () => SMSBULK.SendSms("9876543210", "Bill 12 paid: Rs 250", "0", "0"));
                Assert.Equal("SUCCESS", result);
                Assert.Contains(gw.Requests, r => r.EndsWith("/bulk?to=9876543210&text=Bill+12+paid%3a+Rs+250"));
                // A gateway URL that cannot be requested throws inside; the send reports it unsent.
                StoreApi("Text", "SMS Bulk", "not a gateway");
                // SMS SEND is the string these senders return when nothing was sent.
                Assert.Equal("SMS SEND", WithProxy(gw.Url, () => SMSBULK.SendSms("9876543210", "Bill 12 paid", "0", "0")));
            }
        }

        [Fact]
        public void Bulk_SMS_sends_nothing_when_the_internet_check_fails()
        {
            using (var gw = new Gateway())
            {
                StoreApi("Text", "SMS Bulk", gw.Url + "/bulk?to=@MobileNo&text=@Message");
                SetDefault("Text");
                // A proxy on a closed port makes the internet check fail before any gateway call,
                // so the listener records nothing.
                string result = WithProxy("http://127.0.0.1:" + Gateway.ClosedPort(), () => SMSBULK.SendSms("9876543210", "Bill 12 paid", "0", "0"));
                Assert.Equal("SMS SEND", result);
                Assert.Empty(gw.Requests);
            }
        }

        [Fact]
        public void Supplier_balance_SMS_fills_the_template_and_reaches_the_gateway()
        {
            using (var gw = new Gateway())
            {
                // No SetDefault here; the message type arrives as the "Text" argument, and the SMS
                // WhatsApp row is the one requested.
                StoreApi("Text", "SMS WhatsApp", gw.Url + "/wa?phone=@MobileNo&msg=@Message");
                var template = Box("Dear {SuppName}, Rs {Amount} is due to {Firm}.");
                string result = SMSSUPPCUSTBALANCE.SendSuppBalSms("S001", "Ravi Traders", "9876543210", "1500.00", template, "Text", Fixture.Firm, Fixture.Session);
                Assert.Equal("SUCCESS", result);
                // {SuppName}, {Amount} and {Firm} are filled in, and the comma becomes %2c.
                Assert.Equal(new[] { "/wa?phone=9876543210&msg=Dear+Ravi+Traders%2c+Rs+1500.00+is+due+to+TEST+FIRM." }, gw.Requests);
            }
        }

        [Fact]
        public void Customer_balance_SMS_to_a_gateway_that_is_down_reports_SMS_SEND()
        {
            // The request to a closed port fails, so the result is SMS SEND.
            StoreApi("Text", "SMS WhatsApp", "http://127.0.0.1:" + Gateway.ClosedPort() + "/wa?phone=@MobileNo&msg=@Message");
            string result = SMSSUPPCUSTBALANCE.SendSuppBalSms("C001", "Asha", "9876543210", "320.00", Box("Dear {CustName}, Rs {Amount} due"), "Text", Fixture.Firm, Fixture.Session);
            Assert.Equal("SMS SEND", result);
        }

        [Fact]
        public void WhatsApp_SMS_names_the_customer_and_skips_an_empty_number()
        {
            using (var gw = new Gateway())
            {
                StoreApi("Text", "SMS WhatsApp", gw.Url + "/wa?phone=@MobileNo&msg=@Message");
                var msg = Box("Hello {CustomerName}, thank you");
                Assert.Equal("SMS SEND", SMSWHATSAPP.SendSms("9123456780", "Asha", msg, Box(""), Box(""), "", "Text", Fixture.Firm));
                Assert.Equal("SUCCESS", SMSWHATSAPP.SendSms("", "Asha", msg, Box(""), Box(""), "", "Text", Fixture.Firm));
                Assert.Equal("SUCCESS", SMSWHATSAPP.SendSingleSms("9123456780", Box("Offer {CustomerName}"), Box(""), Box(""), "", "Text", Fixture.Firm));
                // Exactly two requests arrive. The call with an empty number adds none.
                // SendSingleSms leaves {CustomerName} as typed, so it arrives as
                // %7bCustomerName%7d.
                Assert.Equal(new[] { "/wa?phone=9123456780&msg=Hello+Asha%2c+thank+you", "/wa?phone=9123456780&msg=Offer+%7bCustomerName%7d" }, gw.Requests);
            }
        }

        /// <summary>
        /// Opens the screen from the login window's utility menu and takes the newest such form in
        /// OpenForms; its owner must be that login window.
        /// </summary>
        WhatsAppIntialization OpenWhatsApp()
        {
            var login = db.NewLogin();
            var form = Ui.Run(() =>
            {
                login.utilityToolStripMenuItem.DropDownItems["whatsAppInitializationToolStripMenuItem"].PerformClick();
                return Application.OpenForms.OfType<WhatsAppIntialization>().Last();
            });
            Assert.Same(login, form.Owner);
            Ui.TakeMessages();
            return form;
        }

        [Fact]
        public void WhatsApp_screen_refuses_while_the_default_message_type_is_not_automation()
        {
            // With Text as the default type, initializing the driver is refused with exactly this
            // one message.
            StoreApi("Text", "SMS WhatsApp", "http://127.0.0.1:1/wa");
            SetDefault("Text");
            var form = OpenWhatsApp();
            Ui.Run(() => Ui.Find<Button>(form, "btnINICHROMEDRIVER").PerformClick());
            Assert.Equal(new[] { "Please set Whats App Automation to use this service" }, Ui.TakeMessages());
            Ui.Close(form);
        }

        [Fact]
        public void WhatsApp_send_refuses_a_wrong_number_and_a_driver_not_started()
        {
            // Automation is stored and made default here, so the refusals below come from the
            // number and the driver state.
            StoreApi("Whats App Automation", "SMS WhatsApp", "http://127.0.0.1:1/send?phone=@MobileNo&text=@Message");
            SetDefault("Whats App Automation");
            var form = OpenWhatsApp();
            var number = Ui.Find<TextBox>(form, "txtWhatsAppNo");
            var text = Ui.Find<TextBox>(form, "txtMessage");

            // A number of the wrong length is refused on the screen and kept for correction.
            Ui.Run(() => { number.Text = "12345"; text.Text = "Hello"; Ui.Find<Button>(form, "btnSend").PerformClick(); });
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("12345", Ui.Run(() => number.Text));

            // A ten-digit number passes the length check and then meets the unstarted driver; the
            // number box is cleared.
            Ui.Run(() => { number.Text = "9876543210"; Ui.Find<Button>(form, "btnSend").PerformClick(); });
            Assert.Equal(new[] { "Please Initialize Chrome Driver first" }, Ui.TakeMessages());
            Assert.Equal("", Ui.Run(() => number.Text));
            Ui.Close(form);
        }
    }
}
