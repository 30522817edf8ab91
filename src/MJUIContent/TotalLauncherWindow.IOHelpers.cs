/*
 * Static forwarding helpers for the launcher window. Most take their arguments as object, cast
 * them to the concrete type, and make a single framework call or property get or set, returning
 * the result as object or as a value type. They cover server info fields, thread pool queueing,
 * wait handles, media playback, starting, waiting on and killing processes, zip decoding, screen
 * bounds, string operations, HTTP requests and responses, stream reads and writes, and
 * directories. A caller must pass the exact expected type, because a wrong one throws
 * InvalidCastException at the cast.
 */
using CyleDor.Connector;
using CyleDor.DorbeRio.Controls;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons;
using CyleDor.MJFileInfo;
using CyleDor.MJIO;
using CyleDor.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using MediaPlayer;
using System.Text.RegularExpressions;

namespace CyleDor.MJUIContent
{
	/// <summary>
	/// 런처 에서 모든 처리를 하기 위해 만들어진 윈도우
	/// </summary>
	public partial class TotalLauncherWindow : MJAlphaBlendingForm
	{

        internal static Color GetNoticeColor(object b)
        {
            return ((MJServerInfo)b).NoticeColor;
        }

        internal static object GetNotice(object b)
        {
            return ((MJServerInfo)b).Notice;
        }

        /// <summary>
        /// b must be a WaitCallback delegate, and c is handed to it as its state argument when a
        /// pool thread runs it.
        /// </summary>
        internal static bool QueueWorkItem(object b, object c)
        {
            return ThreadPool.QueueUserWorkItem((WaitCallback)b, c);
        }

        /// <summary>
        /// Set releases the threads waiting on the handle and returns true when signalling
        /// succeeded.
        /// </summary>
        internal static bool SignalEvent(object b)
        {
            return ((EventWaitHandle)b).Set();
        }

        internal static void PlayMedia(object b)
        {
            ((MediaPlayerClass)b).Play();
        }

        internal static void SetMediaVolume(object b, int c)
        {
            ((MediaPlayerClass)b).Volume = c;
        }

        internal static void SetMediaFileName(object b, object c)
        {
            ((MediaPlayerClass)b).FileName = (string)c;
        }

        internal static void SetProcessArguments(object b, object c)
        {
            ((ProcessStartInfo)b).Arguments = (string)c;
        }

        /// <summary>
        /// Process.Start returns null when no new process resource is started, so callers of the
        /// returned object need to allow for null.
        /// </summary>
        internal static object StartProcessFromInfo(object b)
        {
            return Process.Start((ProcessStartInfo)b);
        }

        internal static object GetPatch(object b)
        {
            return ((MJServerInfo)b).Patch;
        }

        internal static void SetZipFileInfo(object b, object c)
        {
            ((MJZipDecoder)b).fInfo = (MJFileInfo.MJFileInfo)c;
        }

        /// <summary>
        /// Passes back the bool returned by decodeSync on the decoder in b, unchanged.
        /// </summary>
        internal static bool DecodeZip(object b)
        {
            return ((MJZipDecoder)b).decodeSync();
        }

        internal static void WaitForProcessExit(object b)
        {
            ((Process)b).WaitForExit();
        }

        /// <summary>
        /// MainWindowHandle is IntPtr.Zero while the process has no main window, which is why a
        /// comparison helper for handles exists below.
        /// </summary>
        internal static IntPtr GetMainWindowHandle(object b)
        {
            return ((Process)b).MainWindowHandle;
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        internal static Rectangle GetScreenBounds(object b)
        {
            return ((Screen)b).Bounds;
        }

        /// <summary>
        /// Waits with no time limit until the process's message loop is idle, and throws
        /// InvalidOperationException for a process without a graphical interface.
        /// </summary>
        internal static bool WaitProcessInputIdle(object b)
        {
            return ((Process)b).WaitForInputIdle();
        }

        internal static void KillProcess(object b)
        {
            ((Process)b).Kill();
        }

        internal static bool AreHandlesEqual(IntPtr b, IntPtr c)
        {
            return b == c;
        }

        /// <summary>
        /// A null operand is treated as empty, so "a" plus null gives "a".
        /// </summary>
        internal static object ConcatStrings(object b, object c)
        {
            return (string)b + (string)c;
        }

        internal static object GetAllProcesses()
        {
            return Process.GetProcesses();
        }

        internal static object GetProcessName(object b)
        {
            return ((Process)b).ProcessName;
        }

        /// <summary>
        /// A null b throws NullReferenceException, while a null c simply compares unequal.
        /// </summary>
        internal static bool EqualsWithComparison(object b, object c, StringComparison e)
        {
            return ((string)b).Equals((string)c, e);
        }

        internal static void SetCancelRequested(object b, bool c)
        {
            ((CancelEventArgs)b).Cancel = c;
        }

        /// <summary>
        /// Splits b using c as a regular expression pattern, so "a1b2c" with "\d" gives the three
        /// parts "a", "b" and "c".
        /// </summary>
        internal static object SplitByRegex(object b, object c)
        {
            return Regex.Split((string)b, (string)c);
        }

        internal static object ConcatAll(object b)
        {
            return string.Concat((string[])b);
        }

        /// <summary>
        /// The concrete request type depends on the URI scheme, and the HttpWebRequest casts in the
        /// setters below only work for http or https addresses.
        /// </summary>
        internal static object CreateWebRequest(object b)
        {
            return WebRequest.Create((string)b);
        }

        internal static void SetRequestMethod(object b, object c)
        {
            ((WebRequest)b).Method = (string)c;
        }

        /// <summary>
        /// The timeout is in milliseconds.
        /// </summary>
        internal static void SetRequestTimeout(object b, int c)
        {
            ((WebRequest)b).Timeout = c;
        }

        internal static void SetReadWriteTimeout(object b, int c)
        {
            ((HttpWebRequest)b).ReadWriteTimeout = c;
        }

        internal static void SetCookieContainer(object b, object c)
        {
            ((HttpWebRequest)b).CookieContainer = (CookieContainer)c;
        }

        internal static void SetUserAgent(object b, object c)
        {
            ((HttpWebRequest)b).UserAgent = (string)c;
        }

        internal static object GetWebResponse(object b)
        {
            return ((WebRequest)b).GetResponse();
        }

        internal static object ReadResponseStream(object b)
        {
            return ((WebResponse)b).GetResponseStream();
        }

        internal static object ReadTextToEnd(object b)
        {
            return ((TextReader)b).ReadToEnd();
        }

        /// <summary>
        /// Returns -1 when c is absent, and the search is culture-sensitive, so "abc" with "c"
        /// gives 2.
        /// </summary>
        internal static int IndexOfText(object b, object c)
        {
            return ((string)b).IndexOf((string)c);
        }

        internal static object ConcatThree(object b, object c, object e)
        {
            return (string)b + (string)c + (string)e;
        }

        internal static object ReplaceText(object b, object c, object e)
        {
            return ((string)b).Replace((string)c, (string)e);
        }

        internal static int GetStringLength(object b)
        {
            return ((string)b).Length;
        }

        /// <summary>
        /// c is the start index and e is the length, so "launcher" with 0 and 5 gives "launc"; a
        /// range past the end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringRange(object b, int c, int e)
        {
            return ((string)b).Substring(c, e);
        }

        /// <summary>
        /// The == operator compares contents, not references, and two nulls count as equal.
        /// </summary>
        internal static bool AreStringsEqual(object b, object c)
        {
            return (string)b == (string)c;
        }

        /// <summary>
        /// Exists reflects the state cached when the FileSystemInfo was created or last refreshed.
        /// </summary>
        internal static bool CheckPathExists(object b)
        {
            return ((FileSystemInfo)b).Exists;
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the returned image is disposed.
        /// </summary>
        internal static object LoadImageFile(object b)
        {
            return Image.FromFile((string)b);
        }

        internal static void ApplyGifSettings(object b)
        {
            ((DorbeRioGIF)b).doSet();
        }

        internal static void SetKeepAlive(object b, bool c)
        {
            ((HttpWebRequest)b).KeepAlive = c;
        }

        internal static object GetContentType(object b)
        {
            return ((WebResponse)b).ContentType;
        }

        internal static bool StartsWithComparison(object b, object c, StringComparison e)
        {
            return ((string)b).StartsWith((string)c, e);
        }

        internal static HttpStatusCode GetStatusCode(object b)
        {
            return ((HttpWebResponse)b).StatusCode;
        }

        /// <summary>
        /// File.OpenWrite opens an existing file without truncating it, so bytes beyond the newly
        /// written length remain.
        /// </summary>
        internal static object OpenWriteFile(object b)
        {
            return File.OpenWrite((string)b);
        }

        /// <summary>
        /// Returns how many bytes were actually read, which can be fewer than i, and 0 at the end
        /// of the stream, so copying needs a loop.
        /// </summary>
        internal static int ReadStreamBytes(object b, object c, int e, int i)
        {
            return ((Stream)b).Read((byte[])c, e, i);
        }

        internal static void WriteStreamBytes(object b, object c, int e, int i)
        {
            ((Stream)b).Write((byte[])c, e, i);
        }

        internal static object GetExceptionMessage(object b)
        {
            return ((Exception)b).Message;
        }

        /// <summary>
        /// Used with SubstringFrom to cut out a file name: in "a/b/c.zip", '/' is found at 3, and
        /// SubstringFrom with 4 gives "c.zip".
        /// </summary>
        internal static int LastIndexOfChar(object b, char c)
        {
            return ((string)b).LastIndexOf(c);
        }

        internal static object SubstringFrom(object b, int c)
        {
            return ((string)b).Substring(c);
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object b)
        {
            return ((string)b).ToLower();
        }

        internal static bool DirectoryExists(object b)
        {
            return Directory.Exists((string)b);
        }

        /// <summary>
        /// Creates any missing parent directories as well, and does nothing if the directory
        /// already exists.
        /// </summary>
        internal static object CreateDirectoryAt(object b)
        {
            return Directory.CreateDirectory((string)b);
        }

        internal static object StartProcessByPath(object b)
        {
            return Process.Start((string)b);
        }
	}
}
