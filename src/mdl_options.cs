/*
 * Builds the settings dialog and moves values between it and the application settings, matching
 * each control to a setting by its Name. The constructor first adds a label and a key drop-down to
 * pn_hotkeys for each hotkey setting. It then fills every matching control from the stored values
 * and lists the loaded plugins. showSettings and saveSettings walk the same control tree in the
 * same way, one reading and one writing. OK saves the values and persists the file, then tells
 * parent about a changed cache or request-log setting and rereads the hotkeys.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using gclient.Classes;
using gclient.Properties;

namespace gclient
{
    /// <summary>
    /// Настройки. Each setting's control is named after the setting, so the values are shown and
    /// saved in one pass over the controls. OK saves them and applies what changed through parent.
    /// </summary>
    public partial class mdl_options : Form
    {
        /// <summary>
        /// Set by the opener before the dialog is used; OK, cache clearing and the plugin catalogue
        /// all call through it.
        /// </summary>
        public _main parent;

        /// <summary>
        /// Pairs of setting name and caption in display order; the name becomes the drop-down's
        /// Name, which is how showSettings and saveSettings find the setting.
        /// </summary>
        private static readonly string[] hotkeys = {
            "dusk_low", "Выход из сумрака",
            "dusk_deep", "Глубже в сумрак",
            "show_quest_journal", "Журнал заданий",
            "show_mail", "Почта",
            "show_bag", "Рюкзак",
            "show_reflex", "Рефлексы",
            "show_pay", "Платные услуги",
            "show_actor", "Персонаж",
            "show_move", "Перемещение",
            "show_actions", "Действия",
            "target_self", "Цель: на себя",
            "send_actions", "Отправить действия",
            "repeat_action", "Повторить действие",
            "delete_action", "Удалить действие",
            "clear_actions", "Очистить действия",
            "hotkey_refresh", "Обновить" };

        public mdl_options()
        {
            InitializeComponent();

            // The 62 choices offered to every hotkey are A–Z, 0–9, F1–F12, NumPad0–9 and four
            // editing keys; each range is contiguous in the Keys enum, so the loops step through
            // it with ++.
            ArrayList keys = new ArrayList();
            for (Keys k = Keys.A; k <= Keys.Z; k++) keys.Add(k);
            for (Keys k = Keys.D0; k <= Keys.D9; k++) keys.Add(k);
            for (Keys k = Keys.F1; k <= Keys.F12; k++) keys.Add(k);
            for (Keys k = Keys.NumPad0; k <= Keys.NumPad9; k++) keys.Add(k);
            keys.AddRange(new object[] { Keys.Insert, Keys.Delete, Keys.Home, Keys.End });

            ArrayList rows = new ArrayList();
            // The twenty action rows, numbered 1 to 10 for each kind, come before the fixed
            // hotkeys, giving 36 rows in all.
            for (int i = 1; i <= 10; i++) rows.AddRange(new string[] { "phys_action_" + i, "Физическое действие " + i });
            for (int i = 1; i <= 10; i++) rows.AddRange(new string[] { "magic_action_" + i, "Магическое действие " + i });
            rows.AddRange(hotkeys);
            for (int i = 0; i < rows.Count / 2; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                // Rows are 27 pixels apart; row 3, for example, puts its label at y = 7 + 81 = 88
                // and its drop-down at y = 4 + 81 = 85, so the text lines up with the box.
                label.Location = new System.Drawing.Point(4, 7 + i * 27);
                label.Text = (string)rows[i * 2 + 1];
                ComboBox key = new ComboBox();
                key.DropDownStyle = ComboBoxStyle.DropDownList;
                key.Location = new System.Drawing.Point(200, 4 + i * 27);
                key.Name = (string)rows[i * 2];
                key.Items.AddRange(keys.ToArray());
                pn_hotkeys.Controls.Add(label);
                pn_hotkeys.Controls.Add(key);
            }

            // This must follow the row loop, or the new drop-downs would not exist yet and would
            // get no selection.
            showSettings(Controls);

            foreach (DictionaryEntry de in Program._plugins.GetPluginList())
            {
                _plugin_info plg = (_plugin_info)de.Value;
                lv_plugins.Items.Add(new ListViewItem(new string[] {
                    plg._name, plg._version.ToString(), plg._creator, plg._enabled ? "да" : "нет" }));
            }
        }

        private void showSettings(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Controls whose Name matches no setting, such as the unnamed labels above, are
                // skipped but still searched for children.
                if (Settings.Default.Properties[c.Name] != null)
                {
                    object value = Settings.Default[c.Name];
                    if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
                    else if (c is NumericUpDown) ((NumericUpDown)c).Value = (int)value;
                    else if (c is ComboBox)
                    {
                        // A stored key outside the list is added first, so it can be selected and
                        // is saved back unchanged rather than lost.
                        if (!((ComboBox)c).Items.Contains(value)) ((ComboBox)c).Items.Add(value);
                        ((ComboBox)c).SelectedItem = value;
                    }
                    else c.Text = (string)value;
                }
                showSettings(c.Controls);
            }
        }

        private void saveSettings(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (Settings.Default.Properties[c.Name] != null)
                {
                    // Each branch mirrors showSettings; the NumericUpDown value is cast back to
                    // int to match the int read there.
                    if (c is CheckBox) Settings.Default[c.Name] = ((CheckBox)c).Checked;
                    else if (c is NumericUpDown) Settings.Default[c.Name] = (int)((NumericUpDown)c).Value;
                    else if (c is ComboBox) Settings.Default[c.Name] = ((ComboBox)c).SelectedItem;
                    else Settings.Default[c.Name] = c.Text;
                }
                saveSettings(c.Controls);
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // These are taken before saveSettings overwrites them, so only a real change restarts
            // or stops the cache or toggles the log window.
            bool old_use_cache = Settings.Default.use_cache;
            bool old_show_requests = Settings.Default.show_requests;

            saveSettings(Controls);
            // Saved before the proxy is switched: stopCache resets the browser's proxy only when
            // use_cache is already off.
            Settings.Default.Save();

            if (Settings.Default.use_cache != old_use_cache)
            {
                if (Settings.Default.use_cache) parent.restartCache();
                else parent.stopCache();
            }
            if (Settings.Default.show_requests != old_show_requests)
                parent.showHideDebug(Settings.Default.show_requests);
            // This is called on every OK, so hotkey edits take effect at once.
            parent.getHotKeys();
        }

        private void bt_clear_cache_Click(object sender, EventArgs e)
        {
            parent.clearCache();
        }

        private void bt_catalogue_Click(object sender, EventArgs e)
        {
            parent.getAvaliablePlugins();
            // The list is cleared first so that repeated clicks do not duplicate rows.
            lv_avaliable.Items.Clear();
            foreach (DictionaryEntry de in parent._avaliable_plugins)
            {
                _plugin_info plg = (_plugin_info)de.Value;
                lv_avaliable.Items.Add(new ListViewItem(new string[] {
                    plg._name, plg._version.ToString(), plg._creator, plg._info }));
            }
        }
    }
}
