/*
 * Wraps AES so short strings can be stored as Base64 text and read back. Encrypt turns UTF-16 text
 * into cipher bytes and then Base64, and Decrypt reverses each step. Both derive the AES key and
 * IV from the given key string with Rfc2898DeriveBytes over a fixed salt, so a string can only be
 * read back with the key that wrote it. The ED classes each fix one key for one kind of value, and
 * their Encrypt and Decrypt are meant to be used as a pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace POS.Class
{
    /// <summary>
    /// AES text cipher in the style of DataLAccess.Encrypt; each ED class below keeps its own key.
    /// </summary>
    internal static class EDCrypt
    {
        /// <summary>
        /// The bytes are UTF-16, so "abc" is 6 bytes, which the default CBC mode with PKCS7 padding
        /// fills to one 16-byte block, giving 24 Base64 characters.
        /// </summary>
        internal static string Encrypt(string clearText, string key)
        {
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (Aes encryptor = Aes.Create())
            {
                // The key comes first (32 bytes) and the IV next (16 bytes) from one derivation,
                // and Decrypt must draw them in the same order.
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing flushes the last padded block into the stream. Without it,
                        // ms.ToArray() would miss the final block.
                        cs.Close();
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        internal static string Decrypt(string cipherText, string key)
        {
            if (cipherText.Length == 0) return ""; // nothing stored (e.g. a NULL output parameter): nothing to decrypt
            // Spaces are turned back into '+', so Base64 whose '+' signs became spaces still
            // decodes. Any other non-Base64 input throws FormatException.
            byte[] cipherBytes = Convert.FromBase64String(cipherText.Replace(" ", "+"));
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
                    // The bytes are read as UTF-16 to match Encrypt, so decrypting with a
                    // different key gives an exception or unreadable text.
                    return Encoding.Unicode.GetString(ms.ToArray());
                }
            }
        }
    }

    /// <summary>
    /// Each ED class uses its own key, so text encrypted by one class only decrypts correctly
    /// through the same class.
    /// </summary>
    public static class EDPassword
    {
        public static string Encrypt(string clearText) { return EDCrypt.Encrypt(clearText, "PASSWORD_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return EDCrypt.Decrypt(cipherText, "PASSWORD_KEY_PLACEHOLDER"); }
    }

    public static class EDMPassword
    {
        public static string Encrypt(string clearText) { return EDCrypt.Encrypt(clearText, "MAIL_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return EDCrypt.Decrypt(cipherText, "MAIL_KEY_PLACEHOLDER"); }
    }

    public static class EDLicense
    {
        public static string Encrypt(string clearText) { return EDCrypt.Encrypt(clearText, "LICENSE_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return EDCrypt.Decrypt(cipherText, "LICENSE_KEY_PLACEHOLDER"); }
    }

    public static class EDDate
    {
        public static string Encrypt(string clearText) { return EDCrypt.Encrypt(clearText, "DATE_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return EDCrypt.Decrypt(cipherText, "DATE_KEY_PLACEHOLDER"); }
    }

    public static class EDIActive
    {
        public static string Encrypt(string clearText) { return EDCrypt.Encrypt(clearText, "ACTIVE_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return EDCrypt.Decrypt(cipherText, "ACTIVE_KEY_PLACEHOLDER"); }
    }
}

namespace POS.CLASS
{
    /// <summary>
    /// This class sits in POS.CLASS, a separate namespace from POS.Class, so it names EDCrypt in
    /// full.
    /// </summary>
    public static class EDMachineUId
    {
        public static string Encrypt(string clearText) { return POS.Class.EDCrypt.Encrypt(clearText, "MACHINE_KEY_PLACEHOLDER"); }
        public static string Decrypt(string cipherText) { return POS.Class.EDCrypt.Decrypt(cipherText, "MACHINE_KEY_PLACEHOLDER"); }
    }
}
