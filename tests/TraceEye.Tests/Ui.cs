using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using TraceEye.Library;
using TraceEye.Library.Dialogs;
using TraceEye.Library.Util;
using TraceEye.Program;

namespace TraceEye.Tests
{
    /// <summary>
    /// Starts the program as Main does and drives its windows on one UI thread that lives for
    /// the whole test run.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control invoker;

        /// <summary>Answers still waiting for their window; a closed main window drops them.</summary>
        private static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> answers = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        /// <summary>Settings file beside the library, where FormMain reads and writes it.</summary>
        public static readonly string ConfigPath = Path.ChangeExtension(typeof(Config).Assembly.Location, ".config");

        static Ui()
        {
            Control created = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                created = new Control();
                IntPtr handle = created.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            invoker = created;
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)invoker.Invoke(func);
        }

        public static void Run(Action action)
        {
            invoker.Invoke(action);
        }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!Run(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException(what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Answers the next window of type T that opens on the UI thread, while the action that
        /// opens it (a modal dialog or message box) is blocking.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(form => form is T && (typeof(T) != typeof(Form) || form.GetType().FullName.Contains("MessageBox")), form => answer((T)form));
        }

        /// <summary>Chooses the path in the next open or save file dialog.</summary>
        public static void AnswerFileDialog(string path)
        {
            Answer(form => form.GetType().Name == "DialogForm", form =>
            {
                FileDialog dialog = Get<FileDialog>(form, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        private static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                answers.Add(timer);
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Visible && match(form))
                        {
                            answers.Remove(timer);
                            timer.Dispose();
                            answer(form);
                            return;
                        }
                    }
                };
                timer.Start();
            });
        }

        /// <summary>Closes the next message box and hands back its text.</summary>
        public static Func<string> AnswerMessageBox()
        {
            string text = null;
            Answer<Form>(box =>
            {
                text = MessageText(box);
                box.Close();
            });
            return () =>
            {
                WaitFor(() => text != null, "message box");
                return text;
            };
        }

        public static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return (string)field.GetValue(box);
        }

        public static T Get<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }

            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
        }

        public static void Click(object owner, string name)
        {
            Run(() => Get<ToolStripItem>(owner, name).PerformClick());
        }

        /// <summary>Settings as the first start writes them, with the given files to reopen.</summary>
        public static Config WriteConfig(Action<Config> change)
        {
            Config config = new Config();
            config.Background = new Background { UseShading = true, Color = "Black", Angle = 25f };
            config.FormState = new FormState { LocationX = 10, LocationY = 20, Width = 1000, Height = 700 };
            config.ChildState = new ChildState { WidthColumn1 = 50, WidthColumn2 = 185, WidthColumn3 = 115, WidthColumn4 = 1000, SplitterDistance = 300 };
            config.ViewFont = new ViewFont { Name = "DejaVu Sans", Size = 10f, Style = 0 };
            config.Other = new Other { Language = "en-GB", SearchResultColor = "YellowGreen" };
            config.TimeStampFormats.Add("dd.MM.yyyy HH:mm:ss");
            config.TimeStampFormats.Add("yyyy-MM-dd HH:mm:ss,fff");
            config.Keywords.Add(new Keyword("xml", "DimGray"));
            config.DebugLevel.Add(new DebugLevel("ERROR", "#cd5c5c", false));
            config.DebugLevel.Add(new DebugLevel("INFO", "#ffd700", false));
            config.DebugLevel.Add(new DebugLevel("WARN", "#fa8072", true));
            if (change != null) change(config);
            Helper.SerializeObjectToXmlFile(config, ConfigPath);
            return config;
        }

        public static Config ReadConfig()
        {
            return Helper.DeserializeObjectFromXmlFile<Config>(ConfigPath);
        }

        /// <summary>
        /// Starts the program through SingleInstanceController as Main does and shows the main
        /// window.
        /// </summary>
        public static FormMain Start(params string[] files)
        {
            return StartController(files).Main;
        }

        public static Controller StartController(params string[] files)
        {
            // Without the test thread's execution context, as Main runs it, so the language that
            // the main window sets stays with the UI thread.
            using (ExecutionContext.SuppressFlow())
            {
                return Run(() =>
                {
                    Controller controller = new Controller();
                    controller.Start(CommandLine(files));
                    controller.Main.Show();
                    return controller;
                });
            }
        }

        /// <summary>A command line as Main gets it: the program first, then the files.</summary>
        public static ReadOnlyCollection<string> CommandLine(string[] files)
        {
            string[] commandLine = new string[files.Length + 1];
            commandLine[0] = "TraceEye.exe";
            files.CopyTo(commandLine, 1);
            return new ReadOnlyCollection<string>(commandLine);
        }

        public static void Close(FormMain main)
        {
            Run(() =>
            {
                main.Close();
                main.Dispose();
                answers.ForEach(timer => timer.Dispose());
                answers.Clear();
            });
        }

        /// <summary>The log windows of the main window, in the order they were opened.</summary>
        public static FormChildLog[] Logs(FormMain main)
        {
            return Run(() => Get<System.Collections.Generic.List<FormBase>>(main, "openLogChildForms").ConvertAll(f => f as FormChildLog).FindAll(f => f != null).ToArray());
        }

        public static string TempFile(string name, string content)
        {
            string folder = Path.Combine(Path.GetTempPath(), "TraceEyeTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        internal class Controller : SingleInstanceController
        {
            public FormMain Main
            {
                get { return (FormMain)this.MainForm; }
            }

            public void Start(ReadOnlyCollection<string> commandLine)
            {
                this.OnStartup(new StartupEventArgs(commandLine));
                this.OnCreateMainForm();
            }

            /// <summary>What the running instance does when another launch is forwarded to it.</summary>
            public void NextInstance(params string[] files)
            {
                this.OnStartupNextInstance(new StartupNextInstanceEventArgs(CommandLine(files), true));
            }
        }
    }
}
