using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using CyleDor.Connector;
using CyleDor.MJCommons;
using CyleDor.MJIO;
using GameServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyleDor.Tests
{
    public class DataTests
    {
        /// <summary>
        /// The page data for each page is bound to these exact URLs, and the parser tests feed data
        /// made for one URL to the other to see it refused.
        /// </summary>
        static readonly string ListUrl = settings.getUrl("/list1.html");
        static readonly string ServerUrl = settings.getUrl("/server.html");

        [Fact]
        public void BinaryReaderReadsEachType()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            // The first two bytes are read back with rBool as true and then false, so a byte of 2
            // is expected not to count as true.
            w.Write((byte)1); w.Write((byte)2); w.Write((byte)7); w.Write((short)4660); w.Write(-5);
            // The int 3 is the byte count that rStr reads before the three string bytes. The int
            // after them is expected back from rColor as alpha 128 and red 255, which is packed
            // ARGB with alpha in the top byte.
            w.Write(1L << 40); w.Write(3); w.Write(new byte[] { 0xED, 0x95, 0x9C }); w.Write(unchecked((int)0x80FF0000)); w.Write(1.5f);
            MJBinaryReader r = MJBinaryReader.create(stream.ToArray());

            Assert.True(r.rBool());
            Assert.False(r.rBool());
            Assert.Equal(7, r.rByte());
            Assert.Equal(4660, r.rShort());
            Assert.Equal(-5, r.rInt());
            Assert.Equal(1L << 40, r.rLong());
            Assert.Equal("\uD55C", r.rStr());
            Assert.Equal(Color.FromArgb(128, 255, 0, 0), r.rColor());
            // One four-byte float is still unread, so the reader is not at its end yet; once the
            // float is read, it must be.
            Assert.False(r.isEndOfStream());
            Assert.Equal(1.5f, r.rFloat());
            Assert.True(r.isEndOfStream());
        }

        [Fact]
        public void CryptorRoundTripsAndDecodesData()
        {
            // Surrounding spaces on the long cipher, and a trailing newline on the short one, do
            // not survive the round trip, and the two ciphers give different output for the same
            // text.
            Assert.Equal("http://a/b", MJCryptor.uDecryptL(MJCryptor.uEncryptL(" http://a/b ")));
            Assert.Equal("http://a/b", MJCryptor.uDecryptS(MJCryptor.uEncryptS("http://a/b\n")));
            Assert.NotEqual(MJCryptor.uEncryptL("http://a/b"), MJCryptor.uEncryptS("http://a/b"));

            byte[] record = Server.Record(9, "value");
            // dDecrypt ignores the spaces around the encoded text and returns the record's bytes
            // unchanged.
            Assert.Equal(record, MJCryptor.dDecrypt(" " + Server.Encode(record) + " "));
            // The list cipher's hash differs for different URLs, which is what lets the parsers
            // tell whose data they were given.
            Assert.NotEqual(MJCryptor.toHashString(MJCryptor.uEncryptL(ListUrl)), MJCryptor.toHashString(MJCryptor.uEncryptL(ServerUrl)));
        }

        [Fact]
        public void ListInfoAcceptsGoodDataAndRefusesWrongCrcOrMissingPart()
        {
            MJListInfo list = MJListInfo.create(Server.ListData(ListUrl), ListUrl);
            Assert.Equal(Server.FileUrl("patch.dll"), list.DLL.Url);
            Assert.Equal(Server.FileUrl("fastping.exe"), list.FastPing.Url);
            Assert.Equal(Server.Version, list.Launcher.Ver);

            // Data made for the server page carries the other URL's hash, so parsing it as the
            // list page gives null rather than an exception.
            Assert.Null(MJListInfo.create(Server.ListData(ServerUrl), ListUrl));
            // A lone record with code 0 is not a full list, so it is refused too.
            Assert.Null(MJListInfo.create(Server.Encode(Server.Record(0, "http://x/p.dll")), ListUrl));
        }

        [Fact]
        public void ServerInfoAcceptsGoodDataAndRefusesListKeyOrUnknownCode()
        {
            MJServerInfo info = MJServerInfo.create(Server.ServerData(ServerUrl), ServerUrl);
            Assert.Equal("Stand-in Server", info.ServerName);
            Assert.Equal(Color.Navy.ToArgb(), info.NoticeColor.ToArgb());
            Assert.Equal(10f, info.createFont().Size);
            Assert.Equal(Server.FileUrl("patch.zip"), info.Patch.Url);
            // Three addresses are expected, on the consecutive ports 2000 to 2002.
            Assert.Equal(new[] { 2000, 2001, 2002 }, Array.ConvertAll(info.Addresses, a => a.Port));

            // Record 12 carries a URL hash. Made with the list cipher it is refused, and made with
            // the short cipher it is accepted. With the right hash, an unknown record code such as
            // 99 still fails the whole parse.
            string listCrc = MJCryptor.toHashString(MJCryptor.uEncryptL(ServerUrl));
            Assert.Null(MJServerInfo.create(Server.Encode(Server.Record(0, "name"), Server.Record(12, listCrc)), ServerUrl));
            string crc = MJCryptor.toHashString(MJCryptor.uEncryptS(ServerUrl));
            Assert.NotNull(MJServerInfo.create(Server.Encode(Server.Record(0, "name"), Server.Record(12, crc)), ServerUrl));
            Assert.Null(MJServerInfo.create(Server.Encode(Server.Record(99, "name"), Server.Record(12, crc)), ServerUrl));
        }

        [Fact]
        public void ZipDecoderExtractsAndSkipsEntriesOutsideItsFolder()
        {
            using (Folder folder = new Folder())
            {
                // There are three entries: one in a subfolder, one naming a parent path and one at
                // the top. Each holds its own name as text so that the extracted files can be
                // matched.
                using (ZipArchive zip = ZipFile.Open(Path.Combine(folder.Path, "patch.zip"), ZipArchiveMode.Create))
                {
                    foreach (string name in new[] { "a/b.txt", "../escaped.txt", "c.txt" })
                        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                            writer.Write(name);
                }
                MJZipDecoder decoder = new MJZipDecoder();
                decoder.fInfo = new MJFileInfo.MJFileInfo { Url = "http://x/patch.zip" };

                // The archive is only read, so another reader holding it open does not stop it.
                using (new FileStream(decoder.fInfo.getTotalPath(), FileMode.Open, FileAccess.Read, FileShare.Read))
                    Assert.True(decoder.decodeSync());
                Assert.Equal("a/b.txt", File.ReadAllText(Path.Combine(folder.Path, "a", "b.txt")));
                // The ../ entry would land beside the working folder, so it must not be written.
                Assert.False(File.Exists(Path.Combine(folder.Path, "..", "escaped.txt")));

                // A file that can't be written fails the whole, after the other entries.
                Exception error = null;
                decoder.Error = e => error = e;
                // c.txt is removed so that its reappearance shows that entries after the locked
                // one are still extracted.
                File.Delete(Path.Combine(folder.Path, "c.txt"));
                // Locking b.txt with no sharing makes its overwrite fail, so decodeSync returns
                // false and the exception goes to Error.
                using (new FileStream(Path.Combine(folder.Path, "a", "b.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.False(decoder.decodeSync());
                Assert.IsType<IOException>(error);
                Assert.Equal("c.txt", File.ReadAllText(Path.Combine(folder.Path, "c.txt")));

                // A URL naming no file in the working folder fails with FileNotFoundException
                // through the same Error handler.
                decoder.fInfo.Url = "http://x/missing.zip";
                Assert.False(decoder.decodeSync());
                Assert.IsType<FileNotFoundException>(error);
            }
        }
    }
}
