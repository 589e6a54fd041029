// Stand-in for LCADRF32Lib, the LonWorks resource-file catalog's COM interop, which no registry
// serves. Not Echelon's code: the catalog here is a text file in the catalog folder, one resource
// folder a line.
using System;
using System.Collections.Generic;
using System.IO;
using Echelon.LNS.Interop;

namespace LCADRF32Lib
{
    public class LdrfCatalogClass
    {
        public const string CATALOG_FILE = "resource-catalog.txt";

        private static readonly Dictionary<int, string> s_sessions = new Dictionary<int, string>();
        private static int s_lastSession;

        /// <summary>
        /// Opens the catalog of the folder catalogPath; a missing folder fails.
        /// </summary>
        public int OpenCatalog(string catalogPath, int mode, out int sessionId)
        {
            catalogPath = LocalPath(catalogPath);
            sessionId = 0;
            if (!Directory.Exists(catalogPath))
                return (int)eLcaErrCodes.lcaerrNotFound;
            sessionId = ++s_lastSession;
            s_sessions[sessionId] = Path.Combine(catalogPath, CATALOG_FILE);
            return (int)eLcaErrCodes.lcaerrOK;
        }

        /// <summary>
        /// Lists a resource folder in the catalog; 15 when it is already listed.
        /// </summary>
        public int CatalogAddDir(int sessionId, string dir)
        {
            string file;
            dir = LocalPath(dir);
            if (!s_sessions.TryGetValue(sessionId, out file))
                return (int)eLcaErrCodes.lcaerrNotOpen;
            if (!Directory.Exists(dir))
                return (int)eLcaErrCodes.lcaerrNotFound;
            string full = Path.GetFullPath(dir);
            if (File.Exists(file) && Array.IndexOf(File.ReadAllLines(file), full) >= 0)
                return (int)eLcaErrCodes.lcaerrAlreadyInCatalog;
            File.AppendAllText(file, full + Environment.NewLine);
            return (int)eLcaErrCodes.lcaerrOK;
        }

        /// <summary>
        /// The catalog file is written at once: there is nothing to refresh.
        /// </summary>
        public int CatalogRefresh(int sessionId)
        {
            return s_sessions.ContainsKey(sessionId) ? (int)eLcaErrCodes.lcaerrOK : (int)eLcaErrCodes.lcaerrNotOpen;
        }

        /// <summary>
        /// The plug-in builds Windows paths; here the folders are local ones.
        /// </summary>
        private static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public int CloseCatalog(int sessionId)
        {
            return s_sessions.Remove(sessionId) ? (int)eLcaErrCodes.lcaerrOK : (int)eLcaErrCodes.lcaerrNotOpen;
        }
    }
}
