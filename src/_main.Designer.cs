namespace gclient
{
    partial class _main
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_main));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.информацияОВерсииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MaximizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemForum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.magicAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemCartographer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.обновитьСтраницуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTent = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusL1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripsNameTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPause = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelBreak = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHideTheTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._status_pbar = new System.Windows.Forms.ToolStripProgressBar();
            this._loaded = new System.Windows.Forms.ToolStripStatusLabel();
            this._sended = new System.Windows.Forms.ToolStripStatusLabel();
            this._from_cache = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.plgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usehotkeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setactToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.lb_update = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fromTray = new System.Windows.Forms.ToolStripMenuItem();
            this.toTray = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorer = new Skybound.Gecko.GeckoWebBrowser();
            this.bgv_update = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TimerGo = new System.Windows.Forms.Timer(this.components);
            this.textBoxTimer = new System.Windows.Forms.TextBox();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripStatusL1,
            this.toolStripStatusTimer,
            this.toolStripsNameTimer,
            this.toolStripStatusPause,
            this.toolStripStatusLabelBreak,
            this.toolStripStatusLabelHideTheTimer,
            this.toolStripStatusLabel2,
            this._status_pbar,
            this._loaded,
            this._sended,
            this._from_cache,
            this.lb_update});
            this.statusStrip1.Location = new System.Drawing.Point(0, 611);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 25);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.информацияОВерсииToolStripMenuItem,
            this.MaximizedToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.ToolStripMenuItemForum,
            this.toolStripSeparator4,
            this.magicAnalyzerToolStripMenuItem,
            this.toolStripSeparator2,
            this.ToolStripMenuItemCartographer,
            this.toolStripSeparator1,
            this.обновитьСтраницуToolStripMenuItem,
            this.reloadLocalToolStripMenuItem,
            this.usehotkeysToolStripMenuItem,
            this.toolStripSeparator3,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.ToolStripMenuItemTent,
            this.ToolStripMenuItemSearch});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(81, 23);
            this.toolStripDropDownButton1.Text = "Управление";
            // 
            // информацияОВерсииToolStripMenuItem
            // 
            this.информацияОВерсииToolStripMenuItem.Image = global::gclient.Properties.Resources.FromThProgram;
            this.информацияОВерсииToolStripMenuItem.Name = "информацияОВерсииToolStripMenuItem";
            this.информацияОВерсииToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.информацияОВерсииToolStripMenuItem.Text = "О программе Client Ralvifen";
            this.информацияОВерсииToolStripMenuItem.Click += new System.EventHandler(this.информацияОВерсииToolStripMenuItem_Click);
            // 
            // MaximizedToolStripMenuItem
            // 
            this.MaximizedToolStripMenuItem.Name = "MaximizedToolStripMenuItem";
            this.MaximizedToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.MaximizedToolStripMenuItem.Text = "Полноэкранный режим";
            this.MaximizedToolStripMenuItem.Visible = false;
            this.MaximizedToolStripMenuItem.Click += new System.EventHandler(this.MaximizedToolStripMenuItem_Click_1);
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.Image = global::gclient.Properties.Resources.Settings;
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemForum
            // 
            this.ToolStripMenuItemForum.Image = global::gclient.Properties.Resources.logo;
            this.ToolStripMenuItemForum.Name = "ToolStripMenuItemForum";
            this.ToolStripMenuItemForum.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemForum.Text = "Мир дозоров";
            this.ToolStripMenuItemForum.Click += new System.EventHandler(this.ToolStripMenuItemForum_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            // 
            // magicAnalyzerToolStripMenuItem
            // 
            this.magicAnalyzerToolStripMenuItem.Image = global::gclient.Properties.Resources.MagicAnalyzer;
            this.magicAnalyzerToolStripMenuItem.Name = "magicAnalyzerToolStripMenuItem";
            this.magicAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.magicAnalyzerToolStripMenuItem.Text = "Анализатор магии";
            this.magicAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.magicAnalyzerToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
            // 
            // ToolStripMenuItemCartographer
            // 
            this.ToolStripMenuItemCartographer.Image = global::gclient.Properties.Resources.Cartographer;
            this.ToolStripMenuItemCartographer.Name = "ToolStripMenuItemCartographer";
            this.ToolStripMenuItemCartographer.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemCartographer.Text = "Картограф";
            this.ToolStripMenuItemCartographer.Click += new System.EventHandler(this.ToolStripMenuItemCartographer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(202, 6);
            // 
            // обновитьСтраницуToolStripMenuItem
            // 
            this.обновитьСтраницуToolStripMenuItem.Image = global::gclient.Properties.Resources.Update;
            this.обновитьСтраницуToolStripMenuItem.Name = "обновитьСтраницуToolStripMenuItem";
            this.обновитьСтраницуToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.обновитьСтраницуToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.обновитьСтраницуToolStripMenuItem.Text = "Обновить страницу";
            this.обновитьСтраницуToolStripMenuItem.Click += new System.EventHandler(this.обновитьСтраницуToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(202, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = global::gclient.Properties.Resources.Copy;
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShowShortcutKeys = false;
            this.MenuItemCopy.Size = new System.Drawing.Size(205, 22);
            this.MenuItemCopy.Text = "Копировать";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Image = global::gclient.Properties.Resources.Paste;
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShowShortcutKeys = false;
            this.MenuItemPaste.Size = new System.Drawing.Size(205, 22);
            this.MenuItemPaste.Text = "Вставить";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // ToolStripMenuItemTent
            // 
            this.ToolStripMenuItemTent.Image = global::gclient.Properties.Resources.Tent;
            this.ToolStripMenuItemTent.Name = "ToolStripMenuItemTent";
            this.ToolStripMenuItemTent.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemTent.Text = "Обзор палаток";
            this.ToolStripMenuItemTent.Visible = false;
            this.ToolStripMenuItemTent.Click += new System.EventHandler(this.ToolStripMenuItemTent_Click);
            // 
            // ToolStripMenuItemSearch
            // 
            this.ToolStripMenuItemSearch.Image = global::gclient.Properties.Resources.Search;
            this.ToolStripMenuItemSearch.Name = "ToolStripMenuItemSearch";
            this.ToolStripMenuItemSearch.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemSearch.Text = "Поиск";
            this.ToolStripMenuItemSearch.Visible = false;
            this.ToolStripMenuItemSearch.Click += new System.EventHandler(this.ToolStripMenuItemSearch_Click);
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(11, 20);
            this.toolStripStatusL1.Text = "|";
            // 
            // toolStripStatusTimer
            // 
            this.toolStripStatusTimer.ActiveLinkColor = System.Drawing.Color.Black;
            this.toolStripStatusTimer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusTimer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusTimer.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusTimer.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusTimer.Image = global::gclient.Properties.Resources.Timer;
            this.toolStripStatusTimer.LinkColor = System.Drawing.Color.Black;
            this.toolStripStatusTimer.Name = "toolStripStatusTimer";
            this.toolStripStatusTimer.Size = new System.Drawing.Size(117, 20);
            this.toolStripStatusTimer.Text = "Включить таймер";
            this.toolStripStatusTimer.Click += new System.EventHandler(this.toolStripStatusTimer_Click);
            // 
            // toolStripsNameTimer
            // 
            this.toolStripsNameTimer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripsNameTimer.Name = "toolStripsNameTimer";
            this.toolStripsNameTimer.Size = new System.Drawing.Size(127, 20);
            this.toolStripsNameTimer.Text = "toolStripsNameTimer";
            // 
            // toolStripStatusPause
            // 
            this.toolStripStatusPause.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusPause.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusPause.Image = global::gclient.Properties.Resources.Pause;
            this.toolStripStatusPause.Name = "toolStripStatusPause";
            this.toolStripStatusPause.Size = new System.Drawing.Size(57, 20);
            this.toolStripStatusPause.Text = "Пауза";
            this.toolStripStatusPause.Visible = false;
            this.toolStripStatusPause.Click += new System.EventHandler(this.toolStripStatusPause_Click);
            // 
            // toolStripStatusLabelBreak
            // 
            this.toolStripStatusLabelBreak.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelBreak.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusLabelBreak.Image = global::gclient.Properties.Resources.Break;
            this.toolStripStatusLabelBreak.Name = "toolStripStatusLabelBreak";
            this.toolStripStatusLabelBreak.Size = new System.Drawing.Size(65, 20);
            this.toolStripStatusLabelBreak.Text = "Отмена";
            this.toolStripStatusLabelBreak.Visible = false;
            this.toolStripStatusLabelBreak.Click += new System.EventHandler(this.toolStripStatusLabelBreak_Click);
            // 
            // toolStripStatusLabelHideTheTimer
            // 
            this.toolStripStatusLabelHideTheTimer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelHideTheTimer.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusLabelHideTheTimer.Image = global::gclient.Properties.Resources.Left;
            this.toolStripStatusLabelHideTheTimer.Name = "toolStripStatusLabelHideTheTimer";
            this.toolStripStatusLabelHideTheTimer.Size = new System.Drawing.Size(105, 20);
            this.toolStripStatusLabelHideTheTimer.Text = "Скрыть таймер";
            this.toolStripStatusLabelHideTheTimer.Visible = false;
            this.toolStripStatusLabelHideTheTimer.Click += new System.EventHandler(this.toolStripStatusLabelHideTheTimer_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(11, 20);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // _status_pbar
            // 
            this._status_pbar.Name = "_status_pbar";
            this._status_pbar.Size = new System.Drawing.Size(100, 15);
            // 
            // _loaded
            // 
            this._loaded.Name = "_loaded";
            this._loaded.Size = new System.Drawing.Size(23, 23);
            // 
            // _sended
            // 
            this._sended.Name = "_sended";
            this._sended.Size = new System.Drawing.Size(23, 23);
            // 
            // _from_cache
            // 
            this._from_cache.Name = "_from_cache";
            this._from_cache.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(23, 23);
            // 
            // plgToolStripMenuItem
            // 
            this.plgToolStripMenuItem.Name = "plgToolStripMenuItem";
            this.plgToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // reloadLocalToolStripMenuItem
            // 
            this.reloadLocalToolStripMenuItem.Name = "reloadLocalToolStripMenuItem";
            this.reloadLocalToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.reloadLocalToolStripMenuItem.Text = "Перезапустить прокси";
            this.reloadLocalToolStripMenuItem.Click += new System.EventHandler(this.reloadLocalToolStripMenuItem_Click);
            // 
            // usehotkeysToolStripMenuItem
            // 
            this.usehotkeysToolStripMenuItem.CheckOnClick = true;
            this.usehotkeysToolStripMenuItem.Name = "usehotkeysToolStripMenuItem";
            this.usehotkeysToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.usehotkeysToolStripMenuItem.Text = "Горячие клавиши";
            this.usehotkeysToolStripMenuItem.Click += new System.EventHandler(this.usehotkeysToolStripMenuItem_Click_1);
            // 
            // setactToolStripMenuItem1
            // 
            this.setactToolStripMenuItem1.Name = "setactToolStripMenuItem1";
            this.setactToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.setactToolStripMenuItem1.Click += new System.EventHandler(this.setactToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
            // 
            // lb_update
            // 
            this.lb_update.Name = "lb_update";
            this.lb_update.Size = new System.Drawing.Size(23, 23);
            this.lb_update.Text = "Доступно обновление";
            this.lb_update.Visible = false;
            this.lb_update.Click += new System.EventHandler(this.lb_update_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Дозоры";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromTray,
            this.toTray,
            this.toolStripMenuItem3,
            this.выходToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 76);
            // 
            // fromTray
            // 
            this.fromTray.Name = "fromTray";
            this.fromTray.Size = new System.Drawing.Size(134, 22);
            this.fromTray.Text = "Развернуть";
            this.fromTray.Visible = false;
            this.fromTray.Click += new System.EventHandler(this.развернутьToolStripMenuItem_Click);
            // 
            // toTray
            // 
            this.toTray.Name = "toTray";
            this.toTray.Size = new System.Drawing.Size(134, 22);
            this.toTray.Text = "Свернуть в трей";
            this.toTray.Click += new System.EventHandler(this.toTray_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(131, 6);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // explorer
            // 
            this.explorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorer.Location = new System.Drawing.Point(0, 3);
            this.explorer.Name = "explorer";
            this.explorer.Size = new System.Drawing.Size(1008, 610);
            this.explorer.TabIndex = 0;
            this.explorer.CreateWindow += new Skybound.Gecko.GeckoCreateWindowEventHandler(this.geckoWebBrowser1_CreateWindow);
            this.explorer.DocumentTitleChanged += new System.EventHandler(this.geckoWebBrowser1_DocumentTitleChanged);
            this.explorer.ProgressChanged += new Skybound.Gecko.GeckoProgressEventHandler(this.geckoWebBrowser1_ProgressChanged);
            this.explorer.DomKeyUp += new Skybound.Gecko.GeckoDomKeyEventHandler(this.explorer_DomKeyUp);
            // 
            // bgv_update
            // 
            this.bgv_update.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgv_update_DoWork);
            this.bgv_update.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgv_update_RunWorkerCompleted);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // TimerGo
            // 
            this.TimerGo.Interval = 1000;
            this.TimerGo.Tick += new System.EventHandler(this.TimerGo_Tick);
            // 
            // textBoxTimer
            // 
            this.textBoxTimer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxTimer.Location = new System.Drawing.Point(0, 590);
            this.textBoxTimer.Name = "textBoxTimer";
            this.textBoxTimer.Size = new System.Drawing.Size(1008, 21);
            this.textBoxTimer.TabIndex = 2;
            this.textBoxTimer.Visible = false;
            this.textBoxTimer.TextChanged += new System.EventHandler(this.textBoxTimer_TextChanged);
            this.textBoxTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTimer_KeyPress);
            // 
            // _main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(1008, 636);
            this.Controls.Add(this.textBoxTimer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.explorer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ralvifen Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._main_FormClosing);
            this.Load += new System.EventHandler(this._main_Load);
            this.Shown += new System.EventHandler(this._main_Shown);
            this.Resize += new System.EventHandler(this._main_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Skybound.Gecko.GeckoWebBrowser explorer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar _status_pbar;
        private System.Windows.Forms.ToolStripStatusLabel _loaded;
        private System.Windows.Forms.ToolStripStatusLabel _sended;
        private System.Windows.Forms.ToolStripStatusLabel _from_cache;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem обновитьСтраницуToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem информацияОВерсииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setactToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem usehotkeysToolStripMenuItem;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fromTray;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toTray;
        private System.ComponentModel.BackgroundWorker bgv_update;
        private System.Windows.Forms.ToolStripStatusLabel lb_update;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemForum;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTent;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTimer;
        public System.Windows.Forms.Timer TimerGo;
        private System.Windows.Forms.TextBox textBoxTimer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPause;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelBreak;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelHideTheTimer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusL1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSearch;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCartographer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem magicAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripsNameTimer;
        private System.Windows.Forms.ToolStripMenuItem MaximizedToolStripMenuItem;
    }
}
