/*
 * Checks the two ways the main window opens extra browser windows. A page's request for a new
 * window is answered with a shown popup_form, whose browser is returned to the engine. The forum
 * menu item opens a Forum window on the forum's address.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;

namespace gclient.Tests
{
    public class BrowserWindowTests : TestBase
    {
        [Fact]
        public void A_new_window_of_the_page_opens_in_a_popup_whose_browser_the_engine_gets()
        {
            _main main = new _main();
            GeckoCreateWindowEventArgs e = new GeckoCreateWindowEventArgs();

            Call(main, "geckoWebBrowser1_CreateWindow", main.explorer, e);

            popup_form popup = (popup_form)e.WebBrowser.FindForm();
            Assert.Same(popup.geckoWebBrowser1, e.WebBrowser);
            Assert.True(popup.Visible);
        }

        [Fact]
        public void The_forum_item_opens_the_forum_in_its_own_window()
        {
            using (TestServer forum = TestServer.Page("Форум"))
            {
                // The test server stands in for the forum's host as the browser's proxy.
                GeckoPreferences.User["network.proxy.http"] = "127.0.0.1";
                GeckoPreferences.User["network.proxy.http_port"] = new Uri(forum.Url).Port;
                // Type 1 makes Gecko send its requests to the manual proxy set in the two
                // preferences above.
                GeckoPreferences.User["network.proxy.type"] = 1;

                Field<ToolStripItem>(new _main(), "ToolStripMenuItemForum").PerformClick();

                // Single also checks that exactly one Forum window was opened.
                Forum window = Application.OpenForms.OfType<Forum>().Single();
                GeckoWebBrowser browser = (GeckoWebBrowser)window.Controls[0];
                WaitFor(() => browser.DocumentTitle == "Форум");
                Assert.Equal("http://forum.example/bbs/", browser.Url.AbsoluteUri);
            }
        }
    }
}
