// Stand-in for the game's web server, listening on the launcher's settings.Host and settings.Port.
// It serves the list pages (list1-3.html), the server information page (server.html), the files
// the launcher downloads (files/...), and the picture lookup GetNxlFile, and prints a line for
// each request it serves. The list and server data are built from the plain values below in the
// format the launcher parses, with the launcher's own MJCryptor for the CRC. The served programs
// are all the game client stand-in, under the names the data gives them.
// Arguments: pages to serve without their data element, such as list1.html.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using CyleDor;
using CyleDor.MJIO;

namespace GameServer
{
    public class Server
    {
        private static readonly Random random = new Random();
        private readonly HttpListener listener = new HttpListener();
        private readonly string[] withoutData;

        public Server(params string[] withoutData)
        {
            this.withoutData = withoutData;
            listener.Prefixes.Add(settings.getUrl("/"));
        }

        public static void Main(string[] args)
        {
            new Server(args).Start();
            Console.WriteLine("listening on " + settings.getUrl("/"));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// The version the served programs carry, which the data asks for.
        /// </summary>
        public static string Version
        {
            get { return FileVersionInfo.GetVersionInfo(typeof(GameClient.Program).Assembly.Location).FileVersion; }
        }

        public static string FileUrl(string name)
        {
            return settings.getUrl("/files/" + name);
        }

        /// <summary>
        /// One record as MJBinaryReader reads it: the code, then each value (a string as its byte
        /// count and UTF-8 bytes).
        /// </summary>
        public static byte[] Record(byte code, params object[] values)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(code);
            foreach (object value in values)
            {
                if (value is string)
                {
                    byte[] text = Encoding.UTF8.GetBytes((string)value);
                    writer.Write(text.Length);
                    writer.Write(text);
                }
                else if (value is Color)
                    writer.Write(((Color)value).ToArgb());
                else if (value is float)
                    writer.Write((float)value);
                else
                    writer.Write((int)value);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// The records as the text MJCryptor.dDecrypt reads: hex bytes, the data XORed with a key
        /// of four random bytes whose first two lead and last two close the text.
        /// </summary>
        public static string Encode(params byte[][] records)
        {
            List<byte> data = new List<byte>();
            foreach (byte[] record in records)
                data.AddRange(record);
            byte[] key = new byte[4];
            random.NextBytes(key);
            List<string> parts = new List<string> { key[0].ToString("x2"), key[1].ToString("x2") };
            for (int i = 0; i < data.Count; i++)
                parts.Add(((byte)(data[i] ^ key[i % 4])).ToString("x2"));
            parts.Add(key[2].ToString("x2"));
            parts.Add(key[3].ToString("x2"));
            string separator = ResourceLoading.StringLoader.GetString(ResourceLookup.Activator.DqFOyMlM1X(5560), 59463);
            return string.Join(separator, parts);
        }

        public static string ListData(string pageUrl)
        {
            return Encode(
                Record(0, FileUrl("patch.dll")), Record(1, Version),
                Record(2, FileUrl("fastping.exe")), Record(3, Version),
                Record(4, FileUrl("launcher.exe")), Record(5, Version),
                Record(6, MJCryptor.toHashString(MJCryptor.uEncryptL(pageUrl))));
        }

        public static string ServerData(string pageUrl)
        {
            return Encode(
                Record(0, "Stand-in Server"), Record(1, settings.getUrl("/")),
                Record(2, "Served by the game server stand-in."), Record(3, Color.Navy),
                Record(4, "Arial"), Record(5, 10f), Record(6, FileUrl("music.mp3")),
                Record(7, FileUrl("patch.zip")), Record(8, Version),
                Record(9, FileUrl("client.exe")), Record(10, Version),
                Record(11, settings.Host, 2000), Record(11, settings.Host, 2001), Record(11, settings.Host, 2002),
                Record(12, MJCryptor.toHashString(MJCryptor.uEncryptS(pageUrl))));
        }

        /// <summary>
        /// A page with the data in the element whose id is the prefix and the browser version.
        /// </summary>
        private string page(string name, string prefix, string data)
        {
            string element = Array.IndexOf(withoutData, name) < 0 ? "<div id=\"" + prefix + typeof(Mono.WebKit.WebBrowser).Assembly.GetName().Version + "\">" + data + "</div>" : "";
            return "<html><body>" + element + "</body></html>";
        }

        private static byte[] patchArchive()
        {
            MemoryStream stream = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (string name in new[] { "patch/notice.txt", "patch/version.txt" })
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                        writer.Write(name + " " + Version);
                }
            }
            return stream.ToArray();
        }

        private byte[] answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            string pageUrl = request.Url.GetLeftPart(UriPartial.Path);
            if (path == "/list1.html" || path == "/list2.html" || path == "/list3.html")
                return Encoding.UTF8.GetBytes(page(path.Substring(1), settings.LISTINFOPREFIX, ListData(pageUrl)));
            if (path == "/server.html")
                return Encoding.UTF8.GetBytes(page("server.html", settings.SERVINFOPREFIX, ServerData(pageUrl)));
            if (path == "/Config/VersionGateway.asmx/GetNxlFile")
                return Encoding.UTF8.GetBytes("<string>&lt;Img&gt;<Img>" + Path.ChangeExtension(request.QueryString["sFilePath"], ".png") + "</Img>&lt;/Img&gt;</string>");
            if (path == "/files/patch.zip")
                return patchArchive();
            if (path == "/files/patch.dll" || path == "/files/launcher.exe" || path == "/files/fastping.exe" || path == "/files/client.exe")
                return File.ReadAllBytes(typeof(GameClient.Program).Assembly.Location);
            return null;
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = answer(context.Request);
                context.Response.StatusCode = body == null ? 404 : 200;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + context.Request.HttpMethod + " " + context.Request.Url + " " + context.Response.StatusCode);
                if (body != null)
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }
    }
}
