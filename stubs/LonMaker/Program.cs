// Stand-in for the host, LonMaker over LNS, and for regasm's part in registering the plug-in:
// neither can be had here. Not Echelon's or Microsoft's code; it only does what the plug-in needs
// from them.
//   LonMaker.exe /regserver PLUGIN.exe       calls the plug-in's [ComRegisterFunction] methods
//   LonMaker.exe /unregserver PLUGIN.exe     calls the plug-in's [ComUnregisterFunction] methods
//   LonMaker.exe PLUGIN.exe NETWORK DEVICE [OBJECT]
//       creates the plug-in object by its ProgId, sets the network interface (the first one of the
//       LNS database) and the network, and sends "Configure Device", or "Configure Object" for the
//       named LonMark object; the plug-in ends the process when its window closes.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;

namespace LonMaker
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                // The real host runs the plug-in in a process of its own; here it runs in this one,
                // so the plug-in's assemblies are looked for in the plug-in's folder.
                if (args.Length > 1)
                {
                    string folder = Path.GetDirectoryName(Path.GetFullPath(args[args.Length == 2 ? 1 : 0]));
                    AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                    {
                        string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                        return File.Exists(file) ? Assembly.LoadFrom(file) : null;
                    };
                }
                if (args.Length == 2 && (args[0] == "/regserver" || args[0] == "/unregserver"))
                {
                    Type attr = args[0] == "/regserver" ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
                    foreach (Type type in Assembly.LoadFrom(args[1]).GetTypes())
                        foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                            if (m.IsDefined(attr, false))
                                m.Invoke(null, new object[] { type });
                    return 0;
                }
                if (args.Length == 3 || args.Length == 4)
                {
                    Application.EnableVisualStyles();
                    PluginObjectBase plugin = CreateByProgId(Assembly.LoadFrom(args[0]));

                    LcaObjectServer server = new LcaObjectServer();
                    server.Open();
                    if (server.NetworkInterfaces.Count > 0)
                        plugin.NetworkInterfaceName = server.NetworkInterfaces[1].Name;
                    server.Close();
                    plugin.NetworkName = args[1];
                    plugin.SendCommand(args.Length == 4 ? "Configure Object" : "Configure Device", args[2], args.Length == 4 ? args[3] : null);
                    Application.Run();
                    return 0;
                }
                Console.Error.WriteLine("Uso: LonMaker.exe /regserver|/unregserver PLUGIN.exe\n     LonMaker.exe PLUGIN.exe NETWORK DEVICE [OBJECT]");
                return 2;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine((ex.InnerException ?? ex).ToString());
                return 1;
            }
        }

        /// <summary>
        /// As COM would from the ProgId: the assembly's class that carries a ProgId attribute.
        /// </summary>
        static PluginObjectBase CreateByProgId(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
                if (type.IsDefined(typeof(ProgIdAttribute), false))
                    return (PluginObjectBase)Activator.CreateInstance(type);
            throw new InvalidOperationException("Nessuna classe con ProgId in " + assembly.Location);
        }
    }
}
