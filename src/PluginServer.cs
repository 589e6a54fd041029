using System;
using System.Windows.Forms;
using Echelon.LNS.Plugin;
using Echelon.LNS.Plugin.Framework;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Classe interna al PlugIn che rappresenta il PlugInServer necessario all'avvio remoto del PlugIn.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    class PluginServer : PluginServerBase
    {
        /// <summary>
        /// Windows Forms dialogs and COM interop need the main thread in a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Abilita lo stile grafico del plug-in
            Application.EnableVisualStyles();
            // Must run before any window is created; otherwise Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            // Create a class array which contains the type object of all our PlugIn Object.
            // When we pass to a method, this array says to the method which class(es) the Plug-In Server must instantiate.
            Type[] types = new Type[] { typeof(PluginObject) };

            // Create a new instance of the PlugIn Server,
            PluginServer server = new PluginServer();

            // Start the PlugIn server
            server.StartPluginServer(args, types);
        }
        protected override void RunStandalone()
        {
            FRegistration freg = new FRegistration();
            // ShowDialog blocks until the form closes, so the standalone run lasts only as long as
            // this dialog.
            freg.ShowDialog();
        }
    } // class PluginServer
}
