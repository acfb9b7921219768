using System;
using System.Windows.Forms;

namespace gclient
{
    /// <summary>
    /// О программе: the program's name, version and build.
    /// </summary>
    public partial class mdl_version : Form
    {
        public mdl_version()
        {
            InitializeComponent();
            lb_version.Text = "Версия: " + Application.ProductVersion;
            lb_build.Text = "Сборка: " + Program.GetBuild();
        }
    }
}
