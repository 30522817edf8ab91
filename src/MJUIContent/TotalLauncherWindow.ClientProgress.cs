/*
 * Relays the fill of another window's two progress bars as percentages through a BackgroundWorker,
 * waits for launcher folders to empty, blocks closing while a named process runs, and reads an
 * image path from a web service reply. loop_DoWork first polls for the first child progress bar
 * and takes the next one after it. It then reads both bars' on-screen widths and divides each by 4
 * to get the values it reports as current and total. Every report goes through
 * bgWorker.ReportProgress, which throws unless the worker has WorkerReportsProgress enabled.
 * getPicturePath rewrites a URL into a GetNxlFile request and hands the reply to splitTag to
 * extract the Img text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyleDor.MJCommons;
using CyleDor.DorbeRio;
using System.ComponentModel;
using CyleDor.DorbeRio.Forms;

namespace CyleDor.MJUIContent
{
    public partial class TotalLauncherWindow : MJAlphaBlendingForm
    {
        /// <summary>
        /// Polls once a second until the bin, Data, com and ErrorReport folders under the current
        /// directory hold no files; any exception, such as a missing folder, ends the wait, and the
        /// result is true either way.
        /// </summary>
        private bool WaitForLauncherFiles(IntPtr hWnd)
        {
            try
            {
                string tempDirectoryName = Directory.GetCurrentDirectory();

                while (true)
                {
                    System.Threading.Thread.Sleep(1000);

                    // EnumerateFiles without a search option counts only top-level files, so files
                    // in subfolders do not delay the exit.
                    if (Directory.EnumerateFiles(Path.Combine(tempDirectoryName, "bin")).Count() + Directory.EnumerateFiles(Path.Combine(tempDirectoryName, "Data")).Count() + Directory.EnumerateFiles(Path.Combine(tempDirectoryName, "com")).Count() + Directory.EnumerateFiles(Path.Combine(tempDirectoryName, "ErrorReport")).Count() == 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception) { }

            return true;
        }

        private bool loop_DoWork(IntPtr hWnd, BackgroundWorker bgWorker)
        {
            IntPtr hWndTotal = IntPtr.Zero;
            IntPtr hWndProgress = IntPtr.Zero;

            int nStep = 0;

            while (true)
            {
                // Gives up after 1000 tries of 10 ms, roughly ten seconds, if no progress bar
                // child appears.
                if (++nStep > 1000) return false;

                System.Threading.Thread.Sleep(10);
                hWndTotal = MJWin32.FindWindowEx(hWnd, IntPtr.Zero, "msctls_progress32", null);

                if (hWndTotal != IntPtr.Zero)
                {
                    break;
                }
            }

            // Searching after hWndTotal returns the next progress bar child. hWndTotal is the
            // first one found.
            hWndProgress = MJWin32.FindWindowEx(hWnd, hWndTotal, "msctls_progress32", null);

            MJWin32.RECT winProgress = new MJWin32.RECT();
            MJWin32.RECT winTotal = new MJWin32.RECT();

            // A width of 200 pixels becomes 200 / 4 = 50.
            int nDivider = 4;
            int nValuePercentage = 0;
            int nTotalPercentage = 0;
            int nCountPercentage = 0;
            int nCheckPercentage = 0;
            nStep = 0;

            while (true)
            {
                MJWin32.GetWindowRect(hWndProgress, ref winProgress);
                MJWin32.GetWindowRect(hWndTotal, ref winTotal);

                int nProgressWidth = winProgress.right - winProgress.left;
                int nTotalWidth = winTotal.right - winTotal.left;

                // At 410 pixels or more both bars count as complete and 100 is sent directly
                // instead of the divided width.
                if (nProgressWidth >= 410 && nTotalWidth >= 410)
                {
                    bgWorker.ReportProgress(100, DorbeRio.PROGRESS_SEPARATE.CURRENT_PERCENTAGE);
                    bgWorker.ReportProgress(100, DorbeRio.PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                    return true;
                }

                nTotalPercentage = DivideIfPositive(nTotalWidth, nDivider);
                nValuePercentage = DivideIfPositive(nProgressWidth, nDivider);

                // The current value is reported only when it changes, and any change also resets
                // the stall counter.
                if (nValuePercentage != nCountPercentage)
                {
                    nCountPercentage = nValuePercentage;
                    nStep = 0;
                    bgWorker.ReportProgress(nValuePercentage, DorbeRio.PROGRESS_SEPARATE.CURRENT_PERCENTAGE);
                }

                // A total value unchanged for more than 3000 rounds of at least 10 ms each, with
                // the current bar also still, ends the loop with false.
                if (nTotalPercentage == nCheckPercentage)
                {
                    if (++nStep > 3000) return false;
                }
                else
                {
                    nCheckPercentage = nTotalPercentage;
                    nStep = 0;
                    bgWorker.ReportProgress(nTotalPercentage, DorbeRio.PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                }

                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Integer division truncates, so 203 / 4 gives 50.
        /// </summary>
        private int DivideIfPositive(int value, int divisor)
        {
            // Zero and negative values are returned unchanged. divisor must not be zero.
            if (value > 0)
            {
                return (value / divisor);
            }
            return value;
        }

        /// <summary>
        /// These handlers have empty bodies, so attaching them has no effect.
        /// </summary>
        private void OnLauncherEvent(object sender, EventArgs e)
        {
        }

        private void OnPopupEvent(object sender, PopupEventArgs e)
        {
        }

        private void OnFormEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ProcessName carries no ".exe" suffix and is compared ignoring case; any exception while
        /// listing processes yields false.
        /// </summary>
        private bool IsProcessRunning(string s)
        {
            try
            {
                Process[] p = Process.GetProcesses();

                for (int j = 0; j < p.Length; j++)
                {
                    if (string.Equals(p[j].ProcessName, s, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception) { }

            return false;
        }


        private void OnFormClosingGuard(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while that process runs; otherwise the form closes normally.
            if (IsProcessRunning("Total Marine Blending Launcher"))
            {
                e.Cancel = true;
            }
        }

        public string getPicturePath(string sUrl)
        {
            string name = "";
            string param;
            try
            {
                CookieContainer cc = new CookieContainer();

                string sTemp = "";
                string sSplit;

                sTemp = Regex.Split(Regex.Split(sUrl, "www")[1], "/Action")[0];
                sSplit = Regex.Split(Regex.Split(sUrl, "www")[1], "/Action")[1];
                sUrl = "http://www" + sTemp + "/Config/VersionGateway.asmx/GetNxlFile?sFilePath=" + sSplit;

                HttpWebRequest http = (HttpWebRequest)HttpWebRequest.Create(new Uri(sUrl));

                http.Method = "Get";
                http.Timeout = 5000;
                http.ReadWriteTimeout = 5000;
                http.CookieContainer = cc;
                http.UserAgent = "text/xml; charset=utf-8";

                using (WebResponse response = http.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        param = reader.ReadToEnd();
                        // The reply carries the markup escaped, so the text between the first
                        // escaped Img open and close tags is taken.
                        param = Regex.Split(Regex.Split(param, "&lt;Img&gt;")[1], "&lt;/Img&gt;")[0];

                        // An unescaped Img element found past the start is removed, with every
                        // identical copy, so splitTag reads the next one; an element at index 0 is
                        // kept and read directly.
                        if (param.IndexOf("<Img>") > 0)
                        {
                            string sRemove = "<Img>" + Regex.Split(Regex.Split(param, "<Img>")[1], "</Img>")[0] + "</Img>";
                            param = param.Replace(sRemove, "");
                        }

                        name = splitTag(param, "Img");
                    }
                }
            }
            catch (Exception)
            {
                // A URL without "www" or "/Action", a network error or timeout, or missing tags
                // all end here with an empty string.
                name = "";
            }

            return name;
        }

        public string splitTag(string sTemp, string sSplit)
        {
            // The start skips the tag name plus 2 for the angle brackets. For example,
            // "<Img>a.png</Img>" gives startPos 5 and endPos 10, so the result is "a.png"; a
            // missing closing tag makes the length negative and Substring throws.
            int startPos = sTemp.IndexOf("<" + sSplit + ">") + sSplit.Length + 2;
            int endPos;

            endPos = sTemp.IndexOf("</" + sSplit + ">");

            return sTemp.Substring(startPos, endPos - startPos);
        }
    }
}
