using System;
using System.ComponentModel;
using System.IO;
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

        private static void Press(_main main, Keys key, bool ctrl)
        {
            main.explorer.Text = "";
            Call(main, "explorer_DomKeyUp", main.explorer, new GeckoDomKeyEventArgs((uint)key, ctrl));
        }

        [Fact]
        public void The_main_page_loads_through_the_caching_proxy_and_the_caption_and_counters_follow()
        {
            using (TestServer game = TestServer.Page("Мир игры"))
            {
                int port = FreePort();
                Settings.Default.main_page = game.Url + "/cgi-bin/index.cgi";
                Program.pserver = new gclient.HTTP.Listener("http://+", new PluginManager(temp), port, temp);
                Program.pserver.Start();
                GeckoPreferences.User["network.proxy.http"] = "127.0.0.1";
                GeckoPreferences.User["network.proxy.http_port"] = port;
                GeckoPreferences.User["network.proxy.type"] = 1;

                _main main = Open();
                WaitFor(() => main.Text == "Мир игры");

                Assert.Equal(game.Url + "/cgi-bin/index.cgi", main.explorer.Url.AbsoluteUri);
                Assert.StartsWith("Загружено: ", Field<ToolStripStatusLabel>(main, "_loaded").Text);
                Assert.StartsWith("Отправлено: ", Field<ToolStripStatusLabel>(main, "_sended").Text);
                Assert.Same(Field<StatusStrip>(main, "statusStrip1"), Field<ToolStripItem>(main, "_loaded").Owner);
            }
        }

        [Fact]
        public void Ctrl_and_a_hotkey_send_the_browser_to_its_action_and_the_earlier_action_wins_a_shared_key()
        {
            _main main = Open();

            Press(main, Keys.D1, true);
            Assert.Equal("javascript: __hotkey_action_add_phys(1);", main.explorer.Text);
            Press(main, Keys.F3, true);
            Assert.Equal("javascript: __hotkey_action_add_magic(3);", main.explorer.Text);
            Press(main, Keys.D1, false);
            Assert.Equal("", main.explorer.Text);

            Settings.Default.phys_action_2 = Keys.D1;
            Settings.Default.hotkey_refresh = Keys.D1;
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
            Assert.True(hotkeys.Checked);

            hotkeys.PerformClick();
            Assert.False(Settings.Default.use_hotkeys);
            Settings.Default.Reload();
            Assert.False(Settings.Default.use_hotkeys);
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

                main.ProcedureTimer();
                Assert.Equal(125, main.мTimerStart);
                Assert.Equal("5 шт", Field<ToolStripStatusLabel>(main, "toolStripsNameTimer").Text);
                Assert.True(main.TimerGo.Enabled);

                main.TimerGoVoid();
                Assert.Equal("Осталось: 2 мин 05 с ", timer.Text);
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
            _main main = Open();
            WaitFor(() => main.explorer.Url != null);
            ToolStripStatusLabel timer = Field<ToolStripStatusLabel>(main, "toolStripStatusTimer");
            TextBox minutes = Field<TextBox>(main, "textBoxTimer");

            main.ProcedureTimer();
            Assert.Equal("Введите количество минут", timer.Text);

            main.ProcedureTimer();
            Assert.False(main.TimerGo.Enabled);

            minutes.Text = "5";
            main.ProcedureTimer();
            Assert.Equal(300, main.мTimerStart);
            Assert.True(main.TimerGo.Enabled);
        }

        [Fact]
        public void Traffic_is_named_in_its_unit_with_six_characters_at_most()
        {
            _main main = new _main();
            Assert.Equal("1023 байт", main.getSpeedName(1023));
            Assert.Equal("1,4648 КБ", main.getSpeedName(1500));
            Assert.Equal("3 МБ", main.getSpeedName(3 * 1048576));
            Assert.Equal("1,9999 ГБ", main.getSpeedName(int.MaxValue));
        }

        [Fact]
        public void An_update_record_is_read_and_a_newer_build_shows_the_notice()
        {
            string good = Path.Combine(temp, "version.xml");
            File.WriteAllText(good, "<?xml version=\"1.0\"?><versions><build id=\"7\"><version>1.2</version>" +
                "<path>http://download.example/dstorage/</path><file>setup.exe</file><changelog>changes.txt</changelog></build></versions>");
            string broken = Path.Combine(temp, "broken.xml");
            File.WriteAllText(broken, "<versions><build id=\"x\">");

            gclient.Classes.Version v = new Repozitary(good).GetVersion();
            Assert.Equal(7, v.build);
            Assert.Equal("1.2", v.version);
            Assert.Equal("http://download.example/dstorage/setup.exe", v.url);
            Assert.Equal("http://download.example/dstorage/changes.txt", v.changelog);
            Assert.Null(new Repozitary(broken).GetVersion());

            _main main = Open();
            ToolStripItem notice = Field<ToolStripItem>(main, "lb_update");
            Assert.False(notice.Available);
            Call(main, "bgv_update_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(v, null, false));
            Assert.True(notice.Available);
            Assert.Same(Field<StatusStrip>(main, "statusStrip1"), notice.Owner);
        }
    }
}
