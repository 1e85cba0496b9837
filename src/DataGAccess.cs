/*
 * Turns an AES-encrypted settings file into SQL Server connection strings and connections. Decrypt
 * fills the static server fields, and CreateConnection and ConnectionString build a string from
 * them. ExecuteQuery runs one statement on a throwaway SqlCon. OpenConn, OpenTransaction,
 * CommintTransaction or RollbackTransaction, CloseConn and disposeConn form a second path on the
 * kept sqlcon and com, and OpenTransaction needs OpenConn first. Encrypt produces text in the form
 * Decrypt expects on the file's first line.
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

    /// <summary>
    /// Reads a settings file under C:\RENTARO and builds SQL Server connections, commands and
    /// transactions from it; the settings are held in static fields shared by every instance.
    /// </summary>
    public class DataGAccess
    {
        public static string DBName = string.Empty;

        public static string ServerName = string.Empty;

        public static string ServerUserID = string.Empty;

        public static string ServerPassword = string.Empty;

        public static string ServerPort = string.Empty;

        public static string Loginok = "";

        private static DataLAccess clsdatabaselogic = new DataLAccess();

        private static DataLAccess clasado = new DataLAccess();

        public SqlConnection SqlCon;

        private SqlCommand com;

        private SqlConnection sqlcon;

        private ArrayList arr = new ArrayList();

        public static string userid;

        public static string UserName;

        public static string UserType;

        private string Constr;

        public SqlConnection SqlConMaster;

        public SqlCommand cmd = new SqlCommand();
        private string SqlQuery = string.Empty;

        private SqlTransaction csplTrans;

        /// <summary>
        /// Returns the DataLAccess made when the type loaded, not a DataGAccess, and the same
        /// object on each call.
        /// </summary>
        public static DataLAccess GetInstances()
        {
            return clasado;
        }

        /// <summary>
        /// Encrypts the UTF-16 bytes of the text with AES and returns Base64. The key and IV are
        /// the first 32 and next 16 bytes of one PBKDF2 stream over fixed inputs, so Decrypt
        /// derives the same pair. With the default CBC mode and PKCS7 padding, 5 characters give 10
        /// bytes, padded to 16, or 24 Base64 characters.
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
        /// Decrypts only the first line of the named file. An empty file fails on lines[0],
        /// non-Base64 text fails in FromBase64String, and nothing here catches either. Callers here
        /// ignore the returned plain text and use the static fields it sets.
        /// </summary>
        private string Decrypt(string cipherText)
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

            // Needs at least five comma-separated fields: "db1,host1,user1,pw1,1433" sets DBName
            // to db1 through ServerPort to 1433. Fewer fields throw IndexOutOfRangeException,
            // extra ones are ignored, and a comma inside a value shifts the rest.
            string[] decliststr = cipherText.Split(',');
            DBName = decliststr[0];
            ServerName = decliststr[1];
            ServerUserID = decliststr[2];
            ServerPassword = decliststr[3];
            ServerPort = decliststr[4];
            return cipherText;
        }

        public void CreateConnection()
        {
            Decrypt("TerminalGInfo.txt");

            // SQL login with host,port needs both user and password non-empty; otherwise Windows
            // authentication is used and the port is left out.
            if (ServerPassword != "" && ServerUserID != "")
            {
                Constr = "Data Source=" + ServerName + "," + ServerPort + ";Password=" + ServerPassword + ";Persist Security Info=True;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
            }
            else
            {
                Constr = "data source=" + ServerName + "; initial catalog=" + DBName + "; integrated security=true; persist security info=False; Trusted_Connection=Yes";
            }

            SqlCon = new SqlConnection(Constr);
            // SqlCon is replaced every time, but sqlcon only when it is missing or closed, so a
            // connection that OpenConn left open keeps its transaction.
            if (sqlcon == null || sqlcon.State == ConnectionState.Closed)
            {
                sqlcon = new SqlConnection(Constr);
            }
        }

        /// <summary>
        /// Re-reads the settings file and replaces SqlCon on every call. The connection is closed
        /// even if the command throws.
        /// </summary>
        public void ExecuteQuery(string StrQry)
        {
            CreateConnection();
            if (SqlCon.State == ConnectionState.Closed)
            {
                SqlCon.Open();
            }
            // Runs on SqlCon, not sqlcon, so the statement is not part of any transaction begun by
            // OpenTransaction.
            SqlCommand SmtCom = new SqlCommand(StrQry, SqlCon);
            try
            {
                SmtCom.ExecuteNonQuery();
            }
            finally
            {
                SmtCom.Dispose();
                SqlCon.Close();
            }
        }

        public string ConnectionString()
        {
            Decrypt("TerminalGInfo.txt");

            if (ServerPassword != "" && ServerUserID != "")
            {
                Constr = "Data Source=" + ServerName + "," + ServerPort + ";Password=" + ServerPassword + ";Persist Security Info=True;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
            }
            else
            {
                Constr = "data source=" + ServerName + "; initial catalog=" + DBName + "; integrated security=true; persist security info=False; Trusted_Connection=Yes";
            }
            return Constr;
        }

        /// <summary>
        /// The settings file is read only when sqlcon is null. Each call gives com a new command on
        /// sqlcon, which drops any transaction set on the previous com.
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
        /// either way, so the next OpenConn rebuilds the connection from the file.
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
        /// Needs OpenConn first, because it begins on com's open connection. A previous transaction
        /// is only dropped, not committed or rolled back.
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

        /// <summary>
        /// csplTrans is not cleared here, but a committed SqlTransaction reports a null Connection,
        /// so a later RollbackTransaction skips it.
        /// </summary>
        public void CommintTransaction()
        {
            if (csplTrans != null)
            {
                csplTrans.Commit();
            }
        }

        public void RollbackTransaction()
        {
            if (csplTrans != null && csplTrans.Connection != null)
            {
                csplTrans.Rollback();
            }
        }
    }
}
