using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using LCADRF32Lib;
using Echelon.LNS.Interop;

using Echelon.LNS.Plugin;

namespace ZallaNex.DevicePlugIn
{
    [Guid("B8709219-7F78-458f-A74A-CCB40F2B0F74")]
    [ProgId(PluginObject.PLUGIN_PROGID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PluginObject : PluginObjectBase
    {
        /// <summary>
        /// Must match the ProgId attribute on the class, which reads this constant.
        /// </summary>
        private const string PLUGIN_PROGID = "ZallaNex.DevicePlugIn";

        private const string PLUGIN_REGISTRY_NAME = "Contoso ZallaNex";
        private const string PLUGIN_DESC = "PlugIn di configurazione per l'applicazione ZallaNex";
        //Displayed as the plugin name in the main Device Communications Manager View
        private const string PLUGIN_NAME = PLUGIN_REGISTRY_NAME + " Plugin";

        //Name displayed in the Created From menu
        private const string TEMPLATE_NAME = "ZallaNex_FT-10";
        //Must be unique. Used to associate the plugin with its template
        private const string TEMPLATE_PROGID = "9FFFB14832040400";

        /// <summary>
        /// Full hive path, as Registry.GetValue requires.
        /// </summary>
        private const string LONWORKS_REG_KEY = "HKEY_LOCAL_MACHINE\\Software\\LonWorks";
        private const string LONWORKS_REG_NAME = "LonWorks Path";
        private const string DEVICE_FILES_PATH = "\\Import\\Contoso\\ZallaNex_FT-10";

        private const string RES_CATALOG_PATH = "\\types";
        private const string RES_FILES_PATH = "\\types\\user\\Contoso\\ZallaNex_FT-10";

        /// <summary>
        /// Minimum LCA version passed to PluginInfo.
        /// </summary>
        private const string LCA_MIN_VER = "3.23";

        //Plugin info is associated with both plugin-conditional COM class registration and template creator references
        public static PluginInfo PluginInfo
        {
            get { return _PluginInfo; }
        }

        public static string ProgramID
        {
            get { return TEMPLATE_PROGID; }
        }

        //Template Creators use the information below to create the item listed in the Created From menu
        private static readonly PluginInfo _PluginInfo =
            new PluginInfo(PLUGIN_REGISTRY_NAME,                            //String name, 
                        PLUGIN_DESC,                                        //String description, 
                        LCA_MIN_VER,                                       //String minimum version
                        "Contoso Ltd",                                      //String vendor, 
                        PLUGIN_NAME,                                        //String friendlyName, 
                        ComponentAppScope.lcapluginapsNetwork,              //ComponentAppScopes lcaComponentAppScope, 
                        Assembly.GetExecutingAssembly().
                            GetName().Version.ToString(3),                  //String version, 
                        Feature.lcapluginSupported,                         //Feature usageFeature, 
                        Feature.lcapluginSupported,                         //Feature eventFeature, 
                        Feature.lcapluginNotSupported);                     //Feature exportFeature

        /// <summary>
        /// Both commands share one command id and template and differ only in the component class:
        /// the physical LNS device or one of its objects. selectMulti is false, so each applies to
        /// a single selection.
        /// </summary>
        private static readonly PluginCommand[] _PluginCommands =
            new PluginCommand[]
				{
					new PluginCommand
						(
						"Configure Device",                                 //String displayName, 
						"Configure the selected device",                    //String description, 
						EnumCommandIds.CommDeviceFBuild,                    //EnumCommandIds commandId, 
						EnumClassIds.DevicePhysicalLNS,                     //EnumClassIds componentClassId, 
						false,                                              //Boolean selectMulti, 
						ComponentAppScope.lcapluginapsDevice,               //ComponentAppScope appScope, 
						TEMPLATE_PROGID,                                    //String templateProgId, 
						TEMPLATE_NAME                                       //String templateFriendlyName
						),

					new PluginCommand
						(
						"Configure Object",                                 //String displayName, 
						"Configure the selected Object",                    //String description, 
						EnumCommandIds.CommDeviceFBuild,                    //EnumCommandIds commandId, 
						EnumClassIds.DevicePhysicalObject,                  //EnumClassIds componentClassId, 
						false,                                              //Boolean selectMulti, 
						ComponentAppScope.lcapluginapsDevice,               //ComponentAppScope appScope, 
						TEMPLATE_PROGID,                                    //String templateProgId, 
						TEMPLATE_NAME                                       //String templateFriendlyName
						)
				};

        public override PluginCommand[] PluginCommands
        {
            get { return _PluginCommands; }
        }


        bool reg_aborted;

        static PluginFormBase m_MainForm;

        public static PluginFormBase MainForm
        {
            get 
            {
                return m_MainForm; 
            }
        }

        ~PluginObject()
        {
            // Releases the form reference when the object is finalized.
            PluginForm = null;
        }

        public PluginObject() : base()
        {
            // The form is created hidden and centred on the working area. Each new instance
            // replaces the shared static MainForm.
            PluginForm = new MainForm(PluginInfo.Name);
            this.PluginForm.Visible = false;

            // With a 1920×1040 working area and a 600×400 form, the location is (660, 320).
            PluginForm.Location = new Point(SystemInformation.WorkingArea.Width / 2 - PluginForm.Size.Width / 2,
                                        SystemInformation.WorkingArea.Height / 2 - PluginForm.Size.Height / 2);

            // Published statically so other code can reach the current form through
            // PluginObject.MainForm.
            m_MainForm = PluginForm;

            reg_aborted = false;

        }

        public override void ActivatePlugin()
        {
            if (PluginForm != null)
            {
                // Only configure actions are handled. Each one loads its LCA object into the form,
                // so several pending actions are loaded in turn.
                foreach (PluginAction action in PluginForm.Plugin.Actions)
                {
                    if (action.CommandId == EnumCommandIds.CommDeviceFBuild)
                    {
                        ((MainForm)(PluginForm)).LoadPlugin(action.LcaObject, Lca.System);
                    }
                }
            }
        }

        //Use this to override the default NetworkInterfaceName provided by PluginObjectBase
        public override String NetworkInterfaceName
        {
            get
            {
                return base.NetworkInterfaceName;
            }
            set
            {
                // The interface name can change only while neither the system nor the network is
                // open. Otherwise the value is dropped and a message is shown.
                if (!Lca.System.IsOpen && !Lca.Network.IsOpen)
                {
                    base.NetworkInterfaceName = value;
                }
                else
                    MessageBox.Show("Set ptoperty NetworkInterfaceName error : System is open !");
            }
        }

        [ComRegisterFunction]
        public static void RegisterClass(Type tClass)
        {
            PluginObjectBase.RegisterClass(tClass);
            // Resource files are registered only on COM registration. Unregistering leaves them in
            // the catalog.
            RegisterResourceFiles();
        }

        [ComUnregisterFunction]
        public static void UnregisterClass(Type tClass)
        {
            PluginObjectBase.UnregisterClass(tClass);
        }

        //Use this to override the default PluginCommand component app registration support.
        //Return non-null if plugin creates and registers its own component apps, otherwise
        //return component apps that we can install/register for you
        protected override LcaComponentApps PreRegisterPluginCommand(PluginCommand command)
        {
            // Component apps are registered once, on the command for the physical LNS device
            // class. Null is returned for every command, so the base class installs none for any
            // of them.
            if (command.ComponentClassId == EnumClassIds.DevicePhysicalLNS)
            {
                RegisterComponentApps();
            }

            return null;
        }

        public static void RegisterResourceFiles()
        {
            // Every failure ends in a message box and never escapes, so COM registration of the
            // class still completes when the resource files cannot be installed.
            try
            {
                int s32SessionId;
                // The LonWorks root is read from the registry at registration time. The catalog
                // and resource paths below are appended to it.
                string strLonWorksPath = (string)Registry.GetValue(LONWORKS_REG_KEY, LONWORKS_REG_NAME, "");

                LdrfCatalogClass ldrfCatalog = new LdrfCatalogClass();

                // Without the resource folder under the LonWorks path nothing is added to the
                // catalog. A missing registry value yields an empty path, so the check looks for
                // the folder relative to the current directory.
                if (System.IO.Directory.Exists(strLonWorksPath + RES_FILES_PATH))
                {
                    int lError = ldrfCatalog.OpenCatalog(strLonWorksPath + RES_CATALOG_PATH, 0, out s32SessionId);

                    if (lError == (int)eLcaErrCodes.lcaerrOK)
                    {
                        lError = ldrfCatalog.CatalogAddDir(s32SessionId, strLonWorksPath + RES_FILES_PATH);

                        // A directory that is already in the catalog is not an error, so a
                        // reinstall does not show the failure message; lcaerrAlreadyInCatalog is
                        // mapped to success before the common check below.
                        if (lError == (int)eLcaErrCodes.lcaerrAlreadyInCatalog)
                            lError = (int)eLcaErrCodes.lcaerrOK;

                        // Refresh and close run only after the catalog opened, whatever
                        // CatalogAddDir returned, so the session is never left open.
                        ldrfCatalog.CatalogRefresh(s32SessionId);
                        ldrfCatalog.CloseCatalog(s32SessionId);
                    }

                    // One check covers both a failed open and a failed add, because lError holds
                    // whichever step ran last.
                    if (lError != (int)eLcaErrCodes.lcaerrOK)
                        MessageBox.Show("Non é stato possibile installare i Resource Files.\nSi é verificato un errore durante l'accesso al catalogo.", "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("Non é stato possibile installare i Resource Files.\nLa cartella <" + strLonWorksPath + "\\types\\user\\Contoso\\ZallaNex_FT-10> non é stata trovata.", "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Non é stato possibile installare i Resource Files.\n" + ex.Message + "\n\n\nContinuare con l'installazione del plugin ?", "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
