/*
 * Checks the main window's own commands: opening dropped and chosen files and folders, the
 * opened-files drop-down, and comparing two logs. It also covers arranging and closing windows and
 * keeping column widths, help, the tray icon, the Alt menu and its items, and exit. Most tests
 * start the window in this process from a freshly written config and close it in finally. The exit
 * test instead starts the program as a mono process of its own and sends it keys through xdotool,
 * then checks that the config file's bytes are unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TraceEye.Library;
using TraceEye.Library.Dialogs;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Jobs 2, 6, 7, 15, 16 and 17: the main window's own work.</summary>
    public class MainWindowTests
    {
        private static string[] titles(FormMain main)
        {
            // The titles are the open log windows' file paths.
            return Ui.Run(() => Array.ConvertAll(Ui.Logs(main), l => l.Text));
        }

        [Fact]
        public void DroppedAndChosenFilesAndFoldersOpenOnceAndJoinHistoryAndDropDown()
        {
            Ui.WriteConfig(null);
            string a = Ui.TempFile("a.log", "a\n");
            string folder = Path.GetDirectoryName(a);
            string b = Path.Combine(folder, "b.log");
            File.WriteAllText(b, "b\n");
            string c = Ui.TempFile("c.log", "c\n");
            FormMain main = Ui.Start();
            try
            {
                // The drop holds the folder, which contains a and b, as well as c and a
                // themselves. Each of the three must open exactly once, so the sorted titles equal
                // the sorted three paths with no duplicates.
                Ui.Run(() => Ui.Call(main, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder, c, a }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)));

                string[] open = titles(main);
                string[] expected = { a, b, c };
                Array.Sort(open);
                Array.Sort(expected);
                Assert.Equal(expected, open);
                // Assert.Subset checks that all three paths are among the saved history's entries.
                Assert.Subset(new System.Collections.Generic.HashSet<string>(Ui.ReadConfig().LogHistory), new System.Collections.Generic.HashSet<string> { a, b, c });

                string d = Ui.TempFile("d.log", "d\n");
                // The file dialog is answered with d before the open button is clicked.
                Ui.AnswerFileDialog(d);
                Ui.Click(main, "toolStripButtonOpen");
                Assert.Contains(d, titles(main));

                ToolStripDropDownButton openedFiles = Ui.Run(() => Ui.Get<ToolStripDropDownButton>(main, "toolStripDropDownButtonOpenedFiles"));
                // There are four drop-down items, one per open file. Picking the first makes the
                // window whose title equals that item's text the active one.
                Assert.Equal(4, Ui.Run(() => openedFiles.DropDownItems.Count));
                Ui.Run(() => Ui.Call(main, "toolStripDropDownButtonOpenedFiles_DropDownItemClicked", openedFiles, new ToolStripItemClickedEventArgs(openedFiles.DropDownItems[0])));
                Assert.Equal(Ui.Run(() => openedFiles.DropDownItems[0].Text), Ui.Run(() => main.ActiveMdiChild.Text));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void CompareNeedsTwoWindows()
        {
            // The language is set so that the message box text comes out in English.
            Ui.WriteConfig(c => c.Other.Language = "en-GB");
            FormMain main = Ui.Start(Ui.TempFile("only.log", "x\n"));
            try
            {
                Func<string> message = Ui.AnswerMessageBox();
                Ui.Click(main, "toolStripButtonCompare");
                Assert.Equal("Please open at least 2 files to use this Menu-Item", message());
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Theory]
        [InlineData("a\nb\n", "a\nb\n", "Please select a second file.", -1)]
        [InlineData("a\nb\n", "a\nb\nc\n", "Comparing file...", -1)]
        [InlineData("a\nb\nc\n", "a\nx\nc\n", "Done. 1", 1)]
        public void CompareReportsTheFirstDifferenceAndMarksIt(string first, string second, string expected, int line)
        {
            Ui.WriteConfig(c => c.Other.Language = "en-GB");
            FormMain main = Ui.Start(Ui.TempFile("first.log", first), Ui.TempFile("second.log", second));
            try
            {
                Func<string> message = Ui.AnswerMessageBox();
                Ui.Click(main, "toolStripButtonCompare");
                Assert.Equal(expected, message());
                foreach (FormChildLog log in Ui.Logs(main))
                {
                    // diffLine is read as a long from each window and must equal the expected
                    // line, -1 where no difference is marked.
                    Assert.Equal((long)line, Ui.Run(() => Ui.Get<long>(log, "diffLine")));
                    if (line >= 0)
                    {
                        Assert.Equal(Color.YellowGreen.ToArgb(), LogTests.Row(log, line).SubItems[3].BackColor.ToArgb());
                    }
                }
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void WindowsAreArrangedAndClosedAndTheLastKeepsItsColumnWidths()
        {
            Ui.WriteConfig(null);
            string a = Ui.TempFile("a.log", "a\n");
            FormMain main = Ui.Start(a, Ui.TempFile("b.log", "b\n"));
            try
            {
                FormChildLog[] logs = Ui.Logs(main);
                // Vertical places the two windows side by side with the same top, horizontal
                // stacks them with the same left, and cascade offsets both coordinates.
                Ui.Click(main, "toolStripButtonArrangeV");
                Assert.True(Ui.Run(() => logs[0].Top == logs[1].Top && logs[0].Left != logs[1].Left));
                Ui.Click(main, "toolStripButtonArrangeH");
                Assert.True(Ui.Run(() => logs[0].Left == logs[1].Left && logs[0].Top != logs[1].Top));
                Ui.Click(main, "toolStripButtonArrangeC");
                Assert.True(Ui.Run(() => logs[0].Left != logs[1].Left && logs[0].Top != logs[1].Top));

                Form active = Ui.Run(() => main.ActiveMdiChild);
                // Close file closes only the active window and keeps the other.
                Ui.Click(main, "toolStripButtonCloseFile");
                Assert.Single(Ui.Logs(main));
                Assert.DoesNotContain(active, Ui.Logs(main));

                // The width 77 set on the last window's first column is saved to the config when
                // all files close, and it is applied again to the next window opened.
                Ui.Run(() => LogTests.List(Ui.Logs(main)[0]).Columns[0].Width = 77);
                Ui.Click(main, "toolStripButtonCloseAllFiles");
                Assert.Empty(Ui.Logs(main));
                Assert.Equal(77, Ui.ReadConfig().ChildState.WidthColumn1);

                Ui.Run(() => main.OpenFileInViewer(a));
                Assert.Equal(77, Ui.Run(() => LogTests.List(Ui.Logs(main)[0]).Columns[0].Width));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void HelpSaysWhenItsFileIsMissing()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start();
            try
            {
                // With no help file found, the help button reports this in the status label.
                Ui.Click(main, "toolStripButtonHelp");
                Assert.Equal("Help-File not found! Please check your Installation", Ui.Run(() => Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelError").Text));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AClickOnTheTrayIconRestoresTheWindow()
        {
            Ui.WriteConfig(c => c.Other.MinimizeToTray = true);
            FormMain main = Ui.Start();
            try
            {
                NotifyIcon icon = Ui.Run(() => Ui.Get<NotifyIcon>(main, "notifyIcon"));
                // Without a window manager Xvfb cannot minimize a window: the window is put in the
                // tray as minimizing does.
                Ui.Run(() =>
                {
                    main.Hide();
                    icon.Visible = true;
                });

                // A click on the icon shows the window again, hides the icon and leaves the window
                // state Normal.
                Ui.Run(() => Ui.Call(icon, "OnClick", EventArgs.Empty));
                Ui.WaitFor(() => main.Visible && !icon.Visible, "window restored");
                Assert.Equal(FormWindowState.Normal, Ui.Run(() => main.WindowState));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AltTogglesTheMenuWhoseItemsDoWhatTheButtonsDo()
        {
            Ui.WriteConfig(null);
            FormMain main = Ui.Start(Ui.TempFile("menu.log", "m\n"));
            try
            {
                MenuStrip menu = Ui.Run(() => Ui.Get<MenuStrip>(main, "menuStripMainMenu"));
                // Alt shows the menu on the first press and hides it on the second.
                Ui.Run(() => Ui.Call(main, "OnKeyDown", new KeyEventArgs(Keys.Menu | Keys.Alt)));
                Assert.True(Ui.Run(() => menu.Visible));
                Ui.Run(() => Ui.Call(main, "OnKeyDown", new KeyEventArgs(Keys.Menu | Keys.Alt)));
                Assert.False(Ui.Run(() => menu.Visible));

                FormNotice notice = Ui.Run(() => Ui.Get<FormNotice>(main, "formNotice"));
                // The notice item flips the notice form's visibility from whatever it was before
                // the click.
                bool visible = Ui.Run(() => notice.Visible);
                Ui.Click(main, "noticeToolStripMenuItem");
                Assert.Equal(!visible, Ui.Run(() => notice.Visible));

                bool shown = false;
                // The handler given for FormInfo records that it appeared and closes it.
                Ui.Answer<FormInfo>(info => { shown = true; info.Close(); });
                Ui.Click(main, "infoToolStripMenuItem1");
                Assert.True(shown);

                // The close-all menu item leaves no log window open, as the toolbar's close-all
                // button does.
                Ui.Click(main, "cloaseAllToolStripMenuItem");
                Assert.Empty(Ui.Logs(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        private static string xdotool(string arguments)
        {
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reads the whole output before WaitForExit, so a full output pipe cannot block
                // xdotool, and returns it trimmed.
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ExitEndsTheProgramAtOnceWithoutSavingAndWithoutErrorsWithALogWindowOpen()
        {
            // Closing would save the open files, the log below, in place of this one. The log is in
            // the history already, so opening it writes nothing either.
            string log = Ui.TempFile("exit.log", "2024-03-05 14:07:09 INFO started\n");
            // Adds a path that does not exist to the last-opened list and the test log to the
            // history. The settings bytes taken next are the baseline for the final comparison.
            Ui.WriteConfig(c => { c.Other.LastOpenedFiles.Add("/nonexistent.log"); c.LogHistory.Add(log); });
            byte[] settings = File.ReadAllBytes(Ui.ConfigPath);
            // Exit ends the whole process, so the program runs in a process of its own and gets
            // its keys from xdotool.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(TraceEye.Program.SingleInstanceController).Assembly.Location + "\" \"" + log + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Starts mono with the program assembly and the log path, each quoted so that spaces
            // in the paths stay within one argument.
            using (System.Diagnostics.Process program = System.Diagnostics.Process.Start(start))
            {
                try
                {
                    // Both streams are read asynchronously from the start so that neither pipe
                    // fills up and stalls the program; their text is checked after exit.
                    System.Threading.Tasks.Task<string> output = program.StandardOutput.ReadToEndAsync();
                    System.Threading.Tasks.Task<string> errors = program.StandardError.ReadToEndAsync();
                    string window = string.Empty;
                    DateTime end = DateTime.Now.AddSeconds(30);
                    // Polls every half second, for at most 30 seconds, until a window named
                    // exactly TraceEye exists along with one whose name contains the log's file
                    // name.
                    while ((window.Length == 0 || xdotool("search --name " + Path.GetFileName(log)).Length == 0) && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(500);
                        window = xdotool("search --name ^TraceEye$");
                    }

                    // xdotool lists one window id per line, and the first id is used.
                    window = window.Split('\n')[0];
                    xdotool("windowfocus " + window);
                    // Ctrl+W is sent to that window as the exit key.
                    xdotool("key --window " + window + " ctrl+w");

                    // The program must end within 15 seconds with exit code 0, print no
                    // 'Exception' on either stream, and leave the config file byte for byte as it
                    // was.
                    Assert.True(program.WaitForExit(15000));
                    Assert.DoesNotContain("Exception", output.Result + errors.Result);
                    Assert.Equal(0, program.ExitCode);
                    Assert.Equal(settings, File.ReadAllBytes(Ui.ConfigPath));
                }
                finally
                {
                    // The process is killed only if it is still running, so a failed assertion
                    // leaves no program behind.
                    if (!program.HasExited) program.Kill();
                }
            }
        }
    }
}
