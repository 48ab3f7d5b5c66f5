/*
 * Drives the main window's event log tree and the event log child window against the local
 * Application log, after writing entries under a test event source. The helpers find machine nodes
 * and the Application node in the tree, open that log through the tree's double-click handler, and
 * treat the refresh button becoming enabled again as the sign that reading has ended. They also
 * sample one screen pixel and count the entries of a type. The first test covers the tree, opening
 * a log, the single-window rule, and adding and refreshing machines. The second covers counting,
 * filtering, sorting, selecting, copying, searching, refreshing and closing one log window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TraceEye.Library.Dialogs;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>
    /// Jobs 10 and 11: the event log tree and window, on Mono's local-file event log
    /// (MONO_EVENTLOG_TYPE); the tests run as root, an administrator.
    /// </summary>
    public class EventLogTests
    {
        /// <summary>
        /// Every entry is written under this source, which is registered against the Application
        /// log the first time it is missing.
        /// </summary>
        private const string source = "TraceEyeTests";

        private static void write(string message, EventLogEntryType type)
        {
            // The source is registered only when it does not exist yet, so repeated calls and
            // repeated runs add entries without registering it again.
            if (!EventLog.SourceExists(source))
            {
                EventLog.CreateEventSource(source, "Application");
            }

            EventLog.WriteEntry(source, message, type);
        }

        /// <summary>
        /// Machine nodes sit under the tree's first root node: index 0 is the local machine and
        /// index 1 the first machine added, as the first test asserts.
        /// </summary>
        private static TreeNode machine(FormMain main, int index)
        {
            return Ui.Get<TreeView>(main, "treeViewEventLog").Nodes[0].Nodes[index];
        }

        private static TreeNode applicationNode(TreeNode machineNode)
        {
            // Matches the text exactly and returns null when no child is named Application, which
            // the tests then fail through Assert.NotNull.
            foreach (TreeNode node in machineNode.Nodes)
            {
                if (node.Text == "Application") return node;
            }

            return null;
        }

        /// <summary>Double-clicks the local Application log and waits until it is read.</summary>
        private static FormChildEventLog open(FormMain main)
        {
            return Ui.Run(() =>
            {
                TreeNode node = applicationNode(machine(main, 0));
                // Sends a left double-click with the Application node in its event args and a null
                // sender, so the handler depends on the args only.
                Ui.Call(main, "treeViewEventLog_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                // The window is found among the MDI children by type, not by title, so with one
                // event log window open this returns that window.
                return (FormChildEventLog)Array.Find(main.MdiChildren, f => f is FormChildEventLog);
            });
        }

        private static void waitUntilRead(FormChildEventLog window)
        {
            // Refresh counts as disabled while entries are being read, so the wait ends once it is
            // enabled again.
            Ui.WaitFor(() => Ui.Get<ToolStripButton>(window, "toolStripButtonRefresh").Enabled, "event log read");
        }

        private static int screenColor(Control control, Point point)
        {
            using (Bitmap pixel = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(pixel))
                {
                    // Copies the single screen pixel under the given client point into a 1×1
                    // bitmap, so the check sees what is drawn rather than a BackColor property.
                    graphics.CopyFromScreen(control.PointToScreen(point), Point.Empty, new Size(1, 1));
                }

                return pixel.GetPixel(0, 0).ToArgb();
            }
        }

        private static int count(EventLogEntryType type)
        {
            int found = 0;
            // Reads a fresh EventLog on each call, so the count includes every entry of that type
            // in Application, those from earlier runs too.
            foreach (EventLogEntry entry in new EventLog("Application").Entries)
            {
                if (entry.EntryType == type) found++;
            }

            return found;
        }

        [Fact]
        public void TheTreeListsTheLogsOpensThemAndAddsAndRefreshesMachines()
        {
            // Writing first registers the source and leaves at least one entry in Application
            // before the window starts.
            write("tree", EventLogEntryType.Information);
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                TreeView tree = Ui.Run(() => Ui.Get<TreeView>(main, "treeViewEventLog"));
                Assert.Equal(Environment.MachineName, Ui.Run(() => machine(main, 0).Text));
                Assert.NotNull(Ui.Run(() => applicationNode(machine(main, 0))));
                // After the toolbar button is clicked, the wait samples a pixel 5 pixels in from
                // the tree's right edge, half way down, until it shows LightSlateGray.
                Ui.Click(main, "toolStripButtonEventLog");
                // What the user sees: the tree's own colour on the screen where it lies.
                Ui.WaitFor(() => screenColor(tree, new Point(tree.Width - 5, tree.Height / 2)) == Color.LightSlateGray.ToArgb(), "tree drawn");

                FormChildEventLog window = open(main);
                Assert.Equal(Environment.MachineName + " Application", Ui.Run(() => window.Text));
                // Opening the same log a second time must not add another window: only one event
                // log window is found among the MDI children.
                open(main);
                Assert.Single(Ui.Run(() => Array.FindAll(main.MdiChildren, f => f is FormChildEventLog)));
                waitUntilRead(window);

                // Adding a machine by name appends a second machine node with its own Application
                // node and puts a remote-computer entry into the saved log history.
                Ui.Run(() => main.BuildMaschineNodeInTreeView("remotehost"));
                Assert.Equal("remotehost", Ui.Run(() => machine(main, 1).Text));
                Assert.NotNull(Ui.Run(() => applicationNode(machine(main, 1))));
                Assert.Contains("EVENTLOG REMOTE-COMPUTER: remotehost", Ui.ReadConfig().LogHistory);

                // The added node is removed directly. After the root's second context-menu item is
                // clicked, exactly one machine node remains, the local one, and it still has its
                // Application node.
                Ui.Run(() => Ui.Call(machine(main, 1), "Remove"));
                Ui.Run(() => tree.Nodes[0].ContextMenuStrip.Items[1].PerformClick());
                Assert.Equal(1, Ui.Run(() => tree.Nodes[0].Nodes.Count));
                Assert.NotNull(Ui.Run(() => applicationNode(machine(main, 0))));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void TheWindowCountsFiltersSortsSearchesCopiesAndRefreshes()
        {
            // A fresh marker separates this run's three entries from entries left by earlier runs.
            string marker = Guid.NewGuid().ToString("N");
            // Enough long entries that reading and scanning them take a while.
            string words = new System.Text.StringBuilder().Insert(0, "lorem ipsum ", 2500).ToString();
            // Writes 300 filler entries whose text repeats 'lorem ipsum ' 2500 times, 12 × 2500 =
            // 30,000 characters each, so that reading them takes long enough to interrupt.
            for (int i = 0; i < 300; i++)
            {
                write("filler " + i + " " + words, EventLogEntryType.Information);
            }

            write("started " + marker, EventLogEntryType.Information);
            write("disk low " + marker, EventLogEntryType.Warning);
            write("disk full " + marker, EventLogEntryType.Error);
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                FormChildEventLog window = open(main);
                ListView list = Ui.Run(() => Ui.Get<ListView>(window, "listViewEventLog"));
                ToolStripButton refresh = Ui.Run(() => Ui.Get<ToolStripButton>(window, "toolStripButtonRefresh"));
                // A column click while the entries are read leaves the list alone. The read shows
                // its entries only through the UI thread, which is held here.
                int shownAfterClick = Ui.Run(() =>
                {
                    // Spins until the read list holds an entry or reading has ended. The result is
                    // -1 when reading already finished, which fails the assertion; otherwise it is
                    // the list size, which must still be 0.
                    List<EventLogEntry> read = Ui.Get<List<EventLogEntry>>(window, "listAll");
                    while (read.Count == 0 && !refresh.Enabled) System.Threading.Thread.Sleep(1);
                    Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
                    return refresh.Enabled ? -1 : list.VirtualListSize;
                });
                Assert.Equal(0, shownAfterClick);
                waitUntilRead(window);
                // The expected total is read from the log after the window has read it, so entries
                // from earlier runs count as well.
                int all = new EventLog("Application").Entries.Count;
                // The Error filter button shows the Error count followed by ' Error', for example
                // '3 Error' when three exist.
                Assert.Equal(count(EventLogEntryType.Error) + " Error", Ui.Run(() => Ui.Get<ToolStripButton>(window, "toolStripButtonFilterError").Text));
                Assert.Equal(all, Ui.Run(() => list.VirtualListSize));

                Ui.Click(window, "toolStripButtonFilterError");
                Assert.Equal(count(EventLogEntryType.Error), Ui.Run(() => list.VirtualListSize));
                // With the Error filter on, only Error entries are listed. The newest one, this
                // test's 'disk full', comes last, with its type in column 5 on Firebrick and its
                // message in column 8.
                ListViewItem last = Ui.Run(() => list.Items[list.VirtualListSize - 1]);
                Assert.Equal("disk full " + marker, last.SubItems[8].Text);
                Assert.Equal("Error", last.SubItems[5].Text);
                Assert.Equal(Color.Firebrick, last.SubItems[5].BackColor);
                Ui.Click(window, "toolStripButtonFilterSum");

                // After two clicks on column 1, the last entry written so far, 'disk full', is row
                // 0.
                Ui.Run(() => Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1)));
                Ui.Run(() => Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1)));
                Assert.Equal("disk full " + marker, Ui.Run(() => list.Items[0].SubItems[8].Text));

                // Selecting row 0 fills the detail pane. The first context-menu item then copies
                // the entry with its message under a 'Message:' label.
                Ui.Run(() => list.Items[0].Selected = true);
                Assert.Contains("disk full " + marker, Ui.Run(() => Ui.Get<RichTextBox>(window, "richTextBoxLogDetail").Text));
                Ui.Run(() => list.ContextMenuStrip.Items[0].PerformClick());
                Assert.Contains("Message:disk full " + marker, Ui.Run(() => Clipboard.GetText()));

                ToolStripComboBox text = Ui.Run(() => Ui.Get<ToolStripComboBox>(window, "toolStripComboBoxTextSearch"));
                // The pattern is a regular expression in which \s matches the space after 'low'.
                // So only 'disk low', now at row 1 after the sort, is marked, and 'disk full' at
                // row 0 is not.
                Ui.Run(() => text.Text = @"low\s" + marker);
                Ui.Click(window, "toolStripButtonSearch");
                Assert.Equal(Color.YellowGreen, Ui.Run(() => list.Items[1].SubItems[0].BackColor));
                Assert.NotEqual(Color.YellowGreen, Ui.Run(() => list.Items[0].SubItems[0].BackColor));

                // Refresh ends the search: the new entries show unmarked.
                write("after refresh " + marker, EventLogEntryType.Information);
                Ui.Click(window, "toolStripButtonRefresh");
                waitUntilRead(window);
                // One new entry gives all + 1 rows, and the loop checks every one of them, indices
                // 0 through all.
                Assert.Equal(all + 1, Ui.Run(() => list.VirtualListSize));
                for (int i = 0; i <= all; i++)
                {
                    Assert.NotEqual(Color.YellowGreen, Ui.Run(() => list.Items[i].SubItems[0].BackColor));
                }

                // The pattern as the drop-down offers it again, escapes and all.
                Ui.Run(() => text.SelectedIndex = 0);
                // F3 on the list steps to the drop-down's pattern. The wait ends when the 'disk
                // low' row is the only one selected.
                Ui.Run(() => Ui.Call(list, "OnKeyDown", new KeyEventArgs(Keys.F3)));
                Ui.WaitFor(() => list.SelectedIndices.Count == 1 && list.Items[list.SelectedIndices[0]].SubItems[8].Text == "disk low " + marker, "hit selected");

                // Ending a step search that is still scanning gives back the buttons and the
                // user's close.
                Ui.Run(() => text.Text = "nowhere " + marker);
                // Should the scan end before Delete, its wrap message is answered.
                Ui.AnswerMessageBox();
                // Delete follows Step directly in the same block, while the scan through the long
                // filler entries for a pattern that matches nowhere is still running.
                Ui.Run(() =>
                {
                    Ui.Get<ToolStripButton>(window, "toolStripButtonSearchStep").PerformClick();
                    Ui.Get<ToolStripButton>(window, "toolStripButtonSearchDelete").PerformClick();
                });
                // Refresh and the Error filter must be enabled again once the search has been
                // ended.
                Ui.WaitFor(() => refresh.Enabled && Ui.Get<ToolStripButton>(window, "toolStripButtonFilterError").Enabled, "buttons enabled again");
                // Character 27 is Escape, which closes the window and leaves it disposed.
                Ui.Run(() => Ui.Call(window, "OnKeyPress", new KeyPressEventArgs((char)27)));
                Assert.True(Ui.Run(() => window.IsDisposed));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
