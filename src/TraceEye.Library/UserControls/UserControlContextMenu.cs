/*
 * Builds a context menu whose entries depend on the constructor used. The Config constructor gives
 * entries for adding a machine node to FormMain's tree and refreshing it. The ListView constructor
 * gives copy, plus export when the list's Tag is set. The RichTextBox constructor gives copy, plus
 * paste when its Tag is set. Every entry shares one click handler, which chooses the action from
 * the control that was passed in and from the clicked entry's text compared against the resource
 * captions. Exceptions from the actions go to FormMain.HandleException.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using TraceEye.Library.Dialogs;
using System.Drawing;
using TraceEye.Library.Util;

using TraceEye.Library.Properties;
#endregion

namespace TraceEye.Library.UserControls
{
	/// <summary>
	/// Gets the context menu for custom usage.
	/// <para>Für die Darstellung des Eventlogs oder der Logfiles.</para>
	/// </summary>
	public class UserControlContextMenu : ContextMenuStrip
	{		
		#region Constructors and Destructor
		/// <summary>
		/// Initializes a new instance of the <see cref="UserControlContextMenu"/> class.
		/// <para>Für die Darstellung des Eventlogs.</para>
		/// </summary>
        public UserControlContextMenu(FormMain owner,Config config)
            : base()
		{
			// The entry captions passed to createMenuItem are field initializers, which run before
			// this body, so they are already set here.
			InitializeComponent();

            this.owner=owner;
            this.config = config;
			
			this.createMenuItem(entryNew, Resources.monitor_32x32);
			this.createMenuItem(entryRefresh, Resources.nav_refresh_green_32x32);
		}
        public UserControlContextMenu(FormMain owner, ListView listView)
            : base()
        {
            InitializeComponent();

            if (listView == null)
            {
                throw new ArgumentNullException("listView", "ListView darf nicht null sein.");
            }
            this.owner = owner;
            this.listView = listView;
            // A non-null Tag marks the list as an event log list whose rows can also be exported
            // to a file; otherwise only copying is offered, and menuItem_Click repeats this Tag
            // test to choose the handler.
            if (this.listView.Tag != null)
            {
                this.createMenuItem(entryCopy, Resources.copy_32x32);
                this.createMenuItem(entryExport, Resources.export_32x32);

            }
            else
            {
                this.createMenuItem(entryCopy, Resources.copy_32x32);
            }
        }
        public UserControlContextMenu(FormMain owner,RichTextBox richTextBox)
            : base()
        {
            InitializeComponent();
            this.owner = owner;
            this.richTextBox = richTextBox;
            

            this.createMenuItem(entryCopy, Resources.copy_32x32);
            // Copy is always offered; paste only when the box's Tag is set.
            if (this.richTextBox.Tag != null)
            {
                this.createMenuItem(entryPaste, Resources.clipboard_next_32x32);                
            }
        }
        #endregion

        #region Fields
		/// <summary>
		/// At most one of richTextBox and listView is set, by the two control constructors, and
		/// neither by the Config one; menuItem_Click tests them in that order to route a click.
		/// </summary>
		private RichTextBox richTextBox;
	    private ListView listView;
        private FormMain owner;
        private Config config;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The captions double as command keys: the click handlers compare the clicked item's Text
        /// against them, so if two of these resource strings were equal, both entries would take
        /// the first matching branch.
        /// </summary>
        private String entryNew = Resources.AA_EVENTLOG_TREE_I;
        private String entryRefresh = Resources.AA_EVENTLOG_TREE_II;
        private String entryCopy = Resources.AA_CHILD_COPY;
        private String entryExport = Resources.AA_CHILD_EXPORT;
        private String entryPaste = Resources.AA_CHILD_PASTE;

        #endregion

		#region Members

        /// <summary>
        /// Creates a new menu item.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="image">The image.</param>
        private void createMenuItem(String title,Image image)
		{
            // Each item takes the menu's 32x32 ImageScalingSize, already set by
            // InitializeComponent, as its size.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(title);
            menuItem.Size = this.ImageScalingSize;
            menuItem.Image = image;
            menuItem.Click += new EventHandler(this.menuItem_Click);
            this.Items.Add(menuItem);
		}
       
        /// <summary>
        /// Handles the Click event of the menuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The item's caption is the only thing passed on to identify the chosen command.
                String name=((ToolStripItem)sender).Text;
                if (this.richTextBox != null)
                {
                    handleRichTextBox(name);                    
                }
                else
                {
                    if (this.listView != null)
                    {
                        // With nothing selected, a click on a list view entry does nothing.
                        if (this.listView.SelectedIndices.Count > 0)
                        {
                            // A null Tag means a plain log list, whose only entry is copy, so
                            // handleLogListView needs no name.
                            if (this.listView.Tag == null)
                            {
                                handleLogListView();
                            }
                            else
                            {
                                handleEventLogListView(name);
                            }
                        }
                    }
                    else
                    {
                        if (this.owner != null)
                        {
                           handleEventTree(name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the chosen action is handed to the owner form instead of
                // leaving the click event.
                owner.HandleException(ex);
            }
        }
        /// <summary>
        /// Handles the change of EventTree.
        /// </summary>
        /// <param name="name">The name.</param>
        private void handleEventTree(String name)
        {
            // Any caption other than the two tree entries is ignored.
            if (name == this.entryNew)
            {
                this.buildEventLogTree();
            }
            else
            {
                if (name == this.entryRefresh)
                {
                    this.owner.RefreshTreeView();
                }
            }
        }
        /// <summary>
        /// Handles the change of ListView.
        /// </summary>
        /// <param name="name">The name.</param>
        private void handleEventLogListView(String name)
        {
            StringBuilder rows=new StringBuilder();

            // Rows are visited in SelectedIndices order, and each becomes a block framed by dashed
            // lines and followed by a blank line.
            foreach (Int32 index in listView.SelectedIndices)
            {
                StringBuilder row = new StringBuilder();
                ListViewItem item = this.listView.Items[index];
                row.AppendLine("----------------------------------------------------------------------------------------------");
                row.Append("EventLog-Entry on MachineName: ");
                // The subitem layout is fixed: index 9 holds the machine name and 1 to 8 the other
                // fields, so a row with fewer than ten subitems throws here and ends in
                // HandleException.
                row.AppendLine(item.SubItems[9].Text);		//MachineName;

                row.Append("Index:");
                row.AppendLine(item.SubItems[1].Text);		//Index;

                row.Append("InstanceId:");
                row.AppendLine(item.SubItems[2].Text);		//InstanceId;

                row.Append("Category:");
                row.AppendLine(item.SubItems[3].Text);		//Category;

                row.Append("TimeWritten:");
                row.AppendLine(item.SubItems[4].Text);		//TimeWritten;


                row.Append("EntryType:");
                row.AppendLine(item.SubItems[5].Text);		//EntryType;

                row.Append("Username:");
                row.AppendLine(item.SubItems[6].Text);		//UserName;

                row.Append("Source:");
                row.AppendLine(item.SubItems[7].Text);		//Source;

                row.Append("Message:");
                row.AppendLine(item.SubItems[8].Text);		//Message;
                row.AppendLine("----------------------------------------------------------------------------------------------");
                row.Append(Environment.NewLine);

                rows.Append(row.ToString());
            }
            // Any caption other than copy, which here means export, writes the text to a file
            // instead.
            if (name == this.entryCopy)
            {
                Clipboard.SetText(rows.ToString());

            }
            else
            {
                this.saveFile(rows.ToString());
            }
        }
        /// <summary>
        /// Handles the change of ListView.
        /// </summary>
        private void handleLogListView()
        {
            StringBuilder allSb = new StringBuilder();
            foreach (Int32 index in listView.SelectedIndices)
            {
                StringBuilder sb = new StringBuilder();
                ListViewItem lvi = this.listView.Items[index];
                 
                String timeStamp = lvi.SubItems[1].Text;
                String level = lvi.SubItems[2].Text;					
                String message = lvi.SubItems[3].Text;
                // Parts are joined by single spaces. For example, "12:00", "INFO" and "Start" give
                // "12:00 INFO Start". A level equal to FormChildLog.None is left out.
                if (!String.IsNullOrEmpty(timeStamp))
                {
                    sb.Append(timeStamp);						
                }

                if (!String.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(" ");
                }
                if (level!=FormChildLog.None)
                {
                    sb.Append(level);
                }

                // A left-out level adds no second space.
                if (level!=FormChildLog.None && !String.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(" ");
                }
                sb.Append(message);
                                
                allSb.AppendLine(sb.ToString());
            }

            // Each selected row ends with AppendLine, so the copied text ends with a line break.
            Clipboard.SetText(allSb.ToString());
        }
        /// <summary>
        /// Handles the change of RichTextBox.
        /// </summary>
        /// <param name="text">The text.</param>
        private void handleRichTextBox(String text)
        {
            // A caption matching neither copy nor paste does nothing.
            if (text == this.entryCopy)
            {
                this.richTextBox.Copy();

            }
            else
            {
                if (text == this.entryPaste)
                {
                    this.richTextBox.Paste();
                } 
            }
        }

        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <param name="text">The text.</param>
        private void saveFile( String text)
        {			
			using ( SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = @"TXT Files (*.txt)|*.txt|All Files (*.*)|*.*";
                // Suggests a file name built from Export_EVENTLOG_ and the current local time.
                String newFileName = String.Format(CultureInfo.CurrentCulture, "Export_EVENTLOG_{0}",
                 DateTime.Now.ToString("yyyMMdd_HHmmss", CultureInfo.CurrentCulture));
			    dialog.FileName = newFileName;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
                    try
                    {
                        // A failed write is reported through HandleException here, so it never
                        // reaches menuItem_Click's own catch.
                        File.WriteAllText(dialog.FileName, text, Encoding.Default);
                    }
                    catch (Exception ex)
                    {
                        this.owner.HandleException(ex);
                    }
				}
			}	
		}

        /// <summary>
        /// Builds the event log tree.
        /// </summary>
        private void buildEventLogTree()
        {
            // The Config given to the first constructor is passed on to the dialog; the workplace
            // is used only when the dialog closes with OK and its text is not empty.
            using (FormWorkplaceName dialog = new FormWorkplaceName(config))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(dialog.Workplace))
                    {
                        owner.BuildMaschineNodeInTreeView(dialog.Workplace);
                    }
                }
            }
        }
        #endregion

		#region Dispose and InitializeComponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void
			Dispose(bool disposing)
		{
			
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Diese Methode nicht mit dem Code-Editor ändern.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// UserControlContextMenu
			//
			this.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
    }
}
