using CyleDor.MJIO;

namespace CyleDor
{
    /// <summary>
    /// Where the launcher finds its pages. Host and Port name the game's web server; the page
    /// addresses are kept in the encrypted form that MJCryptor.uDecryptL and uDecryptS read.
    /// </summary>
    public class settings
    {
        public const string Host = "127.0.0.1";
        public const int Port = 18080;

        public static string servName = "CyleDor";

        /// <summary>
        /// Id prefixes of the data elements on the list page and the server page; the browser
        /// version follows them.
        /// </summary>
        public static string LISTINFOPREFIX = "listinfo";
        public static string SERVINFOPREFIX = "servinfo";

        public static byte[] LISTBYTES1 = MJCryptor.uEncryptL(getUrl("/list1.html"));
        public static byte[] LISTBYTES2 = MJCryptor.uEncryptL(getUrl("/list2.html"));
        public static byte[] LISTBYTES3 = MJCryptor.uEncryptL(getUrl("/list3.html"));
        public static byte[] SERVBYTES = MJCryptor.uEncryptS(getUrl("/server.html"));

        public static string getUrl(string path)
        {
            return "http://" + Host + ":" + Port + path;
        }
    }
}
