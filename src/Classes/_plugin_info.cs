using System.Collections;

namespace gclient.Classes
{
    /// <summary>
    /// One plugin, read by PluginManager.GetPluginList from its description file, or one entry of
    /// the plugin catalogue read by _main.getAvaliablePlugins.
    /// </summary>
    public class _plugin_info
    {
        public int _id;
        public string _name = "";
        public double _version;
        public double _interface;
        public string _creator = "";
        public bool _enabled;
        public string _info = "";
        public string _update_path = "";
        public SortedList _params;
        public byte[] _source;
        public bool _official;
        public string _filename = "";
    }

    /// <summary>
    /// What PluginManager.generatePluginsJS builds: the page startup script and the plugin
    /// settings as script variables.
    /// </summary>
    public class plugin_start
    {
        public byte[] plugin_js;
        public byte[] script_params;
    }
}
