/*
 * Builds SQL Server connections from the encrypted settings file TerminalMYSInfo.txt. Decrypt
 * fills five static fields, and CreateConnection and ConnectionString turn them into a connection
 * string. ExecuteQuery runs one statement on a fresh SqlCon, while OpenConn, CloseConn and
 * disposeConn manage the kept sqlcon and com. The class has no access modifier, so it is internal
 * to its assembly.
 */
namespace POS
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.IO;
    using System.Text;

    class DataMYSAccess
    {
        public static string DBName = string.Empty;
        public static string FileName;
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
        private static SqlConnection logcon = new SqlConnection();
        public SqlCommand cmd = new SqlCommand();
        private static SqlCommand logcmd;
        private static SqlDataAdapter logda;
        private static DataSet logds;
        public static string userid;
        public static string UserName;
        public static string UserType;


        private string SqlQuery = string.Empty;
        private string Constr;


        public SqlConnection SqlConMaster;
        private SqlTransaction csplTrans;


        /// <summary>
        /// Returns the DataLAccess created when this type loaded, not a DataMYSAccess, and the same
        /// object each time.
        /// </summary>
        public static DataLAccess GetInstances()
        {
            return clasado;
        }




        /// <summary>
        /// Encrypts the UTF-16 bytes of the text with AES, keyed by the first 32 and next 16 bytes
        /// of one PBKDF2 stream over fixed inputs, and returns Base64 for Decrypt to read. With the
        /// default CBC mode and PKCS7 padding, 5 characters give 10 bytes, padded to 16, or 24
        /// Base64 characters.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            string key = "ENCRYPTION_KEY_PLACEHOLDER";
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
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
        /// Decrypts the first line of the named file and needs at least five comma-separated
        /// fields. For example, "db1,host1,user1,pw1,1433" sets DBName to db1 through ServerPort to
        /// 1433. Fewer fields, an empty file or non-Base64 text throw to the caller, and extra
        /// fields are ignored.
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
            Decrypt("TerminalMYSInfo.txt");
            // SQL login with host,port needs both user and password non-empty; otherwise Windows
            // authentication is used and ServerPort is left out.
            if (ServerPassword != "" && ServerUserID != "")
            {
                Constr = "Data Source=" + ServerName + "," + ServerPort + ";Password=" + ServerPassword + ";Persist Security Info=True;User ID=" + ServerUserID + ";Initial Catalog=" + DBName + "";
            }
            else
            {
                Constr = "data source=" + ServerName + "; initial catalog=" + DBName + "; integrated security=true; persist security info=False; Trusted_Connection=Yes";
            }

            SqlCon = new SqlConnection(Constr);
            // Both connections are replaced on every call, including an sqlcon that OpenConn left
            // open.
            sqlcon = new SqlConnection(Constr);
        }

        /// <summary>
        /// Re-reads the settings file before every statement, runs it on the new SqlCon and closes
        /// SqlCon after ExecuteNonQuery returns.
        /// </summary>
        public void ExecuteQuery(string StrQry)
        {
            CreateConnection();
            if (SqlCon.State == ConnectionState.Closed)
            {
                SqlCon.Open();
            }
            SqlCommand SmtCom = new SqlCommand(StrQry, SqlCon);
            SmtCom.ExecuteNonQuery();
            SqlCon.Close();
        }

        /// <summary>
        /// Uses the same rules as CreateConnection and stores the string in Constr, but makes no
        /// connection.
        /// </summary>
        public string ConnectionString()
        {
            Decrypt("TerminalMYSInfo.txt");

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
    }
}
