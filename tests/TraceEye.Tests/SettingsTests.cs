/*
 * Drives the settings dialog and then checks both the saved settings file and the live main
 * window. Each test writes known settings, starts the program and hands DialogTests.Configure a
 * callback that works on the open dialog and ends by clicking OK. The callback selects tab pages,
 * fills text boxes and clicks toolbar buttons through small helpers. Refused entries are answered
 * by closing their message box and keeping its text. Values are captured inside the callback and
 * asserted only after it returns.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using TraceEye.Library;
using TraceEye.Library.Dialogs;
using TraceEye.Library.UserControls;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Job 12: the lists and options of the settings dialog; OK saves and applies them.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Expected refusal text for a colour that is neither a colour name nor a hex value, both
        /// for debug levels and for keywords.
        /// </summary>
        private const string colorInvalid = "Color is not valid. Use a valid Color from Color-List, like \"Yellow\" or a Hex-Value like \"#FFFFFF\".";

        /// <summary>
        /// Brings the named tab page to the front before its controls are used.
        /// </summary>
        private static void show(FormConfig dialog, string page)
        {
            Ui.Get<TabControl>(dialog, "tabControlConfig").SelectedTab = Ui.Get<TabPage>(dialog, page);
        }

        /// <summary>
        /// Matches the first column exactly and returns the first hit, or null. Callers use the
        /// result directly, so a missing name fails the test with a NullReferenceException.
        /// </summary>
        private static ListViewItem find(ListView list, string name)
        {
            foreach (ListViewItem item in list.Items)
            {
                if (item.SubItems[0].Text == name) return item;
            }

            return null;
        }

        /// <summary>Enters a name and a colour and clicks the save button.</summary>
        private static void save(FormConfig dialog, string nameBox, string colorBox, string button, string name, string color)
        {
            Ui.Get<TextBox>(dialog, nameBox).Text = name;
            Ui.Get<TextBox>(dialog, colorBox).Text = color;
            Ui.Get<ToolStripButton>(dialog, button).PerformClick();
        }

        /// <summary>Saves an entry that is refused, and returns the message that says so.</summary>
        private static string refused(FormConfig dialog, string nameBox, string colorBox, string button, string name, string color)
        {
            // Stays null if no message box is answered before the save returns.
            string text = null;
            // Registered before the click because the message box blocks until closed. The timer
            // behind Answer runs on the UI thread while the box is open and finds it there, and
            // Answer<Form> only takes forms whose type name contains "MessageBox".
            Ui.Answer<Form>(box =>
            {
                text = Ui.MessageText(box);
                box.Close();
            });
            // Returns only after the answer has closed the box, so text holds the message by then.
            save(dialog, nameBox, colorBox, button, name, color);
            return text;
        }

        [Fact]
        public void LevelsAndKeywordsAreAddedChangedRemovedAndBadEntriesRefused()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                // One slot for each refusal. They are filled inside the callback and asserted once
                // the dialog is gone.
                string[] messages = new string[3];
                DialogTests.Configure(main, dialog =>
                {
                    show(dialog, "tabPageDebugLevel");
                    ListView levels = Ui.Get<ListView>(dialog, "listViewDebugLevel");
                    // TRACE is a new name, so it is added. INFO already exists with #ffd700, so
                    // saving it again changes its colour to Blue.
                    save(dialog, "textBoxDebugLevel", "textBoxDebugColor", "toolStripButtonSaveDebugLevel", "TRACE", "#123456");
                    save(dialog, "textBoxDebugLevel", "textBoxDebugColor", "toolStripButtonSaveDebugLevel", "INFO", "Blue");
                    // Checking an item sets its notification flag, saved as TRACE:#123456:True.
                    find(levels, "TRACE").Checked = true;
                    // WARN is selected and then deleted, so it is missing from the saved levels.
                    find(levels, "WARN").Selected = true;
                    Ui.Get<ToolStripButton>(dialog, "toolStripButtonDeleteDebugLevel").PerformClick();
                    messages[0] = refused(dialog, "textBoxDebugLevel", "textBoxDebugColor", "toolStripButtonSaveDebugLevel", "BAD", "nocolour");
                    // A level name of "---" with a valid colour is refused too; its message is
                    // asserted after the dialog closes.
                    messages[1] = refused(dialog, "textBoxDebugLevel", "textBoxDebugColor", "toolStripButtonSaveDebugLevel", "---", "Red");

                    show(dialog, "tabPageKeyWords");
                    ListView keywords = Ui.Get<ListView>(dialog, "listViewKeywords");
                    save(dialog, "textBoxKeyword", "textBoxKeywordColor", "toolStripButtonSaveKeyword", "timeout", "Red");
                    // Deleting the default keyword xml and adding timeout leaves timeout:Red as
                    // the only saved keyword.
                    find(keywords, "xml").Selected = true;
                    Ui.Get<ToolStripButton>(dialog, "toolStripButtonDeleteKeyword").PerformClick();
                    messages[2] = refused(dialog, "textBoxKeyword", "textBoxKeywordColor", "toolStripButtonSaveKeyword", "bad", "nocolour");

                    // OK writes the settings, which are then read back from the file.
                    Ui.Get<Button>(dialog, "buttonOk").PerformClick();
                });

                Assert.Equal(colorInvalid, messages[0]);
                Assert.Equal(" If you do not enter a level, the value \"None\" will be used.", messages[1]);
                Assert.Equal(colorInvalid, messages[2]);
                Config saved = Ui.ReadConfig();
                // Starting from ERROR, INFO, WARN: ERROR is unchanged, INFO keeps its place with
                // its new colour, WARN is gone and TRACE comes last with notification on.
                Assert.Equal(new[] { "ERROR:#cd5c5c:False", "INFO:Blue:False", "TRACE:#123456:True" }, Array.ConvertAll(new System.Collections.Generic.List<DebugLevel>(saved.DebugLevel).ToArray(), l => l.Name + ":" + l.Color + ":" + l.Notification));
                Assert.Equal(new[] { "timeout:Red" }, Array.ConvertAll(new System.Collections.Generic.List<Keyword>(saved.Keywords).ToArray(), k => k.Name + ":" + k.Color));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void FormatsLanguageTrayFontAndSearchColourAreSavedAndAppliedOnOk()
        {
            // Starts in German so that switching to en-GB in the dialog shows up as English
            // toolbar text without a restart.
            Ui.WriteConfig(c => c.Other.Language = "de-DE");
            FormMain main = Ui.Start();
            try
            {
                string picked = null;
                string[] listed = null;
                // Start opposite to the expected values, so the asserts fail if the callback never
                // reaches the lines that set them.
                bool underlined = true;
                FontStyle style = FontStyle.Underline;
                DialogTests.Configure(main, dialog =>
                {
                    show(dialog, "tabPageTimeStamps");
                    ListBox formats = Ui.Get<ListBox>(dialog, "listBoxFormats");
                    Ui.Get<TextBox>(dialog, "textBoxFormat").Text = "HH:mm:ss";
                    // Adds HH:mm:ss; the next lines delete dd.MM.yyyy HH:mm:ss and add the culture
                    // entry from the combo box.
                    Ui.Get<ToolStripButton>(dialog, "toolStripButtonSaveFormat").PerformClick();
                    formats.SelectedItem = "dd.MM.yyyy HH:mm:ss";
                    Ui.Get<ToolStripButton>(dialog, "toolStripButtonDeleteFormat").PerformClick();
                    ComboBox cultures = Ui.Get<ComboBox>(dialog, "comboBoxFormats");
                    // Records whatever entry is preselected, so the expected list does not depend
                    // on it.
                    picked = cultures.SelectedItem.ToString();
                    Ui.Get<ToolStripButton>(dialog, "toolStripButtonSaveGivenFormat").PerformClick();

                    show(dialog, "tabPageFont");
                    UserControlFontSelector font = Ui.Get<UserControlFontSelector>(dialog, "userControlFontSelector1");
                    ListBox fonts = Ui.Get<ListBox>(font, "fontListBox1");
                    listed = fonts.Items.Cast<string>().ToArray();
                    // A plain font after an underlined one is shown plain.
                    dialog.ViewFont = new Font(listed[0], 10f, FontStyle.Underline);
                    dialog.ViewFont = new Font(listed[1], 12f, FontStyle.Regular);
                    underlined = Ui.Get<CheckBox>(font, "checkBoxUnderline").Checked;
                    style = dialog.ViewFont.Style;
                    // The first font at size 14 is what OK saves, and the main window's viewFont
                    // is expected to take the same size.
                    fonts.SelectedIndex = 0;
                    Ui.Get<ListBox>(font, "listBoxFontSizes").SelectedItem = "14";

                    show(dialog, "tabPageOther");
                    Ui.Get<ComboBox>(dialog, "comboBoxLanguage").SelectedItem = "en-GB";
                    Ui.Get<CheckBox>(dialog, "checkBoxMinimize2Tray").Checked = true;
                    // Registered before the click that opens FormColor modally. It raises red to
                    // 255 and confirms.
                    Ui.Answer<FormColor>(color =>
                    {
                        Ui.Get<NumericUpDown>(Ui.Get<UserControlColorPicker>(color, "customControlColorPicker1"), "numericUpDownRed").Value = 255;
                        Ui.Get<Button>(color, "buttonOk").PerformClick();
                    });
                    // With red at 255, the saved hex colour begins with "#FF".
                    Ui.Get<Button>(dialog, "buttonSelectSearchResultColor").PerformClick();

                    Ui.Get<Button>(dialog, "buttonOk").PerformClick();
                });

                Config saved = Ui.ReadConfig();
                Assert.Equal(new[] { "yyyy-MM-dd HH:mm:ss,fff", "HH:mm:ss", picked }, saved.TimeStampFormats);
                // The fonts of this machine, each once.
                using (InstalledFontCollection installed = new InstalledFontCollection())
                {
                    // Every listed name must be an installed family name; names missing from the
                    // list are allowed.
                    Assert.Subset(new System.Collections.Generic.HashSet<string>(installed.Families.Select(f => f.Name)), new System.Collections.Generic.HashSet<string>(listed));
                }

                // A name listed twice makes the distinct count one less than the length.
                Assert.Equal(listed.Distinct().Count(), listed.Length);
                Assert.False(underlined);
                Assert.Equal(FontStyle.Regular, style);
                Assert.Equal("en-GB", saved.Other.Language);
                Assert.True(saved.Other.MinimizeToTray);
                Assert.Equal(14f, saved.ViewFont.Size);
                Assert.StartsWith("#FF", saved.Other.SearchResultColor);
                // English toolbar text shows the new language was applied on OK.
                Assert.Equal("Open file", Ui.Run(() => Ui.Get<ToolStripButton>(main, "toolStripButtonOpen").Text));
                Assert.Equal(14f, Ui.Run(() => Ui.Get<System.Drawing.Font>(main, "viewFont").Size));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
