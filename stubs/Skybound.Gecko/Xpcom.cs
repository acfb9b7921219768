// Stands in for the GeckoFX 1.9 browser library (Skybound.Gecko), which wraps the XULRunner engine
// of the "Engine" folder. No registry serves it; this holds only the members the client calls.
using System.Collections.Generic;

namespace Skybound.Gecko
{
    public static class Xpcom
    {
        /// <summary>
        /// There is no engine behind the stand-in, so nothing is loaded from the folder.
        /// </summary>
        public static void Initialize(string binDirectory)
        {
        }

        public static string ProfileDirectory { get; set; }
    }

    /// <summary>
    /// The user preferences, kept in memory. GeckoWebBrowser reads the network.proxy.* ones.
    /// </summary>
    public class GeckoPreferences
    {
        private static readonly GeckoPreferences user = new GeckoPreferences();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static GeckoPreferences User
        {
            get { return user; }
        }

        public object this[string name]
        {
            get
            {
                lock (values)
                {
                    object value;
                    return values.TryGetValue(name, out value) ? value : null;
                }
            }
            set
            {
                lock (values)
                {
                    values[name] = value;
                }
            }
        }
    }
}
