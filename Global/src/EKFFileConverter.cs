/*
 * SaveEKFFile prepends the expiry ticks to the text file's bytes, then writes the mark and the
 * state byte, followed by either the content or two encrypted parts, the administrator's before
 * the operator's. ReadFile walks the same layout: it checks the mark, reads both parts when
 * encrypted and decrypts the one chosen by isAdmin. It then rejects an expired file and writes the
 * text to a new temporary file. Both directions derive the AES key through createAes from the
 * password, the part's salt and keyIterations, so the two must stay in step.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Global
{
    /// <summary>
    /// Byte 3 of an EKF file: whether its content is encrypted.
    /// </summary>
    public enum ENUM_STORAGESTATE : byte
    {
        PLAINTEXT = 0,
        ENCRYPTED = 1,
    }

    /// <summary>
    /// ReadFile leaves filePath empty on every failure, so an empty path marks a file that was not
    /// opened.
    /// </summary>
    public class EKFParam
    {
        /// <summary>
        /// The text file taken out of the EKF file, under the temporary folder.
        /// </summary>
        public string filePath = string.Empty;
    }

    /// <summary>
    /// The EKF file: "EKF", the storage state byte, then the content. The content is the expiry
    /// date (ticks, 8 bytes) and the key text file. A plain file holds it as it is; an encrypted
    /// file holds it twice, once for the administrator's and once for the operator's password,
    /// each as salt (16 bytes), IV (16 bytes), length (4 bytes) and AES-256-CBC cipher text keyed
    /// with PBKDF2 of the password. The decrypted content starts with a check mark that tells a
    /// wrong password.
    /// </summary>
    public static class EKFFileConverter
    {
        private static readonly byte[] fileMark = Encoding.ASCII.GetBytes("EKF");
        /// <summary>
        /// Prefixed to the content before encryption; a wrong key either fails the padding check or
        /// yields bytes that do not start with this mark.
        /// </summary>
        private static readonly byte[] checkMark = Encoding.ASCII.GetBytes("EKFDATA");
        /// <summary>
        /// Changing this count derives different keys, so files saved before the change would no
        /// longer open.
        /// </summary>
        private const int keyIterations = 10000;

        public static EKFParam ReadFile(string pwd, bool isAdmin, string path, ref string err)
        {
            EKFParam param = new EKFParam();
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                {
                    // 12 bytes is the least a plain file can hold: 3 mark bytes, 1 state byte and
                    // 8 expiry bytes.
                    if (reader.BaseStream.Length < 12 || Encoding.ASCII.GetString(reader.ReadBytes(3)) != "EKF")
                    {
                        err = Properties.Resources.P_InvalidEKFFile;
                        return param;
                    }
                    byte[] content;
                    // Any state byte other than 1 is read as plain.
                    if (reader.ReadByte() == (byte)ENUM_STORAGESTATE.ENCRYPTED)
                    {
                        byte[] adminPart = readPart(reader);
                        // The operator part follows the administrator part, so both are read even
                        // when only one is used.
                        byte[] operatorPart = readPart(reader);
                        content = decrypt(isAdmin ? adminPart : operatorPart, pwd);
                        if (content == null)
                        {
                            err = Properties.Resources.P_WrongPassword;
                            return param;
                        }
                    }
                    else
                    {
                        // Plain content is the rest of the file after the 4 header bytes; a
                        // 100-byte file gives 8 expiry bytes and 88 text bytes.
                        content = reader.ReadBytes((int)(reader.BaseStream.Length - 4));
                    }
                    DateTime expiry = new DateTime(BitConverter.ToInt64(content, 0));
                    // Only dates are compared, so a file stays valid through its whole expiry day
                    // and fails from the next day on.
                    if (DateTime.Now.Date > expiry.Date)
                    {
                        err = Properties.Resources.P_EKFFileExpired;
                        return param;
                    }
                    // A new GUID name for each read keeps earlier temporary files from being
                    // overwritten.
                    param.filePath = Environment.Instance.tempdataFolderPath + Guid.NewGuid().ToString("N") + ".txt";
                    using (FileStream text = File.Create(param.filePath))
                    {
                        // Skips the 8 expiry bytes, so the temporary file holds the text alone.
                        text.Write(content, 8, content.Length - 8);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                // EndOfStreamException from a short file is an IOException, and ticks outside
                // DateTime's range raise an ArgumentException, so both end here with the
                // invalid-file text.
                err = Properties.Resources.P_InvalidEKFFile;
            }
            return param;
        }

        /// <summary>
        /// Returns false, after logging, only on I/O and access errors; other exceptions reach the
        /// caller.
        /// </summary>
        public static bool SaveEKFFile(Security security, DateTime expiry, string adminPwd, string opPwd, string txtPath, string ekfPath)
        {
            try
            {
                byte[] text = File.ReadAllBytes(txtPath);
                byte[] content = new byte[8 + text.Length];
                BitConverter.GetBytes(expiry.Ticks).CopyTo(content, 0);
                text.CopyTo(content, 8);
                using (BinaryWriter writer = new BinaryWriter(File.Create(ekfPath)))
                {
                    writer.Write(fileMark);
                    // Only Security_true encrypts; any other value writes the content in plain.
                    if (security == Security.Security_true)
                    {
                        writer.Write((byte)ENUM_STORAGESTATE.ENCRYPTED);
                        // The order must match ReadFile, which takes the first part as the
                        // administrator's.
                        encrypt(writer, content, adminPwd);
                        encrypt(writer, content, opPwd);
                    }
                    else
                    {
                        writer.Write((byte)ENUM_STORAGESTATE.PLAINTEXT);
                        writer.Write(content);
                    }
                }
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Log.Log.exceptionToLog(e);
                return false;
            }
        }

        private static byte[] readPart(BinaryReader reader)
        {
            // The length field is dropped from the result: salt, IV and cipher text follow one
            // another, so a 48-byte cipher gives an 80-byte part.
            byte[] head = reader.ReadBytes(32);
            int length = reader.ReadInt32();
            byte[] part = new byte[32 + length];
            head.CopyTo(part, 0);
            reader.ReadBytes(length).CopyTo(part, 32);
            return part;
        }

        private static Aes createAes(string pwd, byte[] salt, byte[] iv)
        {
            Aes aes = Aes.Create();
            // A null password is treated as empty on both sides, so a file saved without one opens
            // without one; 32 key bytes select AES-256 in the default CBC mode with PKCS7 padding.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(pwd ?? string.Empty, salt, keyIterations))
            {
                aes.Key = derive.GetBytes(32);
            }
            aes.IV = iv;
            return aes;
        }

        private static void encrypt(BinaryWriter writer, byte[] content, string pwd)
        {
            // Each part gets a new random salt and IV, so two parts with equal passwords, or two
            // saves of one file, differ.
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
                random.GetBytes(iv);
            }
            using (Aes aes = createAes(pwd, salt, iv))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                // Example: 7 mark bytes, 8 expiry bytes and 100 text bytes make 115 plain bytes,
                // padded to 128 cipher bytes.
                byte[] plain = new byte[checkMark.Length + content.Length];
                checkMark.CopyTo(plain, 0);
                content.CopyTo(plain, checkMark.Length);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                writer.Write(salt);
                writer.Write(iv);
                // BinaryWriter writes the length little-endian, as readPart's ReadInt32 reads it.
                writer.Write(cipher.Length);
                writer.Write(cipher);
            }
        }

        /// <summary>
        /// The content of one password's part, or null when the password does not open it.
        /// </summary>
        private static byte[] decrypt(byte[] part, string pwd)
        {
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            Array.Copy(part, 0, salt, 0, 16);
            Array.Copy(part, 16, iv, 0, 16);
            try
            {
                using (Aes aes = createAes(pwd, salt, iv))
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(part, 32, part.Length - 32);
                    for (int i = 0; i < checkMark.Length; i++)
                    {
                        // A plain text too short to hold the mark and the 8 expiry bytes is
                        // treated like a wrong password, so ReadFile can always read the expiry.
                        if (plain.Length < checkMark.Length + 8 || plain[i] != checkMark[i]) return null;
                    }
                    // The mark is removed, leaving the expiry ticks followed by the text.
                    byte[] content = new byte[plain.Length - checkMark.Length];
                    Array.Copy(plain, checkMark.Length, content, 0, content.Length);
                    return content;
                }
            }
            catch (CryptographicException)
            {
                // Failed padding, the usual result of a wrong password, is reported as null.
                return null;
            }
        }
    }
}
