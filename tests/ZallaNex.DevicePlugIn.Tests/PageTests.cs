/*
 * Checks each page of the main window against the sample device. A side-bar button shows the page,
 * and its controls hold the device's values. An edit is then saved with no message box and read
 * back from the database copy, as formatted CP text through Lns.Cp or as raw bytes through
 * Lns.Raw, so the byte positions in the asserts follow each property's layout. Some tests start
 * the host again, or load an edited copy, to check loading.
 */
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// Each page through its side-bar button: the device's values, an edit saved to the
    /// database, shown again on the next start.
    /// </summary>
    public class PageTests
    {
        [Fact]
        public void NodeObjectHeartbeat()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            NumericUpDown heartbeat = Ui.Field<NumericUpDown>(Lns.Page<FNodeObject>(form, "tsbNodeObject"), "udMaxSendTime");
            Assert.Equal(60m, heartbeat.Value);

            heartbeat.Value = 12.5m;
            Assert.Empty(Lns.Save(form));

            Assert.Equal(12.5m, decimal.Parse(Lns.Cp(Lns.DEVICE, "Node Object", "SCPTmaxSendTime", "nvo00Time")));
            // The host starts again on the same copy, since LNS_DATABASE still points at it, and
            // the page shows the saved 12.5.
            form = Lns.Host(Lns.DEVICE);
            Assert.Equal(12.5m, Ui.Field<NumericUpDown>(Lns.Page<FNodeObject>(form, "tsbNodeObject"), "udMaxSendTime").Value);
        }

        [Fact]
        public void CommonFacilityCodes()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            FCommon page = Lns.Page<FCommon>(form, "tsbCommon");
            Assert.Equal("123", Ui.Field<TextBox>(page, "tbFacilityCode1").Text);
            Assert.Equal("", Ui.Field<TextBox>(page, "tbFacilityCode8").Text);

            Ui.Field<TextBox>(page, "tbFacilityCode8").Text = "88";
            Assert.Empty(Lns.Save(form));

            // Only the edited code is written; code 1 keeps 123.
            Assert.Equal("88", Lns.Cp(Lns.DEVICE, "Common", "UCPTfacility_8"));
            Assert.Equal("123", Lns.Cp(Lns.DEVICE, "Common", "UCPTfacility_1"));
        }

        [Fact]
        public void ReaderConfiguration()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            FReader page = Lns.Page<FReader>(form, "tsbReader");
            ComboBox type = Ui.Field<ComboBox>(page, "cbReaderType");
            Assert.Equal(0, type.SelectedIndex);
            Assert.StartsWith("Lettore con interfaccia Wiegand", Ui.Field<Label>(page, "lDesc").Text);
            Assert.Equal(1.5m, Ui.Field<NumericUpDown>(page, "udOnAllowed_1").Value);
            Assert.True(Ui.Field<CheckBox>(page, "cbEnableConsoleDriver").Checked);

            // Type index 1 changes the description and is stored as byte 0. Output 2's on-disabled
            // choice 0 lands in byte 15.
            type.SelectedIndex = 1;
            Ui.Field<ComboBox>(page, "cbOnDisabled_2").SelectedIndex = 0;
            // The label's text holds && so that WinForms shows a single & rather than a mnemonic;
            // Replace undoes that for the comparison.
            Assert.StartsWith("Lettore con interfaccia Data & Clock", Ui.Field<Label>(page, "lDesc").Text.Replace("&&", "&"));
            Assert.Empty(Lns.Save(form));

            byte[] raw = Lns.Raw(Lns.DEVICE, "Reader", "UCPTreaderCnf");
            Assert.Equal(1, raw[0]);
            Assert.Equal(0, raw[15]);
            Assert.Equal(15, raw[7]);

            // A stored output function the page has no entry for stops the load; edits still save.
            Lns.NewDatabase(doc =>
            {
                XmlElement cp = (XmlElement)doc.SelectSingleNode("//device[@name='Varco_Ingresso']//cp[@name='UCPTreaderCnf']");
                // The CP value is hex text, two characters per byte, so characters 30 and 31 are
                // byte 15, set here to 3.
                cp.SetAttribute("value", cp.GetAttribute("value").Substring(0, 30) + "03" + cp.GetAttribute("value").Substring(32));
            });
            form = Lns.Host(Lns.DEVICE);
            // The error box is answered OK, and the type change then lands in byte 0 as 2.
            Assert.Single(Ui.Run(() => page = Lns.Page<FReader>(form, "tsbReader"), DialogResult.OK));
            Ui.Field<ComboBox>(page, "cbReaderType").SelectedIndex = 2;
            Assert.Empty(Lns.Save(form));
            Assert.Equal(2, Lns.Raw(Lns.DEVICE, "Reader", "UCPTreaderCnf")[0]);

            // A device without the Reader object: one error, then nothing to save.
            Lns.NewDatabase(doc =>
            {
                XmlNode reader = doc.SelectSingleNode("//device[@name='Varco_Ingresso']//object[@name='Reader']");
                reader.ParentNode.RemoveChild(reader);
            });
            form = Lns.Host(Lns.DEVICE);
            Assert.Single(Ui.Run(() => page = Lns.Page<FReader>(form, "tsbReader"), DialogResult.OK));
            Ui.Field<ComboBox>(page, "cbReaderType").SelectedIndex = 1;
            Assert.Empty(Lns.Save(form));
        }

        [Fact]
        public void GateConfiguration()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            // tsbGate5 shows the page for the Gate 5 object.
            FGate page = Lns.Page<FGate>(form, "tsbGate5");
            Assert.Equal(10m, Ui.Field<NumericUpDown>(page, "udBadgePinWaitTime").Value);
            Assert.Equal(60m, Ui.Field<NumericUpDown>(page, "udLeftOpenDuration").Value);
            Assert.True(Ui.Field<CheckBox>(page, "cbUseDoorFb").Checked);

            Ui.Field<NumericUpDown>(page, "udSilentMaxSendTime").Value = 1000m;
            Ui.Field<CheckBox>(page, "cbUseDoorFb").Checked = false;
            Assert.Empty(Lns.Save(form));

            byte[] raw = Lns.Raw(Lns.DEVICE, "Gate 5", "UCPTgateConfig");
            Assert.Equal(0, raw[1]);
            // 1000 is stored big-endian in bytes 23 and 24: 3 × 256 + 0xE8 (232) = 1000.
            // Unchecking door feedback clears byte 1.
            Assert.Equal(new byte[] { 3, 0xE8 }, new System.ArraySegment<byte>(raw, 23, 2));
            // Gate 4's byte at the same place keeps its sample value, so only the shown gate was
            // written.
            Assert.Equal((byte)0x2C, Lns.Raw(Lns.DEVICE, "Gate 4", "UCPTgateConfig")[24]);
        }

        [Fact]
        public void ConversionsKeepEditsAcrossTheSelector()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE, "Conversion 3");
            FConversion page = (FConversion)Ui.Field<ToolStripButton>(form, "tsbConversion").Tag;
            ComboBox selector = Ui.Field<ComboBox>(page, "cbConversion");
            NumericUpDown high = Ui.Field<NumericUpDown>(page, "udValueHigh");
            // The selector index is zero-based, so Conversion 3 is index 2 and index 5 is
            // Conversion 6.
            Assert.Equal(2, selector.SelectedIndex);
            Assert.Equal(75m, high.Value);

            high.Value = 60.5m;
            // Switching away must keep the 60.5 edit, which shows again when the selector comes
            // back to index 2.
            selector.SelectedIndex = 5;
            Assert.Equal(75m, high.Value);
            Ui.Field<NumericUpDown>(page, "udALOn").Value = 9m;
            selector.SelectedIndex = 2;
            Assert.Equal(60.5m, high.Value);
            Assert.Empty(Lns.Save(form));

            // Levels are kept in half steps, so 60.5 is stored as 121. One Save writes both edited
            // objects.
            Assert.Equal(121, Lns.Raw(Lns.DEVICE, "Conversion 3", "UCPTlevDisc2Switch")[6]);
            Assert.Equal(9, Lns.Raw(Lns.DEVICE, "Conversion 6", "UCPTswitch2AL")[0]);
        }

        [Fact]
        public void DigitalInputsAndRelayDelays()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            FDigitalIO page = Lns.Page<FDigitalIO>(form, "tsbDigitalIO");
            Assert.Equal(1m, Ui.Field<NumericUpDown>(page, "udOnDelay_1").Value);
            Assert.Equal(2m, Ui.Field<NumericUpDown>(page, "udOffDelay_3").Value);

            // 6553.5 is the top of the delay range. The third off-delay box belongs to the Relay
            // object, while Digital Input 2 keeps its 2.
            Ui.Field<NumericUpDown>(page, "udOffDelay_3").Value = 6553.5m;
            Assert.Empty(Lns.Save(form));

            Assert.Equal(6553.5m, decimal.Parse(Lns.Cp(Lns.DEVICE, "Relay", "SCPTclOffDelay")));
            Assert.Equal(2m, decimal.Parse(Lns.Cp(Lns.DEVICE, "Digital Input 2", "SCPTclOffDelay")));
        }
    }
}
