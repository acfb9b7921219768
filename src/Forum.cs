using System;
using System.Windows.Forms;

namespace gclient
{
    /// <summary>
    /// The forum in a window of its own.
    /// </summary>
    public partial class Forum : Form
    {
        public Forum(string url)
        {
            InitializeComponent();
            geckoWebBrowser1.Navigate(url);
        }
    }
}
