// Stands in for the GeckoFX 1.9 browser library (Skybound.Gecko): a control that loads pages
// over HTTP, the way the engine would, and draws their address and title. It has no script
// engine and no page rendering.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Skybound.Gecko
{
    public delegate void GeckoCreateWindowEventHandler(object sender, GeckoCreateWindowEventArgs e);
    public delegate void GeckoProgressEventHandler(object sender, GeckoProgressEventArgs e);
    public delegate void GeckoDomKeyEventHandler(object sender, GeckoDomKeyEventArgs e);

    public class GeckoCreateWindowEventArgs : EventArgs
    {
        /// <summary>
        /// The browser that the new window's page is loaded into.
        /// </summary>
        public GeckoWebBrowser WebBrowser { get; set; }
    }

    public class GeckoProgressEventArgs : EventArgs
    {
        public GeckoProgressEventArgs(int currentProgress, int maximumProgress)
        {
            CurrentProgress = currentProgress;
            MaximumProgress = maximumProgress;
        }

        public int CurrentProgress { get; private set; }
        public int MaximumProgress { get; private set; }
    }

    public class GeckoDomKeyEventArgs : EventArgs
    {
        public GeckoDomKeyEventArgs(uint keyCode, bool ctrlKey)
        {
            KeyCode = keyCode;
            CtrlKey = ctrlKey;
        }

        public uint KeyCode { get; private set; }
        public bool CtrlKey { get; private set; }
    }

    /// <summary>
    /// Text holds the last address given to Navigate, "javascript:" ones included.
    /// </summary>
    public class GeckoWebBrowser : Control
    {
        private Uri url;
        private string documentTitle = "";

        public event GeckoCreateWindowEventHandler CreateWindow;
        public event EventHandler DocumentTitleChanged;
        public event GeckoProgressEventHandler ProgressChanged;
        public event GeckoDomKeyEventHandler DomKeyUp;

        public GeckoWebBrowser()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public Uri Url
        {
            get { return url; }
        }

        public string DocumentTitle
        {
            get { return documentTitle; }
        }

        /// <summary>
        /// Loads the address on a worker thread, so the UI thread stays free while the page comes
        /// in; the result is applied on the UI thread.
        /// </summary>
        public void Navigate(string address)
        {
            Text = address;
            Invalidate();
            if (address.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return;
            ThreadPool.QueueUserWorkItem(delegate { Load(address); });
        }

        public void Reload()
        {
            if (url != null)
                Navigate(url.AbsoluteUri);
        }

        private void Load(string address)
        {
            string page;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                // Type 1 is the manual proxy of network.proxy.http; any other type goes direct.
                if (Convert.ToInt32(GeckoPreferences.User["network.proxy.type"]) == 1)
                    request.Proxy = new ManualProxy((string)GeckoPreferences.User["network.proxy.http"],
                                                    Convert.ToInt32(GeckoPreferences.User["network.proxy.http_port"]));
                else
                    request.Proxy = null;
                using (WebResponse response = request.GetResponse())
                    page = Read(response);
            }
            catch (Exception e)
            {
                // An error page with a body is shown like any other page.
                page = "<title>" + e.Message + "</title>";
                WebException we = e as WebException;
                try
                {
                    if (we != null && we.Response != null)
                        page = Read(we.Response);
                }
                catch (Exception)
                {
                }
            }

            Match title = Regex.Match(page, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            MethodInvoker done = delegate
            {
                url = new Uri(address);
                documentTitle = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : "";
                Invalidate();
                if (ProgressChanged != null)
                    ProgressChanged(this, new GeckoProgressEventArgs(page.Length, page.Length));
                if (DocumentTitleChanged != null)
                    DocumentTitleChanged(this, EventArgs.Empty);
            };
            if (IsDisposed)
                return;
            if (IsHandleCreated)
                BeginInvoke(done);
            else
                done();
        }

        private static string Read(WebResponse response)
        {
            Encoding encoding = Encoding.UTF8;
            try
            {
                string charset = ((HttpWebResponse)response).CharacterSet;
                if (!string.IsNullOrEmpty(charset))
                    encoding = Encoding.GetEncoding(charset);
            }
            catch (ArgumentException)
            {
            }
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// The manual proxy. Program empties network.proxy.no_proxies_on, so no host bypasses it, the
        /// loopback included, which a WebProxy under Mono would send direct.
        /// </summary>
        private class ManualProxy : IWebProxy
        {
            private readonly Uri address;

            public ManualProxy(string host, int port)
            {
                address = new Uri("http://" + host + ":" + port);
            }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return address;
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, documentTitle + "\n" + Text, Font, ClientRectangle, ForeColor,
                                  TextFormatFlags.WordBreak);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (DomKeyUp != null)
                DomKeyUp(this, new GeckoDomKeyEventArgs((uint)e.KeyCode, e.Control));
        }
    }
}
