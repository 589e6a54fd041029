/*
 * Checks the configuration-property classes on their own, built straight on LonMark objects read
 * through Lns.Object, with no window. Setting Value clamps or refuses input, and NeedToSave tells
 * whether a change is pending. Save writes to the database and the device: false means it went
 * through, and true means the device did not answer. Raw bytes read back afterwards pin each
 * property's layout, including bytes the classes do not edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Echelon.LNS.Interop;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// The rules of the configuration properties that the pages rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void HeartbeatAndDelaysAreClampedToTheirRange()
        {
            Lns.NewDatabase();
            LcaSystem system;
            LcaLonMarkObject node = Lns.Object(Lns.DEVICE, "Node Object", out system);
            LcaLonMarkObject input = Lns.Object(Lns.DEVICE, "Digital Input 1");
            SCPTmaxSendTime heartbeat = new SCPTmaxSendTime(system, node, "nvo00Time");
            SCPTclOnDelay on = new SCPTclOnDelay(system, input);
            SCPTclOffDelay off = new SCPTclOffDelay(system, input);

            // 7000 and 6553.6 are above the top of the range and both come back as 6553.5, while
            // -1 comes back as 0. Each clamped value still counts as a change.
            heartbeat.Value = 7000m;
            on.Value = 6553.6m;
            off.Value = -1m;

            Assert.Equal(6553.5m, heartbeat.Value);
            Assert.Equal(6553.5m, on.Value);
            Assert.Equal(0m, off.Value);
            Assert.True(heartbeat.NeedToSave() && on.NeedToSave() && off.NeedToSave());
        }

        [Fact]
        public void FacilityCodeTooLongForItsPropertyIsIgnored()
        {
            Lns.NewDatabase();
            LcaSystem system;
            LcaLonMarkObject common = Lns.Object(Lns.DEVICE, "Common", out system);
            UCPTfacilityCode code = new UCPTfacilityCode(system, common, 7);

            // Thirty-two characters are one too many, so the value stays empty and nothing is
            // pending; 31 characters are taken.
            code.Value = new string('9', 32);
            Assert.Equal("", code.Value);
            Assert.False(code.NeedToSave());

            code.Value = new string('9', 31);
            Assert.True(code.NeedToSave());
        }

        [Fact]
        public void SaveFailsSoftlyOnlyOnTheCommunicationError()
        {
            // The heartbeat property is one byte long here, so 6553.5 s cannot be written.
            Lns.NewDatabase(doc => ((XmlElement)doc.SelectSingleNode("//device[@name='Varco_Magazzino']//cp[@name='SCPTmaxSendTime']")).SetAttribute("length", "1"));
            LcaSystem system;
            LcaLonMarkObjects objects = Lns.Device(Lns.UNREACHABLE, out system).Interface.LonMarkObjects;
            UCPTfacilityCode code = new UCPTfacilityCode(system, objects.ItemByProgrammaticName("Common"), 0);
            SCPTmaxSendTime heartbeat = new SCPTmaxSendTime(system, objects.ItemByProgrammaticName("Node Object"), "nvo00Time");

            code.Value = "55";
            // On the unreachable device Save returns true yet clears the pending change, so a
            // second Save has nothing to do and returns false.
            Assert.True(code.Save());
            Assert.False(code.NeedToSave());
            Assert.False(code.Save());

            heartbeat.Value = 6553.5m;
            // The one-byte property cannot hold the value, and this error is not softened: Save
            // throws with the system's last error text.
            Exception ex = Assert.Throws<Exception>(() => heartbeat.Save());
            Assert.Equal(system.LastError.Description, ex.Message);
            Assert.NotEqual(5030, system.LastError.Number);
        }

        [Fact]
        public void ReaderConfigRoundTripKeepsTheReservedBytes()
        {
            string reserved = "0102030405060708090A0B0C0D0E0F";
            Lns.NewDatabase(doc =>
            {
                XmlElement cp = (XmlElement)doc.SelectSingleNode("//device[@name='Varco_Ingresso']//cp[@name='UCPTreaderCnf']");
                // The value is hex text, so keeping the first 32 characters keeps bytes 0 to 15
                // and replaces bytes 16 to 30 with known values.
                cp.SetAttribute("value", cp.GetAttribute("value").Substring(0, 32) + reserved);
            });
            byte[] before = Lns.Raw(Lns.DEVICE, "Reader", "UCPTreaderCnf");
            LcaSystem system;
            LcaLonMarkObject obj = Lns.Object(Lns.DEVICE, "Reader", out system);
            UCPTreaderCnf reader = new UCPTreaderCnf(system, obj);

            reader.Out2OnDisabled = 1;
            reader.Out1OnDeniedTime = 2.5m;
            // False means the write went through with no soft failure.
            Assert.False(reader.Save());

            byte[] after = Lns.Raw(Lns.DEVICE, "Reader", "UCPTreaderCnf");
            // Only byte 15 (Out2OnDisabled) and byte 11 (2.5 stored as 25, in tenths) may change.
            // Every other byte, the reserved ones too, must match.
            before[15] = 1;
            before[11] = 25;
            Assert.Equal(before, after);
        }

        [Fact]
        public void GateConfigKeepsItsByteLayout()
        {
            Lns.NewDatabase();
            LcaSystem system;
            LcaLonMarkObject obj = Lns.Object(Lns.DEVICE, "Gate 3", out system);
            UCPTgateConfig gate = new UCPTgateConfig(system, obj);
            Assert.Equal(60, gate.LeftOpenAlarm.Duration);
            Assert.Equal(10m, gate.BadgePinWaitTime);

            UCPTgateConfig.Alarm silent = gate.SilentAlarm;
            silent.Duration = 300;
            silent.MaxSendTime = 65535;
            silent.Include = false;
            // The edited copy goes back through the setter, which stores it in the property.
            gate.SilentAlarm = silent;
            gate.ReaderFilter_2 = 2.5m;
            gate.CommControl = 7;
            Assert.False(gate.Save());

            byte[] raw = Lns.Raw(Lns.DEVICE, "Gate 3", "UCPTgateConfig");
            // Bytes 21 to 25 are the silent alarm: 300 big-endian as 1, 44 (256 + 44), 65535 as
            // 255, 255, and Include false as 0. ReaderFilter_2 of 2.5 is byte 4 as 25, and
            // CommControl is byte 30.
            Assert.Equal(new byte[] { 1, 44, 255, 255, 0 }, new ArraySegment<byte>(raw, 21, 5));
            Assert.Equal(25, raw[4]);
            Assert.Equal(7, raw[30]);
            // A new instance on the same object must read back the same alarm and filter.
            UCPTgateConfig again = new UCPTgateConfig(system, Lns.Object(Lns.DEVICE, "Gate 3"));
            Assert.Equal(silent, again.SilentAlarm);
            Assert.Equal(2.5m, again.ReaderFilter_2);
        }

        [Fact]
        public void LevDisc2SwitchValuesAreStoredInHalfSteps()
        {
            Lns.NewDatabase();
            LcaSystem system;
            LcaLonMarkObject obj = Lns.Object(Lns.DEVICE, "Conversion 2", out system);
            UCPTlevDisc2Switch levels = new UCPTlevDisc2Switch(system, obj);
            Assert.Equal(25m, levels.ST_LOW.Value);
            Assert.Equal(100m, levels.ST_ON.Value);

            UCPTlevDisc2Switch.SNVT_switch med = levels.ST_MED;
            // 127.5 in half steps is 255, stored in byte 4, with State 0 in byte 5.
            med.Value = 127.5m;
            med.State = 0;
            levels.ST_MED = med;
            Assert.False(levels.Save());

            byte[] raw = Lns.Raw(Lns.DEVICE, "Conversion 2", "UCPTlevDisc2Switch");
            Assert.Equal(255, raw[4]);
            Assert.Equal(0, raw[5]);
        }

        [Fact]
        public void NewerNodeVersionAsksToo()
        {
            // The node's version is changed so that it reads 1.1.0, newer than the plug-in
            // handles.
            Lns.NewDatabase(doc => ((XmlElement)doc.SelectSingleNode("//device[@name='Varco_Ingresso']//nv[@name='nvoVersion']")).SetAttribute("value", "01010100"));
            LcaSystem system;
            LcaAppDevice device = Lns.Device(Lns.DEVICE, out system);
            MainForm form = null;
            List<string> messages = Ui.Run(() =>
            {
                form = new MainForm("ZallaNex", device, system);
                form.Show();
                // Ui.Run's default answer Yes goes on with the load, so the window stays visible.
                Lns.WaitLoaded(form);
            });

            Assert.Single(messages);
            Assert.Contains("implementa delle funzionalità non gestite", messages[0]);
            Assert.Equal(" Versione: 1.1.0  ", Ui.Field<ToolStripStatusLabel>(form, "tsDeviceVersion").Text);
            Assert.True(form.Visible);
            form.Dispose();
        }
    }
}
