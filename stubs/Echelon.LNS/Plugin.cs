// Stand-in for Echelon.LNS.Plugin and Echelon.LNS.Plugin.Framework, the LNS plug-in framework,
// which no registry serves. Not Echelon's code: only the members that the plug-in calls, written
// from its callers. There is no COM here: the host stand-in (stubs/LonMaker) creates the plug-in
// object itself and calls SendCommand as the host's command would.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Echelon.LNS.Interop;

namespace Echelon.LNS.Plugin
{
    public enum ComponentAppScope { lcapluginapsNetwork, lcapluginapsDevice }
    public enum Feature { lcapluginNotSupported, lcapluginSupported }
    public enum EnumCommandIds { CommDeviceFBuild = 1 }
    public enum EnumClassIds { DevicePhysicalLNS = 1, DevicePhysicalObject = 2 }

    public class PluginInfo
    {
        public string Name { get; private set; }
        public string Description { get; private set; }
        public string Vendor { get; private set; }
        public string Version { get; private set; }

        public PluginInfo(string name, string description, string minimumVersion, string vendor, string friendlyName,
            ComponentAppScope scope, string version, Feature usageFeature, Feature eventFeature, Feature exportFeature)
        {
            Name = name;
            Description = description;
            Vendor = vendor;
            Version = version;
        }
    }

    public class PluginCommand
    {
        public string DisplayName { get; private set; }
        public string Description { get; private set; }
        public EnumCommandIds CommandId { get; private set; }
        public EnumClassIds ComponentClassId { get; private set; }
        public string TemplateProgId { get; private set; }

        public PluginCommand(string displayName, string description, EnumCommandIds commandId, EnumClassIds componentClassId,
            bool selectMulti, ComponentAppScope appScope, string templateProgId, string templateFriendlyName)
        {
            DisplayName = displayName;
            Description = description;
            CommandId = commandId;
            ComponentClassId = componentClassId;
            TemplateProgId = templateProgId;
        }
    }

    public class PluginAction
    {
        public EnumCommandIds CommandId { get; private set; }
        public object LcaObject { get; private set; }

        public PluginAction(EnumCommandIds commandId, object lcaObject)
        {
            CommandId = commandId;
            LcaObject = lcaObject;
        }
    }

    public class PluginFormBase : Form
    {
        public PluginObjectBase Plugin { get; set; }

        /// <summary>
        /// The plug-in object keeps its form for the next command: closing a form that is not a
        /// dialog only hides it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && !Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }

    /// <summary>
    /// The network and system that the host opened for the plug-in; closed until a command comes.
    /// </summary>
    public class LcaAccess
    {
        public LcaNetwork Network { get; internal set; }
        public LcaSystem System { get; internal set; }

        internal LcaAccess()
        {
            Network = new LcaNetwork();
            System = Network.System;
        }
    }

    public abstract class PluginObjectBase
    {
        private const string CLASSES_KEY = "HKEY_LOCAL_MACHINE\\Software\\Classes\\";
        private PluginFormBase m_form;
        private string m_interfaceName = "";

        public readonly List<PluginAction> Actions = new List<PluginAction>();
        public readonly LcaAccess Lca = new LcaAccess();

        public string NetworkName { get; set; }

        public PluginFormBase PluginForm
        {
            get { return m_form; }
            set
            {
                m_form = value;
                if (m_form != null) m_form.Plugin = this;
            }
        }

        public virtual PluginCommand[] PluginCommands
        {
            get { return new PluginCommand[0]; }
        }

        public virtual string NetworkInterfaceName
        {
            get { return m_interfaceName; }
            set { m_interfaceName = value; }
        }

        public virtual void ActivatePlugin() { }

        protected virtual LcaComponentApps PreRegisterPluginCommand(PluginCommand command)
        {
            return null;
        }

        /// <summary>
        /// The COM class registration that regasm makes: ProgID to CLSID and CLSID to the code.
        /// </summary>
        public static void RegisterClass(Type type)
        {
            string clsid = "{" + type.GUID.ToString().ToUpperInvariant() + "}";
            string progId = Marshal.GenerateProgIdForType(type);
            Registry.SetValue(CLASSES_KEY + progId + "\\CLSID", "", clsid);
            Registry.SetValue(CLASSES_KEY + "CLSID\\" + clsid, "", type.FullName);
            Registry.SetValue(CLASSES_KEY + "CLSID\\" + clsid + "\\InprocServer32", "CodeBase", type.Assembly.CodeBase);
            Registry.SetValue(CLASSES_KEY + "CLSID\\" + clsid + "\\ProgId", "", progId);
        }

        public static void UnregisterClass(Type type)
        {
            RegistryKey classes = Registry.LocalMachine.OpenSubKey("Software\\Classes", true);
            if (classes == null) return;
            classes.DeleteSubKeyTree(Marshal.GenerateProgIdForType(type), false);
            classes.DeleteSubKeyTree("CLSID\\{" + type.GUID.ToString().ToUpperInvariant() + "}", false);
            classes.Close();
        }

        /// <summary>
        /// Registers the plug-in's commands with LNS: PreRegisterPluginCommand for each of them.
        /// </summary>
        public void RegisterPlugin()
        {
            foreach (PluginCommand command in PluginCommands)
                PreRegisterPluginCommand(command);
        }

        /// <summary>
        /// Writes every command of the plug-in as a component app in the LNS database, replacing
        /// one of the same name.
        /// </summary>
        protected void RegisterComponentApps()
        {
            LnsDatabase db = LnsDatabase.Open();
            XmlElement root = db.Document.DocumentElement;
            foreach (PluginCommand command in PluginCommands)
            {
                XmlElement app = LnsDatabase.Child(root, "componentApp", command.DisplayName);
                if (app == null)
                    app = (XmlElement)root.AppendChild(db.Document.CreateElement("componentApp"));
                app.SetAttribute("name", command.DisplayName);
                app.SetAttribute("description", command.Description);
                app.SetAttribute("commandId", command.CommandId.ToString());
                app.SetAttribute("classId", command.ComponentClassId.ToString());
                app.SetAttribute("templateProgId", command.TemplateProgId);
                app.SetAttribute("pluginProgId", Marshal.GenerateProgIdForType(GetType()));
            }
            db.Save();
        }

        /// <summary>
        /// The host's command: opens the network NetworkName with the interface
        /// NetworkInterfaceName, hands the plug-in the device (or its LonMark object), shows the
        /// plug-in's form and activates the plug-in.
        /// </summary>
        public void SendCommand(string commandName, string deviceName, string objectName)
        {
            PluginCommand command = Array.Find(PluginCommands, c => c.DisplayName == commandName);
            if (command == null)
                throw new ArgumentException("Comando sconosciuto: " + commandName);

            LcaObjectServer server = new LcaObjectServer();
            server.Open();
            LcaNetwork network = null;
            for (int i = 1; i <= server.Networks.Count; i++)
                if (server.Networks[i].Name == NetworkName) network = server.Networks[i];
            if (network == null)
                throw new ArgumentException("Network non trovata: " + NetworkName);
            network.Open();
            for (int i = 1; i <= server.NetworkInterfaces.Count; i++)
                if (server.NetworkInterfaces[i].Name == NetworkInterfaceName)
                    network.System.NetworkInterface = server.NetworkInterfaces[i];
            network.System.Open();
            Lca.Network = network;
            Lca.System = network.System;

            LcaAppDevice device = FindDevice(network.System.Subsystems, deviceName);
            if (device == null)
                throw new ArgumentException("Dispositivo non trovato: " + deviceName);
            object lcaObject = device;
            if (command.ComponentClassId == EnumClassIds.DevicePhysicalObject)
                lcaObject = device.Interface.LonMarkObjects.ItemByProgrammaticName(objectName);

            Actions.Clear();
            Actions.Add(new PluginAction(command.CommandId, lcaObject));
            PluginForm.Show();
            ActivatePlugin();
        }

        private static LcaAppDevice FindDevice(LcaSubsystems subsystems, string name)
        {
            for (int i = 1; i <= subsystems.Count; i++)
            {
                LcaAppDevices devices = subsystems[i].AppDevices;
                for (int j = 1; j <= devices.Count; j++)
                    if (devices[j].Name == name) return devices[j];
                LcaAppDevice found = FindDevice(subsystems[i].Subsystems, name);
                if (found != null) return found;
            }
            return null;
        }
    }
}

namespace Echelon.LNS.Plugin.Framework
{
    public abstract class PluginServerBase
    {
        /// <summary>
        /// With no arguments the plug-in runs stand-alone. There is no COM here to serve the
        /// plug-in's classes to: the host stand-in loads them itself.
        /// </summary>
        public void StartPluginServer(string[] args, Type[] types)
        {
            if (args.Length == 0)
                RunStandalone();
        }

        protected virtual void RunStandalone() { }
    }
}
