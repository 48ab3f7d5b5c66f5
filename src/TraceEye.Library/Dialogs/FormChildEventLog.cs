/*
 * Shows one Windows event log in a child window. A background thread copies the log's entries into
 * a full list and into one list per entry type, then hands control back to the UI thread to set
 * the count on each filter button and size the virtual list view. The list view builds its rows on
 * demand from the list chosen by the filter buttons through displayAllEntrys and typeSelected.
 * Selecting a row writes its message into the detail box below. Two searches share the
 * SearchEngine: a highlight search that recolours matching rows as they are drawn, and a step
 * search that scans forward from a stored index on its own thread and selects the next hit. While
 * a worker runs, the toolbar buttons are disabled, and user closing and column sorting both test
 * that state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TraceEye.Library.Properties;
using TraceEye.Library.UserControls;
using TraceEye.Library.Util;

namespace TraceEye.Library.Dialogs
{
    #region FormChildEventLog

    /// <summary>
    /// Child window owned by a FormMain, which it leaves again through RemoveChildFromLists when it
    /// closes.
    /// </summary>
    public class FormChildEventLog : FormBase
    {
        /// <summary>
        /// listAll keeps every entry in the order it was read. The five lists below each hold the
        /// entries of one type, so an entry whose type matches none of the five appears only in
        /// listAll.
        /// </summary>
        private readonly List<EventLogEntry> listAll = new List<EventLogEntry>();

        private readonly List<EventLogEntry> listInfo = new List<EventLogEntry>();

        private readonly List<EventLogEntry> listWarn = new List<EventLogEntry>();

        private readonly List<EventLogEntry> listError = new List<EventLogEntry>();

        private readonly List<EventLogEntry> listSuccsess = new List<EventLogEntry>();

        private readonly List<EventLogEntry> listFailure = new List<EventLogEntry>();

        /// <summary>
        /// Keeps SortColumn and Order between header clicks, so a second click on the same column
        /// reverses the order.
        /// </summary>
        private readonly ListViewColumnSorter listViewSorter = new ListViewColumnSorter();

        /// <summary>
        /// Highlights matches in the detail box and holds the step-search state (DoStepSearch,
        /// LastStepSearchValue, LastSearchStepIndex), which the UI thread and the scan thread both
        /// read and write.
        /// </summary>
        private readonly SearchEngine searchengine;

        /// <summary>
        /// When true, typeSelected is ignored. It starts true, so the first fill shows listAll.
        /// </summary>
        private bool displayAllEntrys = true;

        /// <summary>
        /// Defaults to 0, which matches none of the five types. It is only read after doListChange
        /// has set it to one of them.
        /// </summary>
        private EventLogEntryType typeSelected;

        /// <summary>
        /// Set by myDispose and read by the reader thread before it invokes back into the form.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Replaced when Refresh loads the log again. Its Entries collection also serves as the
        /// monitor lock for the fill.
        /// </summary>
        private EventLog eventLog;

        private FormMain owner;

        private Config config;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonFilterInfo;
        private ToolStripButton toolStripButtonFilterWarning;
        private ToolStripButton toolStripButtonFilterError;
        private ToolStripButton toolStripButtonFilterSuccess;
        private ToolStripButton toolStripButtonFilterFailure;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonSearch;
        private ToolStripSeparator toolStripSeparator1;
        private SplitContainer splitContainer1;
        private ListView listViewEventLog;
        private ColumnHeader Line;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelError;
        private RichTextBox richTextBoxLogDetail;
        private ColumnHeader EntryType;
        private ColumnHeader TimeWritten;
        private ColumnHeader Category;
        private ColumnHeader Source;
        private ColumnHeader InstanceId;
        private ColumnHeader Index;
        private ColumnHeader Username;
        private ToolStripButton toolStripButtonFilterSum;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripComboBox toolStripComboBoxTextSearch;
        private ToolStripButton toolStripButtonSearchStep;
        private ToolStripButton toolStripButtonSearchDelete;

        public FormChildEventLog(FormMain owner, Config config, EventLog eventLog, Font viewFont, string text)
            : base(config)
        {
            // Checked before the try block, so a null log throws out of the constructor. Failures
            // later in setup only reach the status label.
            if (eventLog == null)
            {
                throw new ArgumentNullException("eventLog", @"EventLog darf nicht null sein.");
            }

            try
            {
                // Must run first, because every later line uses controls created here.
                this.InitializeComponent();

                this.config = config;
                this.Text = text;
                this.eventLog = eventLog;
                this.owner = owner;

                this.richTextBoxLogDetail.Font = viewFont;
                this.richTextBoxLogDetail.ContextMenuStrip = new UserControlContextMenu(this.owner, this.richTextBoxLogDetail);

                this.initListViewEventLog(viewFont);

                // Relies on config being assigned above. The colour string is parsed with
                // ColorTranslator.FromHtml, which accepts HTML forms such as "#FFFF00" or named
                // colours.
                this.searchengine = new SearchEngine(this.richTextBoxLogDetail, ColorTranslator.FromHtml(this.config.Other.SearchResultColor));

                this.setTextFromLanguageRessource();

                // The buttons start disabled. OnFormClosing and the column-click handler test
                // Refresh's Enabled flag, so until the first read finishes the user can neither
                // close the window nor sort it.
                this.enableButtons(false);

                // The read starts once the window exists, since it invokes into the window when
                // it is done.
                this.Load += delegate { this.startFillEventLogEntryLists(); };
            }
            catch (Exception ex)
            {
                // The form still comes up, with the message shown in its status label.
                this.setMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs when the form is disposed, not from the finalizer; the isDisposed flag is what the
        /// reader thread checks before invoking back into the form.
        /// </summary>
        private void myDispose()
        {
            // Releases the entries. The next line sets the row count to 0, so the view stops
            // asking for rows from the emptied lists.
            this.clearEventLogLists();

            this.listViewEventLog.VirtualListSize = 0;
            this.isDisposed = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", @"FormClosingEventArgs darf nicht null sein.");
            }

            base.OnFormClosing(e);

            // Refresh is disabled while the reader or a step scan is running. During that time a
            // close started by the user is cancelled, while closes for any other reason go ahead.
            // The owner's lists are only updated when the close is not cancelled.
            if (e.CloseReason == CloseReason.UserClosing && this.toolStripButtonRefresh.Enabled == false)
            {
                e.Cancel = true;
                return;
            }

            this.owner.RemoveChildFromLists(this);
        }

        private void initListViewEventLog(Font viewFont)
        {
            // DoubleBuffered is a protected property of ListView, so reflection with NonPublic
            // sets it to reduce flicker when rows redraw.
            PropertyInfo propertyInfo = typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            propertyInfo.SetValue(this.listViewEventLog, true, null);

            this.listViewEventLog.View = View.Details;
            this.listViewEventLog.Tag = "EventLog";

            this.listViewEventLog.Font = viewFont;
            // In virtual mode the view stores no items. VirtualListSize sets the row count, and
            // listView_retreiveVirtualItem builds each row whenever it is needed.
            this.listViewEventLog.VirtualMode = true;
            this.listViewEventLog.RetrieveVirtualItem += this.listView_retreiveVirtualItem;

            this.listViewEventLog.ContextMenuStrip = new UserControlContextMenu(this.owner, this.listViewEventLog);
        }

        /// <summary>
        /// Leaves the list view alone, so callers that clear the lists while rows are shown reset
        /// VirtualListSize themselves.
        /// </summary>
        private void clearEventLogLists()
        {
            this.listAll.Clear();
            this.listWarn.Clear();
            this.listError.Clear();
            this.listSuccsess.Clear();
            this.listInfo.Clear();
            this.listFailure.Clear();
        }

        public override string ToString()
        {
            return this.Text;
        }

        private void formChildEventLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview on the form lets Escape close it from any focused control.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }

        private void setTextFromLanguageRessource()
        {
            this.toolStripButtonFilterInfo.Text = Resources.AA_CHILD_EVENTLOG_INFO;
            this.toolStripButtonFilterSum.Text = Resources.AA_CHILD_EVENTLOG_SUM;
            this.toolStripButtonFilterWarning.Text = Resources.AA_CHILD_EVENTLOG_WARN;
            this.toolStripButtonFilterError.Text = Resources.AA_CHILD_EVENTLOG_ERROR;
            this.toolStripButtonFilterSuccess.Text = Resources.AA_CHILD_EVENTLOG_SUCCSESS;
            this.toolStripButtonFilterFailure.Text = Resources.AA_CHILD_EVENTLOG_FAILURE;
            this.toolStripButtonSearch.Text = Resources.AA_CHILD_EVENTLOG_SEARCH;
            this.toolStripButtonSearchStep.Text = Resources.AA_CHILD_TT_SEARCH2;
            this.toolStripButtonSearchDelete.Text = Resources.AA_CHILD_TT_SEARCH_DELETE;
            this.toolStripButtonRefresh.Text = Resources.AA_CHILD_EVENTLOG_REFRESH;

            // Column 1 is skipped, so it keeps the "Index" text set in InitializeComponent.
            this.listViewEventLog.Columns[0].Text = Resources.AA_CHILD_EVENTLOG_CO_0;
            this.listViewEventLog.Columns[2].Text = Resources.AA_CHILD_EVENTLOG_CO_2;
            this.listViewEventLog.Columns[3].Text = Resources.AA_CHILD_EVENTLOG_CO_3;
            this.listViewEventLog.Columns[4].Text = Resources.AA_CHILD_EVENTLOG_CO_4;
            this.listViewEventLog.Columns[5].Text = Resources.AA_CHILD_EVENTLOG_CO_5;
            this.listViewEventLog.Columns[6].Text = Resources.AA_CHILD_EVENTLOG_CO_6;
            this.listViewEventLog.Columns[7].Text = Resources.AA_CHILD_EVENTLOG_CO_7;
        }

        /// <summary>
        /// Called from Load and from Refresh. The status label shows the reading message until
        /// doActionAfterFillEventLogEntryLists replaces it.
        /// </summary>
        private void startFillEventLogEntryLists()
        {
            this.setMessage(Resources.AA_CHILD_EVENTLOG_DO_READ);

            var thread = new Thread(this.fillEventLogEntryLists);
            // IsBackground means an unfinished read does not keep the process alive after the main
            // window closes.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs on the reader thread. The UI stays untouched until the final Invoke; on a refresh
        /// the row count was already set to 0 beforehand.
        /// </summary>
        private void fillEventLogEntryLists()
        {
            this.clearEventLogLists();

            // Holding the Entries collection as a monitor lets only one fill pass at a time read
            // the same EventLog object.
            object eventLogLock = this.eventLog.Entries;
            Monitor.Enter(eventLogLock);
            try
            {
                // Each entry goes into listAll and into at most one type list, chosen by the chain
                // below.
                for (int i = 0; i < this.eventLog.Entries.Count; i++)
                {
                    var entry = this.eventLog.Entries[i];

                    this.listAll.Add(entry);

                    if (entry.EntryType == EventLogEntryType.Information)
                    {
                        this.listInfo.Add(entry);
                    }
                    else if (entry.EntryType == EventLogEntryType.Warning)
                    {
                        this.listWarn.Add(entry);
                    }
                    else if (entry.EntryType == EventLogEntryType.Error)
                    {
                        this.listError.Add(entry);
                    }
                    else if (entry.EntryType == EventLogEntryType.SuccessAudit)
                    {
                        this.listSuccsess.Add(entry);
                    }
                    else if (entry.EntryType == EventLogEntryType.FailureAudit)
                    {
                        this.listFailure.Add(entry);
                    }
                }

                // A form disposed during the read must not be invoked; the lists are emptied
                // instead so the entries are not kept alive by this instance. A form disposed
                // after the check refuses the Invoke, and its lists are emptied the same way.
                if (!this.isDisposed)
                {
                    try
                    {
                        // Invoke is synchronous, so the lock is still held until the UI thread has
                        // set the counts and the row count.
                        this.Invoke(new MethodInvoker(this.doActionAfterFillEventLogEntryLists));
                    }
                    catch (InvalidOperationException)
                    {
                        this.clearEventLogLists();
                    }
                }
                else
                {
                    this.clearEventLogLists();
                }
            }
            finally
            {
                Monitor.Exit(eventLogLock);
            }
        }

        /// <summary>
        /// Returns the list object itself, not a copy. Sorting, row building, selection and the
        /// step scan all act on the live list. The result is null only when displayAllEntrys is
        /// false and typeSelected matches none of the five types.
        /// </summary>
        private List<EventLogEntry> getCurrentEntryList()
        {
            List<EventLogEntry> list = null;

            if (this.displayAllEntrys)
            {
                list = this.listAll;
            }
            else if (this.typeSelected == EventLogEntryType.Information)
            {
                list = this.listInfo;
            }
            else if (this.typeSelected == EventLogEntryType.Warning)
            {
                list = this.listWarn;
            }
            else if (this.typeSelected == EventLogEntryType.Error)
            {
                list = this.listError;
            }
            else if (this.typeSelected == EventLogEntryType.SuccessAudit)
            {
                list = this.listSuccsess;
            }
            else if (this.typeSelected == EventLogEntryType.FailureAudit)
            {
                list = this.listFailure;
            }

            return list;
        }

        /// <summary>
        /// Runs on the UI thread through the reader's Invoke. Each button shows its list's count
        /// before the resource text; for example, 12 information entries give "12 " followed by
        /// AA_CHILD_EVENTLOG_INFO.
        /// </summary>
        private void doActionAfterFillEventLogEntryLists()
        {
            this.toolStripButtonFilterInfo.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listInfo.Count, Resources.AA_CHILD_EVENTLOG_INFO);
            this.toolStripButtonFilterWarning.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listWarn.Count, Resources.AA_CHILD_EVENTLOG_WARN);
            this.toolStripButtonFilterError.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listError.Count, Resources.AA_CHILD_EVENTLOG_ERROR);
            this.toolStripButtonFilterSuccess.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listSuccsess.Count, Resources.AA_CHILD_EVENTLOG_SUCCSESS);
            this.toolStripButtonFilterFailure.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listFailure.Count, Resources.AA_CHILD_EVENTLOG_FAILURE);
            this.toolStripButtonFilterSum.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.listAll.Count, Resources.AA_CHILD_EVENTLOG_SUM);

            // Sizes the view from whichever filter is active, so a refresh keeps the filter the
            // user chose.
            this.updateEntryView();

            this.setMessage(Resources.AA_CHILD_EVENTLOG_DO_READ_FINISH);

            // Enabling Refresh again also unlocks user closing and column sorting.
            this.enableButtons(true);
        }

        /// <summary>
        /// Resetting VirtualListSize makes the view request its rows again from the current list
        /// and scrolls the last row into view.
        /// </summary>
        private void updateEntryView()
        {
            try
            {
                var list = this.getCurrentEntryList();

                this.listViewEventLog.VirtualListSize = list.Count;

                if (this.listViewEventLog.Items.Count > 0)
                {
                    this.listViewEventLog.Items[this.listViewEventLog.Items.Count - 1].EnsureVisible();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The list view calls this for each row it draws. e.ItemIndex is the row's position in the
        /// current list, and that position becomes the line number in column 0, not the log's own
        /// Index.
        /// </summary>
        private void listView_retreiveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                var list = this.getCurrentEntryList();
                if (e.ItemIndex >= 0 && e.ItemIndex <= list.Count)
                {
                    var entry = list[e.ItemIndex];

                    e.Item = createListViewItem(entry, e.ItemIndex);

                    // While a highlight search is active, each row is tested against the combo box
                    // pattern as it is drawn, so rows scrolled into view later are coloured too.
                    if (this.searchengine.IsSearching)
                    {
                        this.setListViewItemBackColor(e.Item, entry.Message, this.toolStripComboBoxTextSearch.Text);
                    }
                    else
                    {
                        e.Item.BackColor = Color.AntiqueWhite;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds ten cells: line number, Index, InstanceId, Category, TimeWritten, EntryType,
        /// UserName, Source, Message and MachineName. Only the first eight have columns, so the
        /// last two are carried on the item but not shown.
        /// </summary>
        private static ListViewItem createListViewItem(EventLogEntry entry, long lineNumber)
        {
            var item = new ListViewItem();
            // Lets each cell keep its own colours, which the time cell and the type cell below
            // depend on.
            item.UseItemStyleForSubItems = false;
            item.SubItems[0].Text = lineNumber.ToString(CultureInfo.CurrentCulture);
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.Index.ToString(CultureInfo.InvariantCulture)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.InstanceId.ToString(CultureInfo.InvariantCulture)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.Category));
            // Uses a fixed day.month.year hours:minutes:seconds pattern whatever the culture, with
            // the culture only supplying the separators.
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.TimeWritten.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.EntryType.ToString()));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.UserName));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.Source));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.Message));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, entry.MachineName));

            // SubItems[4] is the TimeWritten cell.
            item.SubItems[4].ForeColor = Color.Maroon;

            // SubItems[5] is the EntryType cell, coloured by type. Other types keep the default
            // colour.
            if (entry.EntryType == EventLogEntryType.Information)
            {
                item.SubItems[5].BackColor = Color.LightSteelBlue;
            }
            else if (entry.EntryType == EventLogEntryType.Warning)
            {
                item.SubItems[5].BackColor = Color.Yellow;
            }
            else if (entry.EntryType == EventLogEntryType.Error)
            {
                item.SubItems[5].BackColor = Color.Firebrick;
            }
            else if (entry.EntryType == EventLogEntryType.SuccessAudit)
            {
                item.SubItems[5].BackColor = Color.Orange;
            }
            else if (entry.EntryType == EventLogEntryType.FailureAudit)
            {
                item.SubItems[5].BackColor = Color.YellowGreen;
            }

            return item;
        }

        /// <summary>
        /// Reloads the same log by machine name and display name, and reads it again on a new
        /// reader thread.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            // An active search or step search is ended first, and a step search is given time to
            // see the flag before the lists it scans are cleared.
            if (this.searchengine.DoStepSearch || this.searchengine.IsSearching)
            {
                this.toolStripButtonSearchDelete.PerformClick();
                Thread.Sleep(250);
            }

            // When LoadEventLog returns null, nothing is cleared and the current entries stay in
            // view.
            var reloadedLog = FormMain.LoadEventLog(this.eventLog.MachineName, this.eventLog.LogDisplayName);

            if (reloadedLog != null)
            {
                this.clearEventLogLists();
                this.richTextBoxLogDetail.Clear();
                // Set to 0 before the new read, so the view asks for no rows while the lists are
                // empty and being refilled.
                this.listViewEventLog.VirtualListSize = 0;

                this.enableButtons(false);

                this.toolStripComboBoxTextSearch.Text = string.Empty;
                // From here on, the fill locks on the new log's Entries collection.
                this.eventLog = reloadedLog;
                this.startFillEventLogEntryLists();
            }
        }

        /// <summary>
        /// Shows listAll. typeSelected keeps its old value but is ignored while displayAllEntrys is
        /// true.
        /// </summary>
        private void toolStripButtonFilterSum_Click(object sender, EventArgs e)
        {
            this.setActiveColor((ToolStripButton)sender);

            // The detail box is cleared because the text it shows came from a row position in the
            // previous list.
            this.richTextBoxLogDetail.Clear();
            this.displayAllEntrys = true;
            this.updateEntryView();
        }

        private void toolStripButtonFilterInfo_Click(object sender, EventArgs e)
        {
            this.doListChange(EventLogEntryType.Information, (ToolStripButton)sender);
        }

        private void toolStripButtonFilterWarning_Click(object sender, EventArgs e)
        {
            this.doListChange(EventLogEntryType.Warning, (ToolStripButton)sender);
        }

        private void toolStripButtonFilterError_Click(object sender, EventArgs e)
        {
            this.doListChange(EventLogEntryType.Error, (ToolStripButton)sender);
        }

        private void toolStripButtonFilterSuccess_Click(object sender, EventArgs e)
        {
            this.doListChange(EventLogEntryType.SuccessAudit, (ToolStripButton)sender);
        }

        private void toolStripButtonFilterFailure_Click(object sender, EventArgs e)
        {
            this.doListChange(EventLogEntryType.FailureAudit, (ToolStripButton)sender);
        }

        /// <summary>
        /// Shared by the five type buttons: marks the button active, clears the detail box,
        /// switches to the chosen list and resizes the view.
        /// </summary>
        private void doListChange(EventLogEntryType newType, ToolStripButton button)
        {
            this.setActiveColor(button);

            this.richTextBoxLogDetail.Clear();
            this.displayAllEntrys = false;
            this.typeSelected = newType;
            this.updateEntryView();
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            // Old highlights are removed and rows are redrawn with IsSearching false, so every row
            // first returns to its plain colours.
            this.searchengine.ClearHighlightedText();

            this.searchengine.IsSearching = false;
            this.richTextBoxLogDetail.Clear();
            this.toolStripStatusLabelError.Text = string.Empty;
            this.listViewEventLog.Refresh();

            // The pattern is checked and stored as typed, as matching (with IgnoreCase) uses
            // it; upper-casing it would turn escapes such as \d into \D.
            string text = this.toolStripComboBoxTextSearch.Text;

            // An invalid pattern leaves IsSearching false, so no row is highlighted and only the
            // error with a timestamp appears.
            if (Helper.CheckRegExIsValid(text))
            {
                // Each distinct pattern is stored once in the drop-down and in the autocomplete
                // source.
                if (!this.toolStripComboBoxTextSearch.Items.Contains(text))
                {
                    this.toolStripComboBoxTextSearch.Items.Add(text);
                    this.toolStripComboBoxTextSearch.AutoCompleteCustomSource.Add(text);
                }

                this.toolStripStatusLabelError.Text = String.Empty;
                this.searchengine.IsSearching = true;
                // The second redraw runs with IsSearching true, so every visible row is tested
                // against the pattern.
                this.listViewEventLog.Refresh();
            }
            else
            {
                this.toolStripStatusLabelError.Text = string.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), @"RegEx invalid.");
            }
        }

        /// <summary>
        /// Finds the next row, from LastSearchStepIndex on, whose message matches the pattern, then
        /// selects it and highlights the matches in the detail box.
        /// </summary>
        private void toolStripButtonSearchStep_Click(object sender, EventArgs e)
        {
            this.listViewEventLog.SelectedIndices.Clear();
            string text = this.toolStripComboBoxTextSearch.Text;

            // Empty text acts like clicking Delete and ends any search.
            if (string.IsNullOrEmpty(text))
            {
                this.toolStripButtonSearchDelete.PerformClick();
                return;
            }

            if (Helper.CheckRegExIsValid(text))
            {
                // A scan still running that sees DoStepSearch false resets LastSearchStepIndex to
                // 0 and stops. The 100 ms pause gives it time to do so before the flag is set
                // again.
                this.searchengine.DoStepSearch = false;
                Thread.Sleep(100);

                this.searchengine.DoStepSearch = true;

                // A new pattern restarts the scan at row 0, while the same pattern resumes after
                // the last hit. For example, a hit at row 7 stores 8, so the next step starts at
                // row 8.
                if (this.searchengine.LastStepSearchValue != text)
                {
                    this.searchengine.LastStepSearchValue = text;
                    this.searchengine.LastSearchStepIndex = 0;

                    if (!this.toolStripComboBoxTextSearch.Items.Contains(text))
                    {
                        this.toolStripComboBoxTextSearch.Items.Add(text);
                        this.toolStripComboBoxTextSearch.AutoCompleteCustomSource.Add(text);
                    }
                }

                // Disables Step, Refresh and the filter buttons while the scan runs. Search and
                // Delete stay usable, so Delete can stop it.
                this.enableButtonsForSearch(false);
                this.toolStripStatusLabelError.Text = string.Format(CultureInfo.CurrentCulture, "Die Suche beginnt bei Zeile: {0}", this.searchengine.LastSearchStepIndex);
                // The scan runs on a plain thread so long lists do not block the UI; buttons stay
                // disabled until markStepSearchResult, displayWarnMessage or Delete re-enables
                // them.
                new Thread(this.searchNextStepValue).Start();
            }
            else
            {
                this.toolStripStatusLabelError.Text = string.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), @"RegEx invalid.");
            }
        }

        /// <summary>
        /// Runs on the scan thread and reads the current list without taking any lock.
        /// </summary>
        private void searchNextStepValue()
        {
            var list = this.getCurrentEntryList();

            if (list != null)
            {
                // Every row that does not match advances LastSearchStepIndex by one, so the index
                // always points just past the last row checked.
                for (int i = this.searchengine.LastSearchStepIndex; i < list.Count; i++)
                {
                    if (this.searchengine.DoStepSearch)
                    {
                        if (Regex.IsMatch(list[i].Message, this.searchengine.LastStepSearchValue, RegexOptions.IgnoreCase))
                        {
                            // markStepSearchResult goes through a synchronous Invoke. The row's
                            // selection has therefore already written the message into the detail
                            // box before the matches below are highlighted in it.
                            this.markStepSearchResult(i);
                            MatchCollection matchCollection = Regex.Matches(list[i].Message, this.searchengine.LastStepSearchValue, RegexOptions.IgnoreCase);
                            for (int j = 0; j < matchCollection.Count; j++)
                            {
                                this.searchengine.SearchInDetails(matchCollection[j].Value);
                            }

                            // A hit, even on the last row, is no wrap, so the check below is
                            // skipped.
                            this.searchengine.LastSearchStepIndex = i + 1;
                            return;
                        }

                        this.searchengine.LastSearchStepIndex = i + 1;
                    }
                    else
                    {
                        this.searchengine.LastSearchStepIndex = 0;
                        break;
                    }
                }

                // The index reaches Count only when the scan ran off the end without a hit. For
                // example, with 50 rows and no match from row 40 on, it ends at 50, is reset to 0,
                // and the user is told the search starts again from the top. An empty list gives 0
                // == 0 and also shows the notice.
                if (this.searchengine.LastSearchStepIndex == list.Count)
                {
                    this.searchengine.LastSearchStepIndex = 0;
                    this.displayWarnMessage();
                }
            }
        }

        /// <summary>
        /// Re-enables the buttons the step search disabled, then shows a modal notice. Called from
        /// the scan thread, the Invoke blocks that thread until the box is closed.
        /// </summary>
        private void displayWarnMessage()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.displayWarnMessage));
                return;
            }

            this.enableButtonsForSearch(true);
            MessageBox.Show(this, @"Die Suche beginnt wieder von vorne.", @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private delegate void SetStepSearchResultCallBack(int index);

        /// <summary>
        /// index is the hit's position in the current list, which is also its row in the virtual
        /// view.
        /// </summary>
        private void markStepSearchResult(int index)
        {
            if (this.listViewEventLog.InvokeRequired)
            {
                this.listViewEventLog.Invoke(new SetStepSearchResultCallBack(this.markStepSearchResult), new object[] { index });
                return;
            }

            // At this point LastSearchStepIndex still equals the hit row, because the scan only
            // sets it to i + 1 after this synchronous call returns.
            this.toolStripStatusLabelError.Text = string.Format(CultureInfo.CurrentCulture, "Suchtreffer bei Zeile: {0}", this.searchengine.LastSearchStepIndex);

            this.enableButtonsForSearch(true);
            // Selecting the row raises ItemSelectionChanged, which writes the message into the
            // detail box.
            this.listViewEventLog.Items[index].Selected = true;
            this.listViewEventLog.EnsureVisible(index);
            this.listViewEventLog.Focus();
        }

        /// <summary>
        /// Ends both kinds of search: it resets the step-search state, removes highlights and
        /// redraws the rows in their plain colours.
        /// </summary>
        private void toolStripButtonSearchDelete_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabelError.Text = "Die Suche wurde beendet.";

            // A step search ended here stops without re-enabling what it disabled, so all of it
            // is enabled again here.
            this.enableButtonsForSearch(true);
            // Clearing the text also means an active highlight search would match against an empty
            // pattern, which is why IsSearching is turned off below.
            this.toolStripComboBoxTextSearch.Text = string.Empty;
            this.listViewEventLog.SelectedIndices.Clear();

            this.searchengine.LastSearchStepIndex = 0;
            this.searchengine.DoStepSearch = false;
            this.searchengine.LastStepSearchValue = string.Empty;

            this.toolStripStatusLabelError.Text = string.Empty;
            this.searchengine.ClearHighlightedText();
            this.searchengine.IsSearching = false;
            this.toolStripStatusLabelError.Text = string.Empty;
            this.listViewEventLog.Refresh();
        }

        /// <summary>
        /// Enter in the search box runs the highlight search.
        /// </summary>
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.toolStripButtonSearch.PerformClick();
            }
        }

        /// <summary>
        /// F3 in the list view runs the next step search.
        /// </summary>
        private void listViewEventLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                this.toolStripButtonSearchStep.PerformClick();
            }
        }

        /// <summary>
        /// Called while a row is drawn during a highlight search. A match colours cells 0 to 4, 6
        /// and 7, and leaves the EntryType cell (5) in its type colour. Each matching row drawn
        /// also writes a timestamped note to the status label.
        /// </summary>
        private void setListViewItemBackColor(ListViewItem item, string message, string searchText)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", @"Item darf nicht null sein.");
            }

            if (searchText == null)
            {
                throw new ArgumentNullException("searchText", @"SearchText darf nicht null sein.");
            }

            if (message == null)
            {
                throw new ArgumentNullException("message", @"Message darf nicht null sein.");
            }

            // searchText is used as a regular expression, matched without regard to case.
            if (Regex.IsMatch(message, searchText, RegexOptions.IgnoreCase))
            {
                item.SubItems[0].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[1].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[2].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[3].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[4].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[6].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[7].BackColor = this.searchengine.SearchResultColor;

                this.toolStripStatusLabelError.Text = string.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), Resources.AA_CHILD_SEARCH_I);
            }
            else
            {
                item.BackColor = Color.AntiqueWhite;
            }
        }

        private delegate void SetErrorMessageCallBack(string message);

        /// <summary>
        /// Writes the message to the status label with a day.month.year time prefix.
        /// </summary>
        private void setMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetErrorMessageCallBack(this.setMessage), new object[] { message });
            }

            message = string.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), message);
            this.toolStripStatusLabelError.Text = message;
        }

        /// <summary>
        /// The line number in column 0 is the row's position in the current list. It is parsed back
        /// and used to fetch the full message, which has no column of its own.
        /// </summary>
        private void listViewEventLog_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                this.richTextBoxLogDetail.Clear();

                int index = Convert.ToInt32(e.Item.SubItems[0].Text, CultureInfo.InvariantCulture);

                string message = this.getCurrentEntryList()[index].Message;

                // {1}{1} puts two line breaks after the message.
                string detailText = string.Format(CultureInfo.CurrentCulture, "{0} {1}{1}", message, Environment.NewLine);

                Helper.AppendColoredText(this.richTextBoxLogDetail, Color.Maroon, e.Item.SubItems[0].Text);
                this.richTextBoxLogDetail.AppendText(Environment.NewLine);
                this.richTextBoxLogDetail.AppendText(Environment.NewLine);

                Helper.AppendColoredText(this.richTextBoxLogDetail, Color.Black, detailText);

                // Match highlights are applied in the detail box only when a highlight search is
                // active and the selected row carries the search result colour.
                if (this.searchengine.IsSearching && e.Item.BackColor == this.searchengine.SearchResultColor)
                {
                    MatchCollection matchCollection = Regex.Matches(message, this.toolStripComboBoxTextSearch.Text, RegexOptions.IgnoreCase);

                    for (int i = 0; i < matchCollection.Count; i++)
                    {
                        this.searchengine.SearchInDetails(matchCollection[i].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                this.setErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same timestamped status output as setMessage, used for errors raised while showing a
        /// selected entry.
        /// </summary>
        private void setErrorMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetErrorMessageCallBack(this.setErrorMessage), new object[] { message });
            }

            message = string.Format(CultureInfo.CurrentCulture, "{0} {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture), message);
            this.toolStripStatusLabelError.Text = message;
        }

        /// <summary>
        /// Switches all ten toolbar buttons together. It is used to lock the toolbar during a read
        /// and unlock it afterwards.
        /// </summary>
        private void enableButtons(bool enable)
        {
            this.toolStripButtonRefresh.Enabled = enable;
            this.toolStripButtonFilterInfo.Enabled = enable;
            this.toolStripButtonFilterError.Enabled = enable;
            this.toolStripButtonFilterWarning.Enabled = enable;
            this.toolStripButtonFilterFailure.Enabled = enable;
            this.toolStripButtonFilterSuccess.Enabled = enable;
            this.toolStripButtonFilterSum.Enabled = enable;
            this.toolStripButtonSearch.Enabled = enable;
            this.toolStripButtonSearchStep.Enabled = enable;
            this.toolStripButtonSearchDelete.Enabled = enable;
        }

        /// <summary>
        /// Covers eight buttons, leaving Search and Delete enabled so a running step scan can be
        /// stopped.
        /// </summary>
        private void enableButtonsForSearch(bool enable)
        {
            this.toolStripButtonSearchStep.Enabled = enable;
            this.toolStripButtonRefresh.Enabled = enable;
            this.toolStripButtonFilterInfo.Enabled = enable;
            this.toolStripButtonFilterError.Enabled = enable;
            this.toolStripButtonFilterWarning.Enabled = enable;
            this.toolStripButtonFilterFailure.Enabled = enable;
            this.toolStripButtonFilterSuccess.Enabled = enable;
            this.toolStripButtonFilterSum.Enabled = enable;
        }

        /// <summary>
        /// Resets all six filter buttons to the control colour, then marks the chosen one silver so
        /// exactly one filter looks active.
        /// </summary>
        private void setActiveColor(ToolStripButton active)
        {
            this.toolStripButtonFilterInfo.BackColor = SystemColors.Control;
            this.toolStripButtonFilterError.BackColor = SystemColors.Control;
            this.toolStripButtonFilterWarning.BackColor = SystemColors.Control;
            this.toolStripButtonFilterFailure.BackColor = SystemColors.Control;
            this.toolStripButtonFilterSuccess.BackColor = SystemColors.Control;
            this.toolStripButtonFilterSum.BackColor = SystemColors.Control;

            active.BackColor = Color.Silver;
        }

        /// <summary>
        /// Reached through the Ctrl+F shortcut set on the hidden menu item, and moves focus to the
        /// search box.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripComboBoxTextSearch.Focus();
        }

        /// <summary>
        /// Sorts the current list in place by the clicked column, using listViewSorter as the
        /// comparer.
        /// </summary>
        private void listViewEventLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // While Refresh is disabled a worker thread is still filling or scanning the lists,
            // so they are neither sorted nor resized until it is done.
            if (this.toolStripButtonRefresh.Enabled == false)
            {
                return;
            }

            // Clicking the same column flips the order; a different column starts ascending.
            if (e.Column == this.listViewSorter.SortColumn)
            {
                if (this.listViewSorter.Order == SortOrder.Ascending)
                {
                    this.listViewSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.listViewSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                this.listViewSorter.SortColumn = e.Column;
                this.listViewSorter.Order = SortOrder.Ascending;
            }

            // The view is emptied and repainted before sorting, so no row is built from the list
            // while it is being reordered.
            this.listViewEventLog.VirtualListSize = 0;
            this.listViewEventLog.Update();

            var list = this.getCurrentEntryList();
            // Only the current list is reordered; the other lists keep their order. The line
            // numbers in column 0 follow the new positions.
            list.Sort(this.listViewSorter);

            this.listViewEventLog.VirtualListSize = list.Count;
            this.listViewEventLog.Update();
        }

        /// <summary>
        /// myDispose runs only on explicit disposal. It marks the form disposed for the reader
        /// thread and empties the lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.myDispose();
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar on top, then a horizontal split with the list view above and
        /// the detail box and status strip below. It also wires the event handlers used above and
        /// sets KeyPreview for the Escape handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChildEventLog));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonRefresh = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonFilterSum = new ToolStripButton();
            this.toolStripButtonFilterInfo = new ToolStripButton();
            this.toolStripButtonFilterWarning = new ToolStripButton();
            this.toolStripButtonFilterError = new ToolStripButton();
            this.toolStripButtonFilterSuccess = new ToolStripButton();
            this.toolStripButtonFilterFailure = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripComboBoxTextSearch = new ToolStripComboBox();
            this.toolStripButtonSearch = new ToolStripButton();
            this.toolStripButtonSearchStep = new ToolStripButton();
            this.toolStripButtonSearchDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.splitContainer1 = new SplitContainer();
            this.listViewEventLog = new ListView();
            this.Line = new ColumnHeader();
            this.Index = new ColumnHeader();
            this.InstanceId = new ColumnHeader();
            this.Category = new ColumnHeader();
            this.TimeWritten = new ColumnHeader();
            this.EntryType = new ColumnHeader();
            this.Username = new ColumnHeader();
            this.Source = new ColumnHeader();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabelError = new ToolStripStatusLabel();
            this.richTextBoxLogDetail = new RichTextBox();
            this.menuStrip1 = new MenuStrip();
            this.searchToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.toolStripButtonFilterSum,
            this.toolStripButtonFilterInfo,
            this.toolStripButtonFilterWarning,
            this.toolStripButtonFilterError,
            this.toolStripButtonFilterSuccess,
            this.toolStripButtonFilterFailure,
            this.toolStripSeparator3,
            this.toolStripComboBoxTextSearch,
            this.toolStripButtonSearch,
            this.toolStripButtonSearchStep,
            this.toolStripButtonSearchDelete,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1227, 31);
            this.toolStrip1.TabIndex = 44;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = Resources.nav_refresh_green_24x24;
            this.toolStripButtonRefresh.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new Size(28, 28);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += this.toolStripButtonRefresh_Click;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // toolStripButtonFilterSum
            // 
            this.toolStripButtonFilterSum.Image = Resources.text_sum_24x24;
            this.toolStripButtonFilterSum.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripButtonFilterSum.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterSum.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterSum.Name = "toolStripButtonFilterSum";
            this.toolStripButtonFilterSum.Size = new Size(85, 28);
            this.toolStripButtonFilterSum.Text = "0 Summe";
            this.toolStripButtonFilterSum.Click += this.toolStripButtonFilterSum_Click;
            // 
            // toolStripButtonFilterInfo
            // 
            this.toolStripButtonFilterInfo.Image = Resources.information_24x24;
            this.toolStripButtonFilterInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripButtonFilterInfo.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterInfo.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterInfo.Name = "toolStripButtonFilterInfo";
            this.toolStripButtonFilterInfo.Size = new Size(107, 28);
            this.toolStripButtonFilterInfo.Text = "0 Information";
            this.toolStripButtonFilterInfo.ToolTipText = "0 Information";
            this.toolStripButtonFilterInfo.Click += this.toolStripButtonFilterInfo_Click;
            // 
            // toolStripButtonFilterWarning
            // 
            this.toolStripButtonFilterWarning.Image = Resources.sign_warning_24x24;
            this.toolStripButtonFilterWarning.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripButtonFilterWarning.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterWarning.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterWarning.Name = "toolStripButtonFilterWarning";
            this.toolStripButtonFilterWarning.Size = new Size(89, 28);
            this.toolStripButtonFilterWarning.Text = "0 Warning";
            this.toolStripButtonFilterWarning.Click += this.toolStripButtonFilterWarning_Click;
            // 
            // toolStripButtonFilterError
            // 
            this.toolStripButtonFilterError.Image = Resources.delete_24x24;
            this.toolStripButtonFilterError.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripButtonFilterError.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterError.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterError.Name = "toolStripButtonFilterError";
            this.toolStripButtonFilterError.Size = new Size(69, 28);
            this.toolStripButtonFilterError.Text = "0 Error";
            this.toolStripButtonFilterError.Click += this.toolStripButtonFilterError_Click;
            // 
            // toolStripButtonFilterSuccess
            // 
            this.toolStripButtonFilterSuccess.Image = Resources.key_24x24;
            this.toolStripButtonFilterSuccess.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripButtonFilterSuccess.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterSuccess.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterSuccess.Name = "toolStripButtonFilterSuccess";
            this.toolStripButtonFilterSuccess.Size = new Size(117, 28);
            this.toolStripButtonFilterSuccess.Text = "0 Success Audit";
            this.toolStripButtonFilterSuccess.Click += this.toolStripButtonFilterSuccess_Click;
            // 
            // toolStripButtonFilterFailure
            // 
            this.toolStripButtonFilterFailure.Image = Resources.lock_24x24;
            this.toolStripButtonFilterFailure.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFilterFailure.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFilterFailure.Name = "toolStripButtonFilterFailure";
            this.toolStripButtonFilterFailure.Size = new Size(111, 28);
            this.toolStripButtonFilterFailure.Text = "0 Failure Audit";
            this.toolStripButtonFilterFailure.Click += this.toolStripButtonFilterFailure_Click;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 31);
            // 
            // toolStripComboBoxTextSearch
            // 
            this.toolStripComboBoxTextSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBoxTextSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.toolStripComboBoxTextSearch.BackColor = Color.NavajoWhite;
            this.toolStripComboBoxTextSearch.MaxDropDownItems = 100;
            this.toolStripComboBoxTextSearch.Name = "toolStripComboBoxTextSearch";
            this.toolStripComboBoxTextSearch.Size = new Size(200, 31);
            this.toolStripComboBoxTextSearch.KeyDown += this.textBoxSearchText_KeyDown;
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = Resources.find_text_24x24;
            this.toolStripButtonSearch.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonSearch.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new Size(28, 28);
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += this.toolStripButtonSearch_Click;
            // 
            // toolStripButtonSearchStep
            // 
            this.toolStripButtonSearchStep.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchStep.Image = Resources.find_next_24x24;
            this.toolStripButtonSearchStep.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonSearchStep.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSearchStep.Name = "toolStripButtonSearchStep";
            this.toolStripButtonSearchStep.Size = new Size(28, 28);
            this.toolStripButtonSearchStep.Text = "toolStripButton1";
            this.toolStripButtonSearchStep.Click += this.toolStripButtonSearchStep_Click;
            // 
            // toolStripButtonSearchDelete
            // 
            this.toolStripButtonSearchDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchDelete.Image = Resources.find_delete_24x24;
            this.toolStripButtonSearchDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonSearchDelete.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSearchDelete.Name = "toolStripButtonSearchDelete";
            this.toolStripButtonSearchDelete.Size = new Size(28, 28);
            this.toolStripButtonSearchDelete.Text = "toolStripButton2";
            this.toolStripButtonSearchDelete.Click += this.toolStripButtonSearchDelete_Click;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 31);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewEventLog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBoxLogDetail);
            this.splitContainer1.Size = new Size(1227, 480);
            this.splitContainer1.SplitterDistance = 376;
            this.splitContainer1.TabIndex = 46;
            // 
            // listViewEventLog
            // 
            this.listViewEventLog.BackColor = Color.AntiqueWhite;
            this.listViewEventLog.Columns.AddRange(new ColumnHeader[] {
            this.Line,
            this.Index,
            this.InstanceId,
            this.Category,
            this.TimeWritten,
            this.EntryType,
            this.Username,
            this.Source});
            this.listViewEventLog.Dock = DockStyle.Fill;
            this.listViewEventLog.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewEventLog.FullRowSelect = true;
            this.listViewEventLog.GridLines = true;
            this.listViewEventLog.Location = new Point(0, 0);
            this.listViewEventLog.Name = "listViewEventLog";
            this.listViewEventLog.Size = new Size(1227, 376);
            this.listViewEventLog.TabIndex = 42;
            this.listViewEventLog.UseCompatibleStateImageBehavior = false;
            this.listViewEventLog.View = View.Details;
            this.listViewEventLog.ColumnClick += this.listViewEventLog_ColumnClick;
            this.listViewEventLog.ItemSelectionChanged += this.listViewEventLog_ItemSelectionChanged;
            this.listViewEventLog.KeyDown += this.listViewEventLog_KeyDown;
            // 
            // Line
            // 
            this.Line.Text = "Line";
            // 
            // Index
            // 
            this.Index.Text = "Index";
            this.Index.TextAlign = HorizontalAlignment.Center;
            this.Index.Width = 100;
            // 
            // InstanceId
            // 
            this.InstanceId.Text = "Instance Id";
            this.InstanceId.TextAlign = HorizontalAlignment.Center;
            this.InstanceId.Width = 100;
            // 
            // Category
            // 
            this.Category.Text = "Category";
            this.Category.TextAlign = HorizontalAlignment.Center;
            this.Category.Width = 150;
            // 
            // TimeWritten
            // 
            this.TimeWritten.Text = "Time Written";
            this.TimeWritten.TextAlign = HorizontalAlignment.Center;
            this.TimeWritten.Width = 181;
            // 
            // EntryType
            // 
            this.EntryType.Text = "Entry Type";
            this.EntryType.TextAlign = HorizontalAlignment.Center;
            this.EntryType.Width = 130;
            // 
            // Username
            // 
            this.Username.Text = "Username";
            this.Username.TextAlign = HorizontalAlignment.Center;
            this.Username.Width = 200;
            // 
            // Source
            // 
            this.Source.Text = "Source";
            this.Source.TextAlign = HorizontalAlignment.Center;
            this.Source.Width = 300;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelError});
            this.statusStrip1.Location = new Point(0, 78);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1227, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStripErrors";
            // 
            // toolStripStatusLabelError
            // 
            this.toolStripStatusLabelError.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
            this.toolStripStatusLabelError.Size = new Size(0, 17);
            // 
            // richTextBoxLogDetail
            // 
            this.richTextBoxLogDetail.BackColor = Color.AntiqueWhite;
            this.richTextBoxLogDetail.Dock = DockStyle.Fill;
            this.richTextBoxLogDetail.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.richTextBoxLogDetail.Location = new Point(0, 0);
            this.richTextBoxLogDetail.Name = "richTextBoxLogDetail";
            this.richTextBoxLogDetail.ReadOnly = true;
            this.richTextBoxLogDetail.Size = new Size(1227, 100);
            this.richTextBoxLogDetail.TabIndex = 44;
            this.richTextBoxLogDetail.Text = "Kopieren";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.searchToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1227, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.F)));
            this.searchToolStripMenuItem.Size = new Size(54, 20);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Visible = false;
            this.searchToolStripMenuItem.Click += this.searchToolStripMenuItem_Click;
            // 
            // FormChildEventLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1227, 511);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormChildEventLog";
            this.Text = "FormChildEventLog";
            this.KeyPress += this.formChildEventLog_KeyPress;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion

}
