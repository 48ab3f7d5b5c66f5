/*
 * Starts the application by routing unhandled exceptions to an error box that shows the message
 * and stack trace, setting up Windows Forms rendering, and handing the command line to a
 * single-instance controller that runs the message loop.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TraceEye.Program
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                // Both handlers are attached first so that failures during the remaining startup
                // also reach the error box.
                Application.ThreadException += application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += currentDomain_UnhandledException;

                Application.EnableVisualStyles();
                // This must run before any window is created, or Windows Forms throws.
                Application.SetCompatibleTextRenderingDefault(false);

                SingleInstanceController controller = new SingleInstanceController();
                controller.Run(Environment.GetCommandLineArgs());
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public static void HandleException(Exception ex)
        {
            // A null argument shows nothing, which happens when the domain handler receives a
            // thrown object that is not an Exception.
            if (ex != null)
                MessageBox.Show(
                   String.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace),
                   "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        private static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(e.ExceptionObject as Exception);
        }
    }
}
