namespace gclient
{
    partial class mdl_options
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_general = new System.Windows.Forms.TabPage();
            this.tp_connection = new System.Windows.Forms.TabPage();
            this.tp_plugins = new System.Windows.Forms.TabPage();
            this.tp_hotkeys = new System.Windows.Forms.TabPage();
            this.lb_main_page = new System.Windows.Forms.Label();
            this.main_page = new System.Windows.Forms.TextBox();
            this.minimize_to_tray = new System.Windows.Forms.CheckBox();
            this.search_client_update = new System.Windows.Forms.CheckBox();
            this.clear_cache_on_exit = new System.Windows.Forms.CheckBox();
            this.clear_cookies_on_exit = new System.Windows.Forms.CheckBox();
            this.autologin = new System.Windows.Forms.CheckBox();
            this.lb_user_login = new System.Windows.Forms.Label();
            this.user_login = new System.Windows.Forms.TextBox();
            this.lb_user_pass = new System.Windows.Forms.Label();
            this.user_pass = new System.Windows.Forms.TextBox();
            this.use_cache = new System.Windows.Forms.CheckBox();
            this.lb_cache_port = new System.Windows.Forms.Label();
            this.cache_port = new System.Windows.Forms.NumericUpDown();
            this.validate_on_start = new System.Windows.Forms.CheckBox();
            this.use_gzip = new System.Windows.Forms.CheckBox();
            this.no_images = new System.Windows.Forms.CheckBox();
            this.show_requests = new System.Windows.Forms.CheckBox();
            this.use_proxy = new System.Windows.Forms.CheckBox();
            this.lb_proxy_host = new System.Windows.Forms.Label();
            this.proxy_host = new System.Windows.Forms.TextBox();
            this.lb_proxy_port = new System.Windows.Forms.Label();
            this.proxy_port = new System.Windows.Forms.NumericUpDown();
            this.lb_proxy_login = new System.Windows.Forms.Label();
            this.proxy_login = new System.Windows.Forms.TextBox();
            this.lb_proxy_pass = new System.Windows.Forms.Label();
            this.proxy_pass = new System.Windows.Forms.TextBox();
            this.bt_clear_cache = new System.Windows.Forms.Button();
            this.use_plugins = new System.Windows.Forms.CheckBox();
            this.use_unofficial_plugins = new System.Windows.Forms.CheckBox();
            this.lv_plugins = new System.Windows.Forms.ListView();
            this.bt_catalogue = new System.Windows.Forms.Button();
            this.lv_avaliable = new System.Windows.Forms.ListView();
            this.pn_hotkeys = new System.Windows.Forms.Panel();
            this.lv_plugins_col1 = new System.Windows.Forms.ColumnHeader();
            this.lv_plugins_col2 = new System.Windows.Forms.ColumnHeader();
            this.lv_plugins_col3 = new System.Windows.Forms.ColumnHeader();
            this.lv_plugins_col4 = new System.Windows.Forms.ColumnHeader();
            this.lv_avaliable_col1 = new System.Windows.Forms.ColumnHeader();
            this.lv_avaliable_col2 = new System.Windows.Forms.ColumnHeader();
            this.lv_avaliable_col3 = new System.Windows.Forms.ColumnHeader();
            this.lv_avaliable_col4 = new System.Windows.Forms.ColumnHeader();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tp_general.SuspendLayout();
            this.tp_connection.SuspendLayout();
            this.tp_plugins.SuspendLayout();
            this.tp_hotkeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_general);
            this.tabControl1.Controls.Add(this.tp_connection);
            this.tabControl1.Controls.Add(this.tp_plugins);
            this.tabControl1.Controls.Add(this.tp_hotkeys);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(456, 344);
            this.tabControl1.TabIndex = 0;
            // 
            // tp_general
            // 
            this.tp_general.Controls.Add(this.lb_main_page);
            this.tp_general.Controls.Add(this.main_page);
            this.tp_general.Controls.Add(this.minimize_to_tray);
            this.tp_general.Controls.Add(this.search_client_update);
            this.tp_general.Controls.Add(this.clear_cache_on_exit);
            this.tp_general.Controls.Add(this.clear_cookies_on_exit);
            this.tp_general.Controls.Add(this.autologin);
            this.tp_general.Controls.Add(this.lb_user_login);
            this.tp_general.Controls.Add(this.user_login);
            this.tp_general.Controls.Add(this.lb_user_pass);
            this.tp_general.Controls.Add(this.user_pass);
            this.tp_general.Location = new System.Drawing.Point(4, 22);
            this.tp_general.Name = "tp_general";
            this.tp_general.Size = new System.Drawing.Size(448, 318);
            this.tp_general.TabIndex = 0;
            this.tp_general.Text = "Общие";
            this.tp_general.UseVisualStyleBackColor = true;
            // 
            // tp_connection
            // 
            this.tp_connection.Controls.Add(this.use_cache);
            this.tp_connection.Controls.Add(this.lb_cache_port);
            this.tp_connection.Controls.Add(this.cache_port);
            this.tp_connection.Controls.Add(this.validate_on_start);
            this.tp_connection.Controls.Add(this.use_gzip);
            this.tp_connection.Controls.Add(this.no_images);
            this.tp_connection.Controls.Add(this.show_requests);
            this.tp_connection.Controls.Add(this.use_proxy);
            this.tp_connection.Controls.Add(this.lb_proxy_host);
            this.tp_connection.Controls.Add(this.proxy_host);
            this.tp_connection.Controls.Add(this.lb_proxy_port);
            this.tp_connection.Controls.Add(this.proxy_port);
            this.tp_connection.Controls.Add(this.lb_proxy_login);
            this.tp_connection.Controls.Add(this.proxy_login);
            this.tp_connection.Controls.Add(this.lb_proxy_pass);
            this.tp_connection.Controls.Add(this.proxy_pass);
            this.tp_connection.Controls.Add(this.bt_clear_cache);
            this.tp_connection.Location = new System.Drawing.Point(4, 22);
            this.tp_connection.Name = "tp_connection";
            this.tp_connection.Size = new System.Drawing.Size(448, 318);
            this.tp_connection.TabIndex = 1;
            this.tp_connection.Text = "Соединение";
            this.tp_connection.UseVisualStyleBackColor = true;
            // 
            // tp_plugins
            // 
            this.tp_plugins.Controls.Add(this.use_plugins);
            this.tp_plugins.Controls.Add(this.use_unofficial_plugins);
            this.tp_plugins.Controls.Add(this.lv_plugins);
            this.tp_plugins.Controls.Add(this.bt_catalogue);
            this.tp_plugins.Controls.Add(this.lv_avaliable);
            this.tp_plugins.Location = new System.Drawing.Point(4, 22);
            this.tp_plugins.Name = "tp_plugins";
            this.tp_plugins.Size = new System.Drawing.Size(448, 318);
            this.tp_plugins.TabIndex = 2;
            this.tp_plugins.Text = "Плагины";
            this.tp_plugins.UseVisualStyleBackColor = true;
            // 
            // tp_hotkeys
            // 
            this.tp_hotkeys.Controls.Add(this.pn_hotkeys);
            this.tp_hotkeys.Location = new System.Drawing.Point(4, 22);
            this.tp_hotkeys.Name = "tp_hotkeys";
            this.tp_hotkeys.Size = new System.Drawing.Size(448, 318);
            this.tp_hotkeys.TabIndex = 3;
            this.tp_hotkeys.Text = "Горячие клавиши";
            this.tp_hotkeys.UseVisualStyleBackColor = true;
            // 
            // lb_main_page
            // 
            this.lb_main_page.AutoSize = true;
            this.lb_main_page.Location = new System.Drawing.Point(8, 11);
            this.lb_main_page.Name = "lb_main_page";
            this.lb_main_page.Size = new System.Drawing.Size(120, 13);
            this.lb_main_page.TabIndex = 0;
            this.lb_main_page.Text = "Главная страница:";
            // 
            // main_page
            // 
            this.main_page.Location = new System.Drawing.Point(130, 8);
            this.main_page.Name = "main_page";
            this.main_page.Size = new System.Drawing.Size(300, 21);
            this.main_page.TabIndex = 1;
            // 
            // minimize_to_tray
            // 
            this.minimize_to_tray.Location = new System.Drawing.Point(8, 36);
            this.minimize_to_tray.Name = "minimize_to_tray";
            this.minimize_to_tray.Size = new System.Drawing.Size(300, 17);
            this.minimize_to_tray.TabIndex = 2;
            this.minimize_to_tray.Text = "Сворачивать в трей";
            this.minimize_to_tray.UseVisualStyleBackColor = true;
            // 
            // search_client_update
            // 
            this.search_client_update.Location = new System.Drawing.Point(8, 60);
            this.search_client_update.Name = "search_client_update";
            this.search_client_update.Size = new System.Drawing.Size(300, 17);
            this.search_client_update.TabIndex = 3;
            this.search_client_update.Text = "Проверять обновления клиента";
            this.search_client_update.UseVisualStyleBackColor = true;
            // 
            // clear_cache_on_exit
            // 
            this.clear_cache_on_exit.Location = new System.Drawing.Point(8, 84);
            this.clear_cache_on_exit.Name = "clear_cache_on_exit";
            this.clear_cache_on_exit.Size = new System.Drawing.Size(300, 17);
            this.clear_cache_on_exit.TabIndex = 4;
            this.clear_cache_on_exit.Text = "Очищать кэш при выходе";
            this.clear_cache_on_exit.UseVisualStyleBackColor = true;
            // 
            // clear_cookies_on_exit
            // 
            this.clear_cookies_on_exit.Location = new System.Drawing.Point(8, 108);
            this.clear_cookies_on_exit.Name = "clear_cookies_on_exit";
            this.clear_cookies_on_exit.Size = new System.Drawing.Size(300, 17);
            this.clear_cookies_on_exit.TabIndex = 5;
            this.clear_cookies_on_exit.Text = "Удалять cookies при выходе";
            this.clear_cookies_on_exit.UseVisualStyleBackColor = true;
            // 
            // autologin
            // 
            this.autologin.Location = new System.Drawing.Point(8, 140);
            this.autologin.Name = "autologin";
            this.autologin.Size = new System.Drawing.Size(300, 17);
            this.autologin.TabIndex = 6;
            this.autologin.Text = "Автоматический вход в игру";
            this.autologin.UseVisualStyleBackColor = true;
            // 
            // lb_user_login
            // 
            this.lb_user_login.AutoSize = true;
            this.lb_user_login.Location = new System.Drawing.Point(24, 167);
            this.lb_user_login.Name = "lb_user_login";
            this.lb_user_login.Size = new System.Drawing.Size(100, 13);
            this.lb_user_login.TabIndex = 7;
            this.lb_user_login.Text = "Логин:";
            // 
            // user_login
            // 
            this.user_login.Location = new System.Drawing.Point(130, 164);
            this.user_login.Name = "user_login";
            this.user_login.Size = new System.Drawing.Size(200, 21);
            this.user_login.TabIndex = 8;
            // 
            // lb_user_pass
            // 
            this.lb_user_pass.AutoSize = true;
            this.lb_user_pass.Location = new System.Drawing.Point(24, 193);
            this.lb_user_pass.Name = "lb_user_pass";
            this.lb_user_pass.Size = new System.Drawing.Size(100, 13);
            this.lb_user_pass.TabIndex = 9;
            this.lb_user_pass.Text = "Пароль:";
            // 
            // user_pass
            // 
            this.user_pass.Location = new System.Drawing.Point(130, 190);
            this.user_pass.Name = "user_pass";
            this.user_pass.PasswordChar = '*';
            this.user_pass.Size = new System.Drawing.Size(200, 21);
            this.user_pass.TabIndex = 10;
            // 
            // use_cache
            // 
            this.use_cache.Location = new System.Drawing.Point(8, 8);
            this.use_cache.Name = "use_cache";
            this.use_cache.Size = new System.Drawing.Size(260, 17);
            this.use_cache.TabIndex = 11;
            this.use_cache.Text = "Кэширование через локальный прокси";
            this.use_cache.UseVisualStyleBackColor = true;
            // 
            // lb_cache_port
            // 
            this.lb_cache_port.AutoSize = true;
            this.lb_cache_port.Location = new System.Drawing.Point(280, 12);
            this.lb_cache_port.Name = "lb_cache_port";
            this.lb_cache_port.Size = new System.Drawing.Size(40, 13);
            this.lb_cache_port.TabIndex = 12;
            this.lb_cache_port.Text = "Порт:";
            // 
            // cache_port
            // 
            this.cache_port.Location = new System.Drawing.Point(330, 8);
            this.cache_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.cache_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cache_port.Name = "cache_port";
            this.cache_port.Size = new System.Drawing.Size(80, 21);
            this.cache_port.TabIndex = 13;
            // 
            // validate_on_start
            // 
            this.validate_on_start.Location = new System.Drawing.Point(8, 32);
            this.validate_on_start.Name = "validate_on_start";
            this.validate_on_start.Size = new System.Drawing.Size(300, 17);
            this.validate_on_start.TabIndex = 14;
            this.validate_on_start.Text = "Проверять кэш при запуске";
            this.validate_on_start.UseVisualStyleBackColor = true;
            // 
            // use_gzip
            // 
            this.use_gzip.Location = new System.Drawing.Point(8, 56);
            this.use_gzip.Name = "use_gzip";
            this.use_gzip.Size = new System.Drawing.Size(300, 17);
            this.use_gzip.TabIndex = 15;
            this.use_gzip.Text = "Сжатие gzip";
            this.use_gzip.UseVisualStyleBackColor = true;
            // 
            // no_images
            // 
            this.no_images.Location = new System.Drawing.Point(8, 80);
            this.no_images.Name = "no_images";
            this.no_images.Size = new System.Drawing.Size(300, 17);
            this.no_images.TabIndex = 16;
            this.no_images.Text = "Не загружать картинки";
            this.no_images.UseVisualStyleBackColor = true;
            // 
            // show_requests
            // 
            this.show_requests.Location = new System.Drawing.Point(8, 104);
            this.show_requests.Name = "show_requests";
            this.show_requests.Size = new System.Drawing.Size(300, 17);
            this.show_requests.TabIndex = 17;
            this.show_requests.Text = "Показывать запросы";
            this.show_requests.UseVisualStyleBackColor = true;
            // 
            // use_proxy
            // 
            this.use_proxy.Location = new System.Drawing.Point(8, 136);
            this.use_proxy.Name = "use_proxy";
            this.use_proxy.Size = new System.Drawing.Size(300, 17);
            this.use_proxy.TabIndex = 18;
            this.use_proxy.Text = "Соединяться через прокси-сервер";
            this.use_proxy.UseVisualStyleBackColor = true;
            // 
            // lb_proxy_host
            // 
            this.lb_proxy_host.AutoSize = true;
            this.lb_proxy_host.Location = new System.Drawing.Point(24, 163);
            this.lb_proxy_host.Name = "lb_proxy_host";
            this.lb_proxy_host.Size = new System.Drawing.Size(100, 13);
            this.lb_proxy_host.TabIndex = 19;
            this.lb_proxy_host.Text = "Адрес:";
            // 
            // proxy_host
            // 
            this.proxy_host.Location = new System.Drawing.Point(130, 160);
            this.proxy_host.Name = "proxy_host";
            this.proxy_host.Size = new System.Drawing.Size(160, 21);
            this.proxy_host.TabIndex = 20;
            // 
            // lb_proxy_port
            // 
            this.lb_proxy_port.AutoSize = true;
            this.lb_proxy_port.Location = new System.Drawing.Point(296, 163);
            this.lb_proxy_port.Name = "lb_proxy_port";
            this.lb_proxy_port.Size = new System.Drawing.Size(40, 13);
            this.lb_proxy_port.TabIndex = 21;
            this.lb_proxy_port.Text = "Порт:";
            // 
            // proxy_port
            // 
            this.proxy_port.Location = new System.Drawing.Point(340, 160);
            this.proxy_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.proxy_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.proxy_port.Name = "proxy_port";
            this.proxy_port.Size = new System.Drawing.Size(70, 21);
            this.proxy_port.TabIndex = 22;
            // 
            // lb_proxy_login
            // 
            this.lb_proxy_login.AutoSize = true;
            this.lb_proxy_login.Location = new System.Drawing.Point(24, 189);
            this.lb_proxy_login.Name = "lb_proxy_login";
            this.lb_proxy_login.Size = new System.Drawing.Size(100, 13);
            this.lb_proxy_login.TabIndex = 23;
            this.lb_proxy_login.Text = "Логин:";
            // 
            // proxy_login
            // 
            this.proxy_login.Location = new System.Drawing.Point(130, 186);
            this.proxy_login.Name = "proxy_login";
            this.proxy_login.Size = new System.Drawing.Size(160, 21);
            this.proxy_login.TabIndex = 24;
            // 
            // lb_proxy_pass
            // 
            this.lb_proxy_pass.AutoSize = true;
            this.lb_proxy_pass.Location = new System.Drawing.Point(24, 215);
            this.lb_proxy_pass.Name = "lb_proxy_pass";
            this.lb_proxy_pass.Size = new System.Drawing.Size(100, 13);
            this.lb_proxy_pass.TabIndex = 25;
            this.lb_proxy_pass.Text = "Пароль:";
            // 
            // proxy_pass
            // 
            this.proxy_pass.Location = new System.Drawing.Point(130, 212);
            this.proxy_pass.Name = "proxy_pass";
            this.proxy_pass.PasswordChar = '*';
            this.proxy_pass.Size = new System.Drawing.Size(160, 21);
            this.proxy_pass.TabIndex = 26;
            // 
            // bt_clear_cache
            // 
            this.bt_clear_cache.Location = new System.Drawing.Point(8, 250);
            this.bt_clear_cache.Name = "bt_clear_cache";
            this.bt_clear_cache.Size = new System.Drawing.Size(120, 23);
            this.bt_clear_cache.TabIndex = 27;
            this.bt_clear_cache.Text = "Очистить кэш";
            this.bt_clear_cache.UseVisualStyleBackColor = true;
            this.bt_clear_cache.Click += new System.EventHandler(this.bt_clear_cache_Click);
            // 
            // use_plugins
            // 
            this.use_plugins.Location = new System.Drawing.Point(8, 8);
            this.use_plugins.Name = "use_plugins";
            this.use_plugins.Size = new System.Drawing.Size(200, 17);
            this.use_plugins.TabIndex = 28;
            this.use_plugins.Text = "Плагины";
            this.use_plugins.UseVisualStyleBackColor = true;
            // 
            // use_unofficial_plugins
            // 
            this.use_unofficial_plugins.Location = new System.Drawing.Point(210, 8);
            this.use_unofficial_plugins.Name = "use_unofficial_plugins";
            this.use_unofficial_plugins.Size = new System.Drawing.Size(220, 17);
            this.use_unofficial_plugins.TabIndex = 29;
            this.use_unofficial_plugins.Text = "Неофициальные плагины";
            this.use_unofficial_plugins.UseVisualStyleBackColor = true;
            // 
            // lv_plugins
            // 
            this.lv_plugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lv_plugins_col1,
            this.lv_plugins_col2,
            this.lv_plugins_col3,
            this.lv_plugins_col4});
            this.lv_plugins.FullRowSelect = true;
            this.lv_plugins.Location = new System.Drawing.Point(8, 34);
            this.lv_plugins.Name = "lv_plugins";
            this.lv_plugins.Size = new System.Drawing.Size(428, 120);
            this.lv_plugins.TabIndex = 30;
            this.lv_plugins.UseCompatibleStateImageBehavior = false;
            this.lv_plugins.View = System.Windows.Forms.View.Details;
            // 
            // bt_catalogue
            // 
            this.bt_catalogue.Location = new System.Drawing.Point(8, 160);
            this.bt_catalogue.Name = "bt_catalogue";
            this.bt_catalogue.Size = new System.Drawing.Size(140, 23);
            this.bt_catalogue.TabIndex = 31;
            this.bt_catalogue.Text = "Каталог плагинов";
            this.bt_catalogue.UseVisualStyleBackColor = true;
            this.bt_catalogue.Click += new System.EventHandler(this.bt_catalogue_Click);
            // 
            // lv_avaliable
            // 
            this.lv_avaliable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lv_avaliable_col1,
            this.lv_avaliable_col2,
            this.lv_avaliable_col3,
            this.lv_avaliable_col4});
            this.lv_avaliable.FullRowSelect = true;
            this.lv_avaliable.Location = new System.Drawing.Point(8, 188);
            this.lv_avaliable.Name = "lv_avaliable";
            this.lv_avaliable.Size = new System.Drawing.Size(428, 120);
            this.lv_avaliable.TabIndex = 32;
            this.lv_avaliable.UseCompatibleStateImageBehavior = false;
            this.lv_avaliable.View = System.Windows.Forms.View.Details;
            // 
            // pn_hotkeys
            // 
            this.pn_hotkeys.AutoScroll = true;
            this.pn_hotkeys.Location = new System.Drawing.Point(8, 8);
            this.pn_hotkeys.Name = "pn_hotkeys";
            this.pn_hotkeys.Size = new System.Drawing.Size(428, 300);
            this.pn_hotkeys.TabIndex = 34;
            // 
            // lv_plugins_col1
            // 
            this.lv_plugins_col1.Text = "Название";
            this.lv_plugins_col1.Width = 170;
            // 
            // lv_plugins_col2
            // 
            this.lv_plugins_col2.Text = "Версия";
            this.lv_plugins_col2.Width = 70;
            // 
            // lv_plugins_col3
            // 
            this.lv_plugins_col3.Text = "Автор";
            this.lv_plugins_col3.Width = 110;
            // 
            // lv_plugins_col4
            // 
            this.lv_plugins_col4.Text = "Включен";
            this.lv_plugins_col4.Width = 70;
            // 
            // lv_avaliable_col1
            // 
            this.lv_avaliable_col1.Text = "Название";
            this.lv_avaliable_col1.Width = 130;
            // 
            // lv_avaliable_col2
            // 
            this.lv_avaliable_col2.Text = "Версия";
            this.lv_avaliable_col2.Width = 60;
            // 
            // lv_avaliable_col3
            // 
            this.lv_avaliable_col3.Text = "Автор";
            this.lv_avaliable_col3.Width = 90;
            // 
            // lv_avaliable_col4
            // 
            this.lv_avaliable_col4.Text = "Описание";
            this.lv_avaliable_col4.Width = 140;
            // 
            // bt_ok
            // 
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.Location = new System.Drawing.Point(308, 360);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 23);
            this.bt_ok.TabIndex = 1;
            this.bt_ok.Text = "OK";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(389, 360);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_cancel.TabIndex = 2;
            this.bt_cancel.Text = "Отмена";
            this.bt_cancel.UseVisualStyleBackColor = true;
            // 
            // mdl_options
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(472, 392);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mdl_options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.tabControl1.ResumeLayout(false);
            this.tp_general.ResumeLayout(false);
            this.tp_general.PerformLayout();
            this.tp_connection.ResumeLayout(false);
            this.tp_connection.PerformLayout();
            this.tp_plugins.ResumeLayout(false);
            this.tp_plugins.PerformLayout();
            this.tp_hotkeys.ResumeLayout(false);
            this.tp_hotkeys.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp_general;
        private System.Windows.Forms.TabPage tp_connection;
        private System.Windows.Forms.TabPage tp_plugins;
        private System.Windows.Forms.TabPage tp_hotkeys;
        private System.Windows.Forms.Label lb_main_page;
        private System.Windows.Forms.TextBox main_page;
        private System.Windows.Forms.CheckBox minimize_to_tray;
        private System.Windows.Forms.CheckBox search_client_update;
        private System.Windows.Forms.CheckBox clear_cache_on_exit;
        private System.Windows.Forms.CheckBox clear_cookies_on_exit;
        private System.Windows.Forms.CheckBox autologin;
        private System.Windows.Forms.Label lb_user_login;
        private System.Windows.Forms.TextBox user_login;
        private System.Windows.Forms.Label lb_user_pass;
        private System.Windows.Forms.TextBox user_pass;
        private System.Windows.Forms.CheckBox use_cache;
        private System.Windows.Forms.Label lb_cache_port;
        private System.Windows.Forms.NumericUpDown cache_port;
        private System.Windows.Forms.CheckBox validate_on_start;
        private System.Windows.Forms.CheckBox use_gzip;
        private System.Windows.Forms.CheckBox no_images;
        private System.Windows.Forms.CheckBox show_requests;
        private System.Windows.Forms.CheckBox use_proxy;
        private System.Windows.Forms.Label lb_proxy_host;
        private System.Windows.Forms.TextBox proxy_host;
        private System.Windows.Forms.Label lb_proxy_port;
        private System.Windows.Forms.NumericUpDown proxy_port;
        private System.Windows.Forms.Label lb_proxy_login;
        private System.Windows.Forms.TextBox proxy_login;
        private System.Windows.Forms.Label lb_proxy_pass;
        private System.Windows.Forms.TextBox proxy_pass;
        private System.Windows.Forms.Button bt_clear_cache;
        private System.Windows.Forms.CheckBox use_plugins;
        private System.Windows.Forms.CheckBox use_unofficial_plugins;
        private System.Windows.Forms.ListView lv_plugins;
        private System.Windows.Forms.Button bt_catalogue;
        private System.Windows.Forms.ListView lv_avaliable;
        private System.Windows.Forms.Panel pn_hotkeys;
        private System.Windows.Forms.ColumnHeader lv_plugins_col1;
        private System.Windows.Forms.ColumnHeader lv_plugins_col2;
        private System.Windows.Forms.ColumnHeader lv_plugins_col3;
        private System.Windows.Forms.ColumnHeader lv_plugins_col4;
        private System.Windows.Forms.ColumnHeader lv_avaliable_col1;
        private System.Windows.Forms.ColumnHeader lv_avaliable_col2;
        private System.Windows.Forms.ColumnHeader lv_avaliable_col3;
        private System.Windows.Forms.ColumnHeader lv_avaliable_col4;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_cancel;
    }
}
