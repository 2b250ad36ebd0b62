/*
 * Reads files either as plain files or, from a sibling file with an ".enc" extension, through a
 * decrypting stream, and encrypts or decrypts whole files. Every encryptor and decryptor is built
 * from the same two constants, so the key and IV always match between the write and read paths.
 * The handler class owns the streams it opens, and its Dispose must be called to close them.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace Utilities
{
    public static class Encryption
    {

        private const string initVectorStr = "<INIT_VECTOR>";
        private const string passKey = "<PASS_KEY>";

        /// <summary>
        /// StreamHandlerDisposable 
        /// Diese Hilfsklasse vereinfacht den Umgang zwischen unverschlüsselt und verschlüsselt lesenden Streams
        /// Bei verschlüsseltem Zugriff wird die Datei mit der Endung ".enc" in einem CryptoStream geöffnet,
        /// andernfalls wird die Datei unverschlüsselt geöffnet
        /// </summary>
		public class StreamHandlerDisposable : IDisposable
        {
            /// <summary>
            /// Holds the CryptoStream that wraps fileStream, so that Dispose can close both.
            /// </summary>
            private Stream cryptoStream;
            private FileStream fileStream;

            /// <summary>
            /// The returned stream belongs to this handler, so the caller should dispose the
            /// handler. In encrypted mode, "path" gets ".enc" appended, so "data.xml" opens
            /// "data.xml.enc".
            /// </summary>
            public Stream CreateReaderStream(string path, bool useEncryption)
            {
                try
                {
                    if (useEncryption)
                    {
                        fileStream = new FileStream(path + ".enc", FileMode.Open, FileAccess.Read);
                        ICryptoTransform decryptor = Encryption.CreateDecryptor();

                        cryptoStream = new CryptoStream(fileStream, decryptor, CryptoStreamMode.Read);

                        return cryptoStream;
                    }

                    fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    return fileStream;
                }
                catch (Exception exc)
                {
                    // Closes a file that was already opened when a later step failed, such as
                    // building the decryptor.
                    Dispose();

                    throw exc;
                }

            }

            public void Dispose()
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }

                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                    cryptoStream = null;
                }
            }
        }


        #region Trying out of encrypt / decrypt methods
        public static ICryptoTransform CreateDecryptor()
        {
            Rijndael cryptoProvider = Rijndael.Create();

            cryptoProvider.Mode = CipherMode.CBC;
            cryptoProvider.Padding = PaddingMode.PKCS7;

            // PBKDF2 uses the fixed pass key as the password and the UTF-16 bytes of the IV string
            // as the salt, so the same inputs always yield the same bytes.
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(passKey, Encoding.Unicode.GetBytes(initVectorStr));
            // The key is taken first and the IV next from one byte stream. With the Rijndael
            // defaults of a 256-bit key and a 128-bit block, that is 32 key bytes and then 16 IV
            // bytes. Changing this order would break decryption of existing files.
            ICryptoTransform decryptor = cryptoProvider.CreateDecryptor(pdb.GetBytes((cryptoProvider.KeySize / 8)), pdb.GetBytes((cryptoProvider.BlockSize / 8)));

            return decryptor;
        }

        public static ICryptoTransform CreateEncryptor()
        {
            Rijndael cryptoProvider = Rijndael.Create();

            cryptoProvider.Mode = CipherMode.CBC;
            cryptoProvider.Padding = PaddingMode.PKCS7;

            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(passKey, Encoding.Unicode.GetBytes(initVectorStr));
            // This must derive its key and IV exactly as CreateDecryptor does, or files written
            // here cannot be read back.
            ICryptoTransform encryptor = cryptoProvider.CreateEncryptor(pdb.GetBytes((cryptoProvider.KeySize / 8)), pdb.GetBytes((cryptoProvider.BlockSize / 8)));

            return encryptor;
        }

        public static void DecryptFiletoFile(string strInputFileName, string strOutputFileName)
        {
            string decryptedText = "";
            using (FileStream fileStreamIn = new FileStream(strInputFileName, FileMode.Open, FileAccess.Read))
            {
                ICryptoTransform transformer = CreateDecryptor();
                CryptoStream stream = new CryptoStream(fileStreamIn, transformer, CryptoStreamMode.Read);

                // The plaintext is decoded as text here and rewritten by a StreamWriter, so the
                // output is text, not a byte-for-byte copy.
                StreamReader readStreamOut = new StreamReader(stream);
                decryptedText = readStreamOut.ReadToEnd();
                readStreamOut.Close();

                fileStreamIn.Close();
            }
            // The output file is deleted first, so no bytes from an older, longer file remain.
            if (File.Exists(strOutputFileName))
                File.Delete(strOutputFileName);

            using (StreamWriter writeStream = new StreamWriter(strOutputFileName))
            {
                writeStream.Write(decryptedText);
                writeStream.Close();
            }

        }


        public static void EncryptFiletoFile(string strInputFileName, string strOutputFileName)
        {
            byte[] plainBytes;
            using (FileStream fileStreamIn = new FileStream(strInputFileName, FileMode.Open, FileAccess.Read))
            {
                plainBytes = new byte[fileStreamIn.Length];
                // The whole file is read into a buffer sized by its length in one Read call.
                fileStreamIn.Read(plainBytes, 0, plainBytes.GetLength(0));
                fileStreamIn.Close();
            }
            if (File.Exists(strOutputFileName))
                File.Delete(strOutputFileName);

            using (FileStream fileStreamOut = new FileStream(strOutputFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                ICryptoTransform transformer = CreateEncryptor();
                CryptoStream stream = new CryptoStream(fileStreamOut, transformer, CryptoStreamMode.Write);
                stream.Write(plainBytes, 0, plainBytes.Length);
                // FlushFinalBlock writes the last PKCS7-padded block. Without it the tail is lost.
                // For example, 20 input bytes become 32 output bytes.
                stream.FlushFinalBlock();
                stream.Close();
            }
        }
        #endregion
    }




}
