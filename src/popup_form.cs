using System;
using System.Windows.Forms;

namespace gclient
{
    /// <summary>
    /// A window that the browser opens for the page: _main hands its geckoWebBrowser1 to the
    /// engine, which loads the new window's page into it.
    /// </summary>
    public partial class popup_form : Form
    {
        public popup_form()
        {
            InitializeComponent();
        }
    }
}
