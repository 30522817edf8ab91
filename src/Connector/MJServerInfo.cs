using System.Collections.Generic;
using System.Drawing;
using CyleDor.MJIO;

namespace CyleDor.Connector
{
    /// <summary>
    /// The server information page's data: records of a code and a value, like the list's, whose
    /// CRC is made from the page's address with the server key.
    /// </summary>
    public class MJServerInfo
    {
        public static MJServerInfo create(string fullText, string url)
        {
            MJServerInfo v = new MJServerInfo();
            MJBinaryReader r = MJBinaryReader.create(MJCryptor.dDecrypt(fullText));
            List<MJIPv4> addresses = new List<MJIPv4>();
            v.Patch = new MJFileInfo.MJFileInfo();
            v.Linbin = new MJFileInfo.MJFileInfo();
            while (!r.isEndOfStream())
            {
                switch (r.rByte())
                {
                    case 0: v.ServerName = r.rStr(); break;
                    case 1: v.Homepage = r.rStr(); break;
                    case 2: v.Notice = r.rStr(); break;
                    case 3: v.NoticeColor = r.rColor(); break;
                    case 4: v.fontName = r.rStr(); break;
                    case 5: v.fontSize = r.rFloat(); break;
                    case 6: v.Music = r.rStr(); break;
                    case 7: v.Patch.Url = r.rStr(); break;
                    case 8: v.Patch.Ver = r.rStr(); break;
                    case 9: v.Linbin.Url = r.rStr(); break;
                    case 10: v.Linbin.Ver = r.rStr(); break;
                    case 11: addresses.Add(new MJIPv4(r.rStr(), r.rInt())); break;
                    case 12: v.crc = r.rStr(); break;
                    // The value's width is unknown, so nothing after an unknown code can be read.
                    default: return null;
                }
            }
            v.Addresses = addresses.ToArray();

            if (string.IsNullOrEmpty(v.crc) || MJCryptor.toHashString(MJCryptor.uEncryptS(url)).CompareTo(v.crc) != 0)
            {
                return null;
            }
            return v;
        }

        public string ServerName { get; set; }
        public string Homepage { get; set; }
        public string Notice { get; set; }
        public Color NoticeColor { get; set; }
        public string Music { get; set; }
        public MJFileInfo.MJFileInfo Patch { get; set; }
        public MJFileInfo.MJFileInfo Linbin { get; set; }
        public MJIPv4[] Addresses { get; set; }

        private string fontName;
        private float fontSize;
        private string crc;

        private MJServerInfo()
        {
        }

        public Font createFont()
        {
            return new Font(fontName, fontSize);
        }
    }
}
