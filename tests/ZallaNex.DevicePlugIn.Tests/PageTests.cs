using System.Windows.Forms;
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

            type.SelectedIndex = 1;
            Ui.Field<ComboBox>(page, "cbOnDisabled_2").SelectedIndex = 0;
            Assert.StartsWith("Lettore con interfaccia Data & Clock", Ui.Field<Label>(page, "lDesc").Text.Replace("&&", "&"));
            Assert.Empty(Lns.Save(form));

            byte[] raw = Lns.Raw(Lns.DEVICE, "Reader", "UCPTreaderCnf");
            Assert.Equal(1, raw[0]);
            Assert.Equal(0, raw[15]);
            Assert.Equal(15, raw[7]);
        }
    }
}
