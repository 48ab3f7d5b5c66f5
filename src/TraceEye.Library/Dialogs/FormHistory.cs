/*
 * Lets the user choose entries of config.LogHistory to reopen and delete entries from it. The
 * constructor copies the history into the list box in its stored order. Delete edits the list box
 * and config.LogHistory together, so a deletion is kept even if the dialog is then cancelled. OK
 * copies the chosen entries into SelectedHistoryLogs before closing the dialog, and Cancel closes
 * it through the button's DialogResult.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using TraceEye.Library.Properties;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// Lists the files and remote machines opened before, as config.LogHistory holds them.
    /// The chosen entries are handed back after OK; the caller saves the settings.
    /// </summary>
    public class FormHistory : FormBase
    {
        private readonly Collection<string> selectedHistoryLogs = new Collection<string>();
        private Config config;
        private ToolStrip toolStripHistory;
        private ToolStripButton toolStripButtonDelete;
        private ListBox listBoxHistory;
        private Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormHistory"/> class.
        /// </summary>
        /// <param name="config">Settings whose LogHistory is listed and edited.</param>
        public FormHistory(Config config) : base(config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config", "config darf nicht null sein.");
            }

            this.InitializeComponent();
            this.config = config;

            // Copies in index order, so the list shows the history in the order config.LogHistory
            // keeps it, which the history test relies on.
            for (int i = 0; i < this.config.LogHistory.Count; i++)
            {
                this.listBoxHistory.Items.Add(this.config.LogHistory[i]);
            }

            this.Text = Resources.AA_HISTORY_TITLE;
            this.toolStripButtonDelete.ToolTipText = Resources.AA_HISTORY_TT_DELETE;
        }

        /// <summary>
        /// The entries chosen when OK was clicked; empty after Cancel.
        /// </summary>
        public Collection<string> SelectedHistoryLogs
        {
            get { return this.selectedHistoryLogs; }
        }

        /// <summary>
        /// Removes the chosen entries from the list and from config.LogHistory.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // Walks the selection from its end, because removing an item from Items also removes
            // it from SelectedItems, and counting upward would skip the entry that moves into the
            // freed index. With A, B and C all chosen, i runs 2, 1, 0, and each removal leaves the
            // lower indices in place.
            for (int i = this.listBoxHistory.SelectedItems.Count - 1; i >= 0; i--)
            {
                string entry = (string)this.listBoxHistory.SelectedItems[i];
                this.config.LogHistory.Remove(entry);
                this.listBoxHistory.Items.Remove(entry);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // SelectedItems follows list order, so the entries are handed back in list order, not
            // in the order they were clicked.
            for (int i = 0; i < this.listBoxHistory.SelectedItems.Count; i++)
            {
                this.selectedHistoryLogs.Add((string)this.listBoxHistory.SelectedItems[i]);
            }

            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.toolStripHistory = new ToolStrip();
            this.toolStripButtonDelete = new ToolStripButton();
            this.listBoxHistory = new ListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.toolStripHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripHistory
            // 
            this.toolStripHistory.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripHistory.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonDelete});
            this.toolStripHistory.Name = "toolStripHistory";
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = Resources.history_delete_24x24;
            this.toolStripButtonDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new EventHandler(this.toolStripButtonDelete_Click);
            // 
            // listBoxHistory
            // 
            this.listBoxHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxHistory.HorizontalScrollbar = true;
            this.listBoxHistory.Location = new Point(12, 34);
            this.listBoxHistory.Name = "listBoxHistory";
            this.listBoxHistory.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxHistory.Size = new Size(560, 264);
            this.listBoxHistory.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.BackgroundImage = Resources.check_24x24;
            this.buttonOk.BackgroundImageLayout = ImageLayout.Center;
            this.buttonOk.Location = new Point(414, 310);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(76, 33);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.BackgroundImage = Resources.delete_24x24;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Center;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(496, 310);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(76, 33);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormHistory
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(584, 355);
            this.Controls.Add(this.listBoxHistory);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.toolStripHistory);
            this.MinimizeBox = false;
            this.Name = "FormHistory";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.toolStripHistory.ResumeLayout(false);
            this.toolStripHistory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
