using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Start-up and administration screens: Registration, CreateCompany, CHOOSEFIRM, CurrentDate, DateChange, AdminLogin, TransferData.</summary>
    [Collection("db")]
    public class AdminTests
    {
        readonly Fixture db;
        public AdminTests(Fixture db) { this.db = db; }

        string Rentaro(string name) { return Path.Combine(db.RunDir, "C:", "RENTARO", name); }

        /// <summary>Points C:\RENTARO\name at a database of the stand-in, as ConnectionString writes it, and gives back what was there.</summary>
        IDisposable ConnectionFile(string name, string database)
        {
            string path = Rentaro(name);
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, DataLAccess.Encrypt(database + ",127.0.0.1," + Fixture.User + "," + Fixture.Password + "," + db.Port) + "\n");
            return new Undo(() => { if (old == null) File.Delete(path); else File.WriteAllText(path, old); });
        }

        System.Data.DataTable QueryIn(string database, string sql, params object[] args)
        {
            using (var da = new System.Data.SqlClient.SqlDataAdapter(sql, db.ConnectionString(database)))
            {
                for (int i = 0; i < args.Length; i++) da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
                var dt = new System.Data.DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        [Fact]
        public void Registration_with_a_typed_licence_number_is_refused_by_the_licence_database()
        {
            var login = db.NewLogin();
            var reg = Ui.Run(() => { var r = new Registration(); r.Owner = login; r.Show(); return r; });
            Ui.TakeMessages();
            try
            {
                // No internet here: the program says so and looks nothing up.
                Ui.Run(() => { Ui.Find<TextBox>(reg, "txtReg").Text = "PCS-2026-0001"; Ui.Find<Button>(reg, "btnOK").PerformClick(); });
                Assert.Equal(new[] { "Net Connection not Available" }, Ui.TakeMessages());

                // With the internet check answered (a listener on 127.0.0.1 stands in for the site it
                // opens), the number goes to the licence database, which holds no licence.
                using (new Internet())
                {
                    Ui.Run(() => Ui.Find<Button>(reg, "btnOK").PerformClick());
                }
                Assert.Equal(new[] { "License No. either not Active or not Correct..Please Contact Administrator" }, Ui.TakeMessages());
                Assert.Equal(0, db.Query("select Enroll_No from AUTOENROLL").Rows.Count);
                Assert.False(Ui.Run(() => login.Enabled));
            }
            finally { Ui.Close(reg); }
        }

        [Fact]
        public void CreateCompany_makes_the_database_with_its_tables_cities_and_states()
        {
            string drive = Path.Combine(db.RunDir, "drive") + "/";
            Directory.CreateDirectory(drive);
            using (ConnectionFile("TerminalInfo.txt", "NEWCOMPANY"))
            {
                var cc = Ui.Run(() =>
                {
                    var f = new CreateCompany();
                    f.GETDRIVE(new ComboBox { Text = drive }, "False", "TerminalInfo.txt");
                    f.Show();
                    return f;
                });
                try
                {
                    Assert.Contains("DataBase is Created Successfully", Ui.TakeMessages());
                    Assert.True(Directory.Exists(drive + "PCSNP_Database"));
                    var cities = Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbCity").Items.Count);
                    Assert.Equal(19, cities);
                    Assert.Equal(20, QueryIn("NEWCOMPANY", "select City from AUTO_City").Rows.Count);
                    Assert.Equal("07", QueryIn("NEWCOMPANY", "select StateCode from AUTO_State where State=@p0", "Delhi").Rows[0][0]);
                    Assert.Equal(3, Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbCountry").Items.Count));
                    Assert.Equal(drive, QueryIn("NEWCOMPANY", "select Drive from AUTO_Drive").Rows[0][0]);
                }
                finally { Ui.Close(cc); }

                // A second time the database is there already: the program says so and closes.
                cc = Ui.Run(() => { var f = new CreateCompany(); f.GETDRIVE(new ComboBox { Text = drive }, "False", "TerminalInfo.txt"); f.Show(); return f; });
                Assert.Contains("Something wrong or Database Already Exist or You are Client ", Ui.TakeMessages());
                Assert.True(Ui.Run(() => cc.IsDisposed));
            }
        }

        sealed class Undo : IDisposable
        {
            readonly Action action;
            public Undo(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }

        /// <summary>
        /// The web site the program's internet checks open, stood in by a listener on 127.0.0.1 that the
        /// process reaches as its proxy and that answers every request with an empty page.
        /// </summary>
        sealed class Internet : IDisposable
        {
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly IWebProxy old = WebRequest.DefaultWebProxy;

            public Internet()
            {
                listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            }

            void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (var client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            var buffer = new byte[8192];
                            int n = stream.Read(buffer, 0, buffer.Length);
                            var reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                WebRequest.DefaultWebProxy = old;
                listener.Stop();
            }
        }
    }
}
