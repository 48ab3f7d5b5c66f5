/*
 * Checks that text typed into the notice window and saved is still there after the program is
 * closed and started again, and that a main-window toolbar button toggles the window. The first
 * run starts from default settings with no saved notice, toggles the window twice, then types and
 * saves a note. The second run reads the note back and clears it.
 */
using System.IO;
using System.Windows.Forms;
using TraceEye.Library.Dialogs;
using Xunit;

namespace TraceEye.Tests
{
    /// <summary>Job 9: the notice window.</summary>
    public class NoticeTests
    {
        [Fact]
        public void NotesOutlastARestartAndTheButtonShowsAndHidesTheWindow()
        {
            Ui.WriteConfig(null);
            // Deletes the notice file beside the settings file, e.g. "X.config" gives
            // "X.notice.txt", so the first start has no note left from an earlier run.
            File.Delete(Path.ChangeExtension(Ui.ConfigPath, ".notice.txt"));
            FormMain main = Ui.Start();
            try
            {
                FormNotice notice = Ui.Run(() => Ui.Get<FormNotice>(main, "formNotice"));
                // The starting visibility is recorded and the toggles are checked against it, so
                // the test holds whether the window opens shown or hidden.
                bool visible = Ui.Run(() => notice.Visible);
                Ui.Click(main, "toolStripButtonNotic");
                Assert.Equal(!visible, Ui.Run(() => notice.Visible));
                Ui.Click(main, "toolStripButtonNotic");
                Assert.Equal(visible, Ui.Run(() => notice.Visible));

                Ui.Run(() => Ui.Get<TextBox>(notice, "textBoxNotice").Text = "call back Monday");
                Ui.Click(notice, "toolStripButtonSave");
            }
            finally
            {
                Ui.Close(main);
            }

            // A fresh start with the same settings, so the text can only come from what the save
            // wrote.
            main = Ui.Start();
            try
            {
                FormNotice notice = Ui.Run(() => Ui.Get<FormNotice>(main, "formNotice"));
                TextBox text = Ui.Run(() => Ui.Get<TextBox>(notice, "textBoxNotice"));
                Assert.Equal("call back Monday", Ui.Run(() => text.Text));
                Ui.Click(notice, "toolStripButtonClear");
                Assert.Equal(string.Empty, Ui.Run(() => text.Text));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
