using System;
using System.IO;
using Microsoft.Win32;

namespace CyleDor.Connector
{
    public class MJL1Path
    {
        /// <summary>
        /// The client's folder as its installation recorded it in the registry (the 64-bit or
        /// 32-bit key), or the launcher's working folder when there is none.
        /// </summary>
        public static string GetPath()
        {
            try
            {
                string key = MesssagingBox.message[Environment.Is64BitOperatingSystem ? MesssagingBox.MM_PATH_64 : MesssagingBox.MM_PATH_32];
                string path = Registry.GetValue(key, MesssagingBox.message[MesssagingBox.MM_PATH_BASE], null) as string;
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    return path;
                }
            }
            catch (Exception)
            {
            }
            return Directory.GetCurrentDirectory();
        }
    }
}
