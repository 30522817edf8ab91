using System;
using System.IO;
using System.Net;
using System.Threading;

namespace CyleDor.MJCommons
{
    /// <summary>
    /// Downloads fInfo's address over HTTP into fInfo's path, telling Changed the percent done.
    /// </summary>
    public class MJDownloader
    {
        public onIOCompleted Completed { get; set; }
        public onIOChanged Changed { get; set; }
        public onIOError Error { get; set; }
        public MJFileInfo.MJFileInfo fInfo { get; set; }

        /// <summary>
        /// Marks the downloaded file hidden, as the launcher's own files are.
        /// </summary>
        public bool IsHidden { get; set; }

        public bool downloadFileSync()
        {
            if (fInfo == null)
                return false;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fInfo.Url);
                request.UserAgent = MesssagingBox.message[MesssagingBox.MM_DW_AGENT];
                string path = fInfo.getTotalPath();
                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                {
                    Directory.CreateDirectory(fInfo.getPath());
                    // A hidden file can't be overwritten, so the old one loses its attributes first.
                    if (File.Exists(path))
                        File.SetAttributes(path, FileAttributes.Normal);
                    using (FileStream output = File.Create(path))
                    {
                        byte[] data = new byte[8192];
                        long done = 0;
                        int size;
                        while ((size = input.Read(data, 0, data.Length)) > 0)
                        {
                            output.Write(data, 0, size);
                            done += size;
                            if (Changed != null && response.ContentLength > 0)
                                Changed((int)(done * 100 / response.ContentLength));
                        }
                    }
                }
                if (IsHidden)
                    File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.Hidden);
            }
            catch (Exception e)
            {
                if (Error != null)
                    Error(e);
                return false;
            }
            return true;
        }

        public bool downloadFileAsync()
        {
            if (fInfo == null)
                return false;

            // Returns true once queued; the outcome arrives through Completed.
            ThreadPool.QueueUserWorkItem(new WaitCallback(onThread));
            return true;
        }

        private void onThread(object state)
        {
            bool rst = downloadFileSync();
            if (Completed != null)
                Completed(fInfo, rst);
        }
    }
}
