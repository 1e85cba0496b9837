/*
 * Shows a Login window and checks that a Registration window then opens owned by it, with the
 * Login disabled beneath it and still captioned POS. It closes both windows afterwards,
 * Registration first.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    [Collection("db")]
    public class StartTests
    {
        readonly Fixture db;
        public StartTests(Fixture db) { this.db = db; }

        [Fact]
        public void Start_shows_Registration_over_Login_while_this_machine_holds_no_licence()
        {
            var login = Ui.Run(() => { var l = new Login(); l.Show(); return l; });
            Ui.Pump();
            var reg = Ui.Run(() => Application.OpenForms.OfType<Registration>().FirstOrDefault());
            Assert.NotNull(reg);
            Assert.Same(login, reg.Owner);
            Assert.False(Ui.Run(() => login.Enabled));
            Assert.Equal("POS", Ui.Run(() => login.Text));
            Ui.Close(reg);
            Ui.Close(login);
        }
    }
}
