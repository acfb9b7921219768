/*
 * Drives the main window end to end: page loading through the caching proxy, hotkey dispatch, the
 * battle timer, traffic sizes, update records and the update notice, closing, plugin reload, the
 * request log, the tray and menu commands. Open creates and shows a window. StartProxy starts the
 * proxy on a free port with temp as its cache and points Gecko at it. Press sends a key-up to the
 * browser after clearing its Text, so a handled hotkey leaves a javascript: address there and an
 * ignored one leaves it empty. WindowContext routes posted callbacks to one window's thread, so
 * checks that run in the background can report back during a test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using gclient.Classes;
using gclient.Properties;
using Skybound.Gecko;
using Xunit;

namespace gclient.Tests
{
    public class MainWindowTests : TestBase
    {
        private _main Open()
        {
            _main main = new _main();
            main.Show();
            return main;
        }

        /// <summary>
        /// The proxy as Program.Main starts it with use_cache on, and the browser pointed at it.
        /// </summary>
        private void StartProxy()
        {
            // The port is kept in the setting so that GetThrough and the browser's proxy port use
            // the same number.
            Settings.Default.cache_port = FreePort();
            // The listener is built on Program._plugins, the shared plugin manager, with temp as
            // the cache folder.
            Program.pserver = new gclient.HTTP.Listener("http://+", Program._plugins, Settings.Default.cache_port, temp);
            Program.pserver.Start();
            WaitFor(() => Program.pserver.IsAlive);
            GeckoPreferences.User["network.proxy.http"] = "127.0.0.1";
            GeckoPreferences.User["network.proxy.http_port"] = Settings.Default.cache_port;
            // Type 1 selects the manual proxy given by the two preferences above.
            GeckoPreferences.User["network.proxy.type"] = 1;
        }

        /// <summary>
        /// The check reports back through the UI thread's context, as under Application.Run. Mono's
        /// WindowsFormsSynchronizationContext posts through a control of the thread that made the
        /// process's first window, and xunit runs each test on any of its threads, so this one
        /// posts to the main window itself.
        /// </summary>
        private class WindowContext : SynchronizationContext
        {
            private readonly Control window;

            public WindowContext(Control window)
            {
                this.window = window;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // BeginInvoke queues the callback on the window's thread and returns at once, as
                // Post requires.
                window.BeginInvoke(d, state);
            }
        }

        private static void Press(_main main, Keys key, bool ctrl)
        {
            // The address is cleared so that the check after each press sees only what that press
            // wrote.
            main.explorer.Text = "";
            // These are the key code and Ctrl state of the simulated key-up.
            Call(main, "explorer_DomKeyUp", main.explorer, new GeckoDomKeyEventArgs((uint)key, ctrl));
        }

        [Fact]
        public void The_main_page_loads_through_the_caching_proxy_and_the_caption_and_counters_follow()
        {
            using (TestServer game = TestServer.Page("Мир игры"))
            {
                Settings.Default.main_page = game.Url + "/cgi-bin/index.cgi";
                StartProxy();

                _main main = Open();
                // The caption follows the page title, so it changes only after the page has come
                // through the proxy.
                WaitFor(() => main.Text == "Мир игры");

                Assert.Equal(game.Url + "/cgi-bin/index.cgi", main.explorer.Url.AbsoluteUri);
                Assert.StartsWith("Загружено: ", Field<ToolStripStatusLabel>(main, "_loaded").Text);
                Assert.StartsWith("Отправлено: ", Field<ToolStripStatusLabel>(main, "_sended").Text);
                // The counters must be on the status strip itself, not only created.
                Assert.Same(Field<StatusStrip>(main, "statusStrip1"), Field<ToolStripItem>(main, "_loaded").Owner);
            }
        }

        [Fact]
        public void Ctrl_and_a_hotkey_send_the_browser_to_its_action_and_the_earlier_action_wins_a_shared_key()
        {
            _main main = Open();

            Press(main, Keys.D1, true);
            // With default settings Ctrl+1 is the first physical action and Ctrl+F3 the third
            // magical one.
            Assert.Equal("javascript: __hotkey_action_add_phys(1);", main.explorer.Text);
            Press(main, Keys.F3, true);
            Assert.Equal("javascript: __hotkey_action_add_magic(3);", main.explorer.Text);
            // Without Ctrl the same key is ignored.
            Press(main, Keys.D1, false);
            Assert.Equal("", main.explorer.Text);

            Settings.Default.phys_action_2 = Keys.D1;
            Settings.Default.hotkey_refresh = Keys.D1;
            // getHotKeys rereads the settings, as OK in the options dialog does; D1 is now bound
            // to three actions and the first physical one still wins.
            main.getHotKeys();
            Press(main, Keys.D1, true);
            Assert.Equal("javascript: __hotkey_action_add_phys(1);", main.explorer.Text);
        }

        [Fact]
        public void The_hotkeys_switch_in_the_menu_turns_dispatch_off_and_on_and_is_saved()
        {
            _main main = Open();
            ToolStripDropDownButton menu = Field<ToolStripDropDownButton>(main, "toolStripDropDownButton1");
            ToolStripMenuItem hotkeys = (ToolStripMenuItem)menu.DropDownItems.Find("usehotkeysToolStripMenuItem", false)[0];
            // The item starts checked, matching use_hotkeys on by default.
            Assert.True(hotkeys.Checked);

            hotkeys.PerformClick();
            Assert.False(Settings.Default.use_hotkeys);
            // Reload rereads the stored file, so a false value here shows the click also saved the
            // change.
            Settings.Default.Reload();
            Assert.False(Settings.Default.use_hotkeys);
            // With dispatch off, even Ctrl+1 leaves the browser's address untouched.
            Press(main, Keys.D1, true);
            Assert.Equal("", main.explorer.Text);

            hotkeys.PerformClick();
            Press(main, Keys.D1, true);
            Assert.Equal("javascript: __hotkey_action_add_phys(1);", main.explorer.Text);
        }

        [Fact]
        public void The_timer_takes_its_time_from_the_page_title_and_ends_on_zero()
        {
            using (TestServer game = TestServer.Page("Бой 02:05 (5 шт)"))
            {
                Settings.Default.main_page = game.Url + "/";
                _main main = Open();
                WaitFor(() => main.explorer.DocumentTitle == "Бой 02:05 (5 шт)");
                ToolStripStatusLabel timer = Field<ToolStripStatusLabel>(main, "toolStripStatusTimer");

                // The title's 02:05 is read as 2 × 60 + 5 = 125 seconds, and the text in
                // parentheses names the timer.
                main.ProcedureTimer();
                Assert.Equal(125, main.mTimerStart);
                Assert.Equal("5 шт", Field<ToolStripStatusLabel>(main, "toolStripsNameTimer").Text);
                Assert.True(main.TimerGo.Enabled);

                // Each TimerGoVoid call is one tick, shown as remaining minutes and two-digit
                // seconds; the first still shows the full 2:05.
                main.TimerGoVoid();
                Assert.Equal("Осталось: 2 мин 05 с ", timer.Text);
                // Ticks are driven by hand until the timer disables itself at zero.
                while (main.TimerGo.Enabled)
                    main.TimerGoVoid();
                Assert.Equal("Осталось: 0 мин 00 с ", timer.Text);

                // A click on the finished timer turns it back to its start.
                main.ProcedureTimer();
                Assert.Equal("Включить таймер", timer.Text);
            }
        }

        [Fact]
        public void Without_a_time_in_the_title_the_timer_asks_for_minutes_and_an_empty_box_starts_nothing()
        {
            using (TestServer game = TestServer.Page("Бой (5 шт)"))
            {
                Settings.Default.main_page = game.Url + "/";
                _main main = Open();
                WaitFor(() => main.explorer.DocumentTitle == "Бой (5 шт)");
                ToolStripStatusLabel timer = Field<ToolStripStatusLabel>(main, "toolStripStatusTimer");
                TextBox minutes = Field<TextBox>(main, "textBoxTimer");

                // With no time in the title, the first click asks for minutes.
                main.ProcedureTimer();
                Assert.Equal("Введите количество минут", timer.Text);

                // An empty minutes box starts nothing.
                main.ProcedureTimer();
                Assert.False(main.TimerGo.Enabled);

                minutes.Text = "5";
                // Five minutes becomes 5 × 60 = 300 seconds.
                main.ProcedureTimer();
                Assert.Equal(300, main.mTimerStart);
                Assert.True(main.TimerGo.Enabled);
            }
        }

        [Fact]
        public void Traffic_is_named_in_its_unit_with_six_characters_at_most()
        {
            _main main = new _main();
            // The unit changes at each power of 1024, and the number is cut, not rounded, to six
            // characters. So 1500 / 1024 = 1.46484375 shows as 1,4648, and int.MaxValue / 1024³ =
            // 1.99999999907 shows as 1,9999 rather than 2.
            Assert.Equal("1023 байт", main.getSpeedName(1023));
            Assert.Equal("1,4648 КБ", main.getSpeedName(1500));
            Assert.Equal("3 МБ", main.getSpeedName(3 * 1048576));
            Assert.Equal("1,9999 ГБ", main.getSpeedName(int.MaxValue));
        }

        [Fact]
        public void An_update_record_is_read_and_a_broken_one_gives_none()
        {
            string good = Path.Combine(temp, "version.xml");
            File.WriteAllText(good, "<?xml version=\"1.0\"?><versions><build id=\"7\"><version>1.2</version>" +
                "<path>http://download.example/dstorage/</path><file>setup.exe</file><changelog>changes.txt</changelog></build></versions>");
            string broken = Path.Combine(temp, "broken.xml");
            File.WriteAllText(broken, "<versions><build id=\"x\">");

            // url and changelog are the record's path with the file or changelog name appended;
            // the build id 7 comes from the attribute.
            gclient.Classes.Version v = new Repozitary(good).GetVersion();
            Assert.Equal(7, v.build);
            Assert.Equal("1.2", v.version);
            Assert.Equal("http://download.example/dstorage/setup.exe", v.url);
            Assert.Equal("http://download.example/dstorage/changes.txt", v.changelog);
            // A cut-off document with a non-numeric id gives null rather than an exception.
            Assert.Null(new Repozitary(broken).GetVersion());
        }

        [Fact]
        public void A_newer_build_on_the_update_server_shows_the_notice_and_the_update_window_its_changelog()
        {
            // The server answers the record at /dstorage/version.xml and the changelog text at
            // every other path.
            using (TestServer updates = new TestServer(c => TestServer.Send(c, "text/plain; charset=utf-8",
                c.Request.Url.AbsolutePath == "/dstorage/version.xml"
                    ? "<?xml version=\"1.0\"?><versions><build id=\"7\"><version>1.2</version><path>http://download.example/dstorage/</path>" +
                      "<file>setup.exe</file><changelog>changes.txt</changelog></build></versions>"
                    : "Исправлен картограф", false)))
            {
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                SynchronizationContext context = SynchronizationContext.Current;
                // The test server becomes the proxy for WebRequest, so the update check and the
                // changelog download reach it whatever host they name.
                WebRequest.DefaultWebProxy = new WebProxy(updates.Url);
                try
                {
                    Settings.Default.search_client_update = true;
                    _main main = new _main();
                    // The context is installed before Show, so the check's result, posted through
                    // the current context, runs on this window's thread.
                    SynchronizationContext.SetSynchronizationContext(new WindowContext(main));
                    main.Show();
                    ToolStripItem notice = Field<ToolStripItem>(main, "lb_update");
                    // The notice appears once the check has found a build to offer.
                    WaitFor(() => notice.Available);
                    Assert.Same(Field<StatusStrip>(main, "statusStrip1"), notice.Owner);

                    string version = null, changelog = null;
                    // The handler is set before the click, because the update window is modal and
                    // the click returns only after it closes.
                    WhenModal(window =>
                    {
                        version = Field<Label>(window, "lb_version").Text;
                        changelog = Field<TextBox>(window, "tb_changelog").Text;
                        window.Close();
                    });
                    notice.PerformClick();

                    Assert.Equal("Версия: 1.2", version);
                    Assert.Equal("Исправлен картограф", changelog);
                }
                finally
                {
                    // Both globals are put back even if an assertion fails, so later tests use the
                    // normal proxy and context.
                    WebRequest.DefaultWebProxy = proxy;
                    SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }

        [Fact]
        public void Closing_with_yes_saves_the_place_and_size_and_removes_the_cookies()
        {
            StartProxy();
            Settings.Default.clear_cookies_on_exit = true;
            // An empty cookies.sqlite in the profile folder gives the cleanup on exit something to
            // delete.
            Directory.CreateDirectory(Program.rootProfileFolder);
            string cookies = Program.rootProfileFolder + "/cookies.sqlite";
            File.WriteAllText(cookies, "");
            _main main = Open();
            // Waiting for the first address means the browser is running before the window is
            // moved and closed.
            WaitFor(() => main.explorer.Url != null);
            main.Location = new Point(150, 100);
            main.Size = new Size(900, 650);

            // This answers the exit confirmation with Yes before Close shows it.
            WhenModal(box => box.DialogResult = DialogResult.Yes);
            main.Close();

            Assert.True(main.IsDisposed);
            // Reload reads the saved file, so the place and size must have been written while
            // closing.
            Settings.Default.Reload();
            Assert.Equal(new Point(150, 100), new Point(Settings.Default.pos_x, Settings.Default.pos_y));
            Assert.Equal(new Size(900, 650), new Size(Settings.Default.size_x, Settings.Default.size_y));
            Assert.False(File.Exists(cookies));
            // The tray icon is hidden too, so none stays behind after the window closes.
            Assert.False(main.notifyIcon1.Visible);
        }

        [Fact]
        public void A_new_users_settings_keep_their_defaults_after_closing_saved_them()
        {
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Only this test assembly's per-user config files are removed, found by folder names
            // that begin with the assembly name and an underscore, so the settings fall back to
            // their defaults.
            foreach (string file in Directory.GetFiles(local, "user.config", SearchOption.AllDirectories)
                .Where(f => f.Contains(typeof(TestBase).Assembly.GetName().Name + "_")))
                File.Delete(file);
            Settings.Default.Reload();
            // Every setting read, as the start and the settings dialog read them.
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
                _ = Settings.Default[p.Name];
            // These are the defaults that a new user reads, kept to compare after the save and
            // reload.
            string main_page = Settings.Default.main_page, proxy_host = Settings.Default.proxy_host;

            Settings.Default.pos_x = 150;
            // Saving after one change writes the file, and the reload then checks that the
            // untouched main_page and proxy_host come back as their defaults were.
            Settings.Default.Save();

            Settings.Default.Reload();
            Assert.Equal("http://game.example/cgi-bin/index.cgi", main_page);
            Assert.Equal(main_page, Settings.Default.main_page);
            Assert.Equal(proxy_host, Settings.Default.proxy_host);
        }

        [Fact]
        public void Restarting_the_proxy_serves_a_plugin_added_since_it_started()
        {
            StartProxy();
            _main main = Open();
            Directory.CreateDirectory(Program.rootPluginsFolder);
            string plugin = Program.rootPluginsFolder + "/late.xml";
            File.WriteAllText(plugin, "<plugin><name>Late</name><source><![CDATA[var late = 1;]]></source></plugin>");
            try
            {
                // The running proxy answers 404 because the new file came after it started.
                Assert.Equal(404, GetThrough(Settings.Default.cache_port, "http://plugins/late.js").Item1);

                // The reload menu item restarts the proxy, which reads the plugin folder again.
                Field<ToolStripItem>(main, "reloadLocalToolStripMenuItem").PerformClick();

                // The test waits for the restarted proxy before asking it for the new script.
                WaitFor(() => Program.pserver.IsAlive);
                Assert.Equal("var late = 1;", GetThrough(Settings.Default.cache_port, "http://plugins/late.js").Item2);
            }
            finally
            {
                // The file is deleted in finally so that the extra plugin does not reach other
                // tests through the shared folder.
                File.Delete(plugin);
            }
        }

        [Fact]
        public void With_the_request_log_on_a_page_fetched_through_the_proxy_is_listed()
        {
            using (TestServer game = TestServer.Page("Мир игры"))
            {
                Settings.Default.show_requests = true;
                Settings.Default.main_page = game.Url + "/cgi-bin/index.cgi";
                StartProxy();

                Open();

                // _main.mdebug holds the log; a node whose text is the main page address shows
                // that the request was logged.
                TreeView log = Field<TreeView>(_main.mdebug, "treeView1");
                WaitFor(() => log.Nodes.Cast<TreeNode>().Any(n => n.Text == Settings.Default.main_page));
            }
        }

        [Fact]
        public void The_tray_menu_hides_the_window_and_Развернуть_brings_it_back_and_minimizing_hides_it_too()
        {
            // This setting is needed for minimizing to hide the window rather than only shrink it.
            Settings.Default.minimize_to_tray = true;
            _main main = Open();
            ToolStripItem toTray = Field<ToolStripItem>(main, "toTray");
            ToolStripItem fromTray = Field<ToolStripItem>(main, "fromTray");
            WaitFor(() => main.explorer.Url != null);

            // toTray hides the window and swaps which of the two tray items is available.
            toTray.PerformClick();
            Assert.False(main.Visible);
            Assert.True(fromTray.Available);
            Assert.False(toTray.Available);

            fromTray.PerformClick();
            Assert.True(main.Visible);
            Assert.True(toTray.Available);
            Assert.False(fromTray.Available);

            // Minimizing needs the window manager that the test command starts.
            main.WindowState = FormWindowState.Minimized;
            // The hide on minimize follows the window state change, so the test waits for the menu
            // to switch.
            WaitFor(() => fromTray.Available);
            Assert.False(main.Visible);
            Assert.False(toTray.Available);
        }

        [Fact]
        public void Обновить_страницу_loads_the_current_address_again()
        {
            using (TestServer game = TestServer.Page("Мир игры"))
            {
                Settings.Default.main_page = game.Url + "/";
                _main main = Open();
                WaitFor(() => main.explorer.Url != null);

                Field<ToolStripItem>(main, "обновитьСтраницуToolStripMenuItem").PerformClick();

                // A second request for the same address shows that the page was loaded again.
                WaitFor(() => game.Requests == 2);
            }
        }

        [Fact]
        public void Копировать_and_Вставить_copy_the_selected_text_of_the_focused_box_and_paste_it_back()
        {
            _main main = Open();
            TextBox box = Field<TextBox>(main, "textBoxTimer");
            box.Visible = true;
            box.Text = "Киньте сферу";
            // The keys go to the active window, as the one whose menu the user opens.
            main.Activate();
            WaitFor(() => Form.ActiveForm == main);
            box.Focus();
            // Copy takes the selection of the focused box, so both focus and selection are set
            // before the click.
            box.SelectAll();

            Field<ToolStripItem>(main, "MenuItemCopy").PerformClick();
            box.Text = "";
            Field<ToolStripItem>(main, "MenuItemPaste").PerformClick();

            // The test waits because the paste may land after the click returns.
            WaitFor(() => box.Text == "Киньте сферу");
        }
    }
}
