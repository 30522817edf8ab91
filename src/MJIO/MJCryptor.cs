/*
 * Turns bytes into delimited hex text and back, hashes bytes with SHA-1, and XORs URL strings and
 * data against three fixed repeating keys held in static readonly fields, the only shared state.
 * Public methods pass their work through small internal wrappers that take and return object and
 * cast inside, so a wrong argument type fails at run time with InvalidCastException. Separator and
 * format strings are fetched at run time through LoadString and then GetIndexedValue. XOR with the
 * same key undoes itself, so uEncryptS/uDecryptS and uEncryptL/uDecryptL round-trip the trimmed
 * text.
 */
using System;
using System.Text;
using System.Security.Cryptography;


namespace CyleDor.MJIO
{
    public class MJCryptor
    {
        private static readonly byte[] serverKey = Encoding.UTF8.GetBytes("SERVER_KEY_PLACEHOLDER");

        private static readonly byte[] listKey = Encoding.UTF8.GetBytes("LIST_KEY_PLACEHOLDER");

        private static readonly byte[] dataKey = Encoding.UTF8.GetBytes("DATA_KEY_PLACEHOLDER");

        public static string toHexString(byte[] b, string tok)
        {
            // Capacity assumes about five characters per byte; the builder grows if the loaded
            // strings make each group longer.
            StringBuilder stringBuilder = new StringBuilder(b.Length * 5);
            int length = b.Length;
            for (int i = 0; i < length; i++)
            {
                stringBuilder.Append(GetIndexedValue(LoadString(5532), 61435));
                stringBuilder.Append(b[i].ToString((string)GetIndexedValue(LoadString(5540), 60294)));
                // The separator goes only between groups, so n bytes give n-1 separators and no
                // trailing one.
                if (i != length - 1)
                {
                    stringBuilder.Append(GetIndexedValue(LoadString(5548), 60477));
                }
            }
            return stringBuilder.ToString();
        }

        public static byte[] toHexBytes(string s, string tok)
        {
            // With StringSplitOptions.None a leading, trailing or doubled separator leaves an
            // empty token, and parsing that token throws.
            string[] parts = s.Split(new string[]
            {
                tok
            }, StringSplitOptions.None);
            int length = parts.Length;
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                bytes[i] = ParseHexByte(parts[i], 16);
            }
            return bytes;
        }

        /// <summary>
        /// SHA-1 yields 20 bytes, so the result always has 20 formatted groups.
        /// </summary>
        public static string toHashString(byte[] src)
        {
            return (string)FormatHexString(ComputeHashBytes(CreateSha1(), src), GetIndexedValue(LoadString(5554), 59340));
        }

        /// <summary>
        /// Key bytes repeat cyclically: with a 3-byte key, source index 4 is XORed with key[1].
        /// Output length always equals source length.
        /// </summary>
        private static byte[] XorBytes(object b, object c)
        {
            byte[] source = (byte[])b;
            byte[] key = (byte[])c;
            int length = source.Length;
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = (byte)((source[i] ^ key[i % key.Length]) & 255);
            }
            return result;
        }

        public static byte[] uEncryptS(string serverurl)
        {
            // Trimming happens before encoding, so the matching decrypt returns the text without
            // its surrounding whitespace.
            serverurl = (string)TrimString(serverurl);
            return (byte[])XorEncryptBytes(GetEncodedBytes(GetUtf8Encoding(), serverurl), serverKey);
        }

        public static byte[] uEncryptL(string listurl)
        {
            listurl = (string)TrimString(listurl);
            return (byte[])XorEncryptBytes(GetEncodedBytes(GetUtf8Encoding(), listurl), listKey);
        }

        /// <summary>
        /// Applies the same XOR as XorBytes, then decodes the result as UTF-8. Byte sequences that
        /// are not valid UTF-8 become replacement characters, not errors.
        /// </summary>
        private static string XorToString(object b, object c)
        {
            byte[] source = (byte[])b;
            byte[] key = (byte[])c;
            int length = source.Length;
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = (byte)((source[i] ^ key[i % key.Length]) & 255);
            }
            return (string)GetEncodedString(GetUtf8Encoding(), result);
        }

        public static string uDecryptL(byte[] b)
        {
            return (string)XorDecryptString(b, listKey);
        }

        public static string uDecryptS(byte[] b)
        {
            return (string)XorDecryptString(b, serverKey);
        }

        /// <summary>
        /// The input needs at least four hex tokens, or the payload array length goes negative and
        /// the allocation throws. The first two and last two tokens form a 4-byte key, and the
        /// tokens between them are the payload. Example: with 7 tokens, tokens 0, 1, 5 and 6 are
        /// the key, and tokens 2, 3 and 4 become data[0..2], XORed with key[0], key[1] and key[2].
        /// </summary>
        public static byte[] dDecrypt(string s)
        {
            string[] parts = (string[])SplitString(TrimString(s), new string[]
            {
                (string)GetIndexedValue(LoadString(5560), 59463)
            }, StringSplitOptions.None);
            byte[] key = new byte[4];
            byte[] data = new byte[parts.Length - 4];
            key[0] = ParseHexByte(parts[0], 16);
            key[1] = ParseHexByte(parts[1], 16);
            key[2] = ParseHexByte(parts[parts.Length - 2], 16);
            key[3] = ParseHexByte(parts[parts.Length - 1], 16);
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)((ParseHexByte(parts[i + 2], 16) ^ key[i % key.Length]) & 255);
            }
            return data;
        }

        /// <summary>
        /// Works on raw bytes with no trimming or hex parsing, XORing each byte with dataKey
        /// repeated cyclically.
        /// </summary>
        public static byte[] mDecrypt(byte[] b)
        {
            byte[] result = new byte[b.Length];
            int length = b.Length;
            for (int i = 0; i < length; i++)
            {
                result[i] = (byte)((b[i] ^ dataKey[i % dataKey.Length]) & 255);
            }
            return result;
        }

        internal static object LoadString(int b)
        {
            return ResourceLookup.Activator.DqFOyMlM1X(b);
        }

        internal static object GetIndexedValue(object b, int c)
        {
            return ResourceLoading.StringLoader.GetString(b, c);
        }

        internal static object SplitString(object b, object c, StringSplitOptions e)
        {
            return ((string)b).Split((string[])c, e);
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for a value above 255, for example the token
        /// "100" in base 16.
        /// </summary>
        internal static byte ParseHexByte(object b, int c)
        {
            return System.Convert.ToByte((string)b, c);
        }

        internal static object CreateSha1()
        {
            return SHA1.Create();
        }

        internal static object ComputeHashBytes(object b, object c)
        {
            return ((System.Security.Cryptography.HashAlgorithm)b).ComputeHash((byte[])c);
        }

        internal static object FormatHexString(object b, object c)
        {
            return toHexString((byte[])b, (string)c);
        }

        internal static object TrimString(object b)
        {
            return ((string)b).Trim();
        }

        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        internal static object GetEncodedBytes(object b, object c)
        {
            return ((System.Text.Encoding)b).GetBytes((string)c);
        }

        internal static object XorEncryptBytes(object b, object c)
        {
            return XorBytes(b, c);
        }

        internal static object GetEncodedString(object b, object c)
        {
            return ((System.Text.Encoding)b).GetString((byte[])c);
        }

        internal static object XorDecryptString(object b, object c)
        {
            return XorToString(b, c);
        }
    }
}
