/*
 * Drives a single log window opened on three known lines. It covers pausing, clearing and stopping
 * the tail, the detail pane and copying, closing by Escape, and the plain and step searches with
 * their colouring. The small helpers read the list size, select a row, read the detail pane and
 * the status label, and click a context-menu item by index. The step search test also reads the
 * window's search engine to see how far stepping has gone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TraceEye.Library.Dialogs;
using TraceEye.Library.Util;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Jobs 4 and 5: working in a log window, and searching it.</summary>
    public class LogWindowTests
    {
        /// <summary>
        /// Row 0 holds an XML payload, row 1 the only ERROR line and the text 'disk', and row 2 the
        /// word 'plugin'; the list shows four rows.
        /// </summary>
        private const string lines =
            "2024-03-05 14:07:09,123 INFO <config><key>1</key></config>\n" +
            "2024-03-05 14:07:10,000 ERROR disk low\n" +
            "2024-03-05 14:07:11,000 INFO loaded plugin\n";

        private static int size(FormChildLog log)
        {
            return Ui.Run(() => LogTests.List(log).VirtualListSize);
        }

        private static void select(FormChildLog log, int index)
        {
            Ui.Run(() => LogTests.List(log).Items[index].Selected = true);
        }

        private static string detail(FormChildLog log)
        {
            return Ui.Run(() => Ui.Get<RichTextBox>(log, "richTextBoxLogDetail").Text);
        }

        private static string status(FormChildLog log)
        {
            return Ui.Run(() => Ui.Get<ToolStripStatusLabel>(log, "toolStripStatusLabelError").Text);
        }

        private static void clickMenu(Control control, int item)
        {
            Ui.Run(() => control.ContextMenuStrip.Items[item].PerformClick());
        }

        [Fact]
        public void PauseClearAndStopControlWhatTheListShows()
        {
            Ui.WriteConfig(null);
            string path = Ui.TempFile("work.log", lines);
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = LogTests.Open(main, path, 4);

                // While paused, a line appended to the file is still not shown a second later, so
                // the size stays 4. Pressing pause again lets it in as the fifth row.
                Ui.Click(log, "toolStripButtonPause");
                File.AppendAllText(path, "paused line\n");
                Thread.Sleep(1000);
                Assert.Equal(4, size(log));
                Ui.Click(log, "toolStripButtonPause");
                LogTests.WaitForRows(log, 5);

                // Clear cuts the list to at most one row. The next appended line becomes row 0, so
                // reading goes on from the end of the file and earlier lines do not return.
                Ui.Click(log, "toolStripButtonClear");
                Assert.True(size(log) <= 1);
                File.AppendAllText(path, "after clear\n");
                LogTests.WaitForRows(log, 2);
                Assert.Equal("after clear", LogTests.Row(log, 0).SubItems[3].Text);

                // After Stop, a newly appended line still appears, as row 1 after 'after clear'.
                Ui.Click(log, "toolStripButtonStop");
                File.AppendAllText(path, "after stop\n");
                LogTests.WaitForRows(log, 3);
                Assert.Equal("after stop", LogTests.Row(log, 1).SubItems[3].Text);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SelectedRowShowsInTheDetailPaneAndCopiesAndEscapeCloses()
        {
            Ui.WriteConfig(null);
            string path = Ui.TempFile("detail.log", lines);
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = LogTests.Open(main, path, 4);

                // The detail of row 0 begins with its line number and lays out the XML payload
                // over several lines, with '<key>' indented two spaces under '<config>'.
                select(log, 0);
                string text = detail(log);
                Assert.StartsWith("0", text);
                Assert.Contains("<config>" + Environment.NewLine + "  <key>1</key>", text);

                select(log, 2);
                // The list's first context-menu item copies the selected row as its full line:
                // timestamp, level and message.
                clickMenu(LogTests.List(log), 0);
                Assert.Contains("2024-03-05 14:07:11,000 INFO loaded plugin", Ui.Run(() => Clipboard.GetText()));

                RichTextBox box = Ui.Run(() => Ui.Get<RichTextBox>(log, "richTextBoxLogDetail"));
                Ui.Run(() => box.Select(0, box.TextLength));
                clickMenu(box, 0);
                // Mono's RichTextBox copies its selection as RTF only.
                Assert.Contains("loaded plugin", Ui.Run(() => Clipboard.GetText(TextDataFormat.Rtf)));

                // Character 27 is Escape, which closes the log window, so none remains.
                Ui.Run(() => Ui.Call(log, "OnKeyPress", new KeyPressEventArgs((char)27)));
                Assert.Empty(Ui.Logs(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void StepSearchTakesThePatternAsTypedAndMarksItsHitsInTheDetailPane()
        {
            Ui.WriteConfig(null);
            string path = Ui.TempFile("step.log", lines);
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = LogTests.Open(main, path, 4);
                ToolStripComboBox text = Ui.Run(() => Ui.Get<ToolStripComboBox>(log, "toolStripComboBoxTextSearch"));
                ListView list = Ui.Run(() => LogTests.List(log));
                RichTextBox box = Ui.Run(() => Ui.Get<RichTextBox>(log, "richTextBoxLogDetail"));
                SearchEngine engine = Ui.Run(() => Ui.Get<SearchEngine>(log, "searchengine"));
                // Waits until the step search has gone past its hit in row 0, then looks at each
                // character of the hit.
                Func<string, bool> marked = hit =>
                {
                    // Returns false while the step index is not 1 and for any character of the hit
                    // not coloured YellowGreen, so the wait repeats until every character is
                    // marked.
                    if (engine.LastSearchStepIndex != 1) return false;
                    int start = box.Text.IndexOf(hit, StringComparison.Ordinal);
                    for (int i = start; i < start + hit.Length; i++)
                    {
                        box.Select(i, 1);
                        if (box.SelectionColor.ToArgb() != Color.YellowGreen.ToArgb()) return false;
                    }

                    return true;
                };

                // The verbatim string keeps the backslash, so \d acts as a regex digit and matches
                // '<key>1', found only in row 0.
                Ui.Run(() => text.Text = @"<key>\d");
                Ui.Click(log, "toolStripButtonSearchStep");
                Ui.WaitFor(() => list.SelectedIndices.Count == 1 && list.SelectedIndices[0] == 0, "hit selected");
                Ui.WaitFor(() => marked("<key>1"), "hit marked in the detail pane");

                // Hits next to each other in the detail text.
                Ui.Run(() => text.Text = "[^0-9][^0-9]");
                Ui.Click(log, "toolStripButtonSearchStep");
                Ui.WaitFor(() => list.SelectedIndices.Count == 1 && marked("</config>"), "adjacent hits marked");
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SearchColoursTheHitsAndStepSearchSelectsThemInTurn()
        {
            Ui.WriteConfig(null);
            string path = Ui.TempFile("search.log", lines);
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = LogTests.Open(main, path, 4);
                ToolStripComboBox text = Ui.Run(() => Ui.Get<ToolStripComboBox>(log, "toolStripComboBoxTextSearch"));

                // An unbalanced '(' is not a valid regular expression, and the status label then
                // ends with 'RegEx invalid.'.
                Ui.Run(() => text.Text = "(");
                Ui.Click(log, "toolStripButtonSearch");
                Assert.EndsWith("RegEx invalid.", status(log));

                // plugin|disk\s matches rows 2 and 1, whose message cells turn YellowGreen, while
                // row 0 stays unmarked.
                Ui.Run(() => text.Text = @"plugin|disk\s");
                Ui.Click(log, "toolStripButtonSearch");
                Assert.Equal(Color.YellowGreen.ToArgb(), LogTests.Row(log, 1).SubItems[3].BackColor.ToArgb());
                Assert.Equal(Color.YellowGreen.ToArgb(), LogTests.Row(log, 2).SubItems[3].BackColor.ToArgb());
                Assert.NotEqual(Color.YellowGreen.ToArgb(), LogTests.Row(log, 0).SubItems[3].BackColor.ToArgb());

                ListView list = Ui.Run(() => LogTests.List(log));
                RichTextBox box = Ui.Run(() => Ui.Get<RichTextBox>(log, "richTextBoxLogDetail"));
                Action f3 = () => Ui.Run(() => Ui.Call(list, "OnKeyDown", new KeyEventArgs(Keys.F3)));
                // The pattern as the drop-down offers it again, escapes and all.
                Ui.Run(() => text.SelectedIndex = 0);
                // The first F3 selects the first hit, row 1, shows it in the detail pane and
                // colours 'disk' there.
                f3();
                Ui.WaitFor(() => list.SelectedIndices.Count == 1 && list.SelectedIndices[0] == 1, "first hit selected");
                Ui.WaitFor(() => box.Text.Contains("disk low"), "detail of the first hit");
                Ui.WaitFor(() => { box.Select(box.Text.IndexOf("disk", StringComparison.Ordinal), 4); return box.SelectionColor.ToArgb() == Color.YellowGreen.ToArgb(); }, "hit marked in the detail pane");

                // The next F3 moves the selection on to row 2, the second hit.
                f3();
                Ui.WaitFor(() => list.SelectedIndices.Count == 1 && list.SelectedIndices[0] == 2, "second hit selected");

                // A third F3 finds no further hit and wraps to the start, which a message box
                // announces with the text asserted below.
                Func<string> message = Ui.AnswerMessageBox();
                f3();
                Assert.Equal("Die Suche beginnt wieder von vorne.", message());

                // Delete empties the pattern box and removes the hit colouring from the rows.
                Ui.Click(log, "toolStripButtonSearchDelete");
                Assert.Equal(string.Empty, Ui.Run(() => text.Text));
                Assert.NotEqual(Color.YellowGreen.ToArgb(), LogTests.Row(log, 1).SubItems[3].BackColor.ToArgb());
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
