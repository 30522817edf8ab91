/*
 * Unpacks the zip archive that fInfo names into fInfo's folder, either on the caller's thread
 * through decodeSync or on a thread-pool thread through decodeAsync. decodeSync opens the archive
 * read-only and walks its entries with ZipInputStream. It skips any entry whose resolved path
 * leaves the target folder, creates parent folders, and streams each file through one shared
 * 2048-byte buffer. Progress, errors and completion go out through the Changed, Error and
 * Completed delegates, and Completed fires only after a successful asynchronous run. fInfo must be
 * set before either decode call.
 */
using CyleDor.MJFileInfo;
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Threading;
using CyleDor;

namespace CyleDor.MJCommons
{
    public class MJZipDecoder
    {
        public onIOCompleted Completed { get; set; }
        public onIOChanged Changed { get; set; }
        public onIOError Error { get; set; }
        public MJFileInfo.MJFileInfo fInfo { get; set; }

        /// <summary>
        /// Only drops the fInfo reference, so later decode calls return false at once.
        /// </summary>
        public void dispose()
        {
            this.fInfo = null;
        }

        private DirectoryInfo createDirectory(String path)
        {
            DirectoryInfo info = new DirectoryInfo(path);
            if (!info.Exists)
            {
                info.Create();
            }
            return info;
        }

        /// <summary>
        /// Returns the text before the last backslash, or else before the last slash:
        /// "docs/img/a.png" gives "docs/img". A name with no separator, or one whose only separator
        /// is at index 0, gives an empty string.
        /// </summary>
        private String getDirectoryNameFromPath(String name)
        {
            String dir_name = string.Empty;
            int lastIndex = name.LastIndexOf('\\');
            if (lastIndex > 0)
            {
                dir_name = name.Substring(0, lastIndex);
            }
            else
            {
                lastIndex = name.LastIndexOf('/');
                if (lastIndex > 0)
                {
                    dir_name = name.Substring(0, lastIndex);
                }
            }

            return dir_name;
        }

        /// <summary>
        /// The added trailing separator stops a sibling such as "C:\out2\x" from passing as inside
        /// "C:\out". The comparison ignores case.
        /// </summary>
        private bool isInsideDirectory(DirectoryInfo root, String path)
        {
            String basePath = root.FullName;
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// CreateSubdirectory builds every missing level of a nested name such as "a/b/c" in one
        /// call.
        /// </summary>
        private void createSubDirectoryPaths(DirectoryInfo info, String name)
        {
            String sub_dir_name = getDirectoryNameFromPath(name);

            if (!String.IsNullOrEmpty(sub_dir_name))
            {
                String path = System.IO.Path.Combine(info.FullName, sub_dir_name);
                if (!Directory.Exists(path))
                {
                    info.CreateSubdirectory(sub_dir_name);
                }
            }
        }



        /// <summary>
        /// ZipInputStream.Read yields only the current entry's bytes and returns 0 at its end,
        /// which ends the loop. Create overwrites any existing file.
        /// </summary>
        private void decodingFile(ZipInputStream zip, byte[] data, FileInfo info)
        {
            using (var output = info.Create())
            {
                while (true)
                {
                    int size = zip.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        output.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }

                output.Close();
            }
        }

        public Boolean decodeSync()
        {
            FileStream fs = null;
            ZipInputStream zip = null;
            FileInfo file = null;
            byte[] data = null;
            DirectoryInfo root = null;
            ZipEntry entry;
            Exception failure = null;
            if (this.fInfo == null)
                return false;

            try
            {
                // A missing archive throws here, reaching Error and returning false. The archive is
                // only read.
                fs = new FileStream(this.fInfo.getTotalPath(), FileMode.Open, FileAccess.Read);
                zip = new ZipInputStream(fs);
                data = new byte[2048];
                root = createDirectory(this.fInfo.getPath());

                entry = zip.GetNextEntry();
                while (entry != null)
                {
                    // A failure on one entry is kept here so the remaining entries are still
                    // extracted; the first one reaches Error once the loop is over.
                    try
                    {
                        // Names containing ".." can resolve outside root; those entries are
                        // skipped.
                        String target = Path.GetFullPath(Path.Combine(root.FullName, entry.Name));
                        if (!isInsideDirectory(root, target))
                        {
                            // continue still runs the finally block, so the next entry is fetched
                            // and the loop moves on.
                            continue;
                        }
                        createSubDirectoryPaths(root, entry.Name);
                        file = new FileInfo(target);
                        // Only a path whose attributes equal exactly Directory is skipped;
                        // anything else is written as a file.
                        if (file.Attributes != FileAttributes.Directory)
                        {
                            decodingFile(zip, data, file);
                        }
                    }
                    catch (Exception e)
                    {
                        if (failure == null)
                            failure = e;
                    }
                    finally
                    {
                        // Entries with Size 0 (folders, empty files) report no progress.
                        if (entry.Size != 0)
                        {
                            // The percentage is multiplied before dividing, so it truncates:
                            // position 512 of 2048 bytes gives 25.
                            if (Changed != null)
                            {
                                // The percent of the archive read so far.
                                Changed((int)(fs.Position * 100 / fs.Length));
                            }
                        }
                        entry = zip.GetNextEntry();
                    }

                }

                // Rethrowing sends the first saved failure to Error and returns false, even though
                // later entries were still written.
                if (failure != null)
                    throw failure;

            }
            catch (Exception e)
            {
                if (Error != null)
                {
                    Error(e);
                }
                return false;
            }
            finally
            {
                // Runs on success and on failure, so both streams are released even when opening
                // the archive threw partway.
                if (zip != null)
                {
                    zip.Close();
                    zip.Dispose();
                    zip = null;
                }

                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as the work is queued. The outcome arrives later only through
        /// Completed or Error.
        /// </summary>
        public Boolean decodeAsync()
        {
            if (this.fInfo == null)
                return false;

            ThreadPool.QueueUserWorkItem(new WaitCallback(onThread));
            return true;
        }

        private void onThread(object state)
        {
            // Runs on a pool thread, so the delegates are invoked on that thread, not on the
            // caller's.
            bool rst = this.decodeSync();

            if (rst)   {
                if (Completed != null)
                {
                    Completed(this.fInfo, true);
                }
            }
        }
    }
}
