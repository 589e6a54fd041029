using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Echelon.LNS.Interop;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// Drives the plug-in's windows from a test: pumps messages, answers the message boxes and
    /// dialogs that the code opens, and reads private controls.
    /// </summary>
    internal static class Ui
    {
        public static void Pump(Func<bool> until, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.Now > end) throw new TimeoutException("the window did not get there in time");
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs action; every message box that opens meanwhile is answered with answer and its
        /// text returned, every other modal dialog is handed once to onDialog.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            List<Form> handled = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm" && !handled.Contains(f))
                    {
                        handled.Add(f);
                        texts.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (f.Modal && f.Visible && onDialog != null && !handled.Contains(f))
                    {
                        handled.Add(f);
                        onDialog(f);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)Field(o, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }

    /// <summary>
    /// The LNS stand-in's database: a copy of the sample for each test, and the host's way in.
    /// </summary>
    internal static class Lns
    {
        public const string NETWORK = "ZallaNex_Demo";
        public const string DEVICE = "Varco_Ingresso";
        public const string UNREACHABLE = "Varco_Magazzino";

        /// <summary>
        /// A fresh copy of the sample database, edited by edit, that the stand-in opens from now on.
        /// </summary>
        public static string NewDatabase(Action<XmlDocument> edit = null)
        {
            string sample = Path.Combine(Path.GetDirectoryName(typeof(LcaObjectServer).Assembly.Location), "lns-database.xml");
            string path = Path.Combine(Path.GetTempPath(), "lns-" + Guid.NewGuid().ToString("N") + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(sample);
            if (edit != null) edit(doc);
            doc.Save(path);
            Environment.SetEnvironmentVariable("LNS_DATABASE", path);
            return path;
        }

        public static void SetMgmtMode(XmlDocument doc, int mode)
        {
            ((XmlElement)doc.SelectSingleNode("//system")).SetAttribute("mgmtMode", mode.ToString());
        }

        /// <summary>
        /// The device, read anew from the database through the stand-in, on an open system.
        /// </summary>
        public static LcaAppDevice Device(string name, out LcaSystem system)
        {
            LcaObjectServer server = new LcaObjectServer();
            server.Open();
            LcaNetwork network = server.Networks[1];
            network.Open();
            system = network.System;
            system.Open();
            LcaSubsystem subsystem = system.Subsystems[1];
            for (int i = 1; i <= subsystem.AppDevices.Count; i++)
                if (subsystem.AppDevices[i].Name == name) return subsystem.AppDevices[i];
            throw new ArgumentException(name);
        }

        public static LcaLonMarkObject Object(string device, string obj, out LcaSystem system)
        {
            return Device(device, out system).Interface.LonMarkObjects.ItemByProgrammaticName(obj);
        }

        public static LcaLonMarkObject Object(string device, string obj)
        {
            LcaSystem system;
            return Object(device, obj, out system);
        }

        /// <summary>
        /// The formatted value of a CP of the object as the database holds it now.
        /// </summary>
        public static string Cp(string device, string obj, string cp, string nv = null)
        {
            LcaLonMarkObject o = Object(device, obj);
            LcaConfigProperties cps = nv == null ? o.ConfigProperties : o.NetworkVariables.ItemByName(nv).ConfigProperties;
            return cps.ItemByName(cp).GetDataPoint().FormattedValue;
        }

        public static byte[] Raw(string device, string obj, string cp)
        {
            Array a = (Array)Object(device, obj).ConfigProperties.ItemByName(cp).GetDataPoint().RawValue;
            byte[] b = new byte[a.Length];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)a.GetValue(i + 1);
            return b;
        }

        /// <summary>
        /// As the host does: the plug-in object, its network interface and network, the command;
        /// returns the main window once the device is loaded. Message boxes of the load are
        /// answered with answer into messages.
        /// </summary>
        public static MainForm Host(string command, string device, string obj, out List<string> messages, DialogResult answer = DialogResult.Yes)
        {
            PluginObject plugin = new PluginObject();
            plugin.NetworkInterfaceName = "LON1";
            plugin.NetworkName = NETWORK;
            MainForm form = (MainForm)plugin.PluginForm;
            messages = Ui.Run(() =>
            {
                plugin.SendCommand(command, device, obj);
                WaitLoaded(form);
            }, answer);
            return form;
        }

        public static MainForm Host(string device, string obj = null)
        {
            List<string> messages;
            MainForm form = Host(obj == null ? "Configure Device" : "Configure Object", device, obj, out messages);
            return form;
        }

        public static void WaitLoaded(MainForm form)
        {
            Ui.Pump(() => form.m_LcaSystem != null && Ui.Field<ToolStrip>(form, "toolStrip").Enabled);
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>
        /// Clicks a side-bar button and returns the page it shows.
        /// </summary>
        public static T Page<T>(MainForm form, string button) where T : Form
        {
            ToolStripButton b = Ui.Field<ToolStripButton>(form, button);
            b.PerformClick();
            Application.DoEvents();
            return (T)b.Tag;
        }

        /// <summary>
        /// "Salva Configurazioni"; returns the texts of the message boxes it showed.
        /// </summary>
        public static List<string> Save(MainForm form)
        {
            return Ui.Run(() => Ui.Field<ToolStripButton>(form, "tsSaveBtn").PerformClick());
        }
    }
}
