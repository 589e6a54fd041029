// Stand-in for the LNS database that Echelon's LNS Server keeps: here one XML file, shared by
// every LcaObjectServer of the process. Not Echelon's code; written from what the plug-in calls.
using System;
using System.IO;
using System.Xml;

namespace Echelon.LNS.Interop
{
    internal class LnsDatabase
    {
        public readonly XmlDocument Document = new XmlDocument();
        public readonly string FilePath;

        private LnsDatabase(string path)
        {
            FilePath = path;
            Document.Load(path);
        }

        /// <summary>
        /// The file named by LNS_DATABASE, else lns-database.xml beside this assembly.
        /// </summary>
        public static LnsDatabase Open()
        {
            string path = Environment.GetEnvironmentVariable("LNS_DATABASE");
            if (String.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(LnsDatabase).Assembly.Location), "lns-database.xml");
            if (!File.Exists(path))
                throw new FileNotFoundException("Database LNS non trovato: " + path, path);
            return new LnsDatabase(path);
        }

        public void Save()
        {
            Document.Save(FilePath);
        }

        public static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : "";
        }

        /// <summary>
        /// The child element of that tag whose name attribute matches, or null.
        /// </summary>
        public static XmlElement Child(XmlElement parent, string tag, string name)
        {
            foreach (XmlNode n in parent.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null && e.Name == tag && e.GetAttribute("name") == name)
                    return e;
            }
            return null;
        }
    }
}
