/*
 * Turns database credentials into one encrypted key string and back. ComposeConnectionKey
 * interleaves the three values and appends their lengths, and EncryptConnectionKey encrypts that
 * text with AES and returns Base64. DecryptConnectionKey and ExtractConnectionData reverse those
 * steps in that order, as DataConnector.ConnectToDB does, so both directions must use the same
 * user key.
 */
using System;
using System.Linq;
using System.Text;

namespace TELSAVEL.Bibliophil.Data.MySQL
{
    public class Encryption
    {
        // Compose string of all characters from the three strings
        public static string ComposeConnectionKey(string dbName, string userName, string pw)
        {
            // Example: dbName ab, userName x and pw pqr yield one character from each per round,
            // giving axpbqr, then 02, 01 and 03, so the result is axpbqr020103. Each part must be
            // under 100 characters to keep the six-digit tail.
            int dbNameLength, userNameLength, pwLength, count;
            string strInput = "";

            dbNameLength = dbName.Length;
            userNameLength = userName.Length;
            pwLength = pw.Length;
            count = Math.Max(dbNameLength, userNameLength);
            count = Math.Max(count, pwLength);

            for (int i = 0; i < count; i += 1)
            {
                if (i < dbNameLength) strInput += dbName[i];
                if (i < userNameLength) strInput += userName[i];
                if (i < pwLength) strInput += pw[i];
            }
            strInput += dbNameLength.ToString("00");
            strInput += userNameLength.ToString("00");
            strInput += pwLength.ToString("00");

            return strInput;
        }

        public static Tuple<string, string, string> ExtractConnectionData(string connectionString)
        {
            int dbLength;
            int userLength;
            int pwLength;
            int i;
            int count;
            string dbName, userName, pw;

            Tuple<string, string, string> result;

            if (!string.IsNullOrEmpty(connectionString))
            {
                // The last six characters are the three two-digit lengths. Input shorter than six
                // throws ArgumentOutOfRangeException, and non-digits throw FormatException.
                dbLength = Convert.ToInt32(connectionString.Substring(connectionString.Length - 6, 2));
                userLength = Convert.ToInt32(connectionString.Substring(connectionString.Length - 4, 2));
                pwLength = Convert.ToInt32(connectionString.Substring(connectionString.Length - 2, 2));
                connectionString = connectionString.Substring(0, connectionString.Length - 6);
                dbName = "";
                userName = "";
                pw = "";
                i = 0;
                count = 0;
                // For axpbqr with lengths 2, 1 and 3: round 0 yields a, x and p, round 1 yields b
                // and q, and round 2 yields r, giving ab, x and pqr. The lengths must add up to
                // the remaining text.
                while (i < connectionString.Length)
                {
                    if (count < dbLength)
                    {
                        dbName += connectionString[i];
                        ++i;
                    }
                    if (count < userLength)
                    {
                        userName += connectionString[i];
                        ++i;
                    }

                    if (count < pwLength)
                    {
                        pw += connectionString[i];
                        ++i;
                    }
                    ++count;
                }
                result = new Tuple<string, string, string>(dbName, userName, pw);
            }
            else
            {
                // Null or empty input gives three empty strings instead of an exception.
                result = new Tuple<string, string, string>("", "", "");
            }
            return result;
        }

        public static string EncryptConnectionKey(string connectionKey, string userKeyString)
        {
            byte[] keyBytes, userKeyBytes;

            /// Convert key string into byte array.
            keyBytes = Encoding.ASCII.GetBytes(sKeyString);
            userKeyBytes = Encoding.ASCII.GetBytes(userKeyString);

            /// Set up encryption objects.
            var symmetricKey = System.Security.Cryptography.Aes.Create();
            symmetricKey.KeySize = 256;
            // The Key setter accepts only 16, 24 or 32 bytes, so the ASCII length of sKeyString
            // decides the key size. ComposeKey never resizes the array.
            symmetricKey.Key = ComposeKey(keyBytes, userKeyBytes);
            symmetricKey.IV = sEncoderIV;
            // Aes.Create defaults to CBC with PKCS7 padding, so 12 bytes of text become 16 bytes
            // of ciphertext, and 16 become 32.
            var inputByte = Encoding.UTF8.GetBytes(connectionKey);
            var transform = symmetricKey.CreateEncryptor();
            var memEncStream = new System.IO.MemoryStream();
            var cryptEncStream = new System.Security.Cryptography.CryptoStream(memEncStream, transform, System.Security.Cryptography.CryptoStreamMode.Write);

            /// Encrtpt the input
            cryptEncStream.Write(inputByte, 0, inputByte.Length);
            cryptEncStream.FlushFinalBlock();
            var encDataBytes = new byte[memEncStream.Length];
            memEncStream.Seek(0, System.IO.SeekOrigin.Begin);
            memEncStream.Read(encDataBytes, 0, (int)memEncStream.Length);
            memEncStream.Close();
            cryptEncStream.Close();

            /// Convert result into string
            connectionKey = Convert.ToBase64String(encDataBytes);
            return connectionKey;
        }

        public static string DecryptConnectionKey(string connectionKey, string userKeyString)
        {
            byte[] encDataBytes, outputByte;
            byte[] keyBytes, userKeyBytes;

            /// Convert string into byte array.
            encDataBytes = Convert.FromBase64String(connectionKey);

            /// Convert key string into byte array.
            keyBytes = Encoding.ASCII.GetBytes(sKeyString);
            userKeyBytes = Encoding.ASCII.GetBytes(userKeyString);

            /// Set up decryption bjects.
            var symmetricKey = System.Security.Cryptography.Aes.Create();
            symmetricKey.KeySize = 256;
            symmetricKey.Key = ComposeKey(keyBytes, userKeyBytes);
            symmetricKey.IV = sEncoderIV;
            var transform = symmetricKey.CreateDecryptor();
            var memDecStream = new System.IO.MemoryStream();
            memDecStream.Write(encDataBytes, 0, encDataBytes.Length);
            memDecStream.Flush();
            memDecStream.Seek(0, System.IO.SeekOrigin.Begin);

            try
            {
                 using (System.Security.Cryptography.CryptoStream cryptDecStream = new System.Security.Cryptography.CryptoStream(memDecStream, transform, System.Security.Cryptography.CryptoStreamMode.Read))
                {
                    /// Decrtpt the input
                    outputByte = new byte[memDecStream.Length];
                    // A read may return fewer bytes than asked for, so it is repeated until the end.
                    int read = 0, n;
                    while ((n = cryptDecStream.Read(outputByte, read, outputByte.Length - read)) > 0)
                        read += n;

                    /// Convert result into string
                    connectionKey = Encoding.UTF8.GetString(outputByte);
                    // The buffer is as long as the ciphertext, which padding makes longer than the
                    // text. For example, 20 bytes of text arrive as a 32-byte buffer, so 12
                    // trailing zero bytes are trimmed.
                    connectionKey = connectionKey.TrimEnd('\0');
                }
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // A CryptographicException, such as one from padding that does not check out under
                // a wrong key, becomes an empty string. ConnectToDB reports that as
                // WrongDataBaseAccessKey.
                connectionKey = "";
            }
            finally
            {
                memDecStream.Dispose();
                transform.Dispose();
            }

            return connectionKey;
        }

        /// <summary>
        /// Base for the AES key in both directions. ComposeKey overwrites some of its bytes with
        /// the user key.
        /// </summary>
        private static string sKeyString = "0000-0000-0000-0000-000000000000";

        /// <summary>
        /// One 16-byte IV, the AES block size, shared by encryption and decryption.
        /// </summary>
        private static byte[] sEncoderIV = new byte[] {
                        157,55,1,233,198,12,22,98,
                        221,31,61,91,200,31,100,123
                    };

        /// <summary>
        /// Writes into the array it is given and returns that same array. Encoding.GetBytes returns
        /// a fresh array per call, so sKeyString stays unchanged.
        /// </summary>
        private static byte[] ComposeKey(byte[] key, byte[] userKey)
        {
            int step;
            // A 4-byte user key uses step 3 and fills positions 2, 5, 8 and 11. With a 32-byte
            // base, step 2 fits at most 15 user bytes (last index 30), and longer keys throw
            // IndexOutOfRangeException.
            if (userKey.Length > 10)
                step = 2;
            else
                step = 3;
            for (int i = 0; i < userKey.Length; ++i)
            {
                key[i * step + 2] = userKey[i];
            }
            return key;
        }
    }
}
