using System;
using System.Windows.Forms;

namespace gclient
{
    /// <summary>
    /// The cache check at start: the cached scripts, styles and XML are removed so that they are
    /// fetched fresh, and the images are kept.
    /// </summary>
    public partial class mdl_validation : Form
    {
        public mdl_validation()
        {
            InitializeComponent();
        }

        private void mdl_validation_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            try
            {
                Program.pserver.DeleteNotImage();
            }
            catch { }
            Close();
        }
    }
}
