/*
 * Fetches the update descriptor XML from the stored URL and maps its single build element into a
 * Version. Child nodes are read by position: the second child is a prefix, joined to the third to
 * form url and to the fourth to form changelog.
 */
using System;
using System.Xml;
using System.Security.Cryptography;

using gclient.Classes;
using System.Windows.Forms;
using System.IO.Compression;
using gclient;
using gclient.HTTP;

namespace gclient.Classes
{
    public class Version
    {
       public int build;
       public string version;
       public string url;
       public string changelog;
    }
    class Repozitary
    {
        private string _url;
        public Repozitary(string url)
        {
            _url = url;
        }
        public Version GetVersion()
        {
            Version v = new Version();
            try
            {
                 XmlDocument xd = new XmlDocument();
                 xd.Load(_url);
                XmlNodeList xnl = xd.GetElementsByTagName("build");
                // Any count other than exactly one returns a Version with build 0 and null
                // strings, while any load or parse failure returns null.
                if (xnl.Count == 1)
                {
                    v.build = int.Parse(xnl[0].Attributes["id"].Value);
                    v.version = xnl[0].ChildNodes[0].InnerText;
                    v.changelog = xnl[0].ChildNodes[1].InnerText + xnl[0].ChildNodes[3].InnerText;
                    v.url = xnl[0].ChildNodes[1].InnerText + xnl[0].ChildNodes[2].InnerText;
                
                }
            }
            catch 
            {
                v = null;
            }
            return v;
        }

    }
   
}
