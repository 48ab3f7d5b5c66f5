/*
 * Edits application settings in a tabbed Windows Forms dialog that works directly on the Config
 * object passed in. Construction fills the keyword and debug-level list views, the time-stamp
 * list, the language, tray and search-colour controls from that Config. A worker thread started on
 * Load gathers the date-time patterns of every specific culture for the format picker. Background
 * colour, angle and shading go into the Config on each change, and the owner window is told to
 * repaint; Cancel or a title-bar close puts them back. Keyword, debug-level, time-stamp, font,
 * language and tray settings reach the Config only on OK, where each list is cleared and refilled
 * from the controls in displayed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using TraceEye.Library.Properties;
using TraceEye.Library.UserControls;
using TraceEye.Library.Util;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// Settings dialog that edits the Config it is given in place. Background colour, angle and
    /// shading are written to that Config while the user drags, so the owner can repaint a live
    /// preview. Cancel, or a close from the title bar, puts the background colour, angle and
    /// shading back from the values captured at entry.
    /// The list-based settings are copied back only in buttonOk_Click.
    /// </summary>
    public class FormConfig : FormBase
    {
        /// <summary>
        /// The Config being edited. Change handlers write live preview values into it, and
        /// buttonOk_Click writes the rest.
        /// </summary>
        private Config config;
        /// <summary>
        /// Main window whose InvalidateControls is called after each live background change and
        /// after Cancel, so it repaints from the current Config values.
        /// </summary>
        private FormMain owner;
        /// <summary>
        /// Filled by ReadFormats on the worker thread. ReadFormats finishes adding before it calls
        /// AddFormats, so the UI thread reads a list that is no longer growing.
        /// </summary>
        private readonly List<string> formats = new List<string>();
        /// <summary>
        /// Background colour string captured at entry, written back by buttonCancel_Click.
        /// </summary>
        private string entryColor = string.Empty;
        /// <summary>
        /// Stays false until SetConfig has set both the picker colour and the track bar. Until then
        /// DisplayBackgroundChanges leaves the stored angle alone. If the picker raises
        /// ColorChanged when its Color is assigned, the track bar's default value of 0 therefore
        /// cannot overwrite the saved angle.
        /// </summary>
        private bool firstColorSet;
        /// <summary>
        /// Background angle captured at entry, written back by buttonCancel_Click.
        /// </summary>
        private float entryAngle;
        /// <summary>
        /// Shading flag captured at entry, written back by buttonCancel_Click.
        /// </summary>
        private bool entryUseShading;
        private IContainer components;
        private Button buttonCancel;
        private Button buttonOk;
        private ComboBox comboBoxLanguage;
        private Label labelLanguage;
        private ListBox listBoxFormats;
        private Label labelFormats;
        private TextBox textBoxFormat;
        private Label labelNewFormat;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonSaveFormat;
        private Button buttonDebugColor;
        private Label labelDebugColor;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonDeleteDebugLevel;
        private ToolStripButton toolStripButtonSaveDebugLevel;
        private Label labelDebugColorString;
        private Label labelName;
        private TextBox textBoxDebugColor;
        private TextBox textBoxDebugLevel;
        private ListView listViewDebugLevel;
        private ColumnHeader columnName;
        private ColumnHeader columnColor;
        private Label label1;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButtonSaveGivenFormat;
        private Label labelSelectFormat;
        private ComboBox comboBoxFormats;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButtonDeleteFormat;
        private CheckBox checkBoxMinimize2Tray;
        private TabControl tabControlConfig;
        private TabPage tabPageDebugLevel;
        private TabPage tabPageTimeStamps;
        private TabPage tabPageOther;
        private TabPage tabPageBackground;
        private Label labelBackgroundAngle;
        private UserControlColorPicker userControlColorPicker1;
        private TabPage tabPageFont;
        private TrackBar trackBarAngle;
        private UserControlFontSelector userControlFontSelector1;
        private TabPage tabPageKeyWords;
        private Label labelKeywords;
        private ListView listViewKeywords;
        private ColumnHeader columnKeyword;
        private TextBox textBoxKeyword;
        private Label labelKeyword;
        private ToolStrip toolStrip5;
        private ToolStripButton toolStripButtonDeleteKeyword;
        private ToolStripButton toolStripButtonSaveKeyword;
        private Label labelSearchResultColor;
        private Button buttonSelectSearchResultColor;
        private Label labelViewSearchResultColor;
        private TextBox textBoxKeywordColor;
        private Label labelKeywordColorString;
        private Button buttonKeyWordColor;
        private Label labelKeywordColor;
        private ColumnHeader columnKeywordColor;
        private CheckBox checkBoxUseShading;

        /// <summary>
        /// Throws ArgumentNullException when config is null. InitializeComponent creates and wires
        /// the controls. owner and config are stored before SetConfig fills those controls, because
        /// filling can raise CheckedChanged or ColorChanged handlers that use both.
        /// </summary>
        public FormConfig(Config config, FormMain owner) : base(config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config", "config darf nicht null sein.");
            }
            InitializeComponent();
            this.owner = owner;
            this.config = config;
            SetConfig();
            // A close from the title bar ends the dialog like Cancel and undoes the preview too.
            FormClosed += delegate { if (DialogResult != DialogResult.OK) buttonCancel_Click(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Copies the Config into the controls. The entry values are captured before the background
        /// controls are assigned, so any change handler raised by those assignments cannot alter
        /// what Cancel restores.
        /// </summary>
        private void SetConfig()
        {
            // Collecting every pattern of every specific culture runs on a worker thread so the
            // dialog opens without waiting. ReadFormats touches only the formats list and hands
            // the result to the UI thread through AddFormats. It starts once the window exists,
            // since AddFormats invokes into it.
            Load += delegate { new Thread(ReadFormats).Start(); };

            // Column 0 holds the name and column 1 the colour string. The selection, save and OK
            // handlers all read rows by these two indexes.
            for (int i = 0; i < config.Keywords.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = config.Keywords[i].Name;
                item.SubItems[0] = subItem;
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = config.Keywords[i].Color;
                item.SubItems.Add(subItem);
                listViewKeywords.Items.Add(item);
            }
            // Debug levels use the same two columns and keep their Notification flag in the row's
            // check box, which buttonOk_Click reads back as item.Checked.
            for (int i = 0; i < config.DebugLevel.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Checked = config.DebugLevel[i].Notification;
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = config.DebugLevel[i].Name;
                item.SubItems[0] = subItem;
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = config.DebugLevel[i].Color;
                item.SubItems.Add(subItem);
                listViewDebugLevel.Items.Add(item);
            }
            entryColor = config.Background.Color;
            entryAngle = config.Background.Angle;
            entryUseShading = config.Background.UseShading;
            checkBoxUseShading.Checked = config.Background.UseShading;
            // Set here too, since an unchanged box raises no CheckedChanged.
            trackBarAngle.Enabled = checkBoxUseShading.Checked;
            userControlColorPicker1.Color = ColorTranslator.FromHtml(config.Background.Color);
            // The float angle is truncated for the track bar, so 45.9 shows as 45. The bar accepts
            // 0 to 360 and rejects other values with ArgumentOutOfRangeException.
            trackBarAngle.Value = (int) config.Background.Angle;
            // From here on, colour changes also copy the track bar value into the angle.
            firstColorSet = true;
            // A match is found only when the stored string equals one of the two designer items,
            // "de-DE" or "en-GB"; otherwise nothing is selected.
            comboBoxLanguage.SelectedItem = config.Other.Language;
            listBoxFormats.Items.AddRange(config.TimeStampFormats.ToArray());
            checkBoxMinimize2Tray.Checked = config.Other.MinimizeToTray;
            // The preview label's colour is also the starting colour handed to FormColor in
            // buttonSelectSearchResultColor_Click.
            labelViewSearchResultColor.BackColor = ColorTranslator.FromHtml(config.Other.SearchResultColor);

            SetTextFromLanguageRessource();
            // The stored int is cast back to FontStyle flags; buttonOk_Click does the reverse. For
            // example, 3 means Bold plus Italic.
            ViewFont = new Font(config.ViewFont.Name, config.ViewFont.Size, (FontStyle) config.ViewFont.Style);
        }

        /// <summary>
        /// Reads all TimeStampFormats for each suppportet Culture
        /// </summary>
        private void ReadFormats()
        {
            // For each culture a header row "------------------------ DisplayName
            // ------------------------" is added, followed by all of its patterns. The picker thus
            // groups patterns under their culture. Patterns shared by several cultures appear once
            // per culture.
            List<CultureInfo> cultures = new List<CultureInfo>();
            cultures.AddRange(CultureInfo.GetCultures(CultureTypes.SpecificCultures));
            for (int i = 0; i < cultures.Count; i++)
            {
                CultureInfo culture = cultures[i];
                formats.Add(string.Format(CultureInfo.CurrentCulture, "{0} {1} {0}", "------------------------",
                                                                                     culture.DisplayName));
                formats.AddRange(culture.DateTimeFormat.GetAllDateTimePatterns());
            }
            // Hands the finished list to the UI thread.
            AddFormats();
        }

        private void AddFormats()
        {
            // Called from the worker thread at the end of ReadFormats. Invoke moves the call onto
            // the UI thread before comboBoxFormats is touched. The worker waits until the items
            // are added. A dialog closed before the scan ends refuses the Invoke, and nothing is
            // left to fill.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(AddFormats));
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            // Header rows are ordinary combo items. Index 0 is the first culture's header, so with
            // more than two items, index 1, the first pattern under that header, is preselected.
            // With fewer items the combo stays unselected.
            comboBoxFormats.Items.AddRange(formats.ToArray());
            if (comboBoxFormats.Items.Count > 2)
            {
                comboBoxFormats.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. Several controls share the
        /// same save, remove and colour strings.
        /// </summary>
        private void SetTextFromLanguageRessource()
        {
            Text = Resources.AA_CONFIG_TITLE;
            labelBackgroundAngle.Text = Resources.AA_CONFIG_BG_ANGLE;
            labelLanguage.Text = Resources.AA_CONFIG_LANGUAGE;
            labelFormats.Text = Resources.AA_CONFIG_FORMATS;
            labelNewFormat.Text = Resources.AA_CONFIG_FORMAT;
            labelSelectFormat.Text = Resources.AA_CONFIG_SELECT_FORMAT;
            labelName.Text = Resources.AA_CONFIG_L_NAME;
            labelDebugColorString.Text = Resources.AA_CONFIG_L_COLOR;
            toolStripButtonDeleteFormat.Text = Resources.AA_CONFIG_TT_REMOVE;
            toolStripButtonDeleteDebugLevel.Text = Resources.AA_CONFIG_TT_REMOVE;
            toolStripButtonSaveFormat.Text = Resources.AA_CONFIG_TT_SAVE;
            toolStripButtonSaveGivenFormat.Text = Resources.AA_CONFIG_TT_SAVE;
            toolStripButtonSaveDebugLevel.Text = Resources.AA_CONFIG_TT_SAVE;
            listViewDebugLevel.Columns[1].Text = Resources.AA_CONFIG_L_COLOR;
            checkBoxMinimize2Tray.Text = Resources.AA_CONFIG_MM2TRAY;
            tabPageDebugLevel.Text = Resources.AA_CONFIG_TP_1;
            tabPageTimeStamps.Text = Resources.AA_CONFIG_TP_2;
            tabPageOther.Text = Resources.AA_CONFIG_TP_3;
            tabPageBackground.Text = Resources.AA_CONFIG_TP_4;
            tabPageFont.Text = Resources.AA_CONFIG_TP_5;
            tabPageKeyWords.Text = Resources.AA_CONFIG_KEYWORDS;
            labelSearchResultColor.Text = Resources.AA_CONFIG_SEARCHRESULT;
            toolStripButtonSaveKeyword.Text = Resources.AA_CONFIG_TT_SAVE;
            toolStripButtonDeleteKeyword.Text = Resources.AA_CONFIG_TT_REMOVE;
            labelKeywordColorString.Text = Resources.AA_CONFIG_L_COLOR;
            listViewKeywords.Columns[0].Text = Resources.AA_CONFIG_KEYWORD;
            listViewKeywords.Columns[1].Text = Resources.AA_CONFIG_L_COLOR;
            labelKeywords.Text = Resources.AA_CONFIG_KEYWORDS;
            labelKeyword.Text = Resources.AA_CONFIG_KEYWORD;
            checkBoxUseShading.Text = Resources.AA_CONFIG_Use_Shading;
        }
        /// <summary>
        /// Gibt die aktuelle Config zurück.
        /// </summary>
        public Config Config
        {
            get
            {
                return config;
            }
            // Replacing the Config redirects later handlers and buttonOk_Click to the new object.
            // The entry values restored by Cancel still come from the Config passed to the
            // constructor.
            set
            {
                config = value;
            }
        }
        /// <summary>
        /// Gibt die zu verwendende Schriftart an.
        /// </summary>
        public Font ViewFont
        {
            // Passes straight through to the font selector. buttonOk_Click copies its name, size
            // and style into a new config.ViewFont.
            get
            {
                return userControlFontSelector1.ViewFont;
            }
            set
            {
                userControlFontSelector1.ViewFont = value;
            }
        }
        /// <summary>
        /// Wired only to the debug-level list. It copies the selected row into the edit boxes and
        /// the preview label, so saving with the same name updates that row. When no row is
        /// selected the boxes keep their last values.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lView = (ListView)sender;
            if (lView.SelectedItems.Count == 1)
            {
                ListViewItem item = lView.SelectedItems[0];
                textBoxDebugLevel.Text = item.SubItems[0].Text;
                textBoxDebugColor.Text = item.SubItems[1].Text;
                labelDebugColor.BackColor = ColorTranslator.FromHtml(textBoxDebugColor.Text);
            }
        }
        /// <summary>
        /// Same as listView_SelectedIndexChanged, for the keyword list and its own edit boxes.
        /// </summary>
        private void listViewKeywords_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lView = (ListView)sender;
            if (lView.SelectedItems.Count == 1)
            {
                ListViewItem item = lView.SelectedItems[0];
                textBoxKeyword.Text = item.SubItems[0].Text;
                textBoxKeywordColor.Text = item.SubItems[1].Text;
                labelKeywordColor.BackColor = ColorTranslator.FromHtml(textBoxKeywordColor.Text);
            }
        }
        /// <summary>
        /// MultiSelect is off, so at most one row is selected. The count check makes the button do
        /// nothing without a selection. The row leaves the Config only on OK.
        /// </summary>
        private void toolStripButtonRemoveLevel_Click(object sender, EventArgs e)
        {
            if (listViewDebugLevel.SelectedItems.Count == 1)
            {
                listViewDebugLevel.Items.Remove(listViewDebugLevel.SelectedItems[0]);
            }
        }
        /// <summary>
        /// Removes the single selected keyword row from the list view; the Config loses it only on
        /// OK.
        /// </summary>
        private void toolStripButtonDeleteKeyword_Click(object sender, EventArgs e)
        {
            if (listViewKeywords.SelectedItems.Count == 1)
            {
                listViewKeywords.Items.Remove(listViewKeywords.SelectedItems[0]);
            }
        }
        /// <summary>
        /// The reserved-name check runs before colour validation, so that name gets its own message
        /// even when the colour is invalid too.
        /// </summary>
        private void toolStripButtonSaveLevel_Click(object sender, EventArgs e)
        {
            if (textBoxDebugLevel.Text.ToUpperInvariant() == FormChildLog.None)
            {
                MessageBox.Show(this, Resources.AA_MESSAGE_NONE_NO_LEVEL, "!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An invalid colour and an empty name both end in the invalid-colour message below.
            if (Helper.CheckStringIsValidColor(textBoxDebugColor.Text) && !string.IsNullOrEmpty(textBoxDebugLevel.Text))
            {
                string name = textBoxDebugLevel.Text;
                string color = textBoxDebugColor.Text;
                bool isNew = true;
                for (int i = 0; i < listViewDebugLevel.Items.Count; i++)
                {
                    ListViewItem item = listViewDebugLevel.Items[i];
                    // Names match case-sensitively: saving "ERROR" updates an existing "ERROR"
                    // row's colour in place and keeps its notification check, while "error" adds a
                    // new row.
                    if (item.SubItems[0].Text == name)
                    {
                        item.SubItems[1].Text = color;
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    // New rows start with the notification check box cleared.
                    ListViewItem item = new ListViewItem();
                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = name;
                    item.SubItems[0] = subItem;
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = color;
                    item.SubItems.Add(subItem);
                    listViewDebugLevel.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show(this, Resources.AA_MESSAGE_COLOR_INVALID, "!", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        private void toolStripButtonSaveKeyword_Click(object sender, EventArgs e)
        {
            // Works like toolStripButtonSaveLevel_Click without the reserved-name check. An
            // existing keyword, compared case-sensitively, gets the new colour; any other name is
            // appended.
            if (Helper.CheckStringIsValidColor(textBoxKeywordColor.Text) && !string.IsNullOrEmpty(textBoxKeyword.Text))
            {
                string name = textBoxKeyword.Text;
                string color = textBoxKeywordColor.Text;
                bool isNew = true;
                for (int i = 0; i < listViewKeywords.Items.Count; i++)
                {
                    ListViewItem item = listViewKeywords.Items[i];
                    if (item.SubItems[0].Text == name)
                    {
                        item.SubItems[1].Text = color;
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    ListViewItem item = new ListViewItem();
                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = name;
                    item.SubItems[0] = subItem;
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = color;
                    item.SubItems.Add(subItem);
                    listViewKeywords.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show(this, Resources.AA_MESSAGE_COLOR_INVALID, "!", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The chosen colour only fills the edit boxes. It reaches the list through the Save
        /// button, which validates the ToHtml text, e.g. "#FF8000" for an unnamed colour with RGB
        /// 255, 128, 0.
        /// </summary>
        private void buttonDebugColor_Click(object sender, EventArgs e)
        {
            using (FormColor dialog = new FormColor(labelDebugColor.BackColor))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    labelDebugColor.BackColor = dialog.Color;
                    textBoxDebugColor.Text = ColorTranslator.ToHtml(dialog.Color);
                }
            }
        }
        /// <summary>
        /// Unlike the list settings, this colour is written into config.Other at once.
        /// buttonCancel_Click restores only the background values.
        /// </summary>
        private void buttonSelectSearchResultColor_Click(object sender, EventArgs e)
        {
            using (FormColor dialog = new FormColor(labelViewSearchResultColor.BackColor))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    labelViewSearchResultColor.BackColor = dialog.Color;
                    config.Other.SearchResultColor = ColorTranslator.ToHtml(dialog.Color);
                }
            }
        }
        /// <summary>
        /// Fills only the keyword edit boxes; the Save button puts the colour into the list.
        /// </summary>
        private void buttonKeyWordColor_Click(object sender, EventArgs e)
        {
            using (FormColor dialog = new FormColor(labelKeywordColor.BackColor))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    labelKeywordColor.BackColor = dialog.Color;
                    textBoxKeywordColor.Text = ColorTranslator.ToHtml(dialog.Color);
                }
            }
        }
        /// <summary>
        /// SelectedIndex -1 means nothing is selected, and the button then does nothing.
        /// </summary>
        private void toolStripButtonRemoveFormat_Click(object sender, EventArgs e)
        {
            if (listBoxFormats.SelectedIndex != -1)
            {
                listBoxFormats.Items.RemoveAt(listBoxFormats.SelectedIndex);
            }
        }
        /// <summary>
        /// Empty text and exact duplicates are skipped. Contains uses string equality, so "HH:mm"
        /// and "hh:mm" can both be added. Text picked from the list and edited is added as a new
        /// entry beside the original.
        /// </summary>
        private void toolStripButtonSaveFormat_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxFormat.Text) && !listBoxFormats.Items.Contains(textBoxFormat.Text))
            {
                listBoxFormats.Items.Add(textBoxFormat.Text);
            }
        }
        /// <summary>
        /// SelectedIndex -1 covers a combo not yet filled by the scan or with nothing chosen.
        /// Duplicates are skipped as in toolStripButtonSaveFormat_Click.
        /// </summary>
        private void toolStripButtonSaveGivenFormat_Click(object sender, EventArgs e)
        {
            if (comboBoxFormats.SelectedIndex != -1 &&
                !listBoxFormats.Items.Contains(comboBoxFormats.SelectedItem.ToString()))
            {
                listBoxFormats.Items.Add(comboBoxFormats.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Copies the chosen format into the text box so it can be edited and saved as a new entry.
        /// </summary>
        private void listBoxFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFormats.SelectedIndex != -1)
            {
                textBoxFormat.Text = listBoxFormats.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Scroll is raised by mouse or keyboard moves of the thumb, not by the Value assignment in
        /// SetConfig.
        /// </summary>
        private void trackBarAngle_Scroll(object sender, EventArgs e)
        {
            DisplayBackgroundChanges();
        }

        private void userControlColorPicker1_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            DisplayBackgroundChanges();
        }

        /// <summary>
        /// Angle and colour are written again from the controls; shading is already in the Config
        /// from its check box. Each list is cleared and refilled, so the Config keeps its list
        /// instances and takes the rows in displayed order.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            config.Background.Angle = trackBarAngle.Value;
            config.Background.Color = ColorTranslator.ToHtml(userControlColorPicker1.Color);
            config.ViewFont = new ViewFont();
            config.ViewFont.Name = ViewFont.Name;
            config.ViewFont.Size = ViewFont.Size;
            config.ViewFont.Style = (int) ViewFont.Style;
            config.TimeStampFormats.Clear();

            for (int i = 0; i < listBoxFormats.Items.Count; i++)
            {
                config.TimeStampFormats.Add(listBoxFormats.Items[i].ToString());
            }
            config.Keywords.Clear();

            foreach (ListViewItem item in listViewKeywords.Items)
            {
                config.Keywords.Add(new Keyword(item.SubItems[0].Text, item.SubItems[1].Text));
            }
            config.DebugLevel.Clear();

            foreach (ListViewItem item in listViewDebugLevel.Items)
            {
                config.DebugLevel.Add
                    (new DebugLevel(item.SubItems[0].Text, item.SubItems[1].Text, item.Checked));
            }
            // A language must be selected here; SetConfig selects one only when the stored value
            // matches an item.
            config.Other.Language = comboBoxLanguage.SelectedItem.ToString();
            config.Other.MinimizeToTray = checkBoxMinimize2Tray.Checked;
            // Closes the modal dialog with OK, so the FormClosed handler skips the restore.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Also reached from the FormClosed handler, so a Cancel click runs it twice. The second
        /// run writes the same entry values again. The owner then repaints from the restored
        /// values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Colour, angle and shading return to their entry values.
            config.Background.Color = entryColor;
            config.Background.Angle = entryAngle;
            config.Background.UseShading = entryUseShading;
            owner.InvalidateControls();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The picker colour is stored as its ToHtml string, e.g. "#FF8000" for an unnamed RGB 255,
        /// 128, 0. The angle is copied only after SetConfig has finished. Both the owner and this
        /// dialog are repainted.
        /// </summary>
        private void DisplayBackgroundChanges()
        {
            config.Background.Color = ColorTranslator.ToHtml(userControlColorPicker1.Color);
            if (firstColorSet)
            {
                config.Background.Angle = trackBarAngle.Value;
            }
            owner.InvalidateControls();
            Invalidate();
        }

        /// <summary>
        /// Turning shading off also disables the angle bar. The flag goes into the Config at once,
        /// like the colour and angle.
        /// </summary>
        private void checkBoxUseShading_CheckedChanged(object sender, EventArgs e)
        {
            trackBarAngle.Enabled = checkBoxUseShading.Checked;
            config.Background.UseShading = checkBoxUseShading.Checked;
            owner.InvalidateControls();
            Invalidate();
        }

        /// <summary>
        /// Frees the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. buttonCancel doubles as the form's CancelButton, so
        /// Escape runs buttonCancel_Click; buttonOk has no DialogResult and closes through its
        /// handler. The angle bar runs from 0 to 360, and the debug-level list shows check boxes
        /// for the notification flag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConfig));
            buttonCancel = new Button();
            buttonOk = new Button();
            comboBoxLanguage = new ComboBox();
            labelLanguage = new Label();
            listBoxFormats = new ListBox();
            labelFormats = new Label();
            textBoxFormat = new TextBox();
            labelNewFormat = new Label();
            toolStrip2 = new ToolStrip();
            toolStripButtonSaveFormat = new ToolStripButton();
            buttonDebugColor = new Button();
            labelDebugColor = new Label();
            toolStrip1 = new ToolStrip();
            toolStripButtonDeleteDebugLevel = new ToolStripButton();
            toolStripButtonSaveDebugLevel = new ToolStripButton();
            labelDebugColorString = new Label();
            labelName = new Label();
            textBoxDebugColor = new TextBox();
            textBoxDebugLevel = new TextBox();
            listViewDebugLevel = new ListView();
            columnName = new ColumnHeader();
            columnColor = new ColumnHeader();
            label1 = new Label();
            toolStrip3 = new ToolStrip();
            toolStripButtonSaveGivenFormat = new ToolStripButton();
            labelSelectFormat = new Label();
            comboBoxFormats = new ComboBox();
            toolStrip4 = new ToolStrip();
            toolStripButtonDeleteFormat = new ToolStripButton();
            checkBoxMinimize2Tray = new CheckBox();
            tabControlConfig = new TabControl();
            tabPageBackground = new TabPage();
            checkBoxUseShading = new CheckBox();
            trackBarAngle = new TrackBar();
            labelBackgroundAngle = new Label();
            userControlColorPicker1 = new UserControlColorPicker();
            tabPageFont = new TabPage();
            userControlFontSelector1 = new UserControlFontSelector();
            tabPageKeyWords = new TabPage();
            textBoxKeywordColor = new TextBox();
            labelKeywordColorString = new Label();
            buttonKeyWordColor = new Button();
            labelKeywordColor = new Label();
            labelKeywords = new Label();
            listViewKeywords = new ListView();
            columnKeyword = new ColumnHeader();
            columnKeywordColor = new ColumnHeader();
            textBoxKeyword = new TextBox();
            labelKeyword = new Label();
            toolStrip5 = new ToolStrip();
            toolStripButtonDeleteKeyword = new ToolStripButton();
            toolStripButtonSaveKeyword = new ToolStripButton();
            tabPageDebugLevel = new TabPage();
            tabPageTimeStamps = new TabPage();
            tabPageOther = new TabPage();
            labelSearchResultColor = new Label();
            buttonSelectSearchResultColor = new Button();
            labelViewSearchResultColor = new Label();
            toolStrip2.SuspendLayout();
            toolStrip1.SuspendLayout();
            toolStrip3.SuspendLayout();
            toolStrip4.SuspendLayout();
            tabControlConfig.SuspendLayout();
            tabPageBackground.SuspendLayout();
            trackBarAngle.BeginInit();
            tabPageFont.SuspendLayout();
            tabPageKeyWords.SuspendLayout();
            toolStrip5.SuspendLayout();
            tabPageDebugLevel.SuspendLayout();
            tabPageTimeStamps.SuspendLayout();
            tabPageOther.SuspendLayout();
            SuspendLayout();
            //
            // buttonCancel
            //
            buttonCancel.BackgroundImage = Resources.delete_24x24;
            buttonCancel.BackgroundImageLayout = ImageLayout.Center;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonCancel.Location = new Point(267, 359);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(76, 33);
            buttonCancel.TabIndex = 6;
            buttonCancel.TextAlign = ContentAlignment.BottomCenter;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            //
            // buttonOk
            //
            buttonOk.BackgroundImage = Resources.check_24x24;
            buttonOk.BackgroundImageLayout = ImageLayout.Center;
            buttonOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonOk.Location = new Point(183, 359);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(76, 33);
            buttonOk.TabIndex = 5;
            buttonOk.TextAlign = ContentAlignment.BottomCenter;
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            //
            // comboBoxLanguage
            //
            comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLanguage.FormattingEnabled = true;
            comboBoxLanguage.Items.AddRange(new object[] { "de-DE", "en-GB" });
            comboBoxLanguage.Location = new Point(87, 16);
            comboBoxLanguage.Name = "comboBoxLanguage";
            comboBoxLanguage.Size = new Size(81, 21);
            comboBoxLanguage.TabIndex = 12;
            //
            // labelLanguage
            //
            labelLanguage.AutoSize = true;
            labelLanguage.BackColor = Color.Transparent;
            labelLanguage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelLanguage.ForeColor = Color.Black;
            labelLanguage.Location = new Point(24, 20);
            labelLanguage.Name = "labelLanguage";
            labelLanguage.Size = new Size(58, 13);
            labelLanguage.TabIndex = 11;
            labelLanguage.Text = "Language:";
            labelLanguage.TextAlign = ContentAlignment.MiddleRight;
            //
            // listBoxFormats
            //
            listBoxFormats.FormattingEnabled = true;
            listBoxFormats.Location = new Point(24, 36);
            listBoxFormats.Name = "listBoxFormats";
            listBoxFormats.Size = new Size(183, 199);
            listBoxFormats.TabIndex = 13;
            listBoxFormats.SelectedIndexChanged += listBoxFormats_SelectedIndexChanged;
            //
            // labelFormats
            //
            labelFormats.AutoSize = true;
            labelFormats.BackColor = Color.Transparent;
            labelFormats.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelFormats.ForeColor = Color.Black;
            labelFormats.Location = new Point(21, 20);
            labelFormats.Name = "labelFormats";
            labelFormats.Size = new Size(103, 13);
            labelFormats.TabIndex = 14;
            labelFormats.Text = "TimeStamp Formats:";
            labelFormats.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxFormat
            //
            textBoxFormat.Location = new Point(213, 51);
            textBoxFormat.Name = "textBoxFormat";
            textBoxFormat.Size = new Size(168, 20);
            textBoxFormat.TabIndex = 15;
            //
            // labelNewFormat
            //
            labelNewFormat.AutoSize = true;
            labelNewFormat.BackColor = Color.Transparent;
            labelNewFormat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelNewFormat.ForeColor = Color.Black;
            labelNewFormat.Location = new Point(213, 35);
            labelNewFormat.Name = "labelNewFormat";
            labelNewFormat.Size = new Size(67, 13);
            labelNewFormat.TabIndex = 16;
            labelNewFormat.Text = "New Format:";
            labelNewFormat.TextAlign = ContentAlignment.MiddleRight;
            //
            // toolStrip2
            //
            toolStrip2.BackColor = Color.Transparent;
            toolStrip2.Dock = DockStyle.None;
            toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip2.Items.AddRange(new ToolStripItem[] { toolStripButtonSaveFormat });
            toolStrip2.Location = new Point(216, 74);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new Size(26, 25);
            toolStrip2.TabIndex = 94;
            toolStrip2.Text = "toolStrip2";
            //
            // toolStripButtonSaveFormat
            //
            toolStripButtonSaveFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSaveFormat.Image = Resources.floppy_disk_16x16;
            toolStripButtonSaveFormat.ImageTransparentColor = Color.Magenta;
            toolStripButtonSaveFormat.Name = "toolStripButtonSaveFormat";
            toolStripButtonSaveFormat.Size = new Size(23, 22);
            toolStripButtonSaveFormat.Text = "Save";
            toolStripButtonSaveFormat.Click += toolStripButtonSaveFormat_Click;
            //
            // buttonDebugColor
            //
            buttonDebugColor.Image = Resources.color_wheel_24x24;
            buttonDebugColor.Location = new Point(284, 245);
            buttonDebugColor.Name = "buttonDebugColor";
            buttonDebugColor.Size = new Size(86, 41);
            buttonDebugColor.TabIndex = 103;
            buttonDebugColor.UseVisualStyleBackColor = true;
            buttonDebugColor.Click += buttonDebugColor_Click;
            //
            // labelDebugColor
            //
            labelDebugColor.BorderStyle = BorderStyle.FixedSingle;
            labelDebugColor.Location = new Point(376, 245);
            labelDebugColor.Name = "labelDebugColor";
            labelDebugColor.Size = new Size(116, 41);
            labelDebugColor.TabIndex = 102;
            //
            // toolStrip1
            //
            toolStrip1.BackColor = Color.Transparent;
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonDeleteDebugLevel, toolStripButtonSaveDebugLevel });
            toolStrip1.Location = new Point(30, 268);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(49, 25);
            toolStrip1.TabIndex = 101;
            toolStrip1.Text = "toolStrip1";
            //
            // toolStripButtonDeleteDebugLevel
            //
            toolStripButtonDeleteDebugLevel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonDeleteDebugLevel.Image = Resources.selection_delete_16x16;
            toolStripButtonDeleteDebugLevel.ImageTransparentColor = Color.Magenta;
            toolStripButtonDeleteDebugLevel.Name = "toolStripButtonDeleteDebugLevel";
            toolStripButtonDeleteDebugLevel.Size = new Size(23, 22);
            toolStripButtonDeleteDebugLevel.Text = "Delete";
            toolStripButtonDeleteDebugLevel.Click += toolStripButtonRemoveLevel_Click;
            //
            // toolStripButtonSaveDebugLevel
            //
            toolStripButtonSaveDebugLevel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSaveDebugLevel.Image = Resources.floppy_disk_16x16;
            toolStripButtonSaveDebugLevel.ImageTransparentColor = Color.Magenta;
            toolStripButtonSaveDebugLevel.Name = "toolStripButtonSaveDebugLevel";
            toolStripButtonSaveDebugLevel.Size = new Size(23, 22);
            toolStripButtonSaveDebugLevel.Text = "Save";
            toolStripButtonSaveDebugLevel.Click += toolStripButtonSaveLevel_Click;
            //
            // labelDebugColorString
            //
            labelDebugColorString.AutoSize = true;
            labelDebugColorString.BackColor = Color.Transparent;
            labelDebugColorString.Location = new Point(189, 229);
            labelDebugColorString.Name = "labelDebugColorString";
            labelDebugColorString.Size = new Size(34, 13);
            labelDebugColorString.TabIndex = 100;
            labelDebugColorString.Text = "Farbe";
            //
            // labelName
            //
            labelName.AutoSize = true;
            labelName.BackColor = Color.Transparent;
            labelName.Location = new Point(27, 229);
            labelName.Name = "labelName";
            labelName.Size = new Size(33, 13);
            labelName.TabIndex = 99;
            labelName.Text = "Level";
            //
            // textBoxDebugColor
            //
            textBoxDebugColor.BackColor = Color.White;
            textBoxDebugColor.Location = new Point(192, 245);
            textBoxDebugColor.Name = "textBoxDebugColor";
            textBoxDebugColor.Size = new Size(86, 20);
            textBoxDebugColor.TabIndex = 98;
            //
            // textBoxDebugLevel
            //
            textBoxDebugLevel.BackColor = Color.White;
            textBoxDebugLevel.Location = new Point(30, 245);
            textBoxDebugLevel.Name = "textBoxDebugLevel";
            textBoxDebugLevel.Size = new Size(156, 20);
            textBoxDebugLevel.TabIndex = 97;
            //
            // listViewDebugLevel
            //
            listViewDebugLevel.BackColor = Color.White;
            listViewDebugLevel.CheckBoxes = true;
            listViewDebugLevel.Columns.AddRange(new ColumnHeader[] { columnName, columnColor });
            listViewDebugLevel.FullRowSelect = true;
            listViewDebugLevel.GridLines = true;
            listViewDebugLevel.Location = new Point(27, 34);
            listViewDebugLevel.MultiSelect = false;
            listViewDebugLevel.Name = "listViewDebugLevel";
            listViewDebugLevel.Size = new Size(465, 192);
            listViewDebugLevel.TabIndex = 96;
            listViewDebugLevel.UseCompatibleStateImageBehavior = false;
            listViewDebugLevel.View = View.Details;
            listViewDebugLevel.SelectedIndexChanged += listView_SelectedIndexChanged;
            //
            // columnName
            //
            columnName.Text = "[Notification] Name";
            columnName.Width = 207;
            //
            // columnColor
            //
            columnColor.Text = "Farbe";
            columnColor.Width = 280;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(27, 18);
            label1.Name = "label1";
            label1.Size = new Size(68, 13);
            label1.TabIndex = 104;
            label1.Text = "Debug Level";
            label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // toolStrip3
            //
            toolStrip3.BackColor = Color.Transparent;
            toolStrip3.Dock = DockStyle.None;
            toolStrip3.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip3.Items.AddRange(new ToolStripItem[] { toolStripButtonSaveGivenFormat });
            toolStrip3.Location = new Point(216, 155);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Size = new Size(26, 25);
            toolStrip3.TabIndex = 107;
            toolStrip3.Text = "toolStrip3";
            //
            // toolStripButtonSaveGivenFormat
            //
            toolStripButtonSaveGivenFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSaveGivenFormat.Image = Resources.floppy_disk_16x16;
            toolStripButtonSaveGivenFormat.ImageTransparentColor = Color.Magenta;
            toolStripButtonSaveGivenFormat.Name = "toolStripButtonSaveGivenFormat";
            toolStripButtonSaveGivenFormat.Size = new Size(23, 22);
            toolStripButtonSaveGivenFormat.Text = "Save";
            toolStripButtonSaveGivenFormat.Click += toolStripButtonSaveGivenFormat_Click;
            //
            // labelSelectFormat
            //
            labelSelectFormat.AutoSize = true;
            labelSelectFormat.BackColor = Color.Transparent;
            labelSelectFormat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSelectFormat.ForeColor = Color.Black;
            labelSelectFormat.Location = new Point(213, 116);
            labelSelectFormat.Name = "labelSelectFormat";
            labelSelectFormat.Size = new Size(75, 13);
            labelSelectFormat.TabIndex = 106;
            labelSelectFormat.Text = "Select Format:";
            labelSelectFormat.TextAlign = ContentAlignment.MiddleRight;
            //
            // comboBoxFormats
            //
            comboBoxFormats.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFormats.DropDownWidth = 250;
            comboBoxFormats.FormattingEnabled = true;
            comboBoxFormats.Location = new Point(213, 131);
            comboBoxFormats.Name = "comboBoxFormats";
            comboBoxFormats.Size = new Size(168, 21);
            comboBoxFormats.TabIndex = 108;
            //
            // toolStrip4
            //
            toolStrip4.BackColor = Color.Transparent;
            toolStrip4.Dock = DockStyle.None;
            toolStrip4.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip4.Items.AddRange(new ToolStripItem[] { toolStripButtonDeleteFormat });
            toolStrip4.Location = new Point(216, 213);
            toolStrip4.Name = "toolStrip4";
            toolStrip4.Size = new Size(26, 25);
            toolStrip4.TabIndex = 109;
            toolStrip4.Text = "toolStrip4";
            //
            // toolStripButtonDeleteFormat
            //
            toolStripButtonDeleteFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonDeleteFormat.Image = Resources.selection_delete_16x16;
            toolStripButtonDeleteFormat.ImageTransparentColor = Color.Magenta;
            toolStripButtonDeleteFormat.Name = "toolStripButtonDeleteFormat";
            toolStripButtonDeleteFormat.Size = new Size(23, 22);
            toolStripButtonDeleteFormat.Text = "Delete";
            toolStripButtonDeleteFormat.Click += toolStripButtonRemoveFormat_Click;
            //
            // checkBoxMinimize2Tray
            //
            checkBoxMinimize2Tray.AutoSize = true;
            checkBoxMinimize2Tray.BackColor = Color.Transparent;
            checkBoxMinimize2Tray.Location = new Point(87, 50);
            checkBoxMinimize2Tray.Name = "checkBoxMinimize2Tray";
            checkBoxMinimize2Tray.Size = new Size(93, 17);
            checkBoxMinimize2Tray.TabIndex = 110;
            checkBoxMinimize2Tray.Text = "Minimize2Tray";
            checkBoxMinimize2Tray.UseVisualStyleBackColor = false;
            //
            // tabControlConfig
            //
            tabControlConfig.Controls.Add(tabPageBackground);
            tabControlConfig.Controls.Add(tabPageFont);
            tabControlConfig.Controls.Add(tabPageKeyWords);
            tabControlConfig.Controls.Add(tabPageDebugLevel);
            tabControlConfig.Controls.Add(tabPageTimeStamps);
            tabControlConfig.Controls.Add(tabPageOther);
            tabControlConfig.Dock = DockStyle.Top;
            tabControlConfig.Location = new Point(0, 0);
            tabControlConfig.Name = "tabControlConfig";
            tabControlConfig.SelectedIndex = 0;
            tabControlConfig.Size = new Size(529, 340);
            tabControlConfig.TabIndex = 111;
            //
            // tabPageBackground
            //
            tabPageBackground.BackColor = Color.AntiqueWhite;
            tabPageBackground.Controls.Add(checkBoxUseShading);
            tabPageBackground.Controls.Add(trackBarAngle);
            tabPageBackground.Controls.Add(labelBackgroundAngle);
            tabPageBackground.Controls.Add(userControlColorPicker1);
            tabPageBackground.Location = new Point(4, 22);
            tabPageBackground.Name = "tabPageBackground";
            tabPageBackground.Padding = new Padding(3);
            tabPageBackground.Size = new Size(521, 314);
            tabPageBackground.TabIndex = 3;
            tabPageBackground.Text = "Background";
            //
            // checkBoxUseShading
            //
            checkBoxUseShading.AutoSize = true;
            checkBoxUseShading.BackColor = Color.Transparent;
            checkBoxUseShading.Location = new Point(26, 278);
            checkBoxUseShading.Name = "checkBoxUseShading";
            checkBoxUseShading.Size = new Size(85, 17);
            checkBoxUseShading.TabIndex = 111;
            checkBoxUseShading.Text = "Use shading";
            checkBoxUseShading.UseVisualStyleBackColor = false;
            checkBoxUseShading.CheckedChanged += checkBoxUseShading_CheckedChanged;
            //
            // trackBarAngle
            //
            trackBarAngle.Location = new Point(277, 265);
            trackBarAngle.Maximum = 360;
            trackBarAngle.Name = "trackBarAngle";
            trackBarAngle.Size = new Size(223, 45);
            trackBarAngle.TabIndex = 12;
            trackBarAngle.Scroll += trackBarAngle_Scroll;
            //
            // labelBackgroundAngle
            //
            labelBackgroundAngle.AutoSize = true;
            labelBackgroundAngle.BackColor = Color.Transparent;
            labelBackgroundAngle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelBackgroundAngle.ForeColor = Color.Black;
            labelBackgroundAngle.Location = new Point(234, 280);
            labelBackgroundAngle.Name = "labelBackgroundAngle";
            labelBackgroundAngle.Size = new Size(37, 13);
            labelBackgroundAngle.TabIndex = 11;
            labelBackgroundAngle.Text = "Angle:";
            labelBackgroundAngle.TextAlign = ContentAlignment.MiddleRight;
            //
            // userControlColorPicker1
            //
            userControlColorPicker1.Color = Color.FromArgb(0, 0, 0);
            userControlColorPicker1.Location = new Point(23, 6);
            userControlColorPicker1.Name = "userControlColorPicker1";
            userControlColorPicker1.Size = new Size(477, 260);
            userControlColorPicker1.TabIndex = 0;
            userControlColorPicker1.ColorChanged += new ColorChangedEventHandler(userControlColorPicker1_ColorChanged);
            //
            // tabPageFont
            //
            tabPageFont.BackColor = Color.AntiqueWhite;
            tabPageFont.Controls.Add(userControlFontSelector1);
            tabPageFont.Location = new Point(4, 22);
            tabPageFont.Name = "tabPageFont";
            tabPageFont.Padding = new Padding(3);
            tabPageFont.Size = new Size(521, 314);
            tabPageFont.TabIndex = 4;
            tabPageFont.Text = "Font";
            //
            // userControlFontSelector1
            //
            userControlFontSelector1.BackColor = SystemColors.Control;
            userControlFontSelector1.BorderStyle = BorderStyle.FixedSingle;
            userControlFontSelector1.Location = new Point(68, 11);
            userControlFontSelector1.Name = "userControlFontSelector1";
            userControlFontSelector1.Size = new Size(381, 290);
            userControlFontSelector1.TabIndex = 0;
            userControlFontSelector1.ViewFont = new Font("Microsoft Sans Serif", 8F);
            //
            // tabPageKeyWords
            //
            tabPageKeyWords.BackColor = Color.AntiqueWhite;
            tabPageKeyWords.Controls.Add(textBoxKeywordColor);
            tabPageKeyWords.Controls.Add(labelKeywordColorString);
            tabPageKeyWords.Controls.Add(buttonKeyWordColor);
            tabPageKeyWords.Controls.Add(labelKeywordColor);
            tabPageKeyWords.Controls.Add(labelKeywords);
            tabPageKeyWords.Controls.Add(listViewKeywords);
            tabPageKeyWords.Controls.Add(textBoxKeyword);
            tabPageKeyWords.Controls.Add(labelKeyword);
            tabPageKeyWords.Controls.Add(toolStrip5);
            tabPageKeyWords.Location = new Point(4, 22);
            tabPageKeyWords.Name = "tabPageKeyWords";
            tabPageKeyWords.Padding = new Padding(3);
            tabPageKeyWords.Size = new Size(521, 314);
            tabPageKeyWords.TabIndex = 5;
            tabPageKeyWords.Text = "Keywords";
            //
            // textBoxKeywordColor
            //
            textBoxKeywordColor.BackColor = Color.White;
            textBoxKeywordColor.Location = new Point(192, 244);
            textBoxKeywordColor.Name = "textBoxKeywordColor";
            textBoxKeywordColor.Size = new Size(86, 20);
            textBoxKeywordColor.TabIndex = 111;
            //
            // labelKeywordColorString
            //
            labelKeywordColorString.AutoSize = true;
            labelKeywordColorString.BackColor = Color.Transparent;
            labelKeywordColorString.Location = new Point(189, 228);
            labelKeywordColorString.Name = "labelKeywordColorString";
            labelKeywordColorString.Size = new Size(34, 13);
            labelKeywordColorString.TabIndex = 112;
            labelKeywordColorString.Text = "Farbe";
            //
            // buttonKeyWordColor
            //
            buttonKeyWordColor.Image = Resources.color_wheel_24x24;
            buttonKeyWordColor.Location = new Point(284, 244);
            buttonKeyWordColor.Name = "buttonKeyWordColor";
            buttonKeyWordColor.Size = new Size(86, 41);
            buttonKeyWordColor.TabIndex = 114;
            buttonKeyWordColor.UseVisualStyleBackColor = true;
            buttonKeyWordColor.Click += buttonKeyWordColor_Click;
            //
            // labelKeywordColor
            //
            labelKeywordColor.BorderStyle = BorderStyle.FixedSingle;
            labelKeywordColor.Location = new Point(376, 244);
            labelKeywordColor.Name = "labelKeywordColor";
            labelKeywordColor.Size = new Size(116, 41);
            labelKeywordColor.TabIndex = 113;
            //
            // labelKeywords
            //
            labelKeywords.AutoSize = true;
            labelKeywords.BackColor = Color.Transparent;
            labelKeywords.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelKeywords.ForeColor = Color.Black;
            labelKeywords.Location = new Point(28, 17);
            labelKeywords.Name = "labelKeywords";
            labelKeywords.Size = new Size(56, 13);
            labelKeywords.TabIndex = 110;
            labelKeywords.Text = "Keywords:";
            labelKeywords.TextAlign = ContentAlignment.MiddleRight;
            //
            // listViewKeywords
            //
            listViewKeywords.BackColor = Color.White;
            listViewKeywords.Columns.AddRange(new ColumnHeader[] { columnKeyword, columnKeywordColor });
            listViewKeywords.FullRowSelect = true;
            listViewKeywords.GridLines = true;
            listViewKeywords.Location = new Point(28, 33);
            listViewKeywords.MultiSelect = false;
            listViewKeywords.Name = "listViewKeywords";
            listViewKeywords.Size = new Size(464, 192);
            listViewKeywords.TabIndex = 105;
            listViewKeywords.UseCompatibleStateImageBehavior = false;
            listViewKeywords.View = View.Details;
            listViewKeywords.SelectedIndexChanged += listViewKeywords_SelectedIndexChanged;
            //
            // columnKeyword
            //
            columnKeyword.Text = "Keyword";
            columnKeyword.Width = 224;
            //
            // columnKeywordColor
            //
            columnKeywordColor.Text = "Color";
            columnKeywordColor.Width = 232;
            //
            // textBoxKeyword
            //
            textBoxKeyword.BackColor = Color.White;
            textBoxKeyword.Location = new Point(31, 244);
            textBoxKeyword.Name = "textBoxKeyword";
            textBoxKeyword.Size = new Size(142, 20);
            textBoxKeyword.TabIndex = 106;
            //
            // labelKeyword
            //
            labelKeyword.AutoSize = true;
            labelKeyword.BackColor = Color.Transparent;
            labelKeyword.Location = new Point(28, 228);
            labelKeyword.Name = "labelKeyword";
            labelKeyword.Size = new Size(48, 13);
            labelKeyword.TabIndex = 107;
            labelKeyword.Text = "Keyword";
            //
            // toolStrip5
            //
            toolStrip5.BackColor = Color.Transparent;
            toolStrip5.Dock = DockStyle.None;
            toolStrip5.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip5.Items.AddRange(new ToolStripItem[] { toolStripButtonDeleteKeyword, toolStripButtonSaveKeyword });
            toolStrip5.Location = new Point(31, 267);
            toolStrip5.Name = "toolStrip5";
            toolStrip5.Size = new Size(49, 25);
            toolStrip5.TabIndex = 108;
            toolStrip5.Text = "toolStrip5";
            //
            // toolStripButtonDeleteKeyword
            //
            toolStripButtonDeleteKeyword.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonDeleteKeyword.Image = Resources.selection_delete_16x16;
            toolStripButtonDeleteKeyword.ImageTransparentColor = Color.Magenta;
            toolStripButtonDeleteKeyword.Name = "toolStripButtonDeleteKeyword";
            toolStripButtonDeleteKeyword.Size = new Size(23, 22);
            toolStripButtonDeleteKeyword.Text = "Delete";
            toolStripButtonDeleteKeyword.Click += toolStripButtonDeleteKeyword_Click;
            //
            // toolStripButtonSaveKeyword
            //
            toolStripButtonSaveKeyword.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSaveKeyword.Image = Resources.floppy_disk_16x16;
            toolStripButtonSaveKeyword.ImageTransparentColor = Color.Magenta;
            toolStripButtonSaveKeyword.Name = "toolStripButtonSaveKeyword";
            toolStripButtonSaveKeyword.Size = new Size(23, 22);
            toolStripButtonSaveKeyword.Text = "Save";
            toolStripButtonSaveKeyword.Click += toolStripButtonSaveKeyword_Click;
            //
            // tabPageDebugLevel
            //
            tabPageDebugLevel.BackColor = Color.AntiqueWhite;
            tabPageDebugLevel.Controls.Add(label1);
            tabPageDebugLevel.Controls.Add(listViewDebugLevel);
            tabPageDebugLevel.Controls.Add(textBoxDebugLevel);
            tabPageDebugLevel.Controls.Add(textBoxDebugColor);
            tabPageDebugLevel.Controls.Add(labelName);
            tabPageDebugLevel.Controls.Add(labelDebugColorString);
            tabPageDebugLevel.Controls.Add(toolStrip1);
            tabPageDebugLevel.Controls.Add(buttonDebugColor);
            tabPageDebugLevel.Controls.Add(labelDebugColor);
            tabPageDebugLevel.Location = new Point(4, 22);
            tabPageDebugLevel.Name = "tabPageDebugLevel";
            tabPageDebugLevel.Padding = new Padding(3);
            tabPageDebugLevel.Size = new Size(521, 314);
            tabPageDebugLevel.TabIndex = 0;
            tabPageDebugLevel.Text = "Debug Level";
            //
            // tabPageTimeStamps
            //
            tabPageTimeStamps.BackColor = Color.AntiqueWhite;
            tabPageTimeStamps.Controls.Add(labelFormats);
            tabPageTimeStamps.Controls.Add(listBoxFormats);
            tabPageTimeStamps.Controls.Add(toolStrip4);
            tabPageTimeStamps.Controls.Add(textBoxFormat);
            tabPageTimeStamps.Controls.Add(comboBoxFormats);
            tabPageTimeStamps.Controls.Add(labelNewFormat);
            tabPageTimeStamps.Controls.Add(toolStrip3);
            tabPageTimeStamps.Controls.Add(toolStrip2);
            tabPageTimeStamps.Controls.Add(labelSelectFormat);
            tabPageTimeStamps.Location = new Point(4, 22);
            tabPageTimeStamps.Name = "tabPageTimeStamps";
            tabPageTimeStamps.Padding = new Padding(3);
            tabPageTimeStamps.Size = new Size(521, 314);
            tabPageTimeStamps.TabIndex = 1;
            tabPageTimeStamps.Text = "TimeStamp Formats";
            //
            // tabPageOther
            //
            tabPageOther.BackColor = Color.AntiqueWhite;
            tabPageOther.Controls.Add(labelSearchResultColor);
            tabPageOther.Controls.Add(buttonSelectSearchResultColor);
            tabPageOther.Controls.Add(labelViewSearchResultColor);
            tabPageOther.Controls.Add(checkBoxMinimize2Tray);
            tabPageOther.Controls.Add(comboBoxLanguage);
            tabPageOther.Controls.Add(labelLanguage);
            tabPageOther.Location = new Point(4, 22);
            tabPageOther.Name = "tabPageOther";
            tabPageOther.Padding = new Padding(3);
            tabPageOther.Size = new Size(521, 314);
            tabPageOther.TabIndex = 2;
            tabPageOther.Text = "Other";
            //
            // labelSearchResultColor
            //
            labelSearchResultColor.AutoSize = true;
            labelSearchResultColor.BackColor = Color.Transparent;
            labelSearchResultColor.Location = new Point(24, 97);
            labelSearchResultColor.Name = "labelSearchResultColor";
            labelSearchResultColor.Size = new Size(101, 13);
            labelSearchResultColor.TabIndex = 111;
            labelSearchResultColor.Text = "SearchResult Color:";
            //
            // buttonSelectSearchResultColor
            //
            buttonSelectSearchResultColor.Image = Resources.color_wheel_24x24;
            buttonSelectSearchResultColor.Location = new Point(131, 83);
            buttonSelectSearchResultColor.Name = "buttonSelectSearchResultColor";
            buttonSelectSearchResultColor.Size = new Size(86, 41);
            buttonSelectSearchResultColor.TabIndex = 113;
            buttonSelectSearchResultColor.UseVisualStyleBackColor = true;
            buttonSelectSearchResultColor.Click += buttonSelectSearchResultColor_Click;
            //
            // labelViewSearchResultColor
            //
            labelViewSearchResultColor.BorderStyle = BorderStyle.FixedSingle;
            labelViewSearchResultColor.Location = new Point(223, 83);
            labelViewSearchResultColor.Name = "labelViewSearchResultColor";
            labelViewSearchResultColor.Size = new Size(116, 41);
            labelViewSearchResultColor.TabIndex = 112;
            //
            // FormConfig
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            CancelButton = buttonCancel;
            ClientSize = new Size(529, 402);
            Controls.Add(tabControlConfig);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "FormConfig";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Configuration";
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            toolStrip4.ResumeLayout(false);
            toolStrip4.PerformLayout();
            tabControlConfig.ResumeLayout(false);
            tabPageBackground.ResumeLayout(false);
            tabPageBackground.PerformLayout();
            trackBarAngle.EndInit();
            tabPageFont.ResumeLayout(false);
            tabPageKeyWords.ResumeLayout(false);
            tabPageKeyWords.PerformLayout();
            toolStrip5.ResumeLayout(false);
            toolStrip5.PerformLayout();
            tabPageDebugLevel.ResumeLayout(false);
            tabPageDebugLevel.PerformLayout();
            tabPageTimeStamps.ResumeLayout(false);
            tabPageTimeStamps.PerformLayout();
            tabPageOther.ResumeLayout(false);
            tabPageOther.PerformLayout();
            ResumeLayout(false);
        }
    }
}
