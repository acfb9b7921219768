/*
 * Runs the caching proxy against local test servers and checks caching, concurrent fetches,
 * charset errors, the plugin tag added to pages, plugin serving, image suppression, plugin file
 * parsing, port release and the cache check at start. Each test gets its own Cache and Plugins
 * folders under temp, holding one valid plugin. The game server answers .png and .js paths with a
 * static body naming the path, and everything else with a titled HTML page. Start builds a
 * Listener on a free port over those folders and waits until it is alive; Dispose stops it and the
 * game server.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using gclient.Classes;
using gclient.HTTP;
using gclient.Properties;
using Xunit;

namespace gclient.Tests
{
    public class ListenerTests : TestBase
    {
        /// <summary>
        /// This is the one valid plugin: its source is served as test.js, and its greeting setting
        /// appears in global_params.js.
        /// </summary>
        private const string Plugin = @"<?xml version=""1.0"" encoding=""utf-8""?>
<plugin>
  <name>Test</name>
  <version>1.5</version>
  <creator>dev</creator>
  <enabled>True</enabled>
  <settings>
    <param name=""aflag"" type=""checkbox"" value=""1""/>
    <param name=""greeting"" type=""label_list"" value=""Моя карта""><item name=""a""/></param>
  </settings>
  <source><![CDATA[alert('Привет, карта');]]></source>
</plugin>";

        private readonly string cache;
        private readonly string plugins;
        private readonly int port = FreePort();
        private readonly TestServer game;
        private Listener listener;

        public ListenerTests()
        {
            cache = Path.Combine(temp, "Cache");
            plugins = Path.Combine(temp, "Plugins");
            Directory.CreateDirectory(cache);
            Directory.CreateDirectory(plugins);
            File.WriteAllText(Path.Combine(plugins, "test.xml"), Plugin);
            game = new TestServer(c =>
            {
                if (c.Request.Url.AbsolutePath.EndsWith(".png") || c.Request.Url.AbsolutePath.EndsWith(".js"))
                    TestServer.Send(c, "image/png", "static " + c.Request.Url.AbsolutePath, false);
                else
                    TestServer.Send(c, "text/html", "<html><head><title>page</title></head></html>", true);
            });
        }

        private Listener Start()
        {
            listener = new Listener("http://+", new PluginManager(plugins), port, cache);
            listener.Start();
            // Waiting for IsAlive keeps the first request from arriving before the listener
            // accepts connections.
            WaitFor(() => listener.IsAlive);
            return listener;
        }

        public override void Dispose()
        {
            if (listener != null) listener.Stop();
            game.Dispose();
            base.Dispose();
        }

        [Fact]
        public void A_static_file_is_fetched_once_and_then_answered_from_the_cache()
        {
            Start();
            string url = game.Url + "/img/a.png";

            Assert.Equal("static /img/a.png", GetThrough(port, url).Item2);
            // Cached counts bytes served from the cache: 0 after the first fetch, then 17, the
            // length of "static /img/a.png", after the second.
            Assert.Equal(0, listener.Cached);
            Assert.Equal("static /img/a.png", GetThrough(port, url).Item2);

            // A single request at the game server shows that the second answer came from the
            // cache.
            Assert.Equal(1, game.Requests);
            Assert.Equal("static /img/a.png".Length, listener.Cached);
            Assert.True(listener.Loaded > 0);
        }

        [Fact]
        public void Two_requests_for_the_same_new_file_at_once_both_get_it()
        {
            Start();
            string url = null;
            using (TestServer slow = new TestServer(c =>
            {
                // The first answer waits until the proxy has sent on the second request too.
                SpinWait.SpinUntil(() => listener.Sended >= 2 * url.Length, 10000);
                TestServer.Send(c, "image/png", "static", false);
            }))
            {
                // url is set before either request starts, because the server's wait reads it
                // through the closure; that wait holds until Sended reaches twice the URL's
                // length, one URL per forwarded request, and gives up after ten seconds.
                url = slow.Url + "/img/c.png";
                Task<Tuple<int, string>> first = Task.Run(() => GetThrough(port, url));
                Task<Tuple<int, string>> second = Task.Run(() => GetThrough(port, url));

                Assert.Equal(Tuple.Create(200, "static"), first.Result);
                Assert.Equal(Tuple.Create(200, "static"), second.Result);
                // A third fetch, after both, is answered from the cache, so the server still
                // counts only the two concurrent requests.
                Assert.Equal("static", GetThrough(port, url).Item2);
                Assert.Equal(2, slow.Requests);
            }
        }

        [Fact]
        public void A_page_in_an_unknown_charset_is_answered_with_an_error()
        {
            Start();
            using (TestServer odd = new TestServer(c => TestServer.Send(c, "text/html; charset=x-unknown", "<html></html>", true)))
                // More times than the two connections that the proxy keeps to one host.
                for (int i = 0; i < 3; i++)
                    Assert.Equal(500, GetThrough(port, odd.Url + "/index.html").Item1);
        }

        [Fact]
        public void A_page_without_length_gets_the_plugin_script_html_always_and_cgi_only_with_plugins_on()
        {
            Start();
            const string tag = "<SCRIPT src='http://plugins/plugins.js'";

            Settings.Default.use_plugins = false;
            // Pages outside cgi-bin get the plugin loader tag even with plugins off.
            Assert.Contains(tag, GetThrough(port, game.Url + "/index.html").Item2);
            Assert.DoesNotContain(tag, GetThrough(port, game.Url + "/cgi-bin/main.cgi").Item2);
            Settings.Default.use_plugins = true;
            // Only cgi pages depend on use_plugins, and the same running proxy changes its answer,
            // so the setting is read per request.
            Assert.Contains(tag, GetThrough(port, game.Url + "/cgi-bin/main.cgi").Item2);
        }

        /// <summary>
        /// The Cyrillic comes through in UTF-8 only when the test command gives Mono the locale.
        /// </summary>
        [Fact]
        public void The_plugins_are_served_from_their_files_in_UTF8_and_an_unknown_plugin_address_is_404()
        {
            Start();

            Tuple<int, string> start = GetThrough(port, "http://plugins/plugins.js");
            Assert.Equal(200, start.Item1);
            Assert.Contains("script.src = 'http://plugins/test.js';", start.Item2);
            // A setting without items before a label_list one keeps the variable.
            Assert.Contains("var greeting = 'Моя карта';", GetThrough(port, "http://plugins/global_params.js").Item2);
            Assert.Equal("alert('Привет, карта');", GetThrough(port, "http://plugins/test.js").Item2);
            Assert.Equal(404, GetThrough(port, "http://plugins/none.js").Item1);
        }

        [Fact]
        public void With_no_images_an_image_is_answered_with_one_byte_without_asking_the_game()
        {
            Settings.Default.no_images = true;
            Start();

            Assert.Equal(1, GetThrough(port, game.Url + "/img/b.png").Item2.Length);
            Assert.Equal(0, game.Requests);
        }

        [Fact]
        public void A_malformed_plugin_file_is_skipped_and_the_rest_are_kept()
        {
            // Two files that must not count: an XML plugin whose enabled value is not a boolean,
            // and a plain text file.
            File.WriteAllText(Path.Combine(plugins, "broken.xml"), "<plugin><name>x</name><enabled>maybe</enabled></plugin>");
            File.WriteAllText(Path.Combine(plugins, "readme.txt"), "not a plugin");

            var list = new PluginManager(plugins).GetPluginList();

            Assert.Equal(1, list.Count);
            // Plugins are keyed by the address their script is served at.
            _plugin_info info = (_plugin_info)list["http://plugins/test.js"];
            Assert.Equal("Test", info._name);
            // The version text 1.5 is read as a number.
            Assert.Equal(1.5, info._version);
        }

        [Fact]
        public void Stopping_the_proxy_frees_its_port_for_the_next_one()
        {
            Listener first = Start();
            first.Stop();
            // The second Start binds the same port, which works only after Stop has released it.
            Assert.False(first.IsAlive);

            Start();
            Assert.Equal(200, GetThrough(port, "http://plugins/plugins.js").Item1);
        }

        [Fact]
        public void The_cache_check_at_start_removes_cached_scripts_and_keeps_images()
        {
            string dir = Path.Combine(cache, "127.0.0.1", "js");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "game.js"), "old");
            File.WriteAllText(Path.Combine(dir, "map.png"), "image");
            // The listener is handed to Program.pserver and cleared from the field, so Dispose
            // does not call Stop on it.
            Program.pserver = Start();
            listener = null;

            // The check runs when the dialog is shown, and the assertions follow its return.
            new mdl_validation().ShowDialog();

            Assert.False(File.Exists(Path.Combine(dir, "game.js")));
            Assert.True(File.Exists(Path.Combine(dir, "map.png")));
        }
    }
}
