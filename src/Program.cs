/*
 * Starts a Gecko-based Windows Forms browser: it checks for an Engine folder, creates the profile,
 * cache and plugin folders under the startup path, initializes XPCOM with that profile, and
 * optionally routes HTTP through a local listener before running the main form. Each stage has its
 * own catch that shows a message box and returns without ever running the main form. The static
 * fields are initialized before Main touches them, and pserver is assigned only when caching is
 * enabled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Skybound.Gecko;
using gclient.HTTP;
using gclient.Classes;

namespace gclient
{
    static class Program
    {
        /// <summary>
        /// Stays null for the whole process unless use_cache is set.
        /// </summary>
        public static gclient.HTTP.Listener pserver;

        public static int GetBuild()
        {
            return 1;
        }
        public static string rootProfileFolder = Application.StartupPath + "\\Profile";
        public static string rootCacheFolder = Application.StartupPath + "\\Cache";
        public static string rootPluginsFolder = Application.StartupPath + "\\Profile\\Plugins";
        /// <summary>
        /// Built from rootPluginsFolder, which is declared above and so already holds its path;
        /// this runs before Main creates that folder, so the folder may not exist yet.
        /// </summary>
        public static gclient.Classes.PluginManager _plugins = new PluginManager(rootPluginsFolder);
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Relative path, resolved against the current working directory, unlike the folders
            // below, which use the startup path.
            if (!Directory.Exists("Engine"))
            {
                MessageBox.Show("Не найдено ядро. Пожалуйста, переустановите клиент.", "Ошибка");
                Application.Exit();
                Application.ExitThread();
                return;
            }
             
            try
            {
                // Any exception from these checks or creations, such as access denied, goes to the
                // catch below, so a partly created set of folders is possible.
                if (!Directory.Exists(rootProfileFolder)) { Directory.CreateDirectory(rootProfileFolder); }
                if (!Directory.Exists(rootCacheFolder)) { Directory.CreateDirectory(rootCacheFolder); }
                if (!Directory.Exists(rootPluginsFolder)) { Directory.CreateDirectory(rootPluginsFolder); }
            }
            catch
            {
                MessageBox.Show("Нет доступа к файловой системе. Выдайте права.", "Ошибка");
                Application.ExitThread();
                Application.Exit();
                return;
            }
             

            try
            {
                // Must run before ProfileDirectory and any GeckoPreferences writes; a throw here
                // or on the next line reaches the outermost catch.
                Xpcom.Initialize("Engine");
                Xpcom.ProfileDirectory = rootProfileFolder;
                try
                {
                    if (Properties.Settings.Default.use_cache)
                    {
                        // The proxy listens on every host name at the configured port, since the
                        // browser sends it requests for other hosts, and keeps its files under the
                        // cache folder; a failure here, including a busy port, falls to the handler
                        // that names the port.
                        pserver =
                            new Listener("http://+", _plugins,
                                               Properties.Settings.Default.cache_port,
                                               rootCacheFolder);
                        pserver.Start();
                        GeckoPreferences.User["network.proxy.http"] = "127.0.0.1";
                        GeckoPreferences.User["network.proxy.http_port"] = Properties.Settings.Default.cache_port;
                        // Type 1 selects manual proxy settings, and the empty exclusion list makes
                        // even local addresses go through the listener.
                        GeckoPreferences.User["network.proxy.type"] = 1;
                        GeckoPreferences.User["network.proxy.no_proxies_on"] = "";
                        // The modal validation dialog runs before the main form, and only when
                        // caching is on.
                        if (Properties.Settings.Default.validate_on_start)
                        {
                            mdl_validation md = new mdl_validation();
                            md.ShowDialog();
                        }
                    }
                    try
                    {
                        // Blocks until the main form closes; an exception escaping the message
                        // loop is shown by its message alone.
                        Application.Run(new _main());
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Application.ExitThread();
                        Application.Exit();
                    }
                }
                catch
                {
                    MessageBox.Show("Невозможно инициализировать службу кэширования. Порт " + Properties.Settings.Default.cache_port +
                                     " должен быть свободен.", "Ошибка");
                    Application.ExitThread();
                    Application.Exit();
                }
            }
            catch
            {
                MessageBox.Show("Невозможно инициализировать основу браузера. Пожалуйста, переустановите клиент.", "Ошибка");
                Application.ExitThread();
                Application.Exit();
            }
        }
    }
}
