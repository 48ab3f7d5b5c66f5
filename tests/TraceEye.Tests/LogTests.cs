/*
 * Opens log files in the viewer and checks how each line is split into line number, timestamp,
 * level and message. It also checks how cells are coloured, how lines appended to the file appear,
 * and how files that begin with a byte order mark are read. The internal helpers are shared with
 * the other test classes: they get the list, read a row's four texts, and wait until the list
 * holds at least a given number of rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TraceEye.Library.Dialogs;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Job 3: reading a log, and the encoding detector's branches.</summary>
    public class LogTests
    {
        internal static ListView List(FormChildLog log)
        {
            return Ui.Get<ListView>(log, "listViewLog");
        }

        /// <summary>The row as the list shows it: line, timestamp, level, message.</summary>
        internal static ListViewItem Row(FormChildLog log, int index)
        {
            return Ui.Run(() => List(log).Items[index]);
        }

        internal static string[] Texts(ListViewItem row)
        {
            return new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text };
        }

        internal static void WaitForRows(FormChildLog log, int count)
        {
            // Callers pass one more than the file's line count, for example 105 rows for a file of
            // 104 lines, and 3 rows for a file of 2.
            Ui.WaitFor(() => List(log).VirtualListSize >= count, count + " rows");
        }

        /// <summary>Opens the file as the program does, and waits for its rows.</summary>
        internal static FormChildLog Open(FormMain main, string path, int rows)
        {
            Ui.Run(() => main.OpenFileInViewer(path));
            // The window is found by its title, which is the full path passed to OpenFileInViewer.
            FormChildLog log = Array.Find(Ui.Logs(main), l => l.Text == path);
            WaitForRows(log, rows);
            return log;
        }

        [Fact]
        public void EachLineIsSplitAndColouredAndAppendedLinesAppear()
        {
            Ui.WriteConfig(null);
            // Four distinct lines followed by 100 lines of 'more' make 104 lines, shown as rows 0
            // to 103.
            string path = Ui.TempFile("read.log",
                "2024-03-05 14:07:09,123 INFO started\n" +
                "a line without a timestamp\n" +
                "05.03.2024 14:07:10 WARN xml payload arrived\n" +
                "2024-03-05 14:07:11,000 TRACE unknown level\n" +
                new StringBuilder().Insert(0, "more\n", 100));
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = Open(main, path, 105);

                ListViewItem row = Row(log, 0);
                // A timestamp with comma milliseconds and a known level fills all four columns,
                // and the INFO level cell gets the background #ffd700.
                Assert.Equal(new[] { "0", "2024-03-05 14:07:09,123", "INFO", "started" }, Texts(row));
                Assert.Equal(ColorTranslator.FromHtml("#ffd700"), row.SubItems[2].BackColor);
                // A line without a timestamp gets an empty timestamp and '---' as its level.
                Assert.Equal(new[] { "1", "", "---", "a line without a timestamp" }, Texts(Row(log, 1)));
                row = Row(log, 2);
                // The day-first timestamp without milliseconds is recognised as well, and this
                // row's message is drawn in DimGray.
                Assert.Equal(new[] { "2", "05.03.2024 14:07:10", "WARN", "xml payload arrived" }, Texts(row));
                Assert.Equal(Color.DimGray.ToArgb(), row.SubItems[3].ForeColor.ToArgb());
                // TRACE is not taken as a level: the level column stays '---' and the word remains
                // part of the message.
                Assert.Equal(new[] { "3", "2024-03-05 14:07:11,000", "---", "TRACE unknown level" }, Texts(Row(log, 3)));

                // WARN is marked for notification.
                Assert.StartsWith("[WARN] NOTIFICATION --> [2]", Ui.Run(() => Ui.Get<ToolStripStatusLabel>(log, "toolStripStatusLabelError").Text));
                Assert.Contains("UTF-8", Ui.Run(() => Ui.Get<ToolStripLabel>(log, "toolStripLabelEncoding").Text));
                Assert.Contains("Bytes", Ui.Run(() => Ui.Get<ToolStripLabel>(log, "toolStripLabelFileSize").Text));

                File.AppendAllText(path, "2024-03-05 14:08:00,000 ERROR appended\n");
                WaitForRows(log, 106);
                Assert.Equal(new[] { "104", "2024-03-05 14:08:00,000", "ERROR", "appended" }, Texts(Row(log, 104)));
                // The list follows the end of the file.
                Ui.WaitFor(() => List(log).TopItem != null && List(log).TopItem.Index > 0, "last row in view");
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Theory]
        [InlineData("utf-8")]
        [InlineData("utf-16")]
        [InlineData("utf-16BE")]
        [InlineData("utf-32")]
        public void FilesWithAByteOrderMarkAreReadFromTheirFirstLine(string encoding)
        {
            Ui.WriteConfig(null);
            string path = Ui.TempFile("bom.log", string.Empty);
            // File.WriteAllText with these encodings writes a byte order mark first. Row 0 must
            // still start with the timestamp, so the mark never shows up as text.
            File.WriteAllText(path, "2024-03-05 14:07:09,123 INFO first\nsecond\n", Encoding.GetEncoding(encoding));
            FormMain main = Ui.Start();
            try
            {
                FormChildLog log = Open(main, path, 3);

                Assert.Equal(new[] { "0", "2024-03-05 14:07:09,123", "INFO", "first" }, Texts(Row(log, 0)));
                Assert.Equal(new[] { "1", "", "---", "second" }, Texts(Row(log, 1)));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
