// Stand-in for the browser engine that Mono's WebBrowser lacks on Debian: it fetches pages and
// reads elements by id, with no script and no drawing. Go fetches the page off the UI thread, then
// raises LoadStarted, LoadCommited and LoadFinished on the UI thread; a failed fetch still
// completes, with an empty document. Every other member does nothing.
using System;
using System.Net;
using System.Text;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private SynchronizationContext uiContext;
        private Node document;
        private int navigation;

        public bool Initialized { get; private set; }
        public IWindow Window => null;
        public IDocument Document => document;
        public bool Offline { get => false; set { } }
        public INavigation Navigation => this;

        public bool Load(IntPtr handle, int width, int height)
        {
            uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
            Initialized = true;
            return true;
        }

        // WebClient's async download: Mono's blocking one, run from a few threads at once, held
        // the requests back for seconds before sending them.
        public void Go(string url)
        {
            int current = ++navigation;
            var client = new WebClient { Encoding = Encoding.UTF8 };
            client.DownloadStringCompleted += (sender, e) =>
            {
                client.Dispose();
                string html = e.Error == null ? e.Result : string.Empty;
                uiContext.Post(delegate { Finish(current, url, html); }, null);
            };
            client.DownloadStringAsync(new Uri(url));
        }

        public void Go(string url, LoadFlags flags) => Go(url);

        // Only the latest navigation completes; one overtaken by a newer Go is dropped.
        private void Finish(int current, string url, string html)
        {
            if (current != navigation)
                return;
            document = new Node(url, html);
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, string.Empty));
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void ExecuteScript(string script) { }

        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public int HistoryCount => 0;
        public bool Back() => false;
        public bool Forward() => false;
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }

        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event NodeEventHandler MouseDoubleClick { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event AlertEventHandler Alert { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add { } remove { } }
    }
}
