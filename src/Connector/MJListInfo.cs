/*
 * Turns an encrypted text into one patch DLL, one launcher and one fast-ping entry, each with a
 * URL and a version, plus a CRC string. The result is kept only if every part is present and the
 * CRC matches a hash taken from the given url. Because the constructor is private, create is the
 * only way to build an instance.
 */
using System;
using CyleDor.MJIO;
using CyleDor.MJFileInfo;

namespace CyleDor.Connector
{
    public class MJListInfo
    {
       MJPatchDLL _dll;
        MJL1Launcher _launcher;
        MJFastPing _fastping;
        string _crc;

        public static MJListInfo create(string fullText, string url)
        {
            MJListInfo v = new MJListInfo();
            
            // The text is decrypted first, and the reader then walks the plain bytes.
            MJBinaryReader r = MJBinaryReader.create(MJCryptor.dDecrypt(fullText));
            v.DLL = new MJPatchDLL();
            v.Launcher = new MJL1Launcher();
            v.FastPing = new MJFastPing();
            // Each record is a tag byte followed by a string. Tags above 6 are read and thrown
            // away. A repeated tag overwrites the earlier value.
            while(!r.isEndOfStream())
            {
                byte code = r.rByte();
                string str = r.rStr();
                switch(code)
                {
                    case 0:
                        {
                            v.DLL.Url = str;
                        }
                        break;
                    case 1:
                        {
                            v.DLL.Ver = str;
                        }
                        break;
                    case 2:
                        {
                            v.FastPing.Url = str;
                        }
                        break;
                    case 3:
                        {
                            v.FastPing.Ver = str;
                        }
                        break;
                    case 4:
                        {
                            v.Launcher.Url = str;
                        }
                        break;
                    case 5:
                        {
                            v.Launcher.Ver = str;
                        }
                        break;
                    case 6:
                        {
                            v.CRC = str;
                        }
                        break;
                }
            }

            // A failed result is cleared and comes back as null, so callers must check for null.
            if(v.isValid(url) == false)
            {
                v.dispose();
                return null;
            }
            return v;
        }

        public MJPatchDLL DLL { set { _dll = value; } get { return _dll; } }
        public MJL1Launcher Launcher { set { _launcher = value; } get { return _launcher; } }
        public MJFastPing FastPing { set { _fastping = value; } get { return _fastping; } }
        public string CRC { set { _crc = value; } get { return _crc; } }

        private MJListInfo()
        { }

        public bool isValid(string url)
        {
            // The && stops early, so no hash is computed when a part is missing. After create, the
            // three parts are never null, so in practice this fails on an empty CRC or a hash
            // mismatch.
            return this.isIncomplete() == false && this.isCrcValid(url) == true;
        }

        private bool isIncomplete()
        {
            if (DLL == null) return true;
            if (Launcher == null) return true;
            if (FastPing == null) return true;

            return string.IsNullOrEmpty(CRC);
        }

        private bool isCrcValid(string url)
        {
            // The url is encrypted, hashed to a string and compared to CRC. The check passes only
            // when CompareTo returns 0.
            return MJCryptor.toHashString(MJCryptor.uEncryptL(url)).CompareTo(CRC) == 0;
        }

        /// <summary>
        /// Only the three parts are cleared and CRC is kept. Any later isValid call returns false.
        /// </summary>
        public void dispose()
        {
            DLL = null;
            Launcher = null;
            FastPing = null;
        }
    }
}
