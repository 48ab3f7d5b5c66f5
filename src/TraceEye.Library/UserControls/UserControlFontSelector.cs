/*
 * Lets the user pick a font family, a style, a size and underline or strikeout effects, and shows
 * the result on a sample label whose Font is the control's value. The constructor fills three list
 * boxes with installed families, four styles and sizes 1 to 75, and fills the autocomplete lists
 * of the paired text boxes. Typing in a text box selects the exactly matching list entry.
 * Selecting a list entry copies its text back; that, like toggling a check box, calls createFont,
 * which rebuilds the shared style field and the sample font from the current selections. The
 * ViewFont setter splits a given font back into list selections and check boxes.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;
using TraceEye.Library.Properties;

namespace TraceEye.Library.UserControls
{
    public partial class UserControlFontSelector : UserControl
    {

        /// <summary>
        /// Last style built by createStyle. createFont reads it right after rebuilding it, so flags
        /// from an earlier selection never carry over.
        /// </summary>
        private FontStyle style = FontStyle.Regular;

        /// <summary>
        /// Labels are localized first, then the lists are filled. The ViewFont setter selects by
        /// index and by item text, so it only works after these lists exist.
        /// </summary>
        public UserControlFontSelector()
        {
            InitializeComponent();
            setTextFromLanguageRessource();
            readFonts();
            readFontStyles();
            readFontSizes();
            
        }



        private void readFonts()
        {
            // The collection is disposed once the family names have been copied as strings.
            // BeginUpdate and EndUpdate hold back redrawing while many names are added.
            using (InstalledFontCollection installedFontCollection = new InstalledFontCollection())
            {
                this.fontListBox1.BeginUpdate();
                // The designer's fixed list is replaced, so only the fonts of this machine are
                // listed, each once.
                this.fontListBox1.Items.Clear();
                foreach (FontFamily fontFamily in installedFontCollection.Families)
                {
                    // Only families that offer a Regular face are listed, so the default Regular
                    // style can always be built from a listed name. The collection can name a
                    // family more than once (Mono does), so a name already listed is skipped.
                    if (fontFamily.IsStyleAvailable(FontStyle.Regular) && !this.fontListBox1.Items.Contains(fontFamily.Name))
                    {
                        this.fontListBox1.Items.Add(fontFamily.Name);
                        this.textBoxFont.AutoCompleteCustomSource.Add(fontFamily.Name);
                    }
                }
                this.fontListBox1.EndUpdate();
            }
        }

        private void setTextFromLanguageRessource()
        {
            this.labelFont.Text= Resources.AA_CONFIG_FONT_1;
            this.labelFontStyle .Text=Resources.AA_CONFIG_FONT_2;
            this.labelSize.Text= Resources.AA_CONFIG_FONT_3;
            this.groupBoxEffects.Text = Resources.AA_CONFIG_FONT_4;
            this.groupBoxSample.Text = Resources.AA_CONFIG_FONT_5;
            this.labelSample.Text = Resources.AA_CONFIG_FONT_5;
            this.checkBoxStrikeout.Text = Resources.AA_CONFIG_FONT_10;
            this.checkBoxUnderline.Text = Resources.AA_CONFIG_FONT_11;
        }

        /// <summary>
        /// The position of each entry is its meaning, so the entries go in a fixed order (resources
        /// 6, 8, 7, 9). createStyle and the ViewFont setter read index 0 as Regular, 1 as Bold, 2
        /// as Italic and 3 as Bold and Italic. Unlike the other two lists, this one is not cleared
        /// first, so a second call would append a second set.
        /// </summary>
        private void readFontStyles()
        {
            this.listBoxFontStyles.Items.Add(Resources.AA_CONFIG_FONT_6);
            this.textBoxFontStyle.AutoCompleteCustomSource.Add(Resources.AA_CONFIG_FONT_6);
            this.listBoxFontStyles.Items.Add(Resources.AA_CONFIG_FONT_8);
            this.textBoxFontStyle.AutoCompleteCustomSource.Add(Resources.AA_CONFIG_FONT_8);
            this.listBoxFontStyles.Items.Add(Resources.AA_CONFIG_FONT_7);
            this.textBoxFontStyle.AutoCompleteCustomSource.Add(Resources.AA_CONFIG_FONT_7);
            this.listBoxFontStyles.Items.Add(Resources.AA_CONFIG_FONT_9);
            this.textBoxFontStyle.AutoCompleteCustomSource.Add(Resources.AA_CONFIG_FONT_9);
        }

        private void readFontSizes()
        {
            this.listBoxFontSizes.Items.Clear();
            // Sizes are whole points from 1 to 75. They are written with the current culture so
            // that createFont can parse them back with the same culture; for example, 12 becomes
            // "12".
            for (int i=1;i<=75;i++)
            {
                this.listBoxFontSizes.Items.Add(i.ToString(CultureInfo.CurrentCulture));
                this.textBoxFontSize.AutoCompleteCustomSource.Add(i.ToString(CultureInfo.CurrentCulture));
            }
        }


        /// <summary>
        /// Shared by the three list boxes. The selected text of whichever list box raised the event
        /// is copied into its paired text box. A cleared selection (index -1) copies nothing and
        /// leaves the typed text as it is. createFont runs in every case, even when nothing was
        /// copied.
        /// </summary>
        private void listBoxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(sender.Equals(fontListBox1) && fontListBox1.SelectedIndex != -1)
            {
                this.textBoxFont.Text = fontListBox1.SelectedItem.ToString();
            }
            else if(sender.Equals(listBoxFontStyles) && listBoxFontStyles.SelectedIndex != -1)
            {
                this.textBoxFontStyle.Text = listBoxFontStyles.SelectedItem.ToString();
            }
            else if(sender.Equals(listBoxFontSizes) && listBoxFontSizes.SelectedIndex != -1)
            {
                this.textBoxFontSize.Text = listBoxFontSizes.SelectedItem.ToString();
            }
            
                createFont();
         }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if(sender.Equals(textBoxFont))
            {
                // IndexOf matches whole strings, case-sensitively. A partial or differently cased
                // name gives -1 and clears the selection. The sample then keeps its previous font,
                // because createFont needs both a name and a size selected.
                this.fontListBox1.SelectedIndex = this.fontListBox1.Items.IndexOf(textBoxFont.Text);
            }
            else if(sender.Equals(textBoxFontStyle))
            {
                this.listBoxFontStyles.SelectedIndex = this.listBoxFontStyles.Items.IndexOf(this.textBoxFontStyle.Text);
            }
            else if(sender.Equals(textBoxFontSize))
            {
                this.listBoxFontSizes.SelectedIndex = this.listBoxFontSizes.Items.IndexOf(this.textBoxFontSize.Text);
            }
            
        }

        private void checkBoxes_CheckedChanged(object sender, EventArgs e)
        {
            createFont();
        }

        /// <summary>
        /// createStyle runs first, so the sample always reflects the current style entry and check
        /// boxes. If no family or no size is selected, the label keeps its last font, so ViewFont
        /// can return a font that differs from what the lists show.
        /// </summary>
        private void createFont()
        {
            createStyle();
            if (listBoxFontSizes.SelectedItem != null && fontListBox1.SelectedItem != null)
            {
                // The size text is parsed with the culture it was written in. For example, size
                // "12" with style index 3 and Underline ticked gives a 12-point font that is Bold,
                // Italic and Underline.
                this.labelSample.Font = new Font(fontListBox1.SelectedItem.ToString(),
                    Convert.ToSingle(listBoxFontSizes.SelectedItem.ToString(), CultureInfo.CurrentCulture), style);
            }
        }

        private void createStyle()
        {
                // The style is reset to Regular because the steps below only ever OR flags in.
                // Index 0 or -1 adds nothing, which leaves Regular plus any ticked effects.
                this.style = System.Drawing.FontStyle.Regular;
                if (this.listBoxFontStyles.SelectedIndex == 1)
                {
                    this.style |= System.Drawing.FontStyle.Bold;
                }
                else if (this.listBoxFontStyles.SelectedIndex == 2)
                {
                    this.style |= System.Drawing.FontStyle.Italic;
                }
                else if (this.listBoxFontStyles.SelectedIndex == 3)
                {
                    this.style |= System.Drawing.FontStyle.Bold;
                    this.style |= System.Drawing.FontStyle.Italic;
                }
                if (this.checkBoxStrikeout.Checked)
                {
                    this.style |= System.Drawing.FontStyle.Strikeout;
                }
                if (this.checkBoxUnderline.Checked)
                {
                    this.style |= System.Drawing.FontStyle.Underline;
                }
        }

        public Font ViewFont
        {
            get
            {
                // The sample label's font is the control's value, whether it was built by
                // createFont or assigned by the setter.
                return this.labelSample.Font;
            }
            set
            {
                // Both boxes are cleared first, so only the flags of the new value are ticked
                // below.
                this.checkBoxUnderline.Checked = false;
                this.checkBoxStrikeout.Checked = false;
                this.labelSample.Font = value;
                // FontStyle is a flag set: Bold 1, Italic 2, Underline 4, Strikeout 8. The low two
                // bits map straight to the style list index, and the 4 and 8 bits map to the check
                // boxes. For example, 13 = 8 + 4 + 1 selects index 1 (Bold) and ticks both boxes.
                int fontStyleValue = (int)this.labelSample.Font.Style;
                if (fontStyleValue == 0)
                {
                    this.listBoxFontStyles.SelectedIndex = 0;
                }
                else if (fontStyleValue == 1)
                {
                    this.listBoxFontStyles.SelectedIndex = 1;
                }
                else if (fontStyleValue == 2)
                {
                    this.listBoxFontStyles.SelectedIndex = 2;
                }
                else if (fontStyleValue == 3)
                {
                    this.listBoxFontStyles.SelectedIndex = 3;
                }
                else if (fontStyleValue == 4)
                {
                    this.listBoxFontStyles.SelectedIndex = 0;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 5)
                {
                    this.listBoxFontStyles.SelectedIndex = 1;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 6)
                {
                    this.listBoxFontStyles.SelectedIndex = 2;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 7)
                {
                    this.listBoxFontStyles.SelectedIndex = 3;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 8)
                {
                    this.listBoxFontStyles.SelectedIndex = 0;
                    this.checkBoxStrikeout.Checked = true;
                }
                else if (fontStyleValue == 9)
                {
                    this.listBoxFontStyles.SelectedIndex = 1;
                    this.checkBoxStrikeout.Checked = true;
                }
                else if (fontStyleValue == 10)
                {
                    this.listBoxFontStyles.SelectedIndex = 2;
                    this.checkBoxStrikeout.Checked = true;
                }
                else if (fontStyleValue == 11)
                {
                    this.listBoxFontStyles.SelectedIndex = 3;
                    this.checkBoxStrikeout.Checked = true;
                }
                else if (fontStyleValue == 12)
                {
                    this.listBoxFontStyles.SelectedIndex = 0;
                    this.checkBoxStrikeout.Checked = true;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 13)
                {
                    this.listBoxFontStyles.SelectedIndex = 1;
                    this.checkBoxStrikeout.Checked = true;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 14)
                {
                    this.listBoxFontStyles.SelectedIndex = 2;
                    this.checkBoxStrikeout.Checked = true;
                    this.checkBoxUnderline.Checked = true;
                }
                else if (fontStyleValue == 15)
                {
                    this.listBoxFontStyles.SelectedIndex = 3;
                    this.checkBoxStrikeout.Checked = true;
                    this.checkBoxUnderline.Checked = true;
                }
                // value.Name is the family name, so it selects the matching entry only if that
                // family was listed. The size is truncated to an integer, so 10.5 selects "10". If
                // these selections raise the list boxes' change handler, createFont rebuilds the
                // sample from the lists. That replaces the font assigned above with one at the
                // whole-number size.
                this.fontListBox1.SelectedItem = value.Name;
                this.listBoxFontSizes.SelectedItem = ((int)value.Size).ToString(CultureInfo.CurrentCulture);
            }
        }
    }
}
