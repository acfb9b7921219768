using System;
using System.Windows.Forms;

namespace gclient
{
    /// <summary>
    /// The request log: the proxy adds a node for each address it answers, with the page text
    /// under it.
    /// </summary>
    public partial class mdl_debug : Form
    {
        public mdl_debug()
        {
            InitializeComponent();
        }

        public void UpdateList(TreeNode tn)
        {
            treeView1.Nodes.Add(tn);
        }

        private void mdl_debug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is shared by _main and shown again later, so closing it by hand only
            // hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
        }
    }
}
