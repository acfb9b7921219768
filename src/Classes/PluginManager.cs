using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;

namespace gclient.Classes
{
    /// <summary>
    /// Holds only the plugin directory, so every call enumerates and parses the files again and
    /// results reflect the disk at call time.
    /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// Directory scanned by GetPluginList; a relative path resolves against the process's
        /// current directory.
        /// </summary>
        string path;

        /// <summary>
        /// Stores the path without checking it; a missing or invalid directory shows up only later,
        /// when GetPluginList returns an empty list.
        /// </summary>
        public PluginManager(string path)
        {
            this.path = path;
        }
        /// <summary>
        /// A SortedList orders by key, so enumeration runs in alphabetical order of the derived
        /// address rather than directory order, while _id records the order in which files were
        /// added. A descriptor that fails anywhere in parsing is skipped whole; a failure while
        /// listing the directory yields an empty list.
        /// </summary>
        public SortedList GetPluginList()
        {
            // Built fresh on each call, so changes a caller makes to the returned entries do not
            // carry over to later calls.
            SortedList plugin_list = new SortedList();

            try
            {
                // Next _id to assign; it starts at 1 and advances only after a descriptor is
                // added, so skipped files leave no gaps: files a, bad and c get ids 1 and 2.
                int count = 1;

                // Only top-level files are listed and subdirectories are not searched; if this
                // throws, for example on a missing directory or null path, the outer catch returns
                // an empty list.
                string[] farr = Directory.GetFiles(path);

                foreach (string file in farr)
                {
                    // Declared outside the inner try so the catch can close it when parsing fails
                    // partway through.
                    XmlTextReader reader = null;
                    try
                    {
                        // The test is case-sensitive and matches anywhere in the path: "p.xml.bak"
                        // passes, "p.XML" does not. Files that fail it are ignored and use up no
                        // id.
                        if (file.Contains(".xml"))
                        {
                            reader = new XmlTextReader(file);
                            // With no resolver, external DTDs and entities named by the descriptor
                            // are not fetched.
                            reader.XmlResolver = null;
                            // Name of the most recently opened element; Text and CDATA nodes are
                            // credited to it, which is how field values are matched to their tags.
                            String prevElement = "";
                            // Fields the file never supplies keep their defaults; in particular
                            // _params stays null unless a settings element appears.
                            _plugin_info info = new _plugin_info();

                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        prevElement = reader.Name;
                                        // The settings subtree is nested and built from
                                        // attributes, so instead of tracking it node by node, the
                                        // whole file is read again into an XmlDocument and its
                                        // first settings element is walked directly.
                                        if (prevElement == "settings")
                                        {
                                            // Reset on every settings element, so in a file with
                                            // several of them each rebuild reads the first one
                                            // again and only its entries survive.
                                            info._params = new SortedList();
                                            XmlDocument dParams = new XmlDocument();
                                            dParams.XmlResolver = null;
                                            dParams.LoadXml(File.ReadAllText(file));
                                            XmlNode nParams = dParams.GetElementsByTagName("settings")[0];
                                            // ChildNodes holds every node kind; a child with no
                                            // attribute collection, such as a comment or a text
                                            // run, makes the attribute loop throw, and the whole
                                            // file is skipped.
                                            foreach (XmlNode nPar in nParams.ChildNodes)
                                            {
                                                // A setting with no child nodes, such as <p name="a"
                                                // type="label_list" value="x"/>, is stored as its
                                                // attribute map plus the integer 0 under "values",
                                                // not a list, which is why generatePluginsJS reads
                                                // that entry with as.
                                                if (nPar.ChildNodes.Count == 0)
                                                {
                                                    //без значений
                                                    SortedList sl1 = new SortedList();
                                                    foreach (XmlAttribute at1 in nPar.Attributes)
                                                    {
                                                        // XML forbids repeated attribute names within one
                                                        // element, so these Adds cannot collide.
                                                        sl1.Add(at1.Name, at1.Value);
                                                    }
                                                    SortedList setting1 = new SortedList();
                                                    setting1.Add("attrs", sl1);
                                                    setting1.Add("values", 0);
                                                    // Keyed by the name attribute: a missing name throws
                                                    // on .Value, and a repeated name makes Add throw;
                                                    // either way the file is skipped.
                                                    info._params.Add(nPar.Attributes["name"].Value, setting1);
                                                }
                                                else
                                                {
                                                    SortedList sl2 = new SortedList();
                                                    foreach (XmlAttribute at2 in nPar.Attributes)
                                                    {
                                                        sl2.Add(at2.Name, at2.Value);
                                                    }
                                                    // Option children, each keyed by its own name
                                                    // attribute and holding all of its attributes.
                                                    SortedList sl3 = new SortedList();
                                                    foreach (XmlNode nVal in nPar.ChildNodes)
                                                    {
                                                        SortedList sl4 = new SortedList();
                                                        foreach (XmlAttribute at3 in nVal.Attributes)
                                                        {
                                                            sl4.Add(at3.Name, at3.Value);
                                                        }
                                                        // Same rules as the outer key: an option without a
                                                        // name, or two options sharing one, cause the file
                                                        // to be skipped.
                                                        sl3.Add(nVal.Attributes["name"].Value, sl4);
                                                    }
                                                    SortedList setting2 = new SortedList();
                                                    setting2.Add("attrs", sl2);
                                                    setting2.Add("values", sl3);
                                                    info._params.Add(nPar.Attributes["name"].Value, setting2);
                                                }
                                            }
                                            // Continues the read loop without skipping the
                                            // subtree, so the reader still visits the settings
                                            // children afterwards and they update prevElement.
                                            continue;
                                        }
                                        prevElement = reader.Name;
                                        continue;
                                    // Plugin source is taken only from CDATA inside source; plain
                                    // text under source matches no Text case and is dropped.
                                    case XmlNodeType.CDATA:
                                        if (prevElement == "source")
                                        {
                                            // Encoded with Encoding.Default, which depends on the
                                            // platform, so the stored bytes are not necessarily
                                            // UTF-8.
                                            info._source = Encoding.Default.GetBytes(reader.Value);
                                       }
                                        continue;
                                    case XmlNodeType.Text:
                                        switch (prevElement)
                                        {
                                            case "interface":
                                                // Either decimal separator is accepted: "1,5"
                                                // becomes "1.5" and parses to 1.5 under the
                                                // invariant culture. Text that is not a number
                                                // throws, and the file is skipped.
                                                info._interface = Convert.ToDouble(reader.Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                                break;
                                            case "version":
                                                info._version = Convert.ToDouble(reader.Value.Replace(",", "."), CultureInfo.InvariantCulture);

                                                break;
                                            case "name":
                                                info._name = reader.Value;

                                                break;
                                            case "creator":
                                                info._creator = reader.Value;

                                                break;
                                            case "enabled":
                                                // Convert.ToBoolean accepts only true or false, in
                                                // any letter case and with surrounding whitespace;
                                                // other text such as 1 throws and skips the file.
                                                info._enabled = Convert.ToBoolean(reader.Value);

                                                break;
                                            case "info":
                                                info._info = reader.Value;

                                                break;
                                            case "update_path":
                                                info._update_path = reader.Value;

                                                break;
                                        }
                                        
                                        continue;
                                    case XmlNodeType.EndElement:
                                        // Clearing on close means text that follows an end tag,
                                        // such as mixed content after </name>, is not credited to
                                        // name.
                                        prevElement = "";
                                        continue;
                                    case XmlNodeType.Attribute:
                                        continue;
                                }
                            }

                            // Every descriptor loaded here is marked official; nothing in the file
                            // changes that.
                            info._official = true;
                            info._filename = file;
                            FileInfo fileinfo = new FileInfo(info._filename);
                            string fn = fileinfo.Name;
                            // Replaces every "xml" in the name, not only the extension:
                            // "myxmltool.xml" becomes "myjstool.js".
                            fn = fn.Replace("xml", "js");
                            // The address serves as the list key and matches the script URL that
                            // generatePluginsJS emits for the same file.
                            string addr = "http://plugins/" + fn;
                            info._id = count;

                            // Add throws on an existing key, so when two files map to one address
                            // ("js.xml" and "xml.xml" both give js.js), the one enumerated first
                            // stays and the other goes to the catch.
                            plugin_list.Add(addr, info);

                            count++;
                            // Closed here only on success; on failure the catch closes it.
                            reader.Close();
                        }
                    }
                    catch
                    {
                        // Any failure drops just this file: the info built so far is discarded and
                        // count stays unchanged.
                        if (reader != null) reader.Close();
                        continue;
                    }
                }
            }

            catch (Exception )
            {
                // Discards descriptors gathered before the failure, so this path returns an empty
                // list rather than a partial one.
                plugin_list.Clear();
            }

            return plugin_list;
        }

        /// <summary>
        /// Builds both scripts from one snapshot of the plugin list: script_params holds variable
        /// declarations taken from settings, and plugin_js holds the helper library, the hotkey
        /// functions and the loader. Both start null.
        /// </summary>
        public plugin_start generatePluginsJS()
        {
            plugin_start pss = new plugin_start();
            pss.plugin_js = null;
            pss.script_params = null;

            string scrp = "";
            // Read once and reused by both loops below, so the declarations and the loader
            // describe the same set of files.
            SortedList ps = GetPluginList();

            try
            {
                foreach (DictionaryEntry pe in ps)
                {
                    _plugin_info i = (_plugin_info)pe.Value;
                    // Plugins without a settings element have null _params and add no
                    // declarations.
                    if (i._params != null && i._params.Count > 0)
                    {
                        foreach (DictionaryEntry param in i._params)
                        {
                            SortedList setting = (SortedList)param.Value;
                            SortedList attrs = new SortedList();
                            SortedList values = new SortedList();
                            // The empty defaults keep the lookups below from failing when a
                            // setting lacks either entry.
                            if (setting.ContainsKey("attrs")) attrs = (SortedList)setting["attrs"];
                            // Uses as rather than a cast: for a setting without children the entry
                            // is the integer 0, which gives null here instead of throwing.
                            if (setting.ContainsKey("values")) values = setting["values"] as SortedList;
                            
                            // A missing type attribute gives null, which matches no case, so that
                            // setting adds nothing.
                            string type = (string)attrs["type"];
                            // Only label_list settings produce output; settings of other types are
                            // loaded but emit no script.
                            switch (type)
                            {
                                case "label_list":
                                    // Writes into the descriptor's own attribute map; this does
                                    // not persist because GetPluginList rebuilds the list from
                                    // disk on each call.
                                    if (!attrs.ContainsKey("value")) attrs.Add("value","");
                                    // The name is placed into the script as written, and the value
                                    // inside single quotes, with its backslashes, quotes and line
                                    // breaks escaped. For example, name "x" and value "a" give
                                    // "var x = 'a'; ".
                                    scrp += "var " + attrs["name"] + " = '" + ((string)attrs["value"]).Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n") + "'; \n";
                                    break;
                            }
                        }
                    }
                }
            }

            catch(Exception e)
            {

            }


            // A failure anywhere below nulls both outputs, including script_params, which is set
            // before the loader is assembled.
            try
            {
                string plugin_js = "";

                #region Base64 library
                // Fixed template: a Base64 helper, __hotkey_* functions that drive other frames
                // through parent, and _plg_call, which finds the head element and returns early if
                // it already references global_params.js. Otherwise it appends global_params.js
                // and then whatever replaces the placeholder. _plg_init() is invoked at once on
                // the addEventListener line, and that call is what registers _plg_call for
                // DOMContentLoaded. Function declarations are hoisted, so both functions exist
                // when that line runs.
                plugin_js =
                    @"
                    var Base64 = {

                        // private property
                        _keyStr : 'ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=',
	                    // public method for encoding

	                    encode : function (input) {
		                    var output = '';
		                    var chr1, chr2, chr3, enc1, enc2, enc3, enc4;
		                    var i = 0;

		                    input = Base64._utf8_encode(input);

		                    while (i < input.length) {

			                    chr1 = input.charCodeAt(i++);
			                    chr2 = input.charCodeAt(i++);
			                    chr3 = input.charCodeAt(i++);

			                    enc1 = chr1 >> 2;
			                    enc2 = ((chr1 & 3) << 4) | (chr2 >> 4);
			                    enc3 = ((chr2 & 15) << 2) | (chr3 >> 6);
			                    enc4 = chr3 & 63;

			                    if (isNaN(chr2)) {
				                    enc3 = enc4 = 64;
			                    } else if (isNaN(chr3)) {
				                    enc4 = 64;
			                    }

			                    output = output +
			                    this._keyStr.charAt(enc1) + this._keyStr.charAt(enc2) +
			                    this._keyStr.charAt(enc3) + this._keyStr.charAt(enc4);

		                    }

		                    return output;
	                    },

	                    // public method for decoding
	                    decode : function (input) {
		                    var output = '';
		                    var chr1, chr2, chr3;
		                    var enc1, enc2, enc3, enc4;
		                    var i = 0;

		                    input = input.replace(/[^A-Za-z0-9\+\/\=]/g, '');

		                    while (i < input.length) {

			                    enc1 = this._keyStr.indexOf(input.charAt(i++));
			                    enc2 = this._keyStr.indexOf(input.charAt(i++));
			                    enc3 = this._keyStr.indexOf(input.charAt(i++));
			                    enc4 = this._keyStr.indexOf(input.charAt(i++));

			                    chr1 = (enc1 << 2) | (enc2 >> 4);
			                    chr2 = ((enc2 & 15) << 4) | (enc3 >> 2);
			                    chr3 = ((enc3 & 3) << 6) | enc4;

			                    output = output + String.fromCharCode(chr1);

			                    if (enc3 != 64) {
				                    output = output + String.fromCharCode(chr2);
			                    }
			                    if (enc4 != 64) {
				                    output = output + String.fromCharCode(chr3);
			                    }

		                    }

		                    output = Base64._utf8_decode(output);

		                    return output;

	                    },

	                    // private method for UTF-8 encoding
	                    _utf8_encode : function (string) {
		                    string = string.replace(/\r\n/g,'\n');
		                    var utftext = '';

		                    for (var n = 0; n < string.length; n++) {

			                    var c = string.charCodeAt(n);

			                    if (c < 128) {
				                    utftext += String.fromCharCode(c);
			                    }
			                    else if((c > 127) && (c < 2048)) {
				                    utftext += String.fromCharCode((c >> 6) | 192);
				                    utftext += String.fromCharCode((c & 63) | 128);
			                    }
			                    else {
				                    utftext += String.fromCharCode((c >> 12) | 224);
				                    utftext += String.fromCharCode(((c >> 6) & 63) | 128);
				                    utftext += String.fromCharCode((c & 63) | 128);
			                    }

		                    }

		                    return utftext;
	                    },

	                    // private method for UTF-8 decoding
	                    _utf8_decode : function (utftext) {
		                    var string = '';
		                    var i = 0;
		                    var c = c1 = c2 = 0;

		                    while ( i < utftext.length ) {

			                    c = utftext.charCodeAt(i);

			                    if (c < 128) {
				                    string += String.fromCharCode(c);
				                    i++;
			                    }
			                    else if((c > 191) && (c < 224)) {
				                    c2 = utftext.charCodeAt(i+1);
				                    string += String.fromCharCode(((c & 31) << 6) | (c2 & 63));
				                    i += 2;
			                    }
			                    else {
				                    c2 = utftext.charCodeAt(i+1);
				                    c3 = utftext.charCodeAt(i+2);
				                    string += String.fromCharCode(((c & 15) << 12) | ((c2 & 63) << 6) | (c3 & 63));
				                    i += 3;
			                    }

		                    }

		                    return string;
	                    }
                    }





                    function __hotkey_open_quest_journal()
                    {
                        //openwin('/journal.html','/journal.html',800,400,10,10,'yes');
                        parent.action.OpenJournal();
                    }

                    function __hotkey_open_reflex()
                    {
                        parent.action.ShowTab('magic_win');
                    }

                    function __hotkey_open_mail()
                    {
                        //openwin('/cgi-bin/main.cgi?rm=fld','/cgi-bin/main.cgi?rm=fld',800,400,10,10,'yes');
                        parent.action.OpenMail(1);
                    }

                    function __hotkey_open_rukzak()
                    {
                        parent.action.ShowTab('add_inv_win');
                        //openwin('/cgi-bin/main.cgi?rm=add_inv','/cgi-bin/main.cgi?rm=add_inv',800,400,10,10,'yes');
                    }

                    function __hotkey_open_payservice()
                    {
                        openwin('/cgi-bin/payservice.cgi','/cgi-bin/payservice.cgi',800,400,10,10,'yes');
                    }  

                    function __hotkey_open_person()
                    {
                        parent.action.ShowTab('add_inv_win');
                        //parent.action.Vis('person');
                        //parent.SetCookie('cnav','person');
                    }

                    function __hotkey_open_move()
                    {
                        parent.action.ShowTab('move');
                        //parent.action.Vis('move');
                        //parent.SetCookie('cnav','move');
                    }  

                    function __hotkey_open_actions()
                    {
                        parent.action.ShowTab('action_win');
                        //parent.action.Vis('action');
                        //parent.SetCookie('cnav','action');
                    }  

                    function __hotkey_goto_real()
                    {
                        if(parent.dusk.cur_level > 0)
                        {
                            parent.dusk.change_level(parent.dusk.cur_level - 1);
                        }
                    }

                    function __hotkey_goto_dusk()
                    {
                        var new_level = parent.dusk.cur_level + 1;
                        parent.dusk.change_level(new_level);
                    }

                    function __hotkey_actions_clear()
                    {
	                    var tbl = parent.action.document.getElementById('actionTbl');

	                    if (!tbl) tbl = parent.action.document.getElementById('selected_actions');

	                    if (tbl) {
	                        while (tbl.rows.length) {
		                        if (parent.action.clearLastRow) {
		                            parent.action.clearLastRow(parent.action.is_combat);
		                        } 
                                else if (parent.action.Actions) {
		                            parent.action.Actions.deleteLastAction();
		                        }
	                        }
	                    }
                    }

                    function __hotkey_action_accept()
                    {
	                    if (parent.action.sendActions) {
	                        parent.action.sendActions(parent.action.is_combat);
	                    } else if (parent.action.Actions) {
	                         parent.action.Actions.apply();
	                    }
                    }

                    function __hotkey_action_reply()
                    {
	                    if (parent.action.repeatLastRow) {
	                        parent.action.repeatLastRow(0);
	                    }                 
                    }

                    function __hotkey_action_delete()
                    {
	                    if (parent.action.clearLastRow) {
	                        parent.action.clearLastRow(parent.action.is_combat);
	                    } else if (parent.action.Actions) {
	                        parent.action.Actions.deleteLastAction();
	                    }            
                    }

                    function __hotkey_target_self()
                    {
	                    if (parent.action.Actions) {
	                        var aTags = parent.action.document.getElementsByTagName('a');
	                        var regexPersId = /Actions\.addTarget\([0-9]{1,}.*/
	                        var addSelf;

	                        for (var i = 0; i < aTags.length; i++) {
		                    var arr = new Array();

		                    arr = regexPersId.exec(aTags[i].onclick);

		                    if (arr) {
		                        addSelf = arr[0];
		                        break;
		                    }
	                        }

	                        if (addSelf) {
		                    eval('parent.action.' + addSelf);
	                        }
	                    } else {
		                    parent.competitors.addTarget(parent.action.__act,parent.action.__mod,parent.action.is_combat,1);
	                    }        
                    }

                    function __hotkey_action_add_phys(_id)
                    {
	                    if (parent.action.acts_ph && parent.action.acts_ph[_id - 1]) {
		                    parent.action.addAction(_id - 1, 'ph', 0, parent.action.acts_ph[_id - 1][7], parent.action.acts_ph[_id - 1][8]);
	                    } 
                        else if (parent.action.Actions) {
		                    parent.action.Actions.addAction('phisical', _id - 1);
	                    }
                    }

                    function __hotkey_action_add_magic(_id)
                    {
	                    if (parent.action.acts_mg && parent.action.acts_mg[_id - 1]) {
		                parent.action.addAction(_id - 1, 'mg', 0,
				                parent.action.acts_mg[_id - 1][7], parent.action.acts_mg[_id - 1][8]);
                            } else if (parent.action.Actions) {
		                    parent.action.Actions.addAction('magic', _id - 1);
	                    }
                    }


                    function __hotkey_soft_refresh()
                    {
                        parent.reload_all();
                    }




                    window.addEventListener('load', _plg_init(), false);

                    function _plg_init()
                    {
	                    window.addEventListener('DOMContentLoaded', _plg_call, true);
                    }                    


                    function _plg_call()
                    {
	                    var head = document.documentElement.childNodes[0];
	                    while (head.nodeName.toLowerCase() != 'head')
	                    {
		                    head = head.nextSibling;
	                    }
                        var str = head.innerHTML;
                        if(str.search('http://plugins/global_params.js') != -1) { return false; }

                        var script = document.createElement('script');
                        script.type = 'text/javascript';
                        script.src = 'http://plugins/global_params.js';
                        head.appendChild(script);

                        [%REPLACE_ME]

                    }
                    ";
                #endregion

                // The declarations use the platform default encoding, while plugin_js below is
                // encoded as UTF-8.
                pss.script_params = Encoding.Default.GetBytes(scrp);

                string insert = "";

                bool firstload = true;
                // Iterates in sorted key order, so script tags are appended, and requested, in
                // alphabetical order of their addresses rather than by _id.
                foreach (DictionaryEntry pe in ps)
                {
                    _plugin_info i = (_plugin_info)pe.Value;
                    // Enabled official plugins always load; enabled unofficial ones load only when
                    // use_unofficial_plugins is on; disabled plugins never load.
                    if((Properties.Settings.Default.use_unofficial_plugins && !i._official && i._enabled) || (i._official && i._enabled))
                    {
                        // Same name derivation as in GetPluginList, so each src equals that
                        // plugin's list key.
                        FileInfo fileinfo = new FileInfo(i._filename);
                        string fn = fileinfo.Name;
                        fn = fn.Replace("xml", "js");
                        // Each block declares var script again, which JavaScript allows; head is
                        // the variable found earlier in the enclosing _plg_call.
                        insert += @"
                            var script = document.createElement('script');
                            script.type = 'text/javascript';
                            script.src = 'http://plugins/" + fn + @"';
                            head.appendChild(script);
                            ";
                    }
                    else if(!Properties.Settings.Default.use_unofficial_plugins && i._official && i._enabled)
                    {
                        if(!firstload)
                        {
                             firstload = true;
                            string site_script = i._filename.Replace("Plugins\\","");
                            site_script = site_script.Replace("xml","js");
                            insert += @"
                                var str = head.innerHTML;
                                if(str.search('" + site_script + @"') != -1) { return false; }
                                ";
                        }
                        string fn = i._filename.Replace("\\","/");
                        fn = fn.Replace("xml", "js");
                        insert += @"
                            var script = document.createElement('script');
                            script.type = 'text/javascript';
                            script.src = 'http://plugins/" + fn + @"';
                            head.appendChild(script);
                            ";
                    }
                }

                // The placeholder sits inside _plg_call, so the inserted statements run after
                // global_params.js is appended and only when the early-return check passes; with
                // no eligible plugins it is replaced by nothing.
                plugin_js = plugin_js.Replace("[%REPLACE_ME]", insert);
                // GetBytes never prepends a byte-order mark; the true flag affects only
                // GetPreamble, so the bytes begin directly with the script text.
                pss.plugin_js = new UTF8Encoding(true).GetBytes(plugin_js);
            }
            catch (Exception e)
            {
                // Both outputs are cleared together, so callers get neither script instead of a
                // mismatched pair.
                pss.plugin_js = null;
                pss.script_params = null;
            }
            // Always returns an object; callers tell success from failure by checking the two
            // fields for null.
            return pss;
        }
    }
}
