namespace gclient.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using gclient.Properties;

    /// <summary>
    /// Анализатор магии. Only its window: what it analyses is not part of the client yet.
    /// </summary>
    public class MagicAnalyzer : Form
    {
        public MagicAnalyzer()
        {
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Icon = Icon.FromHandle(Resources.MagicAnalyzer.GetHicon());
            this.Name = "MagicAnalyzer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Анализатор магии";
        }
    }
}
