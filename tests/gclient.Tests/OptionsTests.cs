/*
 * Tests the options dialog end to end, driving its controls and checking their effects on a live
 * main window. Each test gets a fresh main window and options dialog from the constructor, with
 * the cache off and its port pointed at a free port. Each test changes controls, clicks OK or
 * Cancel, then checks hotkeys via a simulated key-up, stored settings, or the proxy and Gecko
 * preferences.
 */
using System.Windows.Forms;
using gclient.Properties;
using Skybound.Gecko;
using Xunit;

namespace gclient.Tests
{
    public class OptionsTests : TestBase
    {
        /// <summary>
        /// Becomes cache_port, so the third test can expect the proxy and the Gecko http_port
        /// preference on this port.
        /// </summary>
        private readonly int port = FreePort();
        private readonly _main main;
        private readonly mdl_options options;

        public OptionsTests()
        {
            // Set before _main is constructed, so the window starts with the cache off and the
            // known port.
            Settings.Default.use_cache = false;
            Settings.Default.cache_port = port;
            main = new _main();
            options = new mdl_options();
            main.Show();
            options.parent = main;
            options.Show();
        }

        private T Control<T>(string name) where T : Control
        {
            // The true argument also searches nested containers; indexing [0] throws if no control
            // has that name.
            return (T)options.Controls.Find(name, true)[0];
        }

        private void Press(Keys key)
        {
            // Cleared first, so a key with no hotkey leaves the text empty and any other value
            // came from the handler.
            main.explorer.Text = "";
            Call(main, "explorer_DomKeyUp", main.explorer, new GeckoDomKeyEventArgs((uint)key, true));
        }

        [Fact]
        public void OK_puts_a_changed_hotkey_in_force_and_saves_it()
        {
            Assert.Equal(Keys.D1, Control<ComboBox>("phys_action_1").SelectedItem);
            Control<ComboBox>("phys_action_1").SelectedItem = Keys.Y;

            Control<Button>("bt_ok").PerformClick();

            Press(Keys.Y);
            Assert.Equal("javascript: __hotkey_action_add_phys(1);", main.explorer.Text);
            // D1 was the old binding, so empty text shows OK dropped it.
            Press(Keys.D1);
            Assert.Equal("", main.explorer.Text);
            // Reload re-reads stored values, so the check proves the hotkey was saved, not just
            // held in memory.
            Settings.Default.Reload();
            Assert.Equal(Keys.Y, Settings.Default.phys_action_1);
        }

        [Fact]
        public void Cancel_leaves_every_setting_as_it_was()
        {
            Control<ComboBox>("phys_action_1").SelectedItem = Keys.Y;
            Control<CheckBox>("no_images").Checked = true;
            Control<TextBox>("main_page").Text = "http://elsewhere/";

            Control<Button>("bt_cancel").PerformClick();

            Assert.Equal(Keys.D1, Settings.Default.phys_action_1);
            Assert.False(Settings.Default.no_images);
            Assert.NotEqual("http://elsewhere/", Settings.Default.main_page);
        }

        [Fact]
        public void Turning_the_cache_on_starts_the_proxy_for_every_host_and_off_stops_it_and_resets_the_browser()
        {
            Control<CheckBox>("use_cache").Checked = true;
            Control<Button>("bt_ok").PerformClick();

            // Polled rather than asserted at once, because IsAlive may not be true immediately
            // after OK.
            WaitFor(() => Program.pserver.IsAlive);
            Assert.Equal(200, GetThrough(port, "http://plugins/plugins.js").Item1);
            Assert.Equal(1, GeckoPreferences.User["network.proxy.type"]);
            Assert.Equal(port, GeckoPreferences.User["network.proxy.http_port"]);

            Control<CheckBox>("use_cache").Checked = false;
            Control<Button>("bt_ok").PerformClick();

            Assert.False(Program.pserver.IsAlive);
            Assert.Equal(0, GeckoPreferences.User["network.proxy.type"]);
            Assert.Equal("", GeckoPreferences.User["network.proxy.http"]);
        }
    }
}
