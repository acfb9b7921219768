/*
 * Shows the latest version record from the update server and lets the user save its file. Load
 * reads the record from _main.update_path; without one it shows an access error and disables the
 * download, so the click handler always has a record. The changelog is fetched as UTF-8 text, and
 * any failure there leaves the box empty while the version stays shown.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using gclient.Classes;

namespace gclient
{
    /// <summary>
    /// The update found by the check at start: its version and changelog, and the download of
    /// its file.
    /// </summary>
    public partial class mdl_update : Form
    {
        private gclient.Classes.Version version;

        public mdl_update()
        {
            InitializeComponent();
        }

        private void mdl_update_Load(object sender, EventArgs e)
        {
            version = new Repozitary(_main.update_path).GetVersion();
            if (version == null)
            {
                lb_version.Text = "Ошибка доступа к серверу обновлений";
                bt_download.Enabled = false;
                return;
            }
            lb_version.Text = "Версия: " + version.version;
            try
            {
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                tb_changelog.Text = wc.DownloadString(version.changelog);
            }
            catch { }
        }

        private void bt_download_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The default file name is the last segment of the record URL's path, so a URL whose
            // path ends in setup.exe proposes setup.exe.
            sfd.FileName = Path.GetFileName(new Uri(version.url).AbsolutePath);
            if (sfd.ShowDialog() != DialogResult.OK) return;
            try
            {
                new WebClient().DownloadFile(version.url, sfd.FileName);
                MessageBox.Show("Загрузка завершена.", "Обновление");
            }
            catch
            {
                MessageBox.Show("Ошибка доступа к серверу обновлений", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
