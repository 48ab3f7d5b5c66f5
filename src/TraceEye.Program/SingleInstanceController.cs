using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Threading;
using TraceEye.Library.Dialogs;

namespace TraceEye.Program
{
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        private System.Collections.ObjectModel.ReadOnlyCollection<string> filesFirstStart;

        public SingleInstanceController()
        {
            this.IsSingleInstance = true;
        }

        /// <summary>
        /// Returning true lets startup go on. The main form is created afterwards, so the arguments
        /// are stored here and opened once it exists.
        /// </summary>
        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            base.OnStartup(eventArgs);
            this.filesFirstStart = eventArgs.CommandLine;
            return true;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            // Runs in the first instance when another launch is forwarded here. The files open in
            // the window that is already open, posted to its thread without the execution context
            // of the thread that listens for later launches, whose culture Mono would carry over.
            base.OnStartupNextInstance(eventArgs);
            using (ExecutionContext.SuppressFlow())
            {
                this.MainForm.BeginInvoke(new Action(() => this.loadFiles(eventArgs.CommandLine)));
            }
        }

        protected override void OnCreateMainForm()
        {
            this.MainForm = new FormMain();

            this.loadFiles(this.filesFirstStart);
        }

        protected override bool OnUnhandledException(Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
        {
            Program.HandleException(e.Exception);

            // The base result decides whether the error is treated as handled after the message
            // box is shown.
            return base.OnUnhandledException(e);
        }

        private void loadFiles(IList<string> files)
        {
            FormMain frmMain = this.MainForm as FormMain;
            // MainForm is null, or not a FormMain, when no viewer window exists, and then no file
            // is opened.
            if (frmMain != null)
            {
                for (int i = 1; i < files.Count; i++)
                    frmMain.OpenFileInViewer(files[i]);
            }
        }
    }
}
