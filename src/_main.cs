/*
 * Main window of a game client built on a Gecko browser. Startup runs in three steps: the
 * constructor adds the status-bar context menu; Load starts the update check on bgv_update, shows
 * the debug window and builds the hotkey table; Shown restores the saved window and opens the
 * start page. The browser can be routed through a local proxy listener, Program.pserver, by
 * setting Gecko proxy preferences, and that listener's traffic counters feed the status bar. Ctrl
 * hotkeys turn into script calls in the page. A countdown timer in the status bar keeps its state
 * in its own label text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using gclient.Classes;
using gclient.Forms;
using gclient.Properties;
using gclient.HTTP;
using gclient;
using Skybound.Gecko;
using System.IO;

namespace gclient
{
    public partial class _main : Form
    {
        public string _script_params = "";

        /// <summary>
        /// Plugins offered by the plugin server, keyed by each entry's update_path.
        /// getAvaliablePlugins replaces the whole list on every call, and the SortedList keeps
        /// entries ordered by that key.
        /// </summary>
        public SortedList _avaliable_plugins = new SortedList();
        /// <summary>
        /// Port of the local proxy, read once from the cache_port setting when the form is built.
        /// restartCache and the proxy reload both bind to it and point Gecko at it, so a changed
        /// setting takes effect only in a new form.
        /// </summary>
        public int work_port = gclient.Properties.Settings.Default.cache_port;

        /// <summary>
        /// Countdown state: mTimerStart holds the seconds left and drops by one on each TimerGo
        /// tick. mTimerMin, mTimerSec and sTimerSec are recomputed from it on every tick and are
        /// used only to build the label text.
        /// </summary>
        public int mTimerStart;
        public int mTimerMin;
        public int mTimerSec;
        public string sTimerSec = "";
        
        /// <summary>
        /// Maps a decoded key string from _decode_keycode to an action name such as "phys_3" or
        /// "show_mail". getHotKeys rebuilds it and explorer_DomKeyUp looks keys up in it.
        /// </summary>
        private Hashtable HKeys = new Hashtable();

        public _main()
        {
            InitializeComponent();
            // The name label starts visible but empty. ProcedureTimer fills it from the page title
            // when a timer is started from a title that carries a count.
            toolStripsNameTimer.Visible = true;
            toolStripsNameTimer.Text = "";
            //статус инфобар...............
            System.Windows.Forms.ToolStripMenuItem ContextMenuCopy1= new System.Windows.Forms.ToolStripMenuItem("Копировать", Properties.Resources.Copy);
            // The status bar menu is built in code. Copy and paste reuse the handlers of the
            // Управление drop-down, and the three phrase items type a fixed chat phrase into
            // whatever has focus.
            System.Windows.Forms.ToolStripMenuItem ContextMenuPaste1 = new System.Windows.Forms.ToolStripMenuItem("Вставить", Properties.Resources.Paste);
            System.Windows.Forms.ToolStripMenuItem ContextMenuN1 = new System.Windows.Forms.ToolStripMenuItem("Киньте сферу, плз!", Properties.Resources.sfera_otricatiya);
            System.Windows.Forms.ToolStripMenuItem ContextMenuN2 = new System.Windows.Forms.ToolStripMenuItem("Киньте хруст, плз!", Properties.Resources.hrustalnyi_schit);
            System.Windows.Forms.ToolStripMenuItem ContextMenuN3 = new System.Windows.Forms.ToolStripMenuItem("Киньте пану, плз!", Properties.Resources.panaseai);
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripMenuItem[] {
            ContextMenuCopy1,ContextMenuPaste1,ContextMenuN1,ContextMenuN2, ContextMenuN3});
            // Attaching the menu to statusStrip1 makes it open on a right-click on the status bar.
            statusStrip1.ContextMenuStrip = contextMenuStrip;
            ContextMenuCopy1.Click += new System.EventHandler(this.MenuItemCopy_Click);
            ContextMenuPaste1.Click += new System.EventHandler(this.MenuItemPaste_Click);
            ContextMenuN1.Click += new System.EventHandler(this.MenuItemN1_Click);
            ContextMenuN2.Click += new System.EventHandler(this.MenuItemN2_Click);
            ContextMenuN3.Click += new System.EventHandler(this.MenuItemN3_Click);
        }

        /// <summary>
        /// Copy sends Ctrl+C as keystrokes to the focused window and waits until they are
        /// processed, so it copies from whichever control has focus at that moment.
        /// </summary>
        public void MenuItemCopy_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("^c");
        }
          
        /// <summary>
        /// Paste works the same way with Ctrl+V, so the text lands wherever the caret currently is.
        /// </summary>
        public void MenuItemPaste_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("^v");
        }

        /// <summary>
        /// SendKeys gives + ^ % ~ braces and parentheses a special meaning. A phrase changed to
        /// contain them would be sent as key commands, not typed as text. The current phrases
        /// contain none of them.
        /// </summary>
        public void MenuItemN1_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("Киньте сферу, плз!");
        }

        public void MenuItemN2_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("Киньте хруст, плз!");
        }

        public void MenuItemN3_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("Киньте пану, плз!");
        }

        /// <summary>
        /// Hiding sets Visible to false instead of closing, so the one shared mdebug window stays
        /// alive and can be shown again. Any exception from Show or the property set is ignored.
        /// </summary>
        public void showHideDebug(bool value)
        {
            try
            {
                if (value) mdebug.Show();
                else mdebug.Visible = false;
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// The version record that the update check at start and mdl_update read.
        /// </summary>
        public const string update_path = "http://download.example/dstorage/version.xml";

        /// <summary>
        /// One debug window shared by every _main instance, created when the class is first used.
        /// Load shows it when show_requests is set, and showHideDebug toggles it.
        /// </summary>
        public static mdl_debug mdebug = new mdl_debug();

        /// <summary>
        /// Start-up work that needs the form but not its final size: the update check, the debug
        /// window and the hotkey table. Window geometry and the first navigation wait for
        /// _main_Shown.
        /// </summary>
        private void _main_Load(object sender, EventArgs e)
        {
            try
            {
                if (Settings.Default.search_client_update)
                {
                    // The version request runs on bgv_update so the network call does not block
                    // the window. bgv_update_RunWorkerCompleted then decides whether the update
                    // label appears.
                    Repozitary r = new Repozitary(update_path);
                    bgv_update.RunWorkerAsync(r);
                }

                if (Settings.Default.show_requests)
                {
                    mdebug.Show();
                }

                // The hotkey table is built before the menu state is synced. getHotKeys does
                // nothing unless use_hotkeys is set.
                getHotKeys();

                try
                {
                    if (Settings.Default.use_hotkeys) { usehotkeysToolStripMenuItem.Checked = true; }
                    else
                    {
                        usehotkeysToolStripMenuItem.Checked = false;
                        // With hotkeys off, the action-setup item is disabled as well.
                        // usehotkeysToolStripMenuItem_Click_1 enables it again when hotkeys are
                        // switched on.
                        setactToolStripMenuItem1.Enabled = false;
                    }
                } catch { }
            }
            catch
            { 

            }
        }

        public void restartCache()
        {
            try
            {
                // Program.pserver is shared across the program. ProgressChanged, stopCache,
                // reloadLocal and the closing handler all work on the instance stored here.
                Program.pserver = new Listener("http://+", Program._plugins, work_port, Program.rootCacheFolder);
                Program.pserver.Start();

                if (Settings.Default.use_cache)
                {
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.http"] = "127.0.0.1";
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.http_port"] = work_port;
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.type"] = 1;
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.no_proxies_on"] = "";
                    // Reloading makes the current page come back through the newly set proxy.
                    explorer.Reload();
                }
            }
            catch
            { 

            }
        }

        /// <summary>
        /// Stops the listener if it is running. The proxy preferences return to a direct connection
        /// (type 0) only when use_cache is off at the time of the call, so use_cache must already
        /// be changed when this method runs.
        /// </summary>
        public void stopCache()
        {
            try
            {
                if (Program.pserver.IsAlive)
                    Program.pserver.Stop();

                if (!Settings.Default.use_cache)
                {
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.http"] = "";
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.http_port"] = 0;
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.type"] = 0;
                    Skybound.Gecko.GeckoPreferences.User["network.proxy.no_proxies_on"] = "";
                    // Reloading fetches the page again over the direct connection.
                    explorer.Reload();
                }
            }
            catch { }
        }

        /// <summary>
        /// Wipes the cache, plugin and profile folders and relaunches the application, so the
        /// browser starts again with an empty profile.
        /// </summary>
        public void clearCache()
        {
            try
            {
                // The browser is disposed first so it stops using the profile folder deleted next.
                // Plugins sits inside Profile, so it goes first: Directory.Delete throws if a folder
                // is missing, and the catch then ends the method with no restart.
                explorer.Dispose();
                Directory.Delete(Program.rootCacheFolder, true);
                Directory.Delete(Program.rootPluginsFolder, true);
                Directory.Delete(Program.rootProfileFolder, true);

                // Each folder is recreated empty before the restart, so the new process finds all
                // three paths in place.
                if (!Directory.Exists(Program.rootProfileFolder)) Directory.CreateDirectory(Program.rootProfileFolder);
                if (!Directory.Exists(Program.rootCacheFolder)) Directory.CreateDirectory(Program.rootCacheFolder);
                if (!Directory.Exists(Program.rootPluginsFolder)) Directory.CreateDirectory(Program.rootPluginsFolder);

                // Application.Restart shuts down this instance and starts a new one with the same
                // command line.
                Application.Restart();
            }
            catch (Exception e){ }
        }

        /// <summary>
        /// Walks a folder tree depth-first and loads every file's bytes into _table, keyed by the
        /// path Directory.GetFiles returns. A folder's own files come before those of its
        /// subfolders. Any exception, including a duplicate key from Hashtable.Add, ends the walk
        /// there, and the table keeps the entries already added.
        /// </summary>
        public void getDirCache(string directory, Hashtable _table)
        {
            try
            {
                string[] list = Directory.GetFiles(directory);

                foreach (string oF in list)
                {
                    FileStream fs = new FileStream(oF, FileMode.Open);
                    // The buffer is sized from the file length, so each file is held in memory as
                    // a whole before it is added.
                    byte[] bb = new byte[fs.Length];
                    fs.Read(bb, 0, Convert.ToInt32(fs.Length));
                    fs.Close();

                    _table.Add(oF, bb);
                }

                string[] oD = Directory.GetDirectories(directory);

                foreach (string oS in oD)
                {
                    // The recursive call passes the same table down, so one call collects the
                    // whole tree.
                    getDirCache(oS, _table);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Gecko asks for a browser to host a new window. Handing it the browser of a fresh
        /// popup_form makes the new page open in that form, which is kept above other windows.
        /// </summary>
        private void geckoWebBrowser1_CreateWindow(object sender, GeckoCreateWindowEventArgs e)
        {
            try
            {
                popup_form pform = new popup_form();
                e.WebBrowser = pform.geckoWebBrowser1;
                pform.TopMost = true;
                pform.Show();
            }
            catch (Exception ee)
            {
                // If the popup cannot be built, the user is told and e.WebBrowser stays unset.
                MessageBox.Show("Невозможно создать окно.", "Ошибка");
            }
        }
        //работа со статусбаром....................

        private void geckoWebBrowser1_ProgressChanged(object sender, GeckoProgressEventArgs e)
        {
            // Runs on each Gecko progress event. It mirrors the load progress in the bar, then
            // refreshes the three traffic labels from the counters of Program.pserver. A label
            // changes only when its counter is above zero, so until the proxy has traffic it keeps
            // its empty designer text. Any exception is ignored.
            try
            {
                _status_pbar.Maximum = e.MaximumProgress;
                _status_pbar.Value = e.CurrentProgress;

                if (Program.pserver.Loaded > 0)
                {
                    // With use_gzip the loaded count is divided by 3.9 before it is formatted.
                    // Example: 39000 becomes 10000, shown as "9.7656 КБ", with the decimal
                    // separator following the current culture.
                    if (Settings.Default.use_gzip)
                        _loaded.Text = "Загружено: " + getSpeedName((int)(Program.pserver.Loaded / 3.9));
                    else
                        _loaded.Text = "Загружено: " + getSpeedName(Program.pserver.Loaded);
                }

                if (Program.pserver.Sended > 0)
                {
                    _sended.Text = "Отправлено: " + getSpeedName(Program.pserver.Sended);
                }
                if (Program.pserver.Cached > 0)
                {
                    _from_cache.Text = "Из кэша: " + getSpeedName(Program.pserver.Cached);
                }
            }
            catch { }
        }

        /// <summary>
        /// The close is cancelled up front, so any answer other than Yes keeps the form open.
        /// </summary>
        private void _main_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            DialogResult dr = MessageBox.Show("Вы хотите закрыть клиент?", "Client Ralvifen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                // The tray icon is hidden before exit so it does not stay in the notification area
                // after the process ends.
                notifyIcon1.Visible = false;
                try
                {
                    // Only stopping the proxy depends on IsAlive. The window position and size
                    // below are saved whether or not the proxy was running.
                    if (Program.pserver.IsAlive)
                        Program.pserver.Stop();
                        Settings.Default.pos_x = this.Location.X;
                        Settings.Default.pos_y = this.Location.Y;
                        Settings.Default.size_x = this.Width;
                        Settings.Default.size_y = this.Height;

                    // The maximized flag is stored apart from the bounds. _main_Shown reads all of
                    // them back on the next start.
                    if (this.WindowState == FormWindowState.Maximized)
                        Settings.Default.maximized = true;
                    else
                        Settings.Default.maximized = false;

                    // With clear_cache_on_exit, the cache folder is removed now and
                    // need_clear_cache is set before the Save call, so the flag is stored along
                    // with the rest.
                    if (Settings.Default.clear_cache_on_exit)
                    {
                        if (Directory.Exists(Program.rootCacheFolder))
                            Directory.Delete(Program.rootCacheFolder, true);
                        Settings.Default.need_clear_cache = true;
                    }
                    Settings.Default.Save();

                    // Cookies are deleted after Settings.Default.Save, so a failure here does not
                    // affect the settings already saved. cookies.sqlite is the file where a Gecko
                    // profile keeps its cookies.
                    if (Settings.Default.clear_cookies_on_exit)
                        if (File.Exists(Program.rootProfileFolder + "/cookies.sqlite"))
                            File.Delete(Program.rootProfileFolder + "/cookies.sqlite");
                }
                catch { }
            }
        }

        /// <summary>
        /// Downloads the plugin list as XML and rebuilds _avaliable_plugins from it. The request
        /// names the client and its product version, and it goes through the configured proxy when
        /// use_proxy is set. A network or parse failure closes the response and shows a message.
        /// </summary>
        public void getAvaliablePlugins()
        {
            // The list is replaced before the download. A failed download therefore leaves it
            // empty or partly filled, not holding the previous result.
            _avaliable_plugins = new SortedList();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://plugins.example/plugins.xml");
            request.UserAgent = "Ralvifen Client v" + Application.ProductVersion;
            request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            request.Headers.Add("Accept-Language", "ru,en-us;q=0.7,en;q=0.3");
            request.Headers.Add("Accept-Charset", "windows-1251,utf-8;q=0.7,*;q=0.7");

            if (Settings.Default.use_proxy)
                request.Proxy = new WebProxy(Settings.Default.proxy_host, Settings.Default.proxy_port);

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);

                string html_source = sr.ReadToEnd();
                response.Close();

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(html_source);
                // ChildNodes[1] is taken as the root element. That holds when the document is an
                // XML declaration followed directly by the root. Each child of the root is one
                // plugin entry, and unknown field names are skipped.
                foreach (XmlNode root in doc.ChildNodes[1].ChildNodes)
                {
                    _plugin_info plg = new _plugin_info();

                    foreach (XmlNode child in root.ChildNodes)
                    {
                        switch (child.Name)
                        {
                            case "name": plg._name = child.InnerText; break;
                            case "info": plg._info = child.InnerText; break;
                            // Commas become dots and the number is parsed with the invariant
                            // culture, so "1,5" and "1.5" both give 1.5 under any system locale.
                            case "version": plg._version = Convert.ToDouble(child.InnerText.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); break;
                            case "creator": plg._creator = child.InnerText; break;
                            case "update_path": plg._update_path = child.InnerText; break;
                        }
                    }

                    // An entry is kept only when its update path, name and creator are non-empty.
                    // A repeated update path replaces the earlier entry, so the last one in the
                    // file wins.
                    if (plg._update_path != "" && plg._name != "" && plg._creator != "")
                    {
                        if (this._avaliable_plugins.ContainsKey(plg._update_path)) this._avaliable_plugins.Remove(plg._update_path);
                        this._avaliable_plugins.Add(plg._update_path, plg);
                    }
                }
            }
            catch (Exception e)
            {
                if (response != null) response.Close();
                MessageBox.Show("Невозможно соединиться с сервером плагинов.");
            }
        }

        /// <summary>
        /// Navigates again to the current address instead of calling Reload. An empty address, or
        /// an exception such as a missing Url, falls back to the game's index page.
        /// </summary>
        public void browserRefresh()
        {
            try
            {
                string url = explorer.Url.AbsoluteUri;
                if (explorer.Url.AbsoluteUri.Length > 0)
                    explorer.Navigate(explorer.Url.AbsoluteUri);
                else
                    explorer.Navigate("http://game.example/cgi-bin/index.cgi");
            }
            catch (Exception e)
            {
                explorer.Navigate("http://game.example/cgi-bin/index.cgi");
            }
        }

        /// <summary>
        /// Turns a stored key string into a Keys value. A trailing colon is dropped, "a:b" combines
        /// both numbers with bitwise OR, and a single number is cast directly. Example: "16:65"
        /// gives (Keys)(16 | 65). Any failure returns Keys.T, for example a non-number, a null, or
        /// an empty string whose Substring throws.
        /// </summary>
        public Keys getKeyCodes(string _param)
        {
            Keys _keys;
            try
            {
                if (_param.Substring(_param.Length - 1, 1) == ":") _param = _param.Substring(0, _param.Length - 1); //убираем двоеточие из конца клавиши

                if (_param.Contains(":"))
                {
                    string[] temp_keys = _param.Split(':');

                    _keys = (Keys)Convert.ToInt32(temp_keys[0]) | (Keys)Convert.ToInt32(temp_keys[1]);
                }
                else
                {
                    _keys = (Keys)Convert.ToInt32(_param);
                }
            }
            catch (Exception e)
            {
                _keys = Keys.T;
            }
            return _keys;
        }

        /// <summary>
        /// Formats a byte count in binary units with Russian suffixes: under 1024 as whole bytes,
        /// then КБ, МБ and ГБ by dividing by 1024, 1048576 and 1073741824. The number text is cut
        /// to six characters, not rounded. Example: 1500 gives 1.46484375, shown as "1.4648 КБ";
        /// 2048 gives "2 КБ". Negative counts take the byte branch, so -5 gives "-5 байт".
        /// </summary>
        public string getSpeedName(int bytes)
        {
            try
            {
                if (bytes < 1024)
                {
                    return Convert.ToString(bytes) + " байт";
                }
                else if (bytes >= 1024 && bytes < 1048576)
                {
                    string temp = Convert.ToString(Convert.ToDouble(bytes) / 1024);
                    if (temp.Length > 6) return temp.Substring(0, 6) + " КБ";
                    else return temp + " КБ";
                }
                else if (bytes >= 1048576 && bytes < 1073741824)
                {
                    string temp = Convert.ToString(Convert.ToDouble(bytes) / 1048576);
                    if (temp.Length > 6) return temp.Substring(0, 6) + " МБ";
                    else return temp + " МБ";
                }
                else
                {
                    string temp = Convert.ToString(Convert.ToDouble(bytes) / 1073741824);
                    if (temp.Length > 6) return temp.Substring(0, 6) + " ГБ";
                    else return temp + " ГБ";
                }
            }
            catch (Exception e)
            {
                // The fallback is the plain byte form, the same text as the first branch.
                return Convert.ToString(bytes) + " байт";
            }
        }

        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The options dialog receives a reference to this form through parent before it is
                // shown modally.
                mdl_options wf = new mdl_options();
                wf.parent = this;
                wf.ShowDialog();
            }
            catch { }
        }

        private void поискОбновленийToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores the saved window state and bounds once the form is on screen, then loads the
        /// configured start page. A negative saved X or Y resets the window to 0,0 at 1000 by 700.
        /// </summary>
        private void _main_Shown(object sender, EventArgs e)
        {
            if (gclient.Properties.Settings.Default.maximized) WindowState = FormWindowState.Maximized;
            Location = new Point(gclient.Properties.Settings.Default.pos_x, gclient.Properties.Settings.Default.pos_y);
            Width = gclient.Properties.Settings.Default.size_x;
            Height = gclient.Properties.Settings.Default.size_y;
            if (Location.X < 0 || Location.Y < 0)
            {
                Location = new Point(0, 0);
                Width = 1000;
                Height = 700;
            }
            explorer.Navigate(gclient.Properties.Settings.Default.main_page);
        }

        private void обновитьСтраницуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item has F5 as its shortcut, so the key runs the same refresh.
            browserRefresh();
        }

        private void информацияОВерсииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mdl_version vform = new mdl_version();
                vform.ShowDialog();
            }
            catch{}
        }

        private void plgToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops the current listener without checking IsAlive, starts a new one on the same port
        /// and refreshes the page. The Gecko proxy preferences are left as they are; when caching
        /// is on they still point at work_port.
        /// </summary>
        private void reloadLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Program.pserver.Stop();
                Program.pserver = new Listener("http://+", Program._plugins, work_port, Program.rootCacheFolder);
                Program.pserver.Start();
                browserRefresh();
            }
            catch { }
        }

        private void setactToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds HKeys from the hotkey settings, but only while use_hotkeys is on; with it off
        /// the table keeps its previous content. Each setting's text goes through _decode_keycode.
        /// The first action to claim a key string keeps it, in this order: physical actions 1 to
        /// 10, magic 1 to 10, then the remaining actions as listed.
        /// </summary>
        public void getHotKeys()
        {
            try
            {
                if (gclient.Properties.Settings.Default.use_hotkeys)
                {
                    // The first add needs no duplicate check because the table is empty. An
                    // exception in any add is caught below and leaves the table holding the
                    // entries added so far.
                    HKeys = new Hashtable();

                    HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_1.ToString()), "phys_1");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_2.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_2.ToString()), "phys_2");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_3.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_3.ToString()), "phys_3");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_4.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_4.ToString()), "phys_4");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_5.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_5.ToString()), "phys_5");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_6.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_6.ToString()), "phys_6");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_7.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_7.ToString()), "phys_7");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_8.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_8.ToString()), "phys_8");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_9.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_9.ToString()), "phys_9");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.phys_action_10.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.phys_action_10.ToString()), "phys_10");

                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_1.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_1.ToString()), "magic_1");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_2.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_2.ToString()), "magic_2");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_3.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_3.ToString()), "magic_3");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_4.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_4.ToString()), "magic_4");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_5.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_5.ToString()), "magic_5");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_6.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_6.ToString()), "magic_6");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_7.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_7.ToString()), "magic_7");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_8.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_8.ToString()), "magic_8");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_9.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_9.ToString()), "magic_9");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.magic_action_10.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.magic_action_10.ToString()), "magic_10");

                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.dusk_low.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.dusk_low.ToString()), "dusk_low");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.dusk_deep.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.dusk_deep.ToString()), "dusk_deep");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_quest_journal.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_quest_journal.ToString()), "show_quest_journal");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_mail.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_mail.ToString()), "show_mail");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_bag.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_bag.ToString()), "show_bag");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_reflex.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_reflex.ToString()), "show_reflex");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_pay.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_pay.ToString()), "show_pay");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_actor.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_actor.ToString()), "show_actor");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_move.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_move.ToString()), "show_move");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.show_actions.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.show_actions.ToString()), "show_actions");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.target_self.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.target_self.ToString()), "target_self");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.send_actions.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.send_actions.ToString()), "send_actions");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.repeat_action.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.repeat_action.ToString()), "repeat_action");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.delete_action.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.delete_action.ToString()), "delete_action");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.clear_actions.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.clear_actions.ToString()), "clear_actions");
                    if (!HKeys.ContainsKey(_decode_keycode(gclient.Properties.Settings.Default.hotkey_refresh.ToString())))
                        HKeys.Add(_decode_keycode(gclient.Properties.Settings.Default.hotkey_refresh.ToString()), "hotkey_refresh");
                }
            }
            catch (Exception ee)
            { }
        }

        /// <summary>
        /// Rewrites a stored key number that contains a modifier value. 65536, 131072 and 262144
        /// are the Keys.Shift, Keys.Control and Keys.Alt flags; 16, 17 and 18 are the ShiftKey,
        /// ControlKey and Menu key codes. Only the first matching modifier, checked in that order,
        /// is handled. Example: "131072" loses the flag text, becomes "17:", and after the trailing
        /// colon is removed gives "17". A string without any of these values is returned unchanged.
        /// </summary>
        public string _decode_keycode(string _key)
        {
            try
            {

                if (_key.Contains("65536"))
                {
                    _key = _key.Replace("65536", "");
                    _key = "16:" + _key;
                    //убираем двоеточие
                    if (_key.Substring(_key.Length - 1, 1) == ":") _key = _key.Substring(0, _key.Length - 1);
                }
                else if (_key.Contains("131072"))
                {
                    _key = _key.Replace("131072", "");
                    _key = "17:" + _key;
                    //убираем двоеточие
                    if (_key.Substring(_key.Length - 1, 1) == ":") _key = _key.Substring(0, _key.Length - 1);
                }
                else if (_key.Contains("262144"))
                {
                    _key = _key.Replace("262144", "");
                    _key = "18:" + _key;
                    //убираем двоеточие
                    if (_key.Substring(_key.Length - 1, 1) == ":") _key = _key.Substring(0, _key.Length - 1);
                }
            }
            catch { }

            return _key;
        }

        /// <summary>
        /// When the window is minimized and minimize_to_tray is set, the form is hidden so it
        /// leaves the taskbar. The tray menu then shows "Развернуть" in place of "Свернуть в трей".
        /// Every handler here keeps exactly one of toTray and fromTray visible.
        /// </summary>
        private void _main_Resize(object sender, EventArgs e)
        {
            try
            {
                if ((this.WindowState == FormWindowState.Minimized) && gclient.Properties.Settings.Default.minimize_to_tray)
                {
                    this.Hide();
                    toTray.Visible = false;
                    fromTray.Visible = true;
                }
            }
            catch { }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Setting Normal after Show brings a form that was minimized back to its normal
                // size, and the tray menu switches back to offering "Свернуть в трей".
                this.Show();
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                toTray.Visible = true;
                fromTray.Visible = false;
            }
            catch { }
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try              
            {
                // Close goes through _main_FormClosing, so the exit item still asks for
                // confirmation and runs the same clean-up.
                this.Close();
            }
            catch { }
        }

        private void развернутьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same restore steps as a double-click on the tray icon.
                this.Show();
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                toTray.Visible = true;
                fromTray.Visible = false;
            }
            catch { }
        }

        private void toTray_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the form without minimizing it. The tray icon and its "Развернуть" item
                // are the way back.
                this.Hide();
                toTray.Visible = false;
                fromTray.Visible = true;
            }
            catch { }
        }

        private void usehotkeysToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already flipped Checked before Click fires, so Checked is the
                // new state. The choice is saved at once and HKeys is rebuilt. When hotkeys are
                // switched off, getHotKeys does nothing, and explorer_DomKeyUp ignores keys
                // because it checks use_hotkeys itself.
                if (usehotkeysToolStripMenuItem.Checked)
                {
                    Settings.Default.use_hotkeys = true;
                    Settings.Default.Save();
                    getHotKeys();
                    usehotkeysToolStripMenuItem.Checked = true;
                    setactToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    Settings.Default.use_hotkeys = false;
                    Settings.Default.Save();
                    getHotKeys();
                    setactToolStripMenuItem1.Enabled = false;
                }
            }
            catch { }
        }

        private void geckoWebBrowser1_DocumentTitleChanged(object sender, EventArgs e)
        {
            // The window title follows the page title. ProcedureTimer reads the same DocumentTitle
            // to find a running time.
            this.Text = this.explorer.DocumentTitle;
        }

        private void bgv_update_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and fetches the version record through the Repozitary
                // passed to RunWorkerAsync. On failure the error box is shown from this thread and
                // e.Result stays null.
                gclient.Classes.Version ver = ((Repozitary)e.Argument).GetVersion();
                e.Result = ver;
            }
            catch
            {
                MessageBox.Show("Ошибка доступа к серверу обновлений", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bgv_update_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. DoWork catches every exception, so e.Error is null and
            // reading e.Result does not throw. A null result, or a build not above
            // Program.GetBuild(), leaves the update label hidden.
            gclient.Classes.Version v = (gclient.Classes.Version)e.Result;
            if (v != null && v.build > Program.GetBuild())
            {
                lb_update.Visible = true;
            }
        }

        private void lb_update_Click(object sender, EventArgs e)
        {
            // The label is visible only once a newer build was found, and clicking it opens the
            // update dialog modally.
            mdl_update upd = new mdl_update();
            upd.ShowDialog();
        }

        private void explorer_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void explorer_DomKeyUp(object sender, GeckoDomKeyEventArgs e)
        {
            // Turns Ctrl plus a key inside the page into a call to a script function of the
            // current page, made by navigating to a javascript: URL. The key code is cast to Keys
            // and turned into its name, such as "A" for 65, and that name is looked up in HKeys. A
            // key pressed without Ctrl, a name missing from HKeys, or an action with no case here
            // does nothing; any exception is ignored.
            try
            {
                if (gclient.Properties.Settings.Default.use_hotkeys)
                {
                    String Skey = ((Keys)e.KeyCode).ToString();

                    if (e.CtrlKey)
                    {
                        if (HKeys.ContainsKey(Skey))
                        {
                            switch ((string)HKeys[Skey])
                            {
                                case "phys_1":
                                    // The number passed to the phys and magic functions is the
                                    // slot from the action name, 1 to 10.
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(1);");
                                    break;
                                case "phys_2":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(2);");
                                    break;
                                case "phys_3":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(3);");
                                    break;
                                case "phys_4":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(4);");
                                    break;
                                case "phys_5":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(5);");
                                    break;
                                case "phys_6":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(6);");
                                    break;
                                case "phys_7":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(7);");
                                    break;
                                case "phys_8":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(8);");
                                    break;
                                case "phys_9":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(9);");
                                    break;
                                case "phys_10":
                                    explorer.Navigate("javascript: __hotkey_action_add_phys(10);");
                                    break;

                                case "magic_1":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(1);");
                                    break;
                                case "magic_2":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(2);");
                                    break;
                                case "magic_3":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(3);");
                                    break;
                                case "magic_4":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(4);");
                                    break;
                                case "magic_5":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(5);");
                                    break;
                                case "magic_6":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(6);");
                                    break;
                                case "magic_7":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(7);");
                                    break;
                                case "magic_8":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(8);");
                                    break;
                                case "magic_9":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(9);");
                                    break;
                                case "magic_10":
                                    explorer.Navigate("javascript: __hotkey_action_add_magic(10);");
                                    break;

                                // Each remaining action maps to one parameterless page function.
                                case "dusk_low":
                                    explorer.Navigate("javascript: __hotkey_goto_real();");
                                    break;
                                case "dusk_deep":
                                    explorer.Navigate("javascript: __hotkey_goto_dusk();");
                                    break;
                                case "show_quest_journal":
                                    explorer.Navigate("javascript: __hotkey_open_quest_journal();");
                                    break;

                                case "show_mail":
                                    explorer.Navigate("javascript: __hotkey_open_mail();");
                                    break;
                                case "show_bag":
                                    explorer.Navigate("javascript: __hotkey_open_rukzak();");
                                    break;
                                case "show_reflex":
                                    explorer.Navigate("javascript: __hotkey_open_reflex();");
                                    break;
                                case "show_pay":
                                    explorer.Navigate("javascript: __hotkey_open_payservice();");
                                    break;
                                case "show_actor":
                                    explorer.Navigate("javascript: __hotkey_open_person();");
                                    break;
                                case "show_move":
                                    explorer.Navigate("javascript: __hotkey_open_move();");
                                    break;
                                case "show_actions":
                                    explorer.Navigate("javascript: __hotkey_open_actions();");
                                    break;
                                case "target_self":
                                    explorer.Navigate("javascript: __hotkey_target_self();");
                                    break;
                                case "send_actions":
                                    explorer.Navigate("javascript: __hotkey_action_accept();");
                                    break;
                                case "repeat_action":
                                    explorer.Navigate("javascript: __hotkey_action_reply();");
                                    break;
                                case "delete_action":
                                    explorer.Navigate("javascript: __hotkey_action_delete();");
                                    break;
                                case "clear_actions":
                                    explorer.Navigate("javascript: __hotkey_actions_clear();");
                                    break;
                                case "hotkey_refresh":
                                    explorer.Navigate("javascript: __hotkey_soft_refresh();");
                                    break;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void ToolStripMenuItemForum_Click(object sender, EventArgs e)
        {
            // Opens a non-modal Forum window at the fixed forum address. Each click creates
            // another window.
            string url = "http://forum.example/bbs/";
            Forum Window = new Forum(url);
            Window.Show();
        }

        private void ToolStripMenuItemTent_Click(object sender, EventArgs e)
        {
            Tent();
        }

        private void TimerGo_Tick(object sender, EventArgs e)
        {
            // TimerGo ticks every 1000 ms, so each call of TimerGoVoid is one second of the
            // countdown.
            TimerGoVoid();
        }

        public void TimerGoVoid()
        {
            // mTimerStart holds the seconds left. Example: 125 shows "2 мин 05 с". Zero is still
            // displayed. The countdown stops on the next tick, when the value has dropped to -1,
            // so "0 мин 00 с" stays on screen as the finished state.
            if (mTimerStart >= 0)
            {
                mTimerMin = mTimerStart / 60;
                mTimerSec = mTimerStart - mTimerMin * 60;
                sTimerSec = Convert.ToString(mTimerSec);
                if (sTimerSec.Length < 2) sTimerSec = "0" + sTimerSec;
                toolStripStatusTimer.BorderStyle = Border3DStyle.Adjust;
                toolStripStatusTimer.Text = "Осталось: " + mTimerMin + " мин " + sTimerSec + " с ";
            }
            else
            {
                // Once the count is below zero, the tick stops and the label turns red while still
                // showing the text "Осталось: 0 мин 00 с ". ProcedureTimer matches that exact text
                // to reset the timer on the next click.
                TimerGo.Enabled = false;
                toolStripStatusTimer.Visible = true;
                toolStripStatusTimer.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabelHideTheTimer.Text = "Скрыть таймер";
                toolStripStatusLabelHideTheTimer.Visible = false;
                toolStripStatusPause.Visible = false;
                toolStripStatusLabelBreak.Visible = false;
                toolStripsNameTimer.Visible = true;
            }
            // The decrement also runs on the call that stops the timer, so mTimerStart ends at -2.
            mTimerStart--;
        }

        private void toolStripStatusTimer_Click(object sender, EventArgs e)
        {
            // The two comparisons can never both be true, so ^ acts here as either-or. The name
            // label is cleared only when the timer is off or finished, not while it runs or waits
            // for input.
            if(toolStripStatusTimer.Text == "Осталось: 0 мин 00 с " ^ 
               toolStripStatusTimer.Text == "Включить таймер")
            {
            toolStripsNameTimer.Text = "";
            }
            // Every click goes to ProcedureTimer, which decides what to do from the label text
            // alone.
            ProcedureTimer();
        }

        private void textBoxTimer_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Input is filtered only while the label asks for minutes. Backspace passes, Enter
            // starts the timer through ProcedureTimer, and any other non-digit is suppressed by
            // setting Handled. Digits fall through and are typed normally.
            switch (toolStripStatusTimer.Text)
            {
                case "Введите количество минут":
                if (e.KeyChar == (char)Keys.Back) return; //если нажат backspace пропускаем
                if (e.KeyChar == '\r') { ProcedureTimer(); return; } //если нажат enter начинаем работу таймера
                char ch = e.KeyChar;
                if (!Char.IsDigit(ch)) e.Handled = true;
                //если символ не числовой
                break;
            }
        }

        public void ProcedureTimer()
        {
            // A small state machine whose state is the text of toolStripStatusTimer. "Включить
            // таймер" starts a timer, "Введите количество минут" reads minutes typed by hand, and
            // "Осталось: 0 мин 00 с " resets a finished one. The text of a running count matches
            // no case, so clicking during a countdown does nothing. Changing any of these strings
            // means changing every comparison of them.
            switch (toolStripStatusTimer.Text)
            {
                //если таймер отключен и надпись в нём такая
                case "Включить таймер":
                    #region Включение таймера
                    string titlehastashki = explorer.DocumentTitle;
                    // Titles containing "шт)" carry a count in parentheses and an mm:ss time; one
                    // without the time asks for minutes, as a title without the count does.
                    // Example: "Бой 12:34 (5 шт)" puts "5 шт" in the name label and sets
                    // mTimerStart to 12*60+34 = 754 seconds.
                    if (titlehastashki.Contains("шт)") && System.Text.RegularExpressions.Regex.IsMatch(titlehastashki, @"\d\d:\d\d"))
                    {
                        int strt1 = titlehastashki.IndexOf("(");
                        int fnsh1 = titlehastashki.IndexOf(")");
                        string hashtegi = titlehastashki.Substring(strt1 + 1, fnsh1 - strt1 - 1);
                        string NameLink = titlehastashki.Substring(3, fnsh1 - strt1 - 1);
                        toolStripsNameTimer.Text = hashtegi;
                        string titlehastashki2 = titlehastashki.Replace(" (" + hashtegi + ")", "");
                        toolStripsNameTimer.Text = hashtegi;
                        // Removing " (count)" first leaves the mm:ss as the first colon in the
                        // rest of the title. The two characters on each side of that colon are
                        // read as minutes and seconds.
                        int minutiiseconds = titlehastashki2.IndexOf(":"); 
                        int mini = Convert.ToInt32(titlehastashki2.Substring(minutiiseconds - 2, 2));//вытаскиваем интероператором минуты
                        int seci = Convert.ToInt32(titlehastashki2.Substring(minutiiseconds + 1, 2));//вытаскиваем интероператором секунды
                        mTimerStart = (mini * 60) + (seci);
                        textBoxTimer.Visible = false;
                        // The label still reads "Включить таймер" until the first tick overwrites
                        // it within a second. A click before then would start the timer again from
                        // the title.
                        TimerGo.Enabled = true;
                        toolStripStatusLabelBreak.Visible = true;
                        toolStripStatusPause.Visible = true;
                        toolStripStatusLabelHideTheTimer.Visible = true;
                        toolStripsNameTimer.Visible = true;
                        textBoxTimer.Text = "";
                    }
                    else
                    {
                        //если заголовок страницы не содержит инфу о количестве хэштэгов 
                        textBoxTimer.Visible = true;
                        // Switching the label to the prompt moves the state machine to manual
                        // input. Enter in the box, or another click on the label, continues in the
                        // next case.
                        toolStripStatusTimer.Text = "Введите количество минут";
                        toolStripStatusLabelBreak.Visible = true;
                        toolStripStatusPause.Visible = false;
                        toolStripStatusLabelHideTheTimer.Visible = false;
                        toolStripsNameTimer.Visible = true;
                    }
                    toolStripStatusTimer.ForeColor = System.Drawing.Color.Black;
                    break;
                #endregion
                case "Введите количество минут":
                    #region //ручной таймер
                    // Empty input leaves the prompt in place. Example: "5" gives 5 * 60 = 300
                    // seconds. A value Convert.ToInt32 rejects, such as one too large for int,
                    // clears the box and keeps waiting.
                    if (textBoxTimer.Text.Length > 0)
                    {
                        try
                        {
                            mTimerStart = Convert.ToInt32(textBoxTimer.Text);
                            textBoxTimer.Visible = false;
                            mTimerStart = mTimerStart * 60;
                            TimerGo.Enabled = true;
                            toolStripStatusLabelBreak.Visible = true;
                            toolStripStatusPause.Visible = true;
                            toolStripStatusLabelHideTheTimer.Visible = true;
                            textBoxTimer.Text = "";
                        }
                        catch
                        {
                            textBoxTimer.Text = "";
                        }
                    }
                    toolStripStatusTimer.ForeColor = System.Drawing.Color.Black;
                    break;
                    #endregion
                //если время таймера вышло
                case "Осталось: 0 мин 00 с ":
                    #region if
                    // Reset after the countdown: the label goes back to the start text, and every
                    // timer control except the name label is hidden.
                    toolStripStatusTimer.Text = "Включить таймер";
                    toolStripStatusTimer.BorderStyle = Border3DStyle.RaisedInner;
                    toolStripStatusTimer.ForeColor = System.Drawing.Color.Black;
                    TimerGo.Enabled = false;
                    textBoxTimer.Visible = false;
                    toolStripStatusPause.Visible = false;
                    toolStripStatusLabelHideTheTimer.Visible = false;
                    toolStripStatusLabelBreak.Visible = false;
                    toolStripsNameTimer.Visible = true;
                    break;
                    #endregion
            }
        }

        private void toolStripStatusPause_Click(object sender, EventArgs e)
        {
            // Pause only stops the tick. mTimerStart keeps its value, so resuming continues from
            // the same second.
            if (TimerGo.Enabled == true)
            {
                TimerGo.Enabled = false;
                // The sunken border marks the paused state, and resuming raises it again.
                toolStripStatusPause.BorderStyle = Border3DStyle.SunkenOuter;
            }
            else
            {
                TimerGo.Enabled = true;
                toolStripStatusPause.BorderStyle = Border3DStyle.RaisedOuter;
            }
        }

        private void toolStripStatusLabelBreak_Click(object sender, EventArgs e)
        {
            // Cancels from any state (running, paused or waiting for minutes) by stopping the tick
            // and hiding the input box and the timer buttons.
            TimerGo.Enabled = false;
            textBoxTimer.Visible = false;
            toolStripStatusPause.Visible = false;
            toolStripStatusLabelHideTheTimer.Visible = false;
            toolStripStatusLabelBreak.Visible = false;
            toolStripStatusTimer.BorderStyle = Border3DStyle.RaisedInner;
            // Putting the label back to "Включить таймер" makes the next click start a fresh
            // timer. mTimerStart is not reset here, but the next start overwrites it.
            toolStripStatusTimer.Text = "Включить таймер";
            // The hide toggle is reset too, so after a cancel it starts again in its "Скрыть
            // таймер" form.
            toolStripStatusLabelHideTheTimer.Text = "Скрыть таймер";
            toolStripStatusLabelHideTheTimer.Image = global::gclient.Properties.Resources.Left;
        }

        private void toolStripStatusLabelHideTheTimer_Click(object sender, EventArgs e)
        {
            // Toggles between hiding and showing the timer group, using its own label text as the
            // state. The toggle itself stays visible so the group can be brought back.
            if (toolStripStatusLabelHideTheTimer.Text == "Скрыть таймер")
            {
                toolStripStatusTimer.Visible = false;
                toolStripStatusPause.Visible = false;
                toolStripStatusLabelBreak.Visible = false;
                toolStripStatusLabelHideTheTimer.Text = "Открыть таймер";
                toolStripStatusLabelHideTheTimer.Image = global::gclient.Properties.Resources.Right;
                toolStripsNameTimer.Visible = false;
            }
            else
            {
                toolStripStatusLabelHideTheTimer.Text = "Скрыть таймер";
                // Showing again makes pause and cancel visible whatever their visibility was
                // before hiding.
                toolStripStatusTimer.Visible = true;
                toolStripStatusPause.Visible = true;
                toolStripStatusLabelBreak.Visible = true;
                toolStripStatusLabelHideTheTimer.Image = global::gclient.Properties.Resources.Left;
                toolStripsNameTimer.Visible = true;
            }
        }

        private void ToolStripMenuItemSearch_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemCartographer_Click(object sender, EventArgs e)
        {
            // Opens a new non-modal Cartographer window on each click.
            new Cartographer().Show();
        }

        public void Tent()
        {
            // Acts only when the current address contains the game's ajax page prefix and both the
            // saved login and the saved password are non-empty. In that case it shows the input
            // box at the bottom of the window.
            string url = explorer.Url.AbsoluteUri;
            string nxurl = "http://game.example/ajax.html?";
            int ajaxurl = url.IndexOf(nxurl);
            if (ajaxurl > -1)
            {
                string usernick2 = global::gclient.Properties.Settings.Default.user_login;
                string userpass2 = global::gclient.Properties.Settings.Default.user_pass;
                if (usernick2.Length > 0 && userpass2.Length > 0)
                {
                    textBoxTimer.Visible = true;
                }
            }
        }

        private void magicAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new non-modal analyzer window on each click.
            new gclient.Forms.MagicAnalyzer().Show();
        }

        private void MaximizedToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Removing the border before maximizing lets the window cover the whole screen,
            // taskbar included. The menu item for this starts hidden in the designer.
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
        }

    }
}
