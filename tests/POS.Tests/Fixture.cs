using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// One run of the tests: the SQL Server stand-in on a free port of 127.0.0.1 with a fresh data
    /// folder, the company database made from db/schema.sql, the licence database from
    /// db/licence.sql (no rows), and a run folder holding C:/RENTARO/BPLUS.ini and the connection
    /// files written by the program's own DataLAccess.Encrypt. Mono maps C:\RENTARO\ there
    /// through MONO_IOMAP=all.
    /// </summary>
    public sealed class Fixture : IDisposable
    {
        public const string Db = "POSTEST";
        public const string LicenceDb = "PCSLICENCE";
        public const string User = "sa";
        public const string Password = "Stand-in1";
        public const string Firm = "TEST FIRM";
        public const string Session = "2026-2027";
        public const string RunningDate = "01/04/2026";
        public readonly int Port;
        public readonly string Root, RunDir;
        readonly Process server;

        public Fixture()
        {
            // The program reads and writes dates day first (dd/MM/yyyy), as on the shop's machines.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Root = FindRoot();
            RunDir = Path.Combine(Path.GetTempPath(), "pos-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string data = Path.Combine(RunDir, "data");
            Directory.CreateDirectory(Path.Combine(RunDir, "C:", "RENTARO"));
            Directory.CreateDirectory(data);
            Port = FreePort();
            server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --user {3} --password {4}",
                Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll"), Port, data, User, Password))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = RunDir });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            new Thread(() => server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();

            Directory.SetCurrentDirectory(RunDir);
            File.WriteAllText(Path.Combine(RunDir, "C:", "RENTARO", "BPLUS.ini"),
                "[BSET]\nTERMINALDB=N\nPROCID=N\nHARDID=N\nGENERATEMCHNUID=N\nALOGINTEXT=POS\nUCHILDTYPE=N\nMOBNOLEN=10\nPHYSTOCKTYPE=N\nPATH=" + RunDir + "\nIMTCA=N\nHSNLENCMP=N\nHSNLEN=8\nCLEARSUPP=N\n");
            WriteConnectionFile("TerminalInfo.txt", Db);
            WriteConnectionFile("TerminalGInfo.txt", LicenceDb);
            WriteConnectionFile("TerminalMYSInfo.txt", LicenceDb);

            CreateDatabase(Db, "schema.sql");
            CreateDatabase(LicenceDb, "licence.sql");
        }

        void WriteConnectionFile(string name, string db)
        {
            File.WriteAllText(Path.Combine(RunDir, "C:", "RENTARO", name),
                DataLAccess.Encrypt(db + ",127.0.0.1," + User + "," + Password + "," + Port) + "\n");
        }

        public string ConnectionString(string db = Db)
        {
            return "Data Source=127.0.0.1," + Port + ";User ID=" + User + ";Password=" + Password + ";MultipleActiveResultSets=true;Initial Catalog=" + db;
        }

        public void CreateDatabase(string db, string script)
        {
            Execute("CREATE DATABASE [" + db + "]", "master");
            // A company database is made as Create Company makes it: its own tables, then db/schema.sql.
            if (script == "schema.sql")
            {
                CreateCompany.CREATETABLES(new SqlConnection(ConnectionString(db)), "127.0.0.1," + Port, db, User, Password, RunDir + "/", Path.Combine(Root, "db", script));
                return;
            }
            string sql = File.ReadAllText(Path.Combine(Root, "db", script));
            foreach (string batch in Regex.Split(sql, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length > 0) Execute(batch, db);
            }
        }

        /// <summary>Runs SQL with @p0, @p1 ... parameters and returns the rows affected.</summary>
        public int Execute(string sql, string db = Db, params object[] args)
        {
            using (var con = new SqlConnection(ConnectionString(db)))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public DataTable Query(string sql, params object[] args)
        {
            using (var con = new SqlConnection(ConnectionString()))
            using (var da = new SqlDataAdapter(sql, con))
            {
                for (int i = 0; i < args.Length; i++) da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// The main window as the program holds it after the firm is chosen: never shown, its
        /// title written in CHOOSEFIRM's format.
        /// </summary>
        public Login NewLogin(string firm = Firm)
        {
            return Ui.Run(() =>
            {
                var login = new Login();
                login.Text = "POS -> " + firm + "-@-Running Date ->" + RunningDate + " 10:00:00 AM--" + Session;
                return login;
            });
        }

        /// <summary>
        /// The main window for screens that are its MDI children: Mono shows an MDI child (and runs
        /// its Load) only once its parent is visible, so this Login is shown. The licence gate raises
        /// Registration over it as at every start; the test, behind the gate, closes that and gives
        /// the window back with the title CHOOSEFIRM writes.
        /// </summary>
        public Login ShownLogin(string firm = Firm)
        {
            var login = NewLogin(firm);
            string title = Ui.Run(() => login.Text);
            Ui.Run(() => login.Show());
            Ui.Run(() => { foreach (var reg in System.Windows.Forms.Application.OpenForms.OfType<Registration>().ToList()) reg.Close(); login.Enabled = true; login.Text = title; });
            Ui.TakeMessages();
            return login;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "db", "schema.sql"))) dir = dir.Parent;
            if (dir == null) throw new InvalidOperationException("db/schema.sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return dir.FullName;
        }

        public void Dispose()
        {
            try { if (!server.HasExited) server.Kill(); } catch (Exception) { }
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<Fixture> { }
}
