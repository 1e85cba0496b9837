/*
 * Builds OLE DB connections to a database file using the ACE provider, with the file path and
 * password taken from an encrypted settings file. Decrypt fills the static fields, and
 * CreateConnection and ConnectionString turn them into a connection string. ExecuteQuery runs one
 * statement on a fresh SqlCon, while OpenConn, CloseConn and disposeConn manage the kept sqlcon
 * and com.
 */
namespace POS
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Security.Cryptography;
    using System.IO;
    using System.Text;
    using System.Data.OleDb;

    public class DataMSAccess
    {
        public static string DBName = string.Empty;
        public static string ServerName = string.Empty;
        public static string ServerUserID = string.Empty;
        public static string ServerPassword = string.Empty;
        public static string Loginok="";

        private static DataMSAccess clsdatabaselogic = new DataMSAccess();
        private static DataMSAccess clasado = new DataMSAccess();
        public OleDbConnection SqlCon;
        private OleDbCommand com;
        private OleDbConnection sqlcon;
        private ArrayList arr = new ArrayList();
        public OleDbCommand cmd = new OleDbCommand();
        public static string userid;
        public static string UserName;
        public static string UserType;
       
        private string SqlQuery = string.Empty;
        private string Constr;


        public OleDbConnection SqlConMaster;
        private OleDbTransaction csplTrans;
        /// <summary>
        /// Returns the same DataMSAccess, created when the type loaded, on each call.
        /// </summary>
        public static DataMSAccess GetInstances()
        {
            return clasado;
        }


        /// <summary>
        /// Encrypts the UTF-16 bytes of the text with AES, keyed by the first 32 and next 16 bytes
        /// of a PBKDF2 stream over fixed inputs, and returns Base64, the form Decrypt reads. For
        /// example, 5 characters are 10 bytes, padded to 16 under the default PKCS7, giving 24
        /// Base64 characters.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            string key = "ENCRYPTION_KEY_PLACEHOLDER";
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            using ( Aes encryptor = Aes.Create())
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
        /// Decrypts the first line of the named file and reads four comma-separated fields, not
        /// five. For example, "db1.accdb,host1,user1,pw1" sets DBName to db1.accdb and
        /// ServerPassword to pw1. Fewer than four fields, an empty file or bad Base64 throw to the
        /// caller.
        /// </summary>
        private string Decrypt(string cipherText)
        {
            
                string[] lines = System.IO.File.ReadAllLines(@"C:\RENTARO\" + cipherText);
                string key = "ENCRYPTION_KEY_PLACEHOLDER";
                byte[] cipherBytes = Convert.FromBase64String(lines[0]);
                using ( Aes encryptor = Aes.Create())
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
           
            return cipherText;
        }


        public void CreateConnection()
        {
            Decrypt("TerminalMSAccessInfo.txt");
            // ServerUserID only acts as a switch: it and the password must both be non-empty for
            // the password to be added. Neither ServerName nor the user ID goes into the string,
            // and DBName is used as the Data Source file path.
            if (ServerPassword != "" && ServerUserID != "")
            {
                Constr = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + DBName+ ";Jet OLEDB:Database Password=" + ServerPassword + ";Persist Security Info=False";
            }
            else
            {
                Constr = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + DBName + ";Persist Security Info=False";
            }
             SqlCon = new OleDbConnection(Constr);
            // Both connections are replaced on every call, including an sqlcon that OpenConn left
            // open.
            sqlcon = new OleDbConnection(Constr);
        }

        public void ExecuteQuery(string StrQry)
        {
            CreateConnection();
            if (SqlCon.State == ConnectionState.Closed)
            {
                SqlCon.Open();
            }
            OleDbCommand SmtCom = new OleDbCommand(StrQry, SqlCon);
            SmtCom.ExecuteNonQuery();
            SqlCon.Close();
        }

        /// <summary>
        /// Applies the same file and rules as CreateConnection, storing the result in Constr
        /// without creating a connection.
        /// </summary>
        public string ConnectionString()
        {
            Decrypt("TerminalMSAccessInfo.txt");

            if (ServerPassword != "" && ServerUserID != "")
            {
                Constr = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + DBName + ";Jet OLEDB:Database Password=" + ServerPassword + ";Persist Security Info=False";
            }
            else
            {
                Constr = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source=" + DBName + ";Persist Security Info=False";
            }
            return Constr;
        }

        /// <summary>
        /// Reads the settings only when sqlcon is null; each call binds a new command to the opened
        /// sqlcon.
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
                com = new OleDbCommand();
                com.Connection = sqlcon;
            }
            else
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                com = new OleDbCommand();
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
        /// either way, so the next OpenConn rereads the file.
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
        /// Commit and rollback act only when csplTrans is set. RollbackTransaction also skips a
        /// transaction whose Connection is null, as happens once it has finished.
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
