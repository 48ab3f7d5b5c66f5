using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using TraceEye.Library.Properties;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// MDI child window for the user's own notes. The notes are kept in a file beside the
    /// settings file, so they outlast a restart.
    /// </summary>
    public class FormNotice : Form
    {
        /// <summary>
        /// Folder and base name of the settings file, with ".notice.txt" in place of ".config".
        /// For example, "C:\Tools\TraceEye.Library.dll" gives "C:\Tools\TraceEye.Library.notice.txt".
        /// </summary>
        private readonly string pathNotice = Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".notice.txt");
        private FormMain owner;
        private ToolStrip toolStripNotice;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonClear;
        private TextBox textBoxNotice;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormNotice"/> class with the saved notes.
        /// </summary>
        /// <param name="owner">Main window, which shows the errors.</param>
        public FormNotice(FormMain owner)
        {
            this.InitializeComponent();
            this.owner = owner;
            this.Text = Resources.AA_NOTICE_TITLE;
            this.toolStripButtonSave.Text = Resources.AA_NOTICE_SAVE;
            this.toolStripButtonClear.Text = Resources.AA_NOTICE_CLEAR;

            try
            {
                if (File.Exists(this.pathNotice))
                {
                    this.textBoxNotice.Text = File.ReadAllText(this.pathNotice, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                this.owner.HandleException(ex);
            }
        }

        /// <summary>
        /// Writes the notes to the notes file.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                File.WriteAllText(this.pathNotice, this.textBoxNotice.Text, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                this.owner.HandleException(ex);
            }
        }

        /// <summary>
        /// Empties the text box; the file keeps the notes until the next save.
        /// </summary>
        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            this.textBoxNotice.Clear();
        }

        private void InitializeComponent()
        {
            this.toolStripNotice = new ToolStrip();
            this.toolStripButtonSave = new ToolStripButton();
            this.toolStripButtonClear = new ToolStripButton();
            this.textBoxNotice = new TextBox();
            this.toolStripNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripNotice
            // 
            this.toolStripNotice.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripNotice.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonClear});
            this.toolStripNotice.Name = "toolStripNotice";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = Resources.floppy_disk_24x24;
            this.toolStripButtonSave.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClear.Image = Resources.delete_24x24;
            this.toolStripButtonClear.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Click += new EventHandler(this.toolStripButtonClear_Click);
            // 
            // textBoxNotice
            // 
            this.textBoxNotice.AcceptsReturn = true;
            this.textBoxNotice.AcceptsTab = true;
            this.textBoxNotice.BackColor = System.Drawing.Color.AntiqueWhite;
            this.textBoxNotice.Dock = DockStyle.Fill;
            this.textBoxNotice.Multiline = true;
            this.textBoxNotice.Name = "textBoxNotice";
            this.textBoxNotice.ScrollBars = ScrollBars.Both;
            // 
            // FormNotice
            // 
            this.ClientSize = new System.Drawing.Size(250, 300);
            this.Controls.Add(this.textBoxNotice);
            this.Controls.Add(this.toolStripNotice);
            this.Name = "FormNotice";
            this.ShowIcon = false;
            this.toolStripNotice.ResumeLayout(false);
            this.toolStripNotice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
