/*
 * Starts the program through the same controller path as Main and checks what happens at launch
 * and shutdown. A file on the command line opens as a log child of the main window. A second
 * launch forwards its files to the running window, in the configured language. A start without a
 * settings file writes the defaults. Closing saves window bounds and open files, and the next
 * start restores them.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TraceEye.Library;
using TraceEye.Library.Dialogs;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Jobs 1 and 18: start, first start, a second launch, restore.</summary>
    public class StartTests
    {
        [Fact]
        public void StartOpensTheFileOnTheCommandLine()
        {
            Ui.WriteConfig(null);
            // TempFile writes into a new folder for each call, so paths from different tests never
            // collide.
            string log = Ui.TempFile("start.log", "2024-03-05 14:07:09,123 INFO started\n");

            FormMain main = Ui.Start(log);
            try
            {
                Assert.True(Ui.Run(() => main.Visible && main.IsMdiContainer));
                FormChildLog[] logs = Ui.Logs(main);
                Assert.Single(logs);
                // The child's caption is the full path it was opened with.
                Assert.Equal(log, Ui.Run(() => logs[0].Text));
                Assert.Same(main, Ui.Run(() => logs[0].MdiParent));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SecondLaunchOpensItsFilesInTheRunningWindowInItsLanguage()
        {
            // German is set so both log windows, including the one from the forwarded launch, must
            // show German column headers.
            Ui.WriteConfig(c => c.Other.Language = "de-DE");
            string first = Ui.TempFile("first.log", "one\n");
            string second = Ui.TempFile("second.log", "two\n");
            // Keeps the controller, not just the main window, so the forwarded launch can be
            // simulated on it.
            Ui.Controller controller = Ui.StartController(first);
            try
            {
                // Mono hands a later launch over as Ui.Run does: invoked on the UI thread from
                // another thread, whose execution context comes along.
                Ui.Run(() => controller.NextInstance(second));
                // Polls instead of asserting at once, and throws TimeoutException after 20
                // seconds.
                Ui.WaitFor(() => Ui.Logs(controller.Main).Length == 2, "second log window");

                FormChildLog[] logs = Ui.Logs(controller.Main);
                Assert.Equal(new[] { first, second }, Ui.Run(() => System.Array.ConvertAll(logs, l => l.Text)));
                Assert.Equal(new[] { "Zeile", "Zeile" }, Ui.Run(() => System.Array.ConvertAll(logs, l => Ui.Get<ListView>(l, "listViewLog").Columns[0].Text)));
            }
            finally
            {
                Ui.Close(controller.Main);
            }
        }

        [Fact]
        public void FirstStartWritesTheDefaultSettings()
        {
            File.Delete(Ui.ConfigPath);
            // Registered before Start because the first-start message box appears during startup
            // and would otherwise block it. The returned function waits until the box has been
            // answered.
            System.Func<string> message = Ui.AnswerMessageBox();

            FormMain main = Ui.Start();
            try
            {
                Assert.Contains("Default-Konfiguration", message());
                Config config = Ui.ReadConfig();
                // WriteConfig would give 3 levels, 2 formats and 1 keyword, so these counts show
                // the defaults were written.
                Assert.Equal(11, config.DebugLevel.Count);
                Assert.Equal(4, config.TimeStampFormats.Count);
                Assert.Equal(2, config.Keywords.Count);
                Assert.True(config.Background.UseShading);
                Assert.Equal("Black", config.Background.Color);
                Assert.Equal(25f, config.Background.Angle);
                Assert.Equal("de-DE", config.Other.Language);
                // Default window size on a first start.
                Assert.Equal(new Size(1024, 768), Ui.Run(() => main.Size));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ClosingSavesBoundsAndFilesThatTheNextStartRestores()
        {
            Ui.WriteConfig(null);
            string log = Ui.TempFile("restore.log", "restored\n");
            FormMain main = Ui.Start();
            Ui.Run(() =>
            {
                main.OpenFileInViewer(log);
                main.SetBounds(30, 40, 900, 650);
            });
            // Closing is what writes the bounds and open files to the settings.
            Ui.Close(main);

            Config saved = Ui.ReadConfig();
            Assert.Equal(new[] { 30, 40, 900, 650 }, new[] { saved.FormState.LocationX, saved.FormState.LocationY, saved.FormState.Width, saved.FormState.Height });
            Assert.Equal(new[] { log }, saved.Other.LastOpenedFiles);

            // Started without files, so the restored log can only come from the saved list of last
            // opened files.
            main = Ui.Start();
            try
            {
                Assert.Equal(new Rectangle(30, 40, 900, 650), Ui.Run(() => main.Bounds));
                Assert.Equal(log, Ui.Run(() => Ui.Logs(main)[0].Text));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
