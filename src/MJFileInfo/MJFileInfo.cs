using System;
using System.Diagnostics;
using System.IO;
using CyleDor.Connector;

namespace CyleDor.MJFileInfo
{
    /// <summary>
    /// A file the launcher keeps up to date: the address it comes from, the version it should
    /// have, and where it lives (the client's folder, under the last part of its address).
    /// </summary>
    public class MJFileInfo
    {
        public enum VERSION_STATUS
        {
            LATEST = 0,
            OLD,
            NOTEXIST
        }

        public string Url { get; set; }
        public string Ver { get; set; }

        public string getPath()
        {
            return MJL1Path.GetPath();
        }

        public string getTotalPath()
        {
            return Path.Combine(getPath(), Url.Substring(Url.LastIndexOf('/') + 1));
        }

        /// <summary>
        /// A local file older than Ver, or one without a version to compare, is OLD.
        /// </summary>
        public VERSION_STATUS getVersionStatus()
        {
            string path = getTotalPath();
            if (!File.Exists(path))
            {
                return VERSION_STATUS.NOTEXIST;
            }
            Version local;
            Version wanted;
            if (!Version.TryParse(FileVersionInfo.GetVersionInfo(path).FileVersion, out local) || !Version.TryParse(Ver, out wanted) || local < wanted)
            {
                return VERSION_STATUS.OLD;
            }
            return VERSION_STATUS.LATEST;
        }
    }
}
