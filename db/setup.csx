// Prepares the run folder for start.sh (Mono's csharp shell, with -r:POS.exe): writes the
// connection files with the program's own DataLAccess.Encrypt and, on the first start, creates
// the company database as Create Company makes it (CreateCompany.CREATETABLES with db/schema.sql)
// and the licence database (no rows) from db/licence.sql.
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

string port = Environment.GetEnvironmentVariable("POS_PORT"), user = Environment.GetEnvironmentVariable("POS_USER"), pass = Environment.GetEnvironmentVariable("POS_PASSWORD");
string root = Environment.GetEnvironmentVariable("POS_ROOT"), run = Path.Combine(root, "run");
foreach (var f in new[] { "TerminalInfo.txt:POS", "TerminalGInfo.txt:PCSLICENCE", "TerminalMYSInfo.txt:PCSLICENCE" })
    File.WriteAllText(Path.Combine(run, "C:", "RENTARO", f.Split(':')[0]), POS.DataLAccess.Encrypt(f.Split(':')[1] + ",127.0.0.1," + user + "," + pass + "," + port) + "\n");
foreach (var d in new[] { "POS:schema.sql", "PCSLICENCE:licence.sql" }) {
    string db = d.Split(':')[0];
    if (File.Exists(Path.Combine(run, "data", db + ".db"))) continue;
    string cs = "Data Source=127.0.0.1," + port + ";User ID=" + user + ";Password=" + pass + ";Initial Catalog=";
    using (var con = new SqlConnection(cs + "master")) { con.Open(); new SqlCommand("CREATE DATABASE [" + db + "]", con).ExecuteNonQuery(); }
    // The company database as Create Company makes it (its own tables, then db/schema.sql); its backups go to D:\ (run/D:/).
    if (d.Split(':')[1] == "schema.sql") { POS.CreateCompany.CREATETABLES(new SqlConnection(cs + db), "127.0.0.1," + port, db, user, pass, "D:\\", Path.Combine(root, "db", "schema.sql")); continue; }
    using (var con = new SqlConnection(cs + db)) {
        con.Open();
        foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(root, "db", d.Split(':')[1])), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            if (batch.Trim().Length > 0) new SqlCommand(batch, con).ExecuteNonQuery();
    }
}
