/*
 * Tests run the plug-in's stand-alone entry points and COM registration under xUnit: the
 * registration form, the device-selection form that opens the main form, and
 * RegisterClass/UnregisterClass against a temporary LonWorks folder. Lns sets up a fresh database
 * for each UI test, and Ui.Run performs an action while collecting the message texts it raises,
 * answering each with the given DialogResult. All tests in the class share one registry location,
 * chosen once by the static constructor, so registry values written by one test stay visible to
 * the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// Stand-alone start (registration, device selection) and COM registration.
    /// </summary>
    public class StandaloneTests
    {
        /// <summary>
        /// Runs once per test process before any test in the class, so each run starts from an
        /// empty registry folder under the temp directory.
        /// </summary>
        static StandaloneTests()
        {
            // Mono's registry for HKEY_LOCAL_MACHINE, kept apart from the machine's.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "zallanex-registry-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void RegistrationWritesTheTwoCommandsAsComponentApps()
        {
            string db = Lns.NewDatabase();
            FRegistration registration = new FRegistration();
            registration.Show();

            List<string> messages = Ui.Run(() => Ui.Field<Button>(registration, "btnRegister").PerformClick(), DialogResult.OK);
            // A second registration checks that repeating it adds no third componentApp; only the
            // first run's messages are asserted.
            Ui.Run(() => Ui.Field<Button>(registration, "btnRegister").PerformClick(), DialogResult.OK);

            Assert.Equal(new[] { "Registrazione del PlugIn completata." }, messages);
            XmlDocument doc = new XmlDocument();
            doc.Load(db);
            XmlNodeList apps = doc.SelectNodes("/lnsDatabase/componentApp");
            Assert.Equal(2, apps.Count);
            Assert.Equal("Configure Device", ((XmlElement)apps[0]).GetAttribute("name"));
            Assert.Equal("Configure Object", ((XmlElement)apps[1]).GetAttribute("name"));
            // Only the second componentApp's template id is pinned here.
            Assert.Equal("9FFFB14832040400", ((XmlElement)apps[1]).GetAttribute("templateProgId"));
            registration.Close();
        }

        [Fact]
        public void DeviceSelectionConfiguresOnlyZallaNexDevices()
        {
            Lns.NewDatabase();
            FDeviceSelection selection = new FDeviceSelection();
            selection.Show();
            Ui.Field<Button>(selection, "btnOpen").PerformClick();

            TreeView tree = Ui.Field<TreeView>(selection, "treeView");
            Button configure = Ui.Field<Button>(selection, "btnConfigure");
            Assert.Equal("Edificio A", tree.Nodes[0].Text);
            TreeNodeCollection children = tree.Nodes[0].Nodes;
            Assert.Equal(4, children.Count);
            tree.Nodes[0].Expand();
            // Expanding the building node must leave the four children unchanged rather than
            // adding them again.
            Assert.Equal(4, children.Count);

            tree.SelectedNode = FindNode(children, "Luci_Corridoio");
            // A node that is not a ZallaNex device keeps Configure disabled; selecting Lns.DEVICE
            // enables it and fills the NID box.
            Assert.False(configure.Enabled);
            tree.SelectedNode = FindNode(children, Lns.DEVICE);
            Assert.True(configure.Enabled);
            Assert.Equal("04A1B2C3D401", Ui.Field<TextBox>(selection, "tbNID").Text);

            string loaded = null;
            Ui.Run(() => configure.PerformClick(), DialogResult.Yes, f =>
            {
                MainForm main = (MainForm)f;
                Lns.WaitLoaded(main);
                loaded = Ui.Field<ToolStripStatusLabel>(main, "tsDeviceName").Text;
                // BeginInvoke queues the close click on the main form's message loop, so it runs
                // after this callback returns instead of closing the form from inside it.
                main.BeginInvoke((Action)(() => Ui.Field<ToolStripButton>(main, "tsCloseBtn").PerformClick()));
            });

            Assert.Equal(" Nodo: Varco_Ingresso  ", loaded);
            // Closing the main form leaves the selection form open, and its Close button then
            // clears the tree.
            Assert.True(selection.Visible);
            Ui.Field<Button>(selection, "btnClose").PerformClick();
            Assert.Empty(tree.Nodes);
            selection.Close();
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
                if (n.Text == text) return n;
            // A missing node text becomes the exception message, so a failing test names the node
            // it looked for.
            throw new ArgumentException(text);
        }

        [Fact]
        public void ComRegistrationAddsTheResourceFolderToTheCatalog()
        {
            string lonworks = Path.Combine(Path.GetTempPath(), "LonWorks-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(lonworks, "types/user/Contoso/ZallaNex_FT-10"));
            // Points the plug-in's LonWorks Path lookup at the temporary folder that holds the
            // resource folder.
            Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\LonWorks", "LonWorks Path", lonworks);

            // Twice: the folder already in the catalog is no error.
            List<string> messages = Ui.Run(() =>
            {
                PluginObject.RegisterClass(typeof(PluginObject));
                PluginObject.RegisterClass(typeof(PluginObject));
            });

            Assert.Empty(messages);
            string[] catalog = File.ReadAllLines(Path.Combine(lonworks, "types/resource-catalog.txt"));
            // Registering twice still leaves exactly one catalog line.
            Assert.Equal(new[] { Path.Combine(lonworks, "types/user/Contoso/ZallaNex_FT-10") }, catalog);
            Assert.NotNull(Registry.LocalMachine.OpenSubKey("Software\\Classes\\ZallaNex.DevicePlugIn"));

            PluginObject.UnregisterClass(typeof(PluginObject));
            // Unregistering removes the class key that registration created.
            Assert.Null(Registry.LocalMachine.OpenSubKey("Software\\Classes\\ZallaNex.DevicePlugIn"));
        }

        [Fact]
        public void ComRegistrationNamesAMissingResourceFolder()
        {
            string lonworks = Path.Combine(Path.GetTempPath(), "LonWorks-" + Guid.NewGuid().ToString("N"));
            // The resource folder is never created here, so registration must report it through
            // one message answered with OK.
            Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\LonWorks", "LonWorks Path", lonworks);

            List<string> messages = Ui.Run(() => PluginObject.RegisterClass(typeof(PluginObject)), DialogResult.OK);

            Assert.Single(messages);
            Assert.Contains("<" + lonworks + "\\types\\user\\Contoso\\ZallaNex_FT-10> non é stata trovata", messages[0]);
        }
    }
}
