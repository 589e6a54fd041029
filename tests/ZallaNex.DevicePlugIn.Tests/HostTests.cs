/*
 * Runs the plug-in as the host does and checks loading, the version question, saving, closing and
 * the network interface. Most tests go through Lns.Host on a PluginObject. Two build MainForm from
 * a device read through Lns.Device, so that the window can hide without ending the run. Each test
 * starts on a fresh database copy, and Ui.Run captures every message box, answering Yes unless a
 * test passes another answer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// The plug-in as the host runs it: load, version check, save, close, network interface.
    /// </summary>
    public class HostTests
    {
        [Fact]
        public void ConfigureDeviceShowsNodeVersionAndMode()
        {
            Lns.NewDatabase();
            List<string> messages;
            // The sample's Varco_Ingresso is on-line and of a version that raises no question, so
            // loading it shows no message box.
            MainForm form = Lns.Host("Configure Device", Lns.DEVICE, null, out messages);

            Assert.Equal(" Nodo: Varco_Ingresso  ", Ui.Field<ToolStripStatusLabel>(form, "tsDeviceName").Text);
            Assert.Equal(" Versione: 1.0.3  ", Ui.Field<ToolStripStatusLabel>(form, "tsDeviceVersion").Text);
            Assert.Equal(" ON-LINE ", Ui.Field<ToolStripStatusLabel>(form, "tsMode").Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void ConfigureObjectOpensItsPage()
        {
            Lns.NewDatabase();
            // Configure Object naming Reader checks the Reader button and shows the FReader page
            // kept in its Tag.
            MainForm form = Lns.Host(Lns.DEVICE, "Reader");

            ToolStripButton reader = Ui.Field<ToolStripButton>(form, "tsbReader");
            Assert.True(reader.Checked);
            Assert.IsType<FReader>(reader.Tag);
            Assert.True(((Form)reader.Tag).Visible);
        }

        [Fact]
        public void OlderNodeAsksWhetherToGoOnAndNoHidesTheWindow()
        {
            Lns.NewDatabase();
            LcaSystem system;
            LcaAppDevice device = Lns.Device(Lns.UNREACHABLE, out system);
            MainForm form = null;
            // Stand-alone, so that hiding the window leaves the test process alive.
            List<string> messages = Ui.Run(() =>
            {
                form = new MainForm("ZallaNex", device, system);
                form.Show();
                // Pump returns only once the system is set and the answer No has hidden the
                // window.
                Ui.Pump(() => form.m_LcaSystem != null && !form.Visible);
            }, DialogResult.No);

            // Varco_Magazzino is older than the plug-in, so one question names it in angle
            // brackets.
            Assert.Single(messages);
            Assert.Contains("non implementa alcune funzionalità", messages[0]);
            Assert.Contains("<Varco_Magazzino>", messages[0]);
            form.Dispose();
        }

        [Fact]
        public void SaveOffLineWarnsAndWritesTheDatabase()
        {
            // mgmtMode 1 in the copy makes the load report OFF-LINE.
            Lns.NewDatabase(doc => Lns.SetMgmtMode(doc, 1));
            MainForm form = Lns.Host(Lns.DEVICE);
            Assert.Equal(" OFF-LINE ", Ui.Field<ToolStripStatusLabel>(form, "tsMode").Text);
            FNodeObject page = Lns.Page<FNodeObject>(form, "tsbNodeObject");
            Ui.Field<NumericUpDown>(page, "udMaxSendTime").Value = 12.5m;

            // Saving off-line shows one warning, yet the value is still written to the database,
            // where it is read back as the heartbeat CP of nvo00Time.
            List<string> messages = Lns.Save(form);

            Assert.Single(messages);
            Assert.StartsWith("Modalità OFF-LINE", messages[0]);
            Assert.Equal(12.5m, decimal.Parse(Lns.Cp(Lns.DEVICE, "Node Object", "SCPTmaxSendTime", "nvo00Time")));
        }

        [Fact]
        public void SaveToUnreachableDeviceWarnsWithLastErrorAndKeepsTheValue()
        {
            Lns.NewDatabase();
            List<string> messages;
            // Varco_Magazzino's version question is answered Yes by default, so the load goes on.
            MainForm form = Lns.Host("Configure Device", Lns.UNREACHABLE, null, out messages);
            FCommon page = Lns.Page<FCommon>(form, "tsbCommon");
            Ui.Field<TextBox>(page, "tbFacilityCode2").Text = "321";

            // The write to the device fails. The one message holds the system's last error, and
            // the database keeps 321 anyway.
            messages = Lns.Save(form);

            Assert.Single(messages);
            Assert.StartsWith("Si é verificato un errore durante la scrittura", messages[0]);
            Assert.Contains("Varco_Magazzino> non risponde", messages[0]);
            Assert.Equal("321", Lns.Cp(Lns.UNREACHABLE, "Common", "UCPTfacility_2"));
        }

        [Fact]
        public void SaveWithoutChangesWritesNothingAndShowsNoWarning()
        {
            string db = Lns.NewDatabase(doc => Lns.SetMgmtMode(doc, 1));
            MainForm form = Lns.Host(Lns.DEVICE);
            // Showing the pages loads their values, and loading alone must not count as an edit.
            Lns.Page<FNodeObject>(form, "tsbNodeObject");
            Lns.Page<FCommon>(form, "tsbCommon");
            string before = System.IO.File.ReadAllText(db);

            Assert.Empty(Lns.Save(form));
            // The database file is compared as text, so any write at all would fail the test.
            Assert.Equal(before, System.IO.File.ReadAllText(db));
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSavesStandAlone()
        {
            Lns.NewDatabase();
            LcaSystem system;
            MainForm form = new MainForm("ZallaNex", Lns.Device(Lns.DEVICE, out system), system);
            form.Show();
            Lns.WaitLoaded(form);
            FNodeObject page = Lns.Page<FNodeObject>(form, "tsbNodeObject");
            Ui.Field<NumericUpDown>(page, "udMaxSendTime").Value = 30m;

            // Close asks about the unsaved change, Ui.Run answers Yes, and the value is saved
            // before the window goes away.
            List<string> messages = Ui.Run(() => form.Close());

            Assert.Single(messages);
            Assert.StartsWith("Alcune modifiche non sono state salvate", messages[0]);
            Assert.Equal(30m, decimal.Parse(Lns.Cp(Lns.DEVICE, "Node Object", "SCPTmaxSendTime", "nvo00Time")));
            Assert.False(form.Visible);
        }

        [Fact]
        public void NetworkInterfaceNameIsRefusedWhileTheSystemIsOpen()
        {
            Lns.NewDatabase();
            PluginObject plugin = new PluginObject();
            plugin.NetworkInterfaceName = "LON1";
            plugin.NetworkName = Lns.NETWORK;
            Assert.Equal("LON1", plugin.NetworkInterfaceName);
            Ui.Run(() =>
            {
                plugin.SendCommand("Configure Device", Lns.DEVICE, null);
                Lns.WaitLoaded((MainForm)plugin.PluginForm);
            });

            // Once a device is loaded the system is open, so a new interface name is refused with
            // a message box and the old name stays.
            List<string> messages = Ui.Run(() => plugin.NetworkInterfaceName = "LON2", DialogResult.OK);

            Assert.Single(messages);
            Assert.Contains("System is open", messages[0]);
            Assert.Equal("LON1", plugin.NetworkInterfaceName);
        }
    }
}
