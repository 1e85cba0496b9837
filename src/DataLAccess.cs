/*
 * Builds SQL Server connections from an encrypted settings file whose name is chosen by an INI
 * flag and the application config. CreateConnection and ConnectionString read the flag and call
 * Decrypt to fill the static server fields. They then turn those fields into a connection string
 * with multiple active result sets enabled. ExecuteQuery runs one statement on a fresh SqlCon,
 * while OpenConn, OpenTransaction, CommintTransaction or RollbackTransaction, CloseConn and
 * disposeConn work on the kept sqlcon and com. Decrypt catches its own failures.
 */
namespace POS
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using POS.Class; 

    public class DataLAccess
    {
        public static string DBName = string.Empty;

        public static string ServerName = string.Empty;

        public static string ServerUserID = string.Empty;

        public static string ServerPassword = string.Empty;

        public static string ServerPort = string.Empty;

        public static string Loginok="";

        private static DataLAccess clsdatabaselogic = new DataLAccess();

        /// <summary>
        /// Holds the last TERMINALDB value read by CreateConnection or ConnectionString; only the
        /// exact string "Y" switches to the file named in the config.
        /// </summary>
        public static string terminaldb="";

        /// <summary>
        /// The shared instance that GetInstances returns, created once when the type loads.
        /// </summary>
        private static DataLAccess clasado = new DataLAccess();

        public SqlConnection SqlCon;

        private SqlCommand com;

        private SqlConnection sqlcon;

        private ArrayList arr = new ArrayList();

        public SqlCommand cmd = new SqlCommand();

        public static string userid;

        public static string UserName;

        public static string UserType;


        private string SqlQuery = string.Empty;

        private string Constr;


        public SqlConnection SqlConMaster;

        private SqlTransaction csplTrans;

        public static DataLAccess GetInstances()
        {
            return clasado;
        }

        /// <summary>
        /// Encrypts the UTF-16 bytes of the text with AES, keyed by the first 32 and next 16 bytes
        /// of one PBKDF2 stream over fixed inputs. It returns Base64, which is what Decrypt reads
        /// back. With the default CBC mode and PKCS7 padding, a 5-character text gives 10 bytes,
        /// padded to 16, so 24 Base64 characters.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            string key = "ENCRYPTION_KEY_PLACEHOLDER";
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            
            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        cs.Close();
                    }

                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }

            return clearText;
        }


        /// <summary>
        /// Decrypts the first line of the named file and splits it into five comma-separated
        /// fields. For example, "db1,host1,user1,pw1,1433" sets DBName to db1 through ServerPort to
        /// 1433; extra fields are ignored.
        /// </summary>
        private string Decrypt(string cipherText)
        {
            try
            {
                string[] lines = System.IO.File.ReadAllLines(@"C:\RENTARO\" + cipherText);
                string key = "ENCRYPTION_KEY_PLACEHOLDER";
                byte[] cipherBytes = Convert.FromBase64String(lines[0]);
                using (Aes encryptor = Aes.Create())
                {
                    Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                    encryptor.Key = pdb.GetBytes(32);
                    encryptor.IV = pdb.GetBytes(16);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(cipherBytes, 0, cipherBytes.Length);
                            cs.Close();
                        }

                        cipherText = Encoding.Unicode.GetString(ms.ToArray());
                    }
                }

                string[] decliststr = cipherText.Split(',');
                DBName = decliststr[0];
                ServerName = decliststr[1];
                ServerUserID = decliststr[2];
                ServerPassword = decliststr[3];
                ServerPort = decliststr[4];
                return cipherText;

            }
           
            catch (Exception ex)
            {
                // Any failure (a missing or empty file, bad Base64, text that does not decrypt, or
                // fewer than five fields) returns the exception text instead. With three fields,
                // the first three statics are updated before the index fails. The other fields
                // keep their last values, which are empty at start. Callers ignore the return
                // value, so they build a string from whatever the fields hold.
                return ex.ToString();
                
            }
        }

        public void CreateConnection()
        {
            IniFile File1 = new IniFile(@"C:\RENTARO\BPLUS.ini");
            terminaldb = File1.IniReadValue("BSET", "TERMINALDB");
            // The comparison is exact and case-sensitive, so "y" falls back to TerminalInfo.txt.
            // When the config lacks TerminalDb, GetSetting gives null and the path ends at the
            // folder itself, so Decrypt's read fails and is caught.
            if (terminaldb == "Y")
            {
                
                string terminalFile = GetSetting("TerminalDb");
                Decrypt(terminalFile);
            }
            else
            {
                Decrypt("TerminalInfo.txt");
            }

            // Both user and password non-empty selects SQL login, otherwise Windows
            // authentication. In each case a ServerPort of "1" leaves the port out: host1 with
            // port 1433 gives "Data Source=host1,1433", but with port 1 just "Data Source=host1".
            if (ServerPassword != "" && ServerUserID != "")
            {
                if(ServerPort!="1"){
                 Constr = "Data Source=" + ServerName + "," + ServerPort + ";Password=" + ServerPassword + ";Persist Security Info=True;MultipleActiveResultSets=true;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
                }
                else
                {
                    Constr = "Data Source=" + ServerName + ";Password=" + ServerPassword + ";Persist Security Info=True;MultipleActiveResultSets=true;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
                }
                }
            else
            {
                if (ServerPort != "1")
                {
                    Constr = "data source=" + ServerName + "," + ServerPort + "; initial catalog=" + DBName + "; integrated security=true;MultipleActiveResultSets=true; persist security info=False; Trusted_Connection=Yes";
                }
                else
                {
                    Constr = "data source=" + ServerName + "; initial catalog=" + DBName + "; integrated security=true;MultipleActiveResultSets=true; persist security info=False; Trusted_Connection=Yes";
                }
            }

            // SqlCon is replaced on every call, sqlcon only when it is missing or closed, so an
            // open sqlcon and its transaction survive.
            SqlCon = new SqlConnection(Constr);
            if (sqlcon == null || sqlcon.State == ConnectionState.Closed)
            {
                sqlcon = new SqlConnection(Constr);
            }
        }

        /// <summary>
        /// Reloads the settings on each call; SqlCon is closed even if the command throws.
        /// </summary>
        public void ExecuteQuery(string StrQry)
        {
            CreateConnection();
            if (SqlCon.State == ConnectionState.Closed)
            {
                SqlCon.Open();
            }
            // Runs on SqlCon, so the statement is not part of a transaction begun on sqlcon by
            // OpenTransaction.
            SqlCommand SmtCom = new SqlCommand(StrQry, SqlCon);
            try
            {
                SmtCom.ExecuteNonQuery();
            }
            finally
            {
                SqlCon.Close();
            }
        }

        /// <summary>
        /// Follows the same file choice and string rules as CreateConnection, also updating
        /// terminaldb, the static fields and Constr, but makes no connection.
        /// </summary>
        public string ConnectionString()
        {
            IniFile File1 = new IniFile(@"C:\RENTARO\BPLUS.ini");
            terminaldb = File1.IniReadValue("BSET", "TERMINALDB");
            if (terminaldb == "Y")
            {
                string terminalFile = GetSetting("TerminalDb");
                Decrypt(terminalFile);
            }
            else
            {
                Decrypt("TerminalInfo.txt");
            }
            if (ServerPassword != "" && ServerUserID != "")
            {
                if (ServerPort != "1")
                {
                    Constr = "Data Source=" + ServerName + "," + ServerPort + ";Password=" + ServerPassword + ";Persist Security Info=True;MultipleActiveResultSets=true;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
                }
                else
                {
                    Constr = "Data Source=" + ServerName + ";Password=" + ServerPassword + ";Persist Security Info=True;MultipleActiveResultSets=true;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
                }
            }
            else
            {
                if (ServerPort != "1")
                {
                    Constr = "data source=" + ServerName + "," + ServerPort + "; initial catalog=" + DBName + "; integrated security=true;MultipleActiveResultSets=true; persist security info=False; Trusted_Connection=Yes";
                }
                else
                {
                    Constr = "data source=" + ServerName + "; initial catalog=" + DBName + "; integrated security=true;MultipleActiveResultSets=true; persist security info=False; Trusted_Connection=Yes";
                }
            }
            return Constr;
        }

        /// <summary>
        /// Returns null rather than throwing when the key is absent, through the ?. on the lookup.
        /// </summary>
        private static string GetSetting(string key)
        {
            // Read from the file each time: Mono's RefreshSection leaves AppSettings stale, so the
            // value TransferData/ConnectionString have just saved would not be seen.
            return System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value;
        }




        /// <summary>
        /// Reads the settings only when sqlcon is null, so changes on disk are seen after
        /// disposeConn. Each call gives com a new command, which drops any transaction set on the
        /// previous com.
        /// </summary>
        public void OpenConn()
        {
            if (sqlcon == null)
            {
                CreateConnection();
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                com = new SqlCommand();
                com.Connection = sqlcon;
            }
            else
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                com = new SqlCommand();
                com.Connection = sqlcon;
            }
        }

        public void CloseConn()
        {
            if (sqlcon != null && sqlcon.State == ConnectionState.Open)
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Only a closed connection is disposed, so call CloseConn first; the field is cleared
        /// either way.
        /// </summary>
        public void disposeConn()
        {
            if (sqlcon != null)
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Dispose();
                }

                sqlcon = null;
            }
        }

        /// <summary>
        /// Needs OpenConn first, because it begins on com's connection, which must be open. An
        /// earlier transaction is dropped, not committed or rolled back; the new one uses
        /// read-committed isolation.
        /// </summary>
        public void OpenTransaction()
        {
            if (csplTrans != null)
            {
                csplTrans = null;
            }

            csplTrans = com.Connection.BeginTransaction(IsolationLevel.ReadCommitted, "Trans");
            com.Transaction = csplTrans;
        }

        public void CommintTransaction()
        {
            if (csplTrans != null)
            {
                csplTrans.Commit();
            }
        }

        /// <summary>
        /// After Commit or Rollback a SqlTransaction's Connection is null, so this skips a
        /// transaction that has already finished.
        /// </summary>
        public void RollbackTransaction()
        {
            if (csplTrans != null && csplTrans.Connection != null)
            {
                csplTrans.Rollback();
            }
        }
    }
}
