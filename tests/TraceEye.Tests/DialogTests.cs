/*
 * Drives the main window and its dialogs end to end and checks what they show and what they leave
 * in the settings. Each test writes a settings file first, then starts the main window and calls
 * Ui.Close(main) in a finally block. The handler for a dialog is passed before the click that
 * opens it. Values read inside a handler are kept in locals and asserted after the click returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TraceEye.Library;
using TraceEye.Library.Dialogs;
using TraceEye.Library.UserControls;
using TraceEye.Library.Util;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Jobs 8, 9, 12 (language), 13 and 14: the dialogs opened from the toolbar.</summary>
    public class DialogTests
    {
        [Theory]
        [InlineData("de-DE", "Öffnen", "Datei", "Historie")]
        [InlineData("en-GB", "Open file", "File", "Open from History")]
        public void TheLanguageSettingChoosesTheTexts(string language, string open, string file, string history)
        {
            // The language is written to the settings before the main window starts, so the texts
            // checked are the ones the window has from the start.
            Ui.WriteConfig(c => c.Other.Language = language);
            FormMain main = Ui.Start();
            try
            {
                Assert.Equal(open, Ui.Run(() => Ui.Get<ToolStripButton>(main, "toolStripButtonOpen").Text));
                Assert.Equal(file, Ui.Run(() => Ui.Get<ToolStripMenuItem>(main, "fileToolStripMenuItem").Text));
                Assert.Equal(history, Ui.Run(() => Ui.Get<ToolStripMenuItem>(main, "historyToolStripMenuItem").Text));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void InfoShowsTheProgramVersion()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                string shown = null;
                Ui.Answer<FormInfo>(info =>
                {
                    // The label is read while the dialog is open. OK, whose DialogResult is OK,
                    // then closes the dialog so that the click on the info button can return.
                    shown = Ui.Get<Label>(info, "labelVersion").Text;
                    Ui.Get<Button>(info, "buttonOk").PerformClick();
                });
                Ui.Click(main, "toolStripButtonInfo");

                // FormInfo fills the label from the same Helper.ReadProgramVersion call, so the
                // check holds for whatever version the build carries.
                Assert.Equal(Helper.ReadProgramVersion(), shown);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void HistoryReopensTheChosenFileAndDeletesEntries()
        {
            Ui.WriteConfig(null);
            // Both files are opened at start; the listed check below expects them in the history
            // as first, then second.
            string first = Ui.TempFile("first.log", "one\n");
            string second = Ui.TempFile("second.log", "two\n");
            FormMain main = Ui.Start(first, second);
            try
            {
                // With every log closed, any log seen afterwards can only have come from the
                // history dialog.
                Ui.Click(main, "toolStripButtonCloseAllFiles");
                Assert.Empty(Ui.Logs(main));

                object[] listed = null;
                Ui.Answer<FormHistory>(history =>
                {
                    ListBox list = Ui.Get<ListBox>(history, "listBoxHistory");
                    listed = new object[list.Items.Count];
                    list.Items.CopyTo(listed, 0);
                    // Only the second entry is chosen, so after OK SelectedHistoryLogs holds just
                    // its path, and only that file is expected to be reopened.
                    list.SelectedItem = second;
                    Ui.Get<Button>(history, "buttonOk").PerformClick();
                });
                Ui.Click(main, "toolStripButtonHistory");
                Assert.Equal(new object[] { first, second }, listed);
                Assert.Equal(new[] { second }, Ui.Run(() => Array.ConvertAll(Ui.Logs(main), l => l.Text)));

                Ui.Answer<FormHistory>(history =>
                {
                    ListBox list = Ui.Get<ListBox>(history, "listBoxHistory");
                    list.SelectedItem = first;
                    // Delete removes first from both the list and config.LogHistory. It was the
                    // only entry chosen, so OK then hands back an empty selection and nothing new
                    // is opened.
                    Ui.Get<ToolStripButton>(history, "toolStripButtonDelete").PerformClick();
                    Ui.Get<Button>(history, "buttonOk").PerformClick();
                });
                Ui.Click(main, "toolStripButtonHistory");
                // The saved history now holds only second, and the one log from the first round is
                // still the only one open.
                Assert.Equal(new[] { second }, Ui.ReadConfig().LogHistory);
                Assert.Single(Ui.Logs(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        /// <summary>
        /// Opens the settings from the toolbar and answers them once the patterns of every
        /// culture, read on a worker thread, are in their list.
        /// </summary>
        internal static void Configure(FormMain main, Action<FormConfig> answer)
        {
            Ui.Answer<FormConfig>(dialog =>
            {
                // Processes window messages with Application.DoEvents on this thread until a
                // format is selected; there is no timeout, so a list that never gets a selection
                // makes the test hang.
                while (Ui.Get<ComboBox>(dialog, "comboBoxFormats").SelectedIndex == -1)
                {
                    Application.DoEvents();
                }

                answer(dialog);
            });
            Ui.Click(main, "toolStripButtonConfig");
        }

        [Fact]
        public void TheCulturePatternsWaitForTheSettingsWindowAndClosingItFirstIsSafe()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            string unhandled = null;
            UnhandledExceptionEventHandler record = (sender, e) => unhandled = e.ExceptionObject.ToString();
            // Records any exception that no code catches, including one from another thread; the
            // handler is removed in finally, so it does not outlive this test.
            AppDomain.CurrentDomain.UnhandledException += record;
            try
            {
                Config config = Ui.Run(() => Ui.Get<Config>(main, "config"));
                // A FormConfig that is built but never shown still has an empty pattern list after
                // half a second, so the patterns wait for the window to be shown.
                FormConfig early = Ui.Run(() => new FormConfig(config, main));
                System.Threading.Thread.Sleep(500);
                Assert.Equal(0, Ui.Run(() => Ui.Get<ComboBox>(early, "comboBoxFormats").Items.Count));
                Ui.Run(() => early.Dispose());

                // Closed before the patterns are read.
                Ui.Run(() =>
                {
                    // This one is shown and disposed at once, before its patterns can arrive; an
                    // exception the late patterns raise would be recorded by the handler and fail
                    // the assertion below.
                    FormConfig closed = new FormConfig(config, main);
                    closed.Show();
                    closed.Dispose();
                });
                System.Threading.Thread.Sleep(500);
                Assert.Null(unhandled);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= record;
                Ui.Close(main);
            }
        }

        [Fact]
        public void ColourDialogReturnsThePickedColourOnOkAndKeepsTheOldOneOnCancel()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                string afterOk = null;
                string afterCancel = null;
                Configure(main, config =>
                {
                    Ui.Get<TabControl>(config, "tabControlConfig").SelectedTab = Ui.Get<TabPage>(config, "tabPageDebugLevel");
                    TextBox color = Ui.Get<TextBox>(config, "textBoxDebugColor");
                    Button pick = Ui.Get<Button>(config, "buttonDebugColor");
                    Ui.Answer<FormColor>(dialog =>
                    {
                        UserControlColorPicker picker = Ui.Get<UserControlColorPicker>(dialog, "customControlColorPicker1");
                        // Each field change goes through numericUpDown_ValueChanged, so the picker
                        // ends on the colour built from 0, 128 and 0, which the text box is
                        // expected to show as "#008000" after OK.
                        Ui.Get<NumericUpDown>(picker, "numericUpDownRed").Value = 0;
                        Ui.Get<NumericUpDown>(picker, "numericUpDownGreen").Value = 128;
                        Ui.Get<NumericUpDown>(picker, "numericUpDownBlue").Value = 0;
                        Ui.Get<Button>(dialog, "buttonOk").PerformClick();
                    });
                    pick.PerformClick();
                    afterOk = color.Text;

                    Ui.Answer<FormColor>(dialog =>
                    {
                        // The first known colour in the grid.
                        Ui.Call(Ui.Get<UserControlColorPicker>(dialog, "customControlColorPicker1"), "panelKnownColors_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                        // The colour clicked in the grid is dropped by buttonCancle, so the text
                        // keeps the value from the OK round, as the second assertion checks.
                        Ui.Get<Button>(dialog, "buttonCancle").PerformClick();
                    });
                    pick.PerformClick();
                    afterCancel = color.Text;
                    Ui.Get<Button>(config, "buttonCancel").PerformClick();
                });

                Assert.Equal("#008000", afterOk);
                Assert.Equal("#008000", afterCancel);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void BackgroundColourAngleAndShadingShowAtOnceAndCancelRestoresThem()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                Config config = Ui.Run(() => Ui.Get<Config>(main, "config"));
                string preview = null;
                float previewAngle = 0;
                bool previewShading = true;
                Configure(main, dialog =>
                {
                    TrackBar angle = Ui.Get<TrackBar>(dialog, "trackBarAngle");
                    // Setting Value in code raises no Scroll event on a TrackBar, so the Scroll
                    // handler is called by hand.
                    angle.Value = 90;
                    Ui.Call(dialog, "trackBarAngle_Scroll", angle, EventArgs.Empty);
                    UserControlColorPicker picker = Ui.Get<UserControlColorPicker>(dialog, "userControlColorPicker1");
                    // A click at (2, 2) lands in field 0 of the grid, since 2 / 18 is 0 for both
                    // row and column. The grid leaves out Transparent, whose alpha is 0, so field
                    // 0 is AliceBlue, as the first assertion expects.
                    Ui.Call(picker, "panelKnownColors_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                    // config.Background is read while the dialog is still open, which shows that
                    // each change reaches the shared settings at once.
                    preview = config.Background.Color;
                    previewAngle = config.Background.Angle;
                    Ui.Get<CheckBox>(dialog, "checkBoxUseShading").Checked = false;
                    previewShading = config.Background.UseShading;
                    Ui.Get<Button>(dialog, "buttonCancel").PerformClick();
                });

                Assert.Equal(ColorTranslator.ToHtml(Color.AliceBlue), preview);
                Assert.Equal(90f, previewAngle);
                // After Cancel, the colour, angle and shading are back to what they were before
                // the dialog: Black, 25 and on.
                Assert.Equal("Black", config.Background.Color);
                Assert.Equal(25f, config.Background.Angle);
                Assert.False(previewShading);
                Assert.True(config.Background.UseShading);
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
