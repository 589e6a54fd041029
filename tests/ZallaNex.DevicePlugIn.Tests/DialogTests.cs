/*
 * Checks the toolbar's Options, About and Documentation dialogs on the sample device, hosted from
 * a fresh database copy. Each click runs inside Ui.Run, whose timer answers message boxes with OK
 * and hands any modal dialog to the callback, which reads or sets its controls and closes it.
 * Settings changed through Options outlive the test, so that test puts them back.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace ZallaNex.DevicePlugIn.Tests
{
    /// <summary>
    /// The toolbar's Options, About and Documentation.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void OptionsAreStoredAndCheckVersionOffSkipsTheVersionQuestion()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            try
            {
                // The callback runs from Ui.Run's timer while the modal Options window is up;
                // clicking OK closes it and lets PerformClick return.
                Ui.Run(() => Ui.Field<ToolStripButton>(form, "tsOptions").PerformClick(), DialogResult.OK, f =>
                {
                    Ui.Field<CheckBox>(f, "cbCheckVersion").Checked = false;
                    Ui.Field<ComboBox>(f, "cbLanguage").SelectedIndex = 1;
                    Ui.Field<Button>(f, "btnOK").PerformClick();
                });
                ApplicationSettingsBase setting = Ui.Field<ApplicationSettingsBase>(form, "m_setting");
                Assert.False((bool)setting["CheckVersion"]);
                Assert.Equal(1, setting["Language"]);

                List<string> messages;
                // Varco_Magazzino is the node whose version raises a question on load; with
                // CheckVersion off, loading it shows no message box at all.
                Lns.Host("Configure Device", Lns.UNREACHABLE, null, out messages);
                Assert.Empty(messages);
            }
            finally
            {
                // The saved settings outlast the test, so the finally restores the version check
                // and the first language even when an assert above failed.
                ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                    .GetType("ZallaNex.DevicePlugIn.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["CheckVersion"] = true;
                settings["Language"] = 0;
                settings.Save();
            }
        }

        [Fact]
        public void CancelledOptionsLeaveTheSettings()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            Ui.Run(() => Ui.Field<ToolStripButton>(form, "tsOptions").PerformClick(), DialogResult.OK, f =>
            {
                Ui.Field<CheckBox>(f, "cbCheckVersion").Checked = false;
                // The Cancel click is posted rather than run inside the timer tick, so it runs
                // from the dialog's own message loop after the checkbox change.
                f.BeginInvoke((System.Action)(() => Ui.Field<Button>(f, "btnCancel").PerformClick()));
            });

            Assert.True((bool)Ui.Field<ApplicationSettingsBase>(form, "m_setting")["CheckVersion"]);
        }

        [Fact]
        public void AboutShowsThePluginAndItsVersion()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);
            string name = null, version = null;
            Ui.Run(() => Ui.Field<ToolStripButton>(form, "tsAboutBtn").PerformClick(), DialogResult.OK, f =>
            {
                name = Ui.Field<Label>(f, "lName").Text;
                version = Ui.Field<Label>(f, "lVersion").Text;
                f.BeginInvoke((System.Action)(() => Ui.Field<Button>(f, "btnOK").PerformClick()));
            });

            Assert.Equal("Contoso ZallaNex", name);
            // ToString(3) keeps major, minor and build, so the label leaves out the revision.
            Assert.Equal("Versione " + typeof(MainForm).Assembly.GetName().Version.ToString(3), version);
        }

        [Fact]
        public void DocumentationThatCannotBeOpenedShowsTheError()
        {
            Lns.NewDatabase();
            MainForm form = Lns.Host(Lns.DEVICE);

            // The test host's folder holds no manual.
            List<string> messages = Ui.Run(() => Ui.Field<ToolStripButton>(form, "tsDocBtn").PerformClick(), DialogResult.OK);

            Assert.Single(messages);
            Assert.StartsWith("Si é verificato un errore durate l'apertura del documento < ZallaNex_User_Manual.pdf >", messages[0]);
        }
    }
}
