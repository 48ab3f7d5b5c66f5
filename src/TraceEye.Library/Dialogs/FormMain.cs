/*
 * Runs the main MDI window of a log viewer. At start it loads an XML configuration stored beside
 * the assembly, building and saving defaults if loading fails, then restores the language, window
 * bounds and the files open last time. Log files open as child windows from the file dialog, the
 * history dialog, drag and drop or folder paths. Most handlers read and write one shared config
 * object and write it back to disk after each change that must persist. File windows are tracked
 * in a list and in a toolbar drop-down whose items match window titles; RemoveChildFromLists
 * clears both and disposes the window. For administrators, a tree lists the event logs of the
 * local and remembered machines, and double-clicking a log opens it as another child window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TraceEye.Library.UserControls;
using TraceEye.Library.Util;

namespace TraceEye.Library.Dialogs
{
	/// <summary>Main window of the log viewer</summary>
	public class FormMain : Form
	{
		#region CSharp designer

		/// <summary>
		/// Controls created in InitializeComponent. Each toolbar button has a menu item twin whose
		/// click handler forwards to the button, so both share one code path.
		/// </summary>
		private ToolStrip toolStripOptions;
		private ToolStripButton toolStripButtonOpen;
		private ToolStripButton toolStripButtonHelp;
		private ToolStripButton toolStripButtonNotic;
		private ToolStripButton toolStripButtonHistory;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButtonConfig;
		private ToolStripButton toolStripButtonArrangeH;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton toolStripButtonArrangeV;
        private ToolStripButton toolStripButtonArrangeC;
		private StatusStrip statusStripErrors;
		private ToolStripStatusLabel toolStripStatusLabelError;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripLabel toolStripLabelTimeStamp;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripDropDownButton toolStripDropDownButtonOpenedFiles;
		private ToolStripButton toolStripButtonCloseFile;
		private ToolStripButton toolStripButtonCloseAllFiles;
		private ToolStripSeparator toolStripSeparator9;
		private NotifyIcon notifyIcon;
        private ToolStripButton toolStripButtonCompare;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButtonEventLog;
        private ToolStripSeparator toolStripSeparator11;
        private TreeView treeViewEventLog;
        private ToolStripButton toolStripButtonInfo;
        private ToolStripSeparator toolStripSeparator12;
        private MenuStrip menuStripMainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem eventlogToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem1;
        private ToolStripMenuItem noticeToolStripMenuItem;
        private ToolStripMenuItem closeActiveToolStripMenuItem;
        private ToolStripMenuItem cloaseAllToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem vertikalToolStripMenuItem;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private ToolStripMenuItem kaskadierendToolStripMenuItem;
        private ToolStripMenuItem otherToolStripMenuItem;
        private ToolStripMenuItem diffToolStripMenuItem;
        private ToolStripMenuItem configToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem infoToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Directory of the assembly holding this code, plus its file name with the extension
        /// replaced by ".config". For example, C:\app\TraceEye.Library.dll gives
        /// C:\app\TraceEye.Library.config.
        /// </summary>
        private string pathConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location)) + ".config";
        /// <summary>
        /// Ticks once a second to refresh the clock label in the toolbar.
        /// </summary>
        private readonly System.Windows.Forms.Timer timeUpdateTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds file windows only; event log windows are never added. Duplicate-file checks, the
        /// compare button and the list of files to reopen read from here.
        /// </summary>
        private readonly List<FormBase> openLogChildForms = new List<FormBase>();
        /// <summary>
        /// Prefix that marks event log machines in LogHistory, so they can be told apart from file
        /// paths. An entry is this prefix followed by the machine name.
        /// </summary>
        private const string eventLogHistoryDescription = "EVENTLOG REMOTE-COMPUTER: ";
        /// <summary>
        /// Top node of the event log tree, with machine nodes below it. Its text is overwritten
        /// with the resource text by setTextFromLanguageRessource.
        /// </summary>
        private readonly TreeNode rootNode = new TreeNode("Maschinen", 0, 0);
        /// <summary>
        /// State the tray icon click restores. In tray mode it is updated on every resize that does
        /// not minimize.
        /// </summary>
        private FormWindowState lastFormWindowState;
        /// <summary>
        /// Created hidden in the constructor and rebuilt by handleNoticeWindows once it has been
        /// disposed.
        /// </summary>
        private FormNotice formNotice;
        private Config config;
        private Font viewFont;
        private IContainer components;

		/// <summary>Constructor</summary>
		public FormMain()
		{
			// Must run first, because every later step touches designer controls.
			InitializeComponent();
			// Creates the notice window hidden now, so that toolStripButtonNotice_Click can read
			// formNotice.Visible without a null check.
			handleNoticeWindows(false);
			lastFormWindowState = WindowState;

			// get config
			readConfigFile();
			// Needs config, so it must follow readConfigFile. The stored integer style is cast
			// straight to FontStyle.
			viewFont = new Font(config.ViewFont.Name, config.ViewFont.Size, (FontStyle)config.ViewFont.Style, GraphicsUnit.Point, 0);
			// The timer fires on the UI thread, so the tick handler may set label text directly.
			timeUpdateTimer.Tick += timeUpdateTimer_elapsed;
			timeUpdateTimer.Interval = 1000;
			timeUpdateTimer.Start();

			#region Doublebuffer for mdi client

			//Find mdiclient and set double buffer styles
			foreach (Control ctrl in Controls)
			{
				MdiClient client = ctrl as MdiClient;
				if (client != null)
				{
					// SetStyle is protected, so it is reached through reflection on the MdiClient
					// the form creates. This turns on double buffering and owner painting for the
					// MDI area.
					MethodInfo method = client.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
					method.Invoke(client,
						new object[]
						{
							ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer,
							true
						});

					// The MDI area gets the shared background painter. The loop stops at the first
					// MdiClient.
					client.Paint += control_Paint;
					break;
				}
			}
            // The strips share the same painter. Each one fills the form's ClientRectangle in its
            // own coordinates, so the background extends under them.
            statusStripErrors.Paint += control_Paint;
            toolStripOptions.Paint += control_Paint;
			menuStripMainMenu.Paint += control_Paint;

			#endregion

			// set language
			setLanguage(config.Other.Language);

			// notify icon on taskbar
			activateNotifyIcon();

			// set size and state of window on last action
			setFormState();
			// Runs after setFormState, so the single-window sizing in loadLastOpenedFiles uses the
			// restored Width and Height.
			loadLastOpenedFiles();

			// The tree is built once the main window exists, so that its own window is made on it.
			Load += delegate { initTreeView(); };
		}

		/// <summary>
		/// OnKeyDown
		/// </summary>
		/// <param name="e">KeyEventArgs</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Alt without Ctrl toggles the menu strip, which the designer starts hidden.
			// KeyPreview is on, so this runs even when a child has focus. Alt together with Ctrl,
			// which is how AltGr is reported, is left alone so character input keeps working.
			if (e.Alt)
			{
				if (!e.Control)
				{
					menuStripMainMenu.Visible = !menuStripMainMenu.Visible;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// OnPreviewKeyDown
		/// </summary>
		/// <param name="e">PreviewKeyDownEventArgs</param>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			if (e.Alt)
			{
				if (!e.Control)
				{
					// Marks Alt as an input key so it arrives as a normal KeyDown in OnKeyDown
					// instead of being consumed as a menu key.
					e.IsInputKey = true;
				}
			}
		}

		// Remove all objects and dispose
		private void myDispose()
		{
			try
			{
				// Releases the font, notice window and timer first. The close-all click then
				// routes each child through RemoveChildFromLists, which can still write the
				// config.
				if (viewFont != null) viewFont.Dispose();
				if (formNotice != null) formNotice.Dispose();
				if (timeUpdateTimer != null) timeUpdateTimer.Dispose();

				// Destroys all child windows
				toolStripButtonCloseAllFiles.PerformClick();
			}
			catch (Exception ex)
			{
				// A failure here is only shown in the status bar, so disposal carries on.
				HandleException(ex);
			}
		}

		/// <summary>
		/// OnClosing
		/// </summary>
		/// <param name="e">CancelEventArgs</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Saving below runs whether or not a Closing handler set e.Cancel.
			base.OnClosing(e);

			try
			{
				// get the current form state
				saveFormState();
				// save open files
				saveOpenFilesNames();
				// Written once, after both window state and open file names are updated.
				Helper.SerializeObjectToXmlFile(config, pathConfig);
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>
		/// Load configuration last opened files
		/// </summary>
		private void loadLastOpenedFiles()
		{
			// Each entry goes through OpenFileInViewer. A path that no longer exists is skipped
			// silently, and a folder entry opens the files in it.
			for (int i = 0; i < config.Other.LastOpenedFiles.Count; i++)
			{
				OpenFileInViewer(config.Other.LastOpenedFiles[i]);
			}

			// A lone reopened window is sized to nearly fill the main window. For example, a 1024
			// by 768 window gives a 1004 by 678 child.
			if (openLogChildForms.Count==1)
				openLogChildForms[0].Size = new Size(Width-20,Height-90);
		}

		/// <summary>
		/// Save open files names to config for reopen at next program start
		/// </summary>
		private void saveOpenFilesNames()
		{
			// The list is cleared and refilled from the last open window back to the first, so it
			// is saved in reverse opening order and reopened in that order. The code treats a
			// child's Text as its file path.
			config.Other.LastOpenedFiles.Clear();
			// fill in all files from file child windows
			for (int i = openLogChildForms.Count - 1; i >= 0; i--)
			{
				FormChildLog childLog = openLogChildForms[i] as FormChildLog;
				if (childLog != null) config.Other.LastOpenedFiles.Add(childLog.Text);
			}
		}

		/// <summary>
		/// Set window size at last user setting
		/// </summary>
		private void setFormState()
		{
			// Manual is required; otherwise the designer's CenterScreen start position overrides
			// the saved location.
			StartPosition = FormStartPosition.Manual;
			this.SetBounds(
				config.FormState.LocationX,
				config.FormState.LocationY,
				config.FormState.Width,
				config.FormState.Height);

			// Maximizing after SetBounds makes the saved bounds the ones the window restores to.
			if (config.FormState.Maximized) WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Get and save window state, size and position
		/// </summary>
		private void saveFormState()
		{
			// A minimized window leaves the previously saved values untouched.
			if (WindowState != FormWindowState.Minimized)
			{
				// saves only if not minimized to the tray
				if (WindowState == FormWindowState.Maximized)
				{
					config.FormState.Maximized = true;
				}
				else
				{
					config.FormState.Maximized = false;
				}
				// A maximized window keeps the bounds it is restored to, not those of the screen.
				Rectangle bounds = WindowState == FormWindowState.Maximized ? RestoreBounds : new Rectangle(Location, Size);
				// For example, a window maximized from 100,50 at 800 by 600 stores 100, 50, 800,
				// 600 and Maximized true.
				config.FormState.LocationX = bounds.X;
				config.FormState.LocationY = bounds.Y;
				config.FormState.Width = bounds.Width;
				config.FormState.Height = bounds.Height;
			}
		}

		/// <summary>
		/// Set ressource language depends on computer cluture.
		/// If language id not supported "en-US" set
		/// </summary>
		/// <param name="languageId">LanguageID like "de-DE"</param>
		private void setLanguage(string languageId)
		{
			// Scans every known culture for one whose CompareInfo name equals languageId. If none
			// matches, the thread's UI culture is left as it was.
			List<CultureInfo> cultures = new List<CultureInfo>();
			cultures.AddRange(CultureInfo.GetCultures(CultureTypes.AllCultures));

			for (int i = 0; i < cultures.Count; i++)
			{
				if (cultures[i].CompareInfo.Name == languageId)
				{
					// Both callers pass config.Other.Language as languageId, so this builds the
					// culture that was just matched.
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(config.Other.Language);
					break;
				}
			}

			// Runs whether or not a culture matched, so texts always follow the current UI
			// culture.
			setTextFromLanguageRessource();
		}

		/// <summary>
		/// Set texts from language ressource
		/// </summary>
		private void setTextFromLanguageRessource()
		{
			// Each button and its menu item get the same resource string. A new command pair needs
			// both lines here.
			toolStripButtonOpen.Text = Properties.Resources.AA_MAIN_OPEN_FILE;
			openToolStripMenuItem.Text = Properties.Resources.AA_MAIN_OPEN_FILE;
			toolStripButtonHistory.Text = Properties.Resources.AA_MAIN_OPEN_FROM_HISTORY;
			historyToolStripMenuItem.Text = Properties.Resources.AA_MAIN_OPEN_FROM_HISTORY;
			toolStripButtonEventLog.Text = Properties.Resources.AA_MAIN_EVENTLOG;
			eventlogToolStripMenuItem.Text = Properties.Resources.AA_MAIN_EVENTLOG;
			toolStripButtonNotic.Text = Properties.Resources.AA_MAIN_NOTICE_WINDOW;
			noticeToolStripMenuItem.Text = Properties.Resources.AA_MAIN_NOTICE_WINDOW;
			toolStripButtonCloseFile.Text = Properties.Resources.AA_MAIN_CLOSE_FILE;
			closeActiveToolStripMenuItem.Text = Properties.Resources.AA_MAIN_CLOSE_FILE;
			toolStripButtonCloseAllFiles.Text = Properties.Resources.AA_MAIN_CLOSE_ALL_FILES;
			cloaseAllToolStripMenuItem.Text = Properties.Resources.AA_MAIN_CLOSE_ALL_FILES;
			toolStripButtonArrangeV.Text = Properties.Resources.AA_MAIN_ARRANGE_V;
			vertikalToolStripMenuItem.Text = Properties.Resources.AA_MAIN_ARRANGE_V;
			toolStripButtonArrangeH.Text = Properties.Resources.AA_MAIN_ARRANGE_H;
			horizontalToolStripMenuItem.Text = Properties.Resources.AA_MAIN_ARRANGE_H;
            toolStripButtonArrangeC.Text = Properties.Resources.AA_MAIN_ARRANGE_C;
            kaskadierendToolStripMenuItem.Text = Properties.Resources.AA_MAIN_ARRANGE_C;
            toolStripButtonCompare.Text = Properties.Resources.AA_MAIN_COMPARE;
            diffToolStripMenuItem.Text = Properties.Resources.AA_MAIN_COMPARE;
			toolStripButtonConfig.Text = Properties.Resources.AA_MAIN_OTHER_CONFIG;
            configToolStripMenuItem1.Text = Properties.Resources.AA_MAIN_OTHER_CONFIG;
			toolStripButtonHelp.Text = Properties.Resources.AA_MAIN_HELP;
			helpToolStripMenuItem1.Text = Properties.Resources.AA_MAIN_HELP;
			fileToolStripMenuItem.Text = Properties.Resources.AA_MAIN_MENU_FILE;
			editToolStripMenuItem1.Text = Properties.Resources.AA_MAIN_MENU_EDIT;
			viewToolStripMenuItem.Text = Properties.Resources.AA_MAIN_MENU_VIEW;
			otherToolStripMenuItem.Text = Properties.Resources.AA_MAIN_MENU_OTHER;
			toolStripDropDownButtonOpenedFiles.Text = Properties.Resources.AA_MAIN_OPENED_FILES;
			// The root node text changes here, so the tree's root follows the chosen language.
			rootNode.Text = Properties.Resources.AA_MAIN_EVENTLOG_Maschines;
		}

		/// <summary>
		/// Set timestamp value every second on the options menu
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void timeUpdateTimer_elapsed(object sender, EventArgs e)
		{
			// Uses a fixed day-month-year pattern. The timer also forces a full garbage collection
			// once a second.
			toolStripLabelTimeStamp.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture);
			GC.Collect();
		}

		/// <summary>Set and draw the background layer</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">PaintEventArgs</param>
		private void control_Paint(object sender, PaintEventArgs e)
		{
		    try
		    {
		        // Layout is suspended while drawing and resumed once the fill is done.
		        SuspendLayout();

		        // The container keeps the smoothing and compositing changes below from reaching
		        // the rest of this paint pass.
		        var graphicsContainer = e.Graphics.BeginContainer();
		        e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
		        e.Graphics.CompositingMode = CompositingMode.SourceOver;
		        e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
		        // With shading, a gradient runs from light gray to the configured colour at the
		        // configured angle, for example 25 degrees. Without it, the configured colour is
		        // used flat.
		        if (config.Background.UseShading)
		        {
		            // ColorTranslator accepts names such as "Black" or "#RRGGBB". A string it
		            // cannot parse throws, and the catch shows the message in the status bar.
		            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.LightGray, ColorTranslator.FromHtml(config.Background.Color), config.Background.Angle))
		            {
		                e.Graphics.FillRectangle(brush, ClientRectangle);
		            }
		        }
		        else
		        {
		            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(config.Background.Color)))
		            {
		                e.Graphics.FillRectangle(brush, this.ClientRectangle);
		            }
		        }
		        e.Graphics.EndContainer(graphicsContainer);

		        ResumeLayout();
		    }
		    catch (Exception ex)
		    {
                HandleException(ex);
		    }
		}

		/// <summary>Loading the program configuration from XML file</summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not in this case")]
		private void readConfigFile()
		{
			try
			{
                // Any failure to read or parse the file, including a missing file, falls through
                // to the defaults below.
                config = Helper.DeserializeObjectFromXmlFile<Config>(pathConfig);
			}
			catch
			{
				// Each section object is created before its members are set, because a fresh
				// Config is only filled with whatever its own constructor provides.
				config = new Config();
				config.Background = new Background();
				config.Background.UseShading = true;
				config.Background.Color = "Black";
				config.Background.Angle = 25f;

				config.FormState = new FormState();
				config.FormState.Maximized = false;
				config.FormState.LocationX = 0;
				config.FormState.LocationY = 0;
				config.FormState.Width = 1024;
				config.FormState.Height = 768;

				config.ChildState = new ChildState();
				config.ChildState.WidthColumn1 = 50;
				config.ChildState.WidthColumn2 = 185;
				config.ChildState.WidthColumn3 = 115;
				config.ChildState.WidthColumn4 = 1000;
				config.ChildState.SplitterDistance = 500;

				config.ViewFont = new ViewFont();
				config.ViewFont.Name = "Calibri";
				config.ViewFont.Size = 11f;
				config.ViewFont.Style = 0;

				config.Other = new Other();
				config.Other.Language = "de-DE";
				config.Other.MinimizeToTray = false;
				config.Other.SearchResultColor = ColorTranslator.ToHtml(Color.YellowGreen);

				// Default timestamp patterns, with millisecond forms listed before second-only
				// forms.
				config.TimeStampFormats.Add("dd.MM.yyyy HH:mm:ss.fff");
				config.TimeStampFormats.Add("dd.MM.yyyy HH:mm:ss");
				config.TimeStampFormats.Add("yyyy-MM-dd HH:mm:ss,fff");
				config.TimeStampFormats.Add("yyyy-MM-dd HH:mm:ss");

				config.Keywords.Add(new Keyword("cad", "DimGray"));
				config.Keywords.Add(new Keyword("xml", "DimGray"));

				// Default level names, each with a colour and a false flag.
				config.DebugLevel.Add(new DebugLevel("CONFIG", "#BDB76B", false));
				config.DebugLevel.Add(new DebugLevel("DEBUG", "#8fbc8f", false));
				config.DebugLevel.Add(new DebugLevel("ERROR", "#cd5c5c", false));
				config.DebugLevel.Add(new DebugLevel("FATAL", "#b22222", false));
				config.DebugLevel.Add(new DebugLevel("FINE", "#66cdaa", false));
				config.DebugLevel.Add(new DebugLevel("FINER", "#2e8b57", false));
				config.DebugLevel.Add(new DebugLevel("FINEST", "#228b22", false));
				config.DebugLevel.Add(new DebugLevel("INFO", "#ffd700", false));
				config.DebugLevel.Add(new DebugLevel("SEVERE", "#6495ed", false));
				config.DebugLevel.Add(new DebugLevel("WARN", "#fa8072", false));
				config.DebugLevel.Add(new DebugLevel("WARNING", "#bc8f8f", false));

                // The defaults are written at once, so the next start loads them instead of
                // rebuilding them.
                Helper.SerializeObjectToXmlFile(config, pathConfig);

				// The message is shown from the constructor, before the main window is visible.
				MessageBox.Show(this, "Die Konfiguration konnt nicht geladen werden. Es wurde die Default-Konfiguration erstellt und geladen.", Properties.Resources.AA_ATTENTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>Opens mdi window notic</summary>
		private void handleNoticeWindows(bool visible)
		{
			// An existing, undisposed notice window only has its visibility switched.
			if (this.formNotice != null && !this.formNotice.IsDisposed)
			{
				this.formNotice.Visible = visible;
			}
			else
			{
				// A new window is made an MDI child docked at the top left, 250 wide and half the
				// main window's height; for example, 768 gives 384. In the constructor this height
				// is still the designer size, because setFormState runs later.
				this.formNotice = new FormNotice(this);
				formNotice.MdiParent = this;
				formNotice.Height = this.Height / 2;
				formNotice.Width = 250;
				formNotice.Location = new Point(0, 0);
				// Show runs before Visible is set, so a window created with visible false is
				// created and then hidden at once.
				formNotice.Show();
				formNotice.Visible = visible;

			}
		}

		/// <summary>Forcing form to repaint</summary>
		public void InvalidateControls()
		{
			// Used after configuration changes so the background painter redraws every painted
			// surface. Only the first MdiClient is invalidated.
			statusStripErrors.Invalidate();
			toolStripOptions.Invalidate();
			menuStripMainMenu.Invalidate();
			foreach (Control child in Controls)
			{
				if (child is MdiClient)
				{
					child.Invalidate();
					break;
				}
			}
		}

		/// <summary>Open logfile in viewer if exists or all files in owner folder</summary>
		/// <param name="path">path to owner folder or path to file</param>
		public void OpenFileInViewer(string path)
		{
			try
			{
				// open file if not already open
				if (File.Exists(path) && !checkFileIsAlreadyOpen(path))
				{
					// The child receives the shared font and config, plus this form so it can call
					// back.
					FormChildLog logfileChildForm = new FormChildLog(path, viewFont, config, this);
					// Assigns the config's own ChildState object, which is saved back when the
					// last file window closes.
					logfileChildForm.ChildState = config.ChildState;
					logfileChildForm.MdiParent = this;
					logfileChildForm.Show();
					this.openLogChildForms.Add(logfileChildForm);

					// add main menu open files represent
					ToolStripMenuItem toolStripMain = new ToolStripMenuItem(logfileChildForm.Text, Properties.Resources.document_plain_16x16);
					toolStripDropDownButtonOpenedFiles.DropDownItems.Add(toolStripMain);
					logfileChildForm.ToolStripMenuItemMain = toolStripMain;

					// logfiles history for open next time
					if (!config.LogHistory.Contains(path))
					{
						config.LogHistory.Add(path);
						Helper.SerializeObjectToXmlFile(config, pathConfig);
					}
				}
				else
				// open all files in directory
					if (Directory.Exists(path))
				{
					// Only the folder's top level is read, and every file is opened whatever its
					// extension. Each nested call has its own try, so one failing file does not
					// stop the rest.
					string[] logfiles = Directory.GetFiles(path);
					for (int i = 0; i < logfiles.Length; i++)
					{
						OpenFileInViewer(logfiles[i]);
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>check if file is already open</summary>
		/// <param name="path">path</param>
		/// <returns>true if open</returns>
		private bool checkFileIsAlreadyOpen(string path)
		{
			for (int i = 0; i < this.openLogChildForms.Count; i++)
			{
				// Exact text match only, so the same file reached by a differently spelled path
				// counts as not open.
				if (this.openLogChildForms[i].Text == path) return true;
			}
			return false;
		}

		/// <summary>Form instance remove from lists, dispose is done too</summary>
		/// <param name="child">FormBase</param>
		public void RemoveChildFromLists(FormBase child)
		{
			// This check sits outside the try, so a null child throws to the caller instead of
			// reaching the status bar.
			if (child == null) throw new ArgumentNullException("child", "FormChild darf nicht null sein.");

			try
			{
				// Event log windows are never in this list, so they skip this step.
				if (this.openLogChildForms.Contains(child))
				{
					this.openLogChildForms.Remove(child);
				}

				toolStripDropDownButtonOpenedFiles.DropDownItems.Remove(child.ToolStripMenuItemMain);

				// just the first opened window size informations be save, on 0 opened child (last window)
				if (this.openLogChildForms.Count == 0)
				{
					FormChildLog childLog = child as FormChildLog;

					if (childLog != null)
					{
						this.config.ChildState = childLog.ChildState;
						Helper.SerializeObjectToXmlFile(config, pathConfig);
					}
				}

				// The window is disposed whether or not it was in the list.
				child.Dispose();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Main exception handler,</summary>
		/// <param name="ex">Exception ex</param>
		public void HandleException(Exception ex)
		{
			// A null exception is ignored. Otherwise the label shows the time and message,
			// replacing any earlier error.
			if (ex != null)
			{
				string formString = String.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), ex.Message);
				this.toolStripStatusLabelError.Text = formString;
			}
		}

		/// <summary>OnDragOver</summary>
		/// <param name="drgevent">DragEventArgs</param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			try
			{
				// Thrown inside the try, so a null argument only ends up in the status bar.
				if (drgevent == null) throw new ArgumentNullException("drgevent", "Drgevent darf nicht null sein.");

				base.OnDragOver(drgevent);
				// Only file drops get the Move effect. Any other data keeps the default effect, so
				// the drop is refused.
				if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
					drgevent.Effect = DragDropEffects.Move;
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>OnDragDrop</summary>
		/// <param name="drgevent">DragEventArgs</param>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			try
			{
				if (drgevent == null) throw new ArgumentNullException("drgevent", "Drgevent darf nicht null sein.");

				base.OnDragDrop(drgevent);
				if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
				{
					// Each dropped path goes through OpenFileInViewer, so dropped folders open the
					// files inside them.
					string[] droppedFiles = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
					for (int i = 0; i < droppedFiles.Length; i++)
					{
						OpenFileInViewer(droppedFiles[i]);
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Event click open toolbar button</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonOpen_Click(object sender, EventArgs e)
		{
			try
			{
				// open file dialog
				using (OpenFileDialog selectLogfileDialog = new OpenFileDialog())
				{
					selectLogfileDialog.Title = Properties.Resources.AA_MAIN_DIALOG_CHOICE_LOGFILE;
					// filter for TraceEye
					selectLogfileDialog.Filter = "ALL|*.*|TXT|*.txt|LOG|*.log|TRACE|*.trc";
					selectLogfileDialog.Multiselect = true;
					if (selectLogfileDialog.ShowDialog() == DialogResult.OK)
					{
						for (int i = 0; i < selectLogfileDialog.FileNames.Length; i++)
						{
							OpenFileInViewer(selectLogfileDialog.FileNames[i]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Event click open history toolbar button</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonHistory_Click(object sender, EventArgs e)
		{
			try
			{
				// open the history of logfiles and eventlog computers
				using (FormHistory historyForm = new FormHistory(config))
				{
					if (historyForm.ShowDialog() == DialogResult.OK)
					{
                        // The config was handed to the dialog, so it is saved as soon as OK is
                        // pressed, before any selected entry is opened.
                        Helper.SerializeObjectToXmlFile(config, pathConfig);

						for (int i = 0; i < historyForm.SelectedHistoryLogs.Count; i++)
						{
							string log = historyForm.SelectedHistoryLogs[i];
							// The prefix match ignores case. For example, "EVENTLOG
							// REMOTE-COMPUTER: SRV01" becomes the machine name "SRV01".
							if (log.StartsWith(eventLogHistoryDescription, StringComparison.OrdinalIgnoreCase))
							{
								string name = log.Replace(eventLogHistoryDescription, string.Empty).Trim();
								// A machine node is added even if that machine is already in the
								// tree; RefreshTreeView later merges duplicates.
								BuildMaschineNodeInTreeView(name);

								if (!treeViewEventLog.Visible) treeViewEventLog.Visible = true;
							}
							else
							{
								OpenFileInViewer(log);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>The click the help button toolbar</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				//Starts the help file if it exists, otherwise a error
				string helpPath = String.Format(CultureInfo.CurrentCulture, "{0}\\doc\\TraceEye.chm", AppDomain.CurrentDomain.BaseDirectory);
				if (File.Exists(helpPath))
					Help.ShowHelp(this, helpPath);
				else
				{
					// A missing help file is reported in the status bar, not shown as a dialog.
					toolStripStatusLabelError.Text = Properties.Resources.AA_MESSAGE_HELP_NOT_FOUND;
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Click on notic toolbar button, shows the notic window</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonNotice_Click(object sender, EventArgs e)
		{
			// Toggles the window. If it has been disposed, handleNoticeWindows builds a new one
			// with the requested visibility.
			handleNoticeWindows(!formNotice.Visible);
		}

		/// <summary>Click the settings toolbar button, opens adjust window</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonConfig_Click(object sender, EventArgs e)
		{
			try
			{
				using (FormConfig formConfig = new FormConfig(config, this))
				{
					if (formConfig.ShowDialog() == DialogResult.OK)
					{
						// Font and config are replaced by the dialog's objects, then saved.
						// Repainting, language and tray handling are reapplied from the new
						// values.
						this.viewFont = formConfig.ViewFont;
						this.config = formConfig.Config;
						Helper.SerializeObjectToXmlFile(config, pathConfig);

						InvalidateControls();
						setLanguage(config.Other.Language);
						activateNotifyIcon();
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Arrange toolbar button click hotizontal</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonArrangeH_Click(object sender, EventArgs e)
        {
			// LayoutMdi arranges every MDI child, the notice window included.
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		/// <summary>Arrange toolbar button click vertical</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonArrangeV_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		/// <summary>Arrange toolbar cascade</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonArrangeC_Click(object sender, EventArgs e)
		{
            LayoutMdi(MdiLayout.Cascade);
		}

		/// <summary>Toolbar open logfiles drop down select</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripDropDownButtonOpenedFiles_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				// show window from main toolstrip 
				for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
				{
					FormBase baseForm = this.MdiChildren[i] as FormBase;
					if (baseForm != null && baseForm.Text == e.ClickedItem.Text)
					{
						baseForm.Activate();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Click close active</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonCloseFile_Click(object sender, EventArgs e)
		{
			try
			{
				// An active child that is not a FormBase is left open.
				FormBase baseForm = ActiveMdiChild as FormBase;
				if (baseForm != null)
				{
					RemoveChildFromLists(baseForm);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>Click close all</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonCloseAllFiles_Click(object sender, EventArgs e)
		{
			// close all child windows
			for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
			{
				FormBase baseForm = this.MdiChildren[i] as FormBase;
				if (baseForm != null)
				{
					RemoveChildFromLists(baseForm);
				}
			}
		}

		/// <summary>Click info button</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void toolStripButtonInfo_Click(object sender, EventArgs e)
		{
			// A modal info dialog, disposed as soon as it closes.
			using (FormInfo f = new FormInfo(this.config))
			{
				f.ShowDialog();
			}
		}

		/// <summary>Compare this and another file</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
        private void toolStripButtonCompare_Click(object sender, EventArgs e)
        {
            try
            {
                FormChildLog formChildLog = null;
                FormChildLog compareFormChildLog = null;
                // The first file window becomes the left side and the next different one the right
                // side. For example, with open files A, B and C, A and B are compared and C is
                // ignored.
                for (int i = 0; i < this.openLogChildForms.Count; i++)
                {
                    FormChildLog childLog = this.openLogChildForms[i] as FormChildLog;
                    if (formChildLog == null) formChildLog = childLog;

                    if (compareFormChildLog == null && childLog != formChildLog)
                        compareFormChildLog = childLog;
                }

                // Fewer than two file windows only shows a message.
                if (formChildLog == null || compareFormChildLog == null)
                {
                    MessageBox.Show(this, Properties.Resources.AA_MAIN_COMPARE_MESSAGE_1, Properties.Resources.AA_ATTENTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Window Text is passed as the file path to compare.
                long differingLine = Helper.CompareFiles(formChildLog.Text, compareFormChildLog.Text);
                // A return value of -1 means no differing line was found (identical files or a
                // different length), and in that case neither window is marked.
                if (differingLine != -1)
                {
                    // The same line number is marked in both windows.
                    formChildLog.MarkLine(differingLine);
                    compareFormChildLog.MarkLine(differingLine);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

		/// <summary>Activate or deactivated the notify icon at taskbar</summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Windows.Forms.Control.set_Text(System.String)", Justification = "Culture independent")]
		private void activateNotifyIcon()
		{
			// The icon is hidden on every call and only shown when the window is minimized in tray
			// mode. This also hides the icon the designer makes visible.
			notifyIcon.Visible = false;
            if (config.Other.MinimizeToTray)
            {
                this.notifyIcon.Text = Properties.Resources.AA_CLICK;
                // Each call with tray mode on adds another subscription to both events, and each
                // call with it off removes one.
                this.notifyIcon.Click += notifyIconClick;
                this.Resize += formTraceEyeMain_Resize;
            }
            else
            {
                this.notifyIcon.Click -= notifyIconClick;
                this.Resize -= formTraceEyeMain_Resize;
            }
		}

        /// <summary>Resize the main window in state change</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void formTraceEyeMain_Resize(object sender, EventArgs e)
        {
            // Minimizing in tray mode shows the icon and hides the window. Any other state is
            // remembered for restoring.
            if (WindowState == FormWindowState.Minimized)
            {
                notifyIcon.Visible = true;
                Hide();
            }
            else
            {
                lastFormWindowState = WindowState;
            }
        }

		/// <summary>Restore from taskbar</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void notifyIconClick(object sender, EventArgs e)
		{
			Show();
			BringToFront();
            // Show runs first, so the window exists again before its previous state is applied.
            WindowState = lastFormWindowState;
			notifyIcon.Visible = false;
		}

		/// <summary>Init the treeview for eventlogs if user Administrator</summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "imageListIcons", Justification = "Not in the situation")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Not in the situation")]
		private void initTreeView()
		{
			// Non-administrators get no image list, root node or machines, which leaves Nodes
			// empty.
			if (Helper.IsAdministrator())
			{
				// Image index 0 is the machine icon, used for the root and machine nodes; index 1
				// is the log icon.
				ImageList imageListIcons = new ImageList();
				imageListIcons.Images.Add(Properties.Resources.monitor_16x16);
				imageListIcons.Images.Add(Properties.Resources.node_16x16);

				this.treeViewEventLog.ImageList = imageListIcons;
				this.treeViewEventLog.Nodes.Add(rootNode);

				// The context menu receives this form and the config so it can act on the tree.
				ContextMenuStrip contextMenuStripTreeView = new UserControlContextMenu(this, config);

				rootNode.ContextMenuStrip = contextMenuStripTreeView;

				// The local machine is listed first and, because its name equals MachineName, is
				// never written to the history.
				BuildMaschineNodeInTreeView(Environment.MachineName);
				rootNode.Expand();
			}
		}

        /// <summary>Event click for show or hide eventlogs</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void toolStripEventLog_Click(object sender, EventArgs e)
		{
			// Only administrators may toggle the tree; everyone else gets an error box.
			if (Helper.IsAdministrator())
			{
                treeViewEventLog.Visible = !treeViewEventLog.Visible;
            }
			else
			{
				MessageBox.Show(Properties.Resources.AA_ADMIN_EVENTLOG, "Fehler/Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Add all eventlogs from specified maschine name to the tree node</summary>
		/// <param name="maschineName">machine name</param>
		public void BuildMaschineNodeInTreeView(string maschineName)
		{
			TreeNode maschineNode = new TreeNode(maschineName, 0, 0);
			// The logs are fetched before the node is added, so if this call throws, the tree is
			// unchanged and the exception goes to the caller.
			EventLog[] eventLogs = EventLog.GetEventLogs(maschineName);

			this.rootNode.Nodes.Add(maschineNode);

			for (int i = 0; i < eventLogs.Length; i++)
			{
				// A log whose display name cannot be read is skipped silently; the rest are still
				// added.
				try
				{
					TreeNode node = new TreeNode(eventLogs[i].LogDisplayName, 1, 1);
					// The tag holds the EventLog object that the double-click handler opens.
					node.Tag = eventLogs[i];
					maschineNode.Nodes.Add(node);
				}
				catch
				{
				}
			}

			maschineNode.Expand();

			// Only non-local machines that returned at least one log are recorded, for example
			// "EVENTLOG REMOTE-COMPUTER: SRV01". The name comparison is case-sensitive.
			if (maschineName != Environment.MachineName)
			{
				if (maschineNode.Nodes.Count > 0)
				{
					string historyEntry = String.Format(CultureInfo.InvariantCulture, "{0}{1}", eventLogHistoryDescription, maschineName);
					if (!config.LogHistory.Contains(historyEntry))
					{
						config.LogHistory.Add(historyEntry);
						Helper.SerializeObjectToXmlFile(config, pathConfig);
					}
				}
			}
		}

		/// <summary>Removes all entries from tree, and then adds it back</summary>
		public void RefreshTreeView()
		{
			List<string> maschineNames = new List<string>();
			// Requires the root node from initTreeView. Machine names are collected without
			// duplicates before the tree is cleared, so repeated machines collapse into one node.
			for (int i = 0; i < this.treeViewEventLog.Nodes[0].Nodes.Count; i++)
			{
				TreeNode node = this.treeViewEventLog.Nodes[0].Nodes[i];
				if (!maschineNames.Contains(node.Text)) maschineNames.Add(node.Text);
			}

			this.treeViewEventLog.Nodes[0].Nodes.Clear();

			for (int i = 0; i < maschineNames.Count; i++)
			{
				// Each machine is rebuilt from fresh log lists. A machine that now fails makes
				// this call throw, and the machines after it are not rebuilt.
				BuildMaschineNodeInTreeView(maschineNames[i]);
			}

			rootNode.Expand();
		}

		/// <summary>Method for loading an individual eventlog</summary>
		/// <param name="maschineName">machine name</param>
		/// <param name="name">display log name</param>
		/// <returns>Eventlog</returns>
		public static EventLog LoadEventLog(string maschineName, string name)
		{
			// Static lookup that returns the first log whose display name matches exactly, or null
			// if none does.
			EventLog[] eventLogs = EventLog.GetEventLogs(maschineName);
			for (int i = 0; i < eventLogs.Length; i++)
			{
				if (eventLogs[i].LogDisplayName == name) return eventLogs[i];
			}
			return null;
		}
		/// <summary>Treeview double click event, shows a Eventlog</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void treeViewEventLog_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				// Only log nodes carry an EventLog tag; root and machine nodes have none and are
				// ignored.
				if (e.Node.Tag != null && e.Node.Tag.GetType() == typeof(EventLog))
				{
					Cursor = Cursors.WaitCursor;
					EventLog eventLog = e.Node.Tag as EventLog;
					// For example, "SRV01 Application". This title is both the window Text and the
					// key used to detect a log that is already open.
					string title = String.Format(CultureInfo.CurrentCulture, "{0} {1}", eventLog.MachineName, eventLog.LogDisplayName);

					// is already open?
					if (!checkEventLogIsAlreadyOpen(title))
					{
						// Event log windows are not added to openLogChildForms, so they are
						// excluded from compare and from the files reopened at start.
						FormChildEventLog childEvent = new FormChildEventLog(this, config, eventLog, viewFont, title);
						childEvent.MdiParent = this;
						childEvent.Show();

						// add to main menu 
						ToolStripMenuItem toolStripMain = new ToolStripMenuItem(childEvent.Text, Properties.Resources.calendar_warning_16x16);
						toolStripDropDownButtonOpenedFiles.DropDownItems.Add(toolStripMain);
						childEvent.ToolStripMenuItemMain = toolStripMain;
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				// Runs on both success and failure, so the wait cursor never stays.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>Check if the eventlog is already open</summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private bool checkEventLogIsAlreadyOpen(string text)
		{
			// search the opened child windows
			for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
			{
				// Searches every MDI child by Text, not only file windows.
				FormBase baseForm = this.MdiChildren[i] as FormBase;
				if (baseForm != null && baseForm.Text == text) return true;
			}
			return false;
		}

		/// <summary>
		/// Each menu handler below clicks its toolbar button so that both run the same code.
		/// </summary>
		private void dateiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonOpen.PerformClick();
		}

		private void historyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonHistory.PerformClick();
		}

		private void notizenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonNotic.PerformClick();
		}

		private void eventlogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonEventLog.PerformClick();
		}

		private void aktivToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonCloseFile.PerformClick();
		}

		private void alleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonCloseAllFiles.PerformClick();
		}

		private void vertikalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonArrangeV.PerformClick();
		}

		private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonArrangeH.PerformClick();
		}

		private void kaskadierendToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonArrangeC.PerformClick();
		}

		private void vergleichToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonCompare.PerformClick();
		}

		private void konfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			toolStripButtonConfig.PerformClick();
		}

		private void hilfeToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			toolStripButtonHelp.PerformClick();
		}

		private void infoToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			toolStripButtonInfo.PerformClick();
		}

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This ends the process at once, so OnClosing never runs and the window state and open
            // files are not saved. The child windows are disposed first: the runtime finalizes
            // what is left at exit in no set order, and Mono's tool strip items then tear down
            // controls that are already gone.
            foreach (Form child in this.MdiChildren)
            {
                child.Dispose();
            }
            Environment.Exit(0);
        }

		/// <summary>Dispose all components</summary>
		/// <param name="disposing">true not disposing</param>
		[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		protected override void Dispose(bool disposing)
		{
			// myDispose clicks "close all", which can write the config before the components are
			// released. The finalizer (disposing false) touches none of them, as they may be gone.
			if (disposing) myDispose();
			if (disposing && (components != null))
			{
				// The components container owns the notify icon, so the icon is released here.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds all controls with design-time texts, which setTextFromLanguageRessource replaces
		/// at start. The menu strip and tree start hidden, drops are allowed, and KeyPreview is on
		/// for the Alt handling.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Designed code")]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNotic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEventLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonOpenedFiles = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCloseFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCloseAllFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonArrangeV = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonArrangeH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonArrangeC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCompare = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelTimeStamp = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStripErrors = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.treeViewEventLog = new System.Windows.Forms.TreeView();
            this.menuStripMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventlogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.noticeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeActiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloaseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertikalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kaskadierendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOptions.SuspendLayout();
            this.statusStripErrors.SuspendLayout();
            this.menuStripMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOptions
            // 
            this.toolStripOptions.BackColor = System.Drawing.Color.Transparent;
            this.toolStripOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.toolStripButtonOpen,
            this.toolStripButtonHistory,
            this.toolStripSeparator4,
            this.toolStripButtonNotic,
            this.toolStripSeparator1,
            this.toolStripButtonEventLog,
            this.toolStripSeparator11,
            this.toolStripDropDownButtonOpenedFiles,
            this.toolStripSeparator2,
            this.toolStripButtonCloseFile,
            this.toolStripButtonCloseAllFiles,
            this.toolStripSeparator8,
            this.toolStripButtonArrangeV,
            this.toolStripButtonArrangeH,
            this.toolStripButtonArrangeC,
            this.toolStripSeparator5,
            this.toolStripButtonCompare,
            this.toolStripSeparator10,
            this.toolStripButtonConfig,
            this.toolStripSeparator3,
            this.toolStripButtonHelp,
            this.toolStripSeparator7,
            this.toolStripButtonInfo,
            this.toolStripSeparator9,
            this.toolStripLabelTimeStamp,
            this.toolStripSeparator12});
            this.toolStripOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripOptions.Location = new System.Drawing.Point(0, 0);
            this.toolStripOptions.Name = "toolStripOptions";
            this.toolStripOptions.Size = new System.Drawing.Size(1008, 31);
            this.toolStripOptions.TabIndex = 44;
            this.toolStripOptions.Text = "Options";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::TraceEye.Library.Properties.Resources.document_new_24x24;
            this.toolStripButtonOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonOpen.Text = "Open File";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonHistory
            // 
            this.toolStripButtonHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHistory.Image = global::TraceEye.Library.Properties.Resources.documents_gear_24x24;
            this.toolStripButtonHistory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHistory.Name = "toolStripButtonHistory";
            this.toolStripButtonHistory.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonHistory.Text = "Open from History";
            this.toolStripButtonHistory.Click += new System.EventHandler(this.toolStripButtonHistory_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonNotic
            // 
            this.toolStripButtonNotic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNotic.Image = global::TraceEye.Library.Properties.Resources.note_add_24x24;
            this.toolStripButtonNotic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonNotic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNotic.Name = "toolStripButtonNotic";
            this.toolStripButtonNotic.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonNotic.Text = "Notice Window";
            this.toolStripButtonNotic.Click += new System.EventHandler(this.toolStripButtonNotice_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonEventLog
            // 
            this.toolStripButtonEventLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEventLog.Image = global::TraceEye.Library.Properties.Resources.calendar_warning_24x24;
            this.toolStripButtonEventLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonEventLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEventLog.Name = "toolStripButtonEventLog";
            this.toolStripButtonEventLog.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonEventLog.Text = "Event Log";
            this.toolStripButtonEventLog.Click += new System.EventHandler(this.toolStripEventLog_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripDropDownButtonOpenedFiles
            // 
            this.toolStripDropDownButtonOpenedFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonOpenedFiles.Image = global::TraceEye.Library.Properties.Resources.copy_24x24;
            this.toolStripDropDownButtonOpenedFiles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButtonOpenedFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonOpenedFiles.Name = "toolStripDropDownButtonOpenedFiles";
            this.toolStripDropDownButtonOpenedFiles.Size = new System.Drawing.Size(37, 28);
            this.toolStripDropDownButtonOpenedFiles.Text = "Opened Files";
            this.toolStripDropDownButtonOpenedFiles.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonOpenedFiles_DropDownItemClicked);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonCloseFile
            // 
            this.toolStripButtonCloseFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCloseFile.Image = global::TraceEye.Library.Properties.Resources.document_single_delete_24x24;
            this.toolStripButtonCloseFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCloseFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCloseFile.Name = "toolStripButtonCloseFile";
            this.toolStripButtonCloseFile.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonCloseFile.Text = "Close File";
            this.toolStripButtonCloseFile.Click += new System.EventHandler(this.toolStripButtonCloseFile_Click);
            // 
            // toolStripButtonCloseAllFiles
            // 
            this.toolStripButtonCloseAllFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCloseAllFiles.Image = global::TraceEye.Library.Properties.Resources.document_multi_delete_24x24;
            this.toolStripButtonCloseAllFiles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCloseAllFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCloseAllFiles.Name = "toolStripButtonCloseAllFiles";
            this.toolStripButtonCloseAllFiles.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonCloseAllFiles.Text = "Close all Files";
            this.toolStripButtonCloseAllFiles.Click += new System.EventHandler(this.toolStripButtonCloseAllFiles_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonArrangeV
            // 
            this.toolStripButtonArrangeV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonArrangeV.Image = global::TraceEye.Library.Properties.Resources.window_split_hor_24x24;
            this.toolStripButtonArrangeV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonArrangeV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonArrangeV.Name = "toolStripButtonArrangeV";
            this.toolStripButtonArrangeV.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonArrangeV.Text = "Arrange Vertical";
            this.toolStripButtonArrangeV.Click += new System.EventHandler(this.toolStripButtonArrangeV_Click);
            // 
            // toolStripButtonArrangeH
            // 
            this.toolStripButtonArrangeH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonArrangeH.Image = global::TraceEye.Library.Properties.Resources.window_split_ver_24x24;
            this.toolStripButtonArrangeH.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonArrangeH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonArrangeH.Name = "toolStripButtonArrangeH";
            this.toolStripButtonArrangeH.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonArrangeH.Text = "Arrange Horizontal";
            this.toolStripButtonArrangeH.Click += new System.EventHandler(this.toolStripButtonArrangeH_Click);
            // 
            // toolStripButtonArrangeC
            // 
            this.toolStripButtonArrangeC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonArrangeC.Image = global::TraceEye.Library.Properties.Resources.windows_24x24;
            this.toolStripButtonArrangeC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonArrangeC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonArrangeC.Name = "toolStripButtonArrangeC";
            this.toolStripButtonArrangeC.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonArrangeC.Text = "Arrange Cascade";
            this.toolStripButtonArrangeC.Click += new System.EventHandler(this.toolStripButtonArrangeC_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonCompare
            // 
            this.toolStripButtonCompare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCompare.Image = global::TraceEye.Library.Properties.Resources.logic_and_24x24;
            this.toolStripButtonCompare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCompare.Name = "toolStripButtonCompare";
            this.toolStripButtonCompare.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonCompare.Text = "Compare";
            this.toolStripButtonCompare.Click += new System.EventHandler(this.toolStripButtonCompare_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonConfig
            // 
            this.toolStripButtonConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConfig.Image = global::TraceEye.Library.Properties.Resources.registry_edit_24x24;
            this.toolStripButtonConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConfig.Name = "toolStripButtonConfig";
            this.toolStripButtonConfig.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonConfig.Text = "Config Other";
            this.toolStripButtonConfig.Click += new System.EventHandler(this.toolStripButtonConfig_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::TraceEye.Library.Properties.Resources.help2_24x24;
            this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonHelp.Text = "Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonInfo
            // 
            this.toolStripButtonInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfo.Image = global::TraceEye.Library.Properties.Resources.information_24x24;
            this.toolStripButtonInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInfo.Name = "toolStripButtonInfo";
            this.toolStripButtonInfo.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonInfo.Click += new System.EventHandler(this.toolStripButtonInfo_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabelTimeStamp
            // 
            this.toolStripLabelTimeStamp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelTimeStamp.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelTimeStamp.Name = "toolStripLabelTimeStamp";
            this.toolStripLabelTimeStamp.Size = new System.Drawing.Size(68, 28);
            this.toolStripLabelTimeStamp.Text = "DateTime";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 31);
            // 
            // statusStripErrors
            // 
            this.statusStripErrors.BackColor = System.Drawing.Color.Transparent;
            this.statusStripErrors.ImageScalingSize = new System.Drawing.Size(8, 8);
            this.statusStripErrors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelError});
            this.statusStripErrors.Location = new System.Drawing.Point(0, 708);
            this.statusStripErrors.Name = "statusStripErrors";
            this.statusStripErrors.Size = new System.Drawing.Size(1008, 22);
            this.statusStripErrors.TabIndex = 46;
            this.statusStripErrors.Text = "statusStripErrors";
            // 
            // toolStripStatusLabelError
            // 
            this.toolStripStatusLabelError.ActiveLinkColor = System.Drawing.Color.Snow;
            this.toolStripStatusLabelError.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelError.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelError.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
            this.toolStripStatusLabelError.Size = new System.Drawing.Size(0, 17);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon";
            this.notifyIcon.Visible = true;
            // 
            // treeViewEventLog
            // 
            this.treeViewEventLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewEventLog.BackColor = System.Drawing.Color.LightSlateGray;
            this.treeViewEventLog.Location = new System.Drawing.Point(0, 34);
            this.treeViewEventLog.Name = "treeViewEventLog";
            this.treeViewEventLog.Size = new System.Drawing.Size(277, 671);
            this.treeViewEventLog.TabIndex = 50;
            this.treeViewEventLog.Visible = false;
            this.treeViewEventLog.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewEventLog_NodeMouseDoubleClick);
            // 
            // menuStripMainMenu
            // 
            this.menuStripMainMenu.AllowMerge = false;
            this.menuStripMainMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.otherToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStripMainMenu.Location = new System.Drawing.Point(0, 0);
            this.menuStripMainMenu.Name = "menuStripMainMenu";
            this.menuStripMainMenu.Size = new System.Drawing.Size(1008, 24);
            this.menuStripMainMenu.TabIndex = 52;
            this.menuStripMainMenu.Text = "menuStrip1";
            this.menuStripMainMenu.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.eventlogToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.fileToolStripMenuItem.Text = "Datei";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.document_new_16x16;
            this.openToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.openToolStripMenuItem.Text = "Öffnen";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.dateiToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.documents_gear_16x16;
            this.historyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.historyToolStripMenuItem.Text = "Historie";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // eventlogToolStripMenuItem
            // 
            this.eventlogToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.calendar_warning_16x16;
            this.eventlogToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventlogToolStripMenuItem.Name = "eventlogToolStripMenuItem";
            this.eventlogToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.eventlogToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.eventlogToolStripMenuItem.Text = "Eventlog";
            this.eventlogToolStripMenuItem.Click += new System.EventHandler(this.eventlogToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.exit_16x16;
            this.exitToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noticeToolStripMenuItem,
            this.closeActiveToolStripMenuItem,
            this.cloaseAllToolStripMenuItem});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(75, 20);
            this.editToolStripMenuItem1.Text = "Bearbeiten";
            // 
            // noticeToolStripMenuItem
            // 
            this.noticeToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.note_16x16;
            this.noticeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.noticeToolStripMenuItem.Name = "noticeToolStripMenuItem";
            this.noticeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.noticeToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.noticeToolStripMenuItem.Text = "Notizen";
            this.noticeToolStripMenuItem.Click += new System.EventHandler(this.notizenToolStripMenuItem_Click);
            // 
            // closeActiveToolStripMenuItem
            // 
            this.closeActiveToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.document_single_delete_16x16;
            this.closeActiveToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeActiveToolStripMenuItem.Name = "closeActiveToolStripMenuItem";
            this.closeActiveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.closeActiveToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.closeActiveToolStripMenuItem.Text = "Aktiv schließen";
            this.closeActiveToolStripMenuItem.Click += new System.EventHandler(this.aktivToolStripMenuItem_Click);
            // 
            // cloaseAllToolStripMenuItem
            // 
            this.cloaseAllToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.document_multi_delete_16x16;
            this.cloaseAllToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cloaseAllToolStripMenuItem.Name = "cloaseAllToolStripMenuItem";
            this.cloaseAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.cloaseAllToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cloaseAllToolStripMenuItem.Text = "Alle schließen";
            this.cloaseAllToolStripMenuItem.Click += new System.EventHandler(this.alleToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vertikalToolStripMenuItem,
            this.horizontalToolStripMenuItem,
            this.kaskadierendToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.viewToolStripMenuItem.Text = "Ansicht";
            // 
            // vertikalToolStripMenuItem
            // 
            this.vertikalToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.window_split_hor_16x16;
            this.vertikalToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.vertikalToolStripMenuItem.Name = "vertikalToolStripMenuItem";
            this.vertikalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.vertikalToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.vertikalToolStripMenuItem.Text = "Vertikal";
            this.vertikalToolStripMenuItem.Click += new System.EventHandler(this.vertikalToolStripMenuItem_Click);
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.window_split_ver_16x16;
            this.horizontalToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // kaskadierendToolStripMenuItem
            // 
            this.kaskadierendToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.windows_16x16;
            this.kaskadierendToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kaskadierendToolStripMenuItem.Name = "kaskadierendToolStripMenuItem";
            this.kaskadierendToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.kaskadierendToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.kaskadierendToolStripMenuItem.Text = "Kaskadierend";
            this.kaskadierendToolStripMenuItem.Click += new System.EventHandler(this.kaskadierendToolStripMenuItem_Click);
            // 
            // otherToolStripMenuItem
            // 
            this.otherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diffToolStripMenuItem,
            this.configToolStripMenuItem1});
            this.otherToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            this.otherToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.otherToolStripMenuItem.Text = "Sonstiges";
            // 
            // diffToolStripMenuItem
            // 
            this.diffToolStripMenuItem.Image = global::TraceEye.Library.Properties.Resources.logic_not_16x16;
            this.diffToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.diffToolStripMenuItem.Name = "diffToolStripMenuItem";
            this.diffToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.diffToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.diffToolStripMenuItem.Text = "Vergleich";
            this.diffToolStripMenuItem.Click += new System.EventHandler(this.vergleichToolStripMenuItem_Click);
            // 
            // configToolStripMenuItem1
            // 
            this.configToolStripMenuItem1.Image = global::TraceEye.Library.Properties.Resources.registry_edit_16x16;
            this.configToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configToolStripMenuItem1.Name = "configToolStripMenuItem1";
            this.configToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.configToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.configToolStripMenuItem1.Text = "Konfiguration";
            this.configToolStripMenuItem1.Click += new System.EventHandler(this.konfigurationToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.infoToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = global::TraceEye.Library.Properties.Resources.help2_16x16;
            this.helpToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            this.helpToolStripMenuItem1.Text = "Hilfe";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.hilfeToolStripMenuItem1_Click);
            // 
            // infoToolStripMenuItem1
            // 
            this.infoToolStripMenuItem1.Image = global::TraceEye.Library.Properties.Resources.information_16x16;
            this.infoToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.infoToolStripMenuItem1.Name = "infoToolStripMenuItem1";
            this.infoToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.infoToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            this.infoToolStripMenuItem1.Text = "Info";
            this.infoToolStripMenuItem1.Click += new System.EventHandler(this.infoToolStripMenuItem1_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.treeViewEventLog);
            this.Controls.Add(this.toolStripOptions);
            this.Controls.Add(this.statusStripErrors);
            this.Controls.Add(this.menuStripMainMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMainMenu;
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TraceEye";
            this.toolStripOptions.ResumeLayout(false);
            this.toolStripOptions.PerformLayout();
            this.statusStripErrors.ResumeLayout(false);
            this.statusStripErrors.PerformLayout();
            this.menuStripMainMenu.ResumeLayout(false);
            this.menuStripMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
