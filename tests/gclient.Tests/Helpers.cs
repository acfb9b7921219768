using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using gclient.Properties;
using Skybound.Gecko;
using Xunit;

// The windows, the settings and the proxy's tables are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gclient.Tests
{
    /// <summary>
    /// Every test starts from the default settings, as the users' Russian Windows ran them, with
    /// the update check off and the start page on a closed local port.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "gclient-test-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Settings.Default.Reset();
            Settings.Default.search_client_update = false;
            Settings.Default.main_page = "http://127.0.0.1:" + FreePort() + "/";
            GeckoPreferences.User["network.proxy.type"] = 0;
            Directory.CreateDirectory(temp);
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is mdl_debug)).ToList())
                f.Dispose();
            if (Program.pserver != null)
                Program.pserver.Stop();
            Program.pserver = null;
            Settings.Default.Reset();
            Directory.Delete(temp, true);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Runs the UI thread's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action on the modal window, a message box included, once it is open.
        /// </summary>
        public static void WhenModal(Action<Form> action)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null) return;
                t.Dispose();
                action(modal);
            };
            t.Start();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// A GET through the proxy on port; the status and the body.
        /// </summary>
        public static Tuple<int, string> GetThrough(int port, string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = new Through(port);
            request.KeepAlive = false;
            request.Timeout = request.ReadWriteTimeout = 10000;
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return Tuple.Create((int)response.StatusCode, sr.ReadToEnd());
        }

        /// <summary>
        /// The proxy for every address: a WebProxy under Mono sends the loopback direct.
        /// </summary>
        private class Through : IWebProxy
        {
            private readonly int port;

            public Through(int port)
            {
                this.port = port;
            }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return new Uri("http://127.0.0.1:" + port);
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The game's host: an HTTP server on 127.0.0.1 that counts the requests it answers.
    /// </summary>
    public class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        public int Requests;

        public TestServer(Action<HttpListenerContext> handle)
        {
            int port = TestBase.FreePort();
            Url = "http://127.0.0.1:" + port;
            // Every host name, so that it also answers as the proxy for the game's named hosts.
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Thread t = new Thread(delegate()
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); }
                    catch (Exception) { return; }
                    Interlocked.Increment(ref Requests);
                    try { handle(c); }
                    catch (Exception) { }
                    c.Response.Close();
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// A chunked answer has no Content-Length, as the game's pages came.
        /// </summary>
        public static void Send(HttpListenerContext c, string contentType, string body, bool chunked)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            c.Response.ContentType = contentType;
            if (chunked) c.Response.SendChunked = true;
            else c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public static TestServer Page(string title)
        {
            return new TestServer(c => Send(c, "text/html; charset=utf-8", "<html><head><title>" + title + "</title></head><body></body></html>", true));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
