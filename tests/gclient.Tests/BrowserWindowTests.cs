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
        public void The_forum_window_opens_the_address_it_is_given()
        {
            using (TestServer forum = TestServer.Page("Форум"))
            {
                Forum window = new Forum(forum.Url + "/bbs/");
                window.Show();
                GeckoWebBrowser browser = (GeckoWebBrowser)window.Controls[0];

                WaitFor(() => browser.DocumentTitle == "Форум");
                Assert.Equal(forum.Url + "/bbs/", browser.Url.AbsoluteUri);
            }
        }
    }
}
