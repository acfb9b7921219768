namespace gclient
{
    partial class mdl_update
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
            this.lb_version = new System.Windows.Forms.Label();
            this.tb_changelog = new System.Windows.Forms.TextBox();
            this.bt_download = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_version
            // 
            this.lb_version.AutoSize = true;
            this.lb_version.Location = new System.Drawing.Point(12, 12);
            this.lb_version.Name = "lb_version";
            this.lb_version.Size = new System.Drawing.Size(48, 13);
            this.lb_version.TabIndex = 0;
            // 
            // tb_changelog
            // 
            this.tb_changelog.Location = new System.Drawing.Point(12, 36);
            this.tb_changelog.Multiline = true;
            this.tb_changelog.Name = "tb_changelog";
            this.tb_changelog.ReadOnly = true;
            this.tb_changelog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_changelog.Size = new System.Drawing.Size(410, 220);
            this.tb_changelog.TabIndex = 1;
            // 
            // bt_download
            // 
            this.bt_download.Location = new System.Drawing.Point(266, 266);
            this.bt_download.Name = "bt_download";
            this.bt_download.Size = new System.Drawing.Size(75, 23);
            this.bt_download.TabIndex = 2;
            this.bt_download.Text = "Скачать";
            this.bt_download.Click += new System.EventHandler(this.bt_download_Click);
            // 
            // bt_close
            // 
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_close.Location = new System.Drawing.Point(347, 266);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 23);
            this.bt_close.TabIndex = 3;
            this.bt_close.Text = "Закрыть";
            // 
            // mdl_update
            // 
            this.CancelButton = this.bt_close;
            this.ClientSize = new System.Drawing.Size(434, 301);
            this.Controls.Add(this.lb_version);
            this.Controls.Add(this.tb_changelog);
            this.Controls.Add(this.bt_download);
            this.Controls.Add(this.bt_close);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mdl_update";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Обновление";
            this.Load += new System.EventHandler(this.mdl_update_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_version;
        private System.Windows.Forms.TextBox tb_changelog;
        private System.Windows.Forms.Button bt_download;
        private System.Windows.Forms.Button bt_close;
    }
}
