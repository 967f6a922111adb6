using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the program's forms and dialogs, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// Runs form code on a thread of its own, as the program's UI thread, and reaches the forms'
    /// controls and handlers.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static readonly ResourceManager Texts = new ResourceManager("QS_DMX_Color_Programming_Tool.Resource.res", typeof(frmMainPage).Assembly);

        /// <summary>
        /// Here the program's folder, where File > Default reads XML/DefaultRGBColors.xml, is the
        /// test host's: the file is put there as the build puts it beside the program.
        /// </summary>
        static Ui()
        {
            string defaults = Path.Combine(Application.StartupPath, "XML", "DefaultRGBColors.xml");
            if (!File.Exists(defaults))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(defaults));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "DefaultRGBColors.xml"), defaults);
            }
        }

        public static void Run(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(60000))
                throw new TimeoutException("the UI thread hangs, e.g. on a dialog no test answers");
            if (failure != null)
                throw new Exception("failed on the UI thread", failure);
        }

        /// <summary>
        /// The culture the main window hands to the windows it opens, until Help switches it
        /// </summary>
        public static readonly CultureInfo English = CultureInfo.CreateSpecificCulture("en-us");

        /// <summary>
        /// The main window as Program starts it, shown
        /// </summary>
        public static frmMainPage MainWindow()
        {
            return Shown(new frmMainPage());
        }

        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The three values of a zone, as text
        /// </summary>
        public static string[] Zone(DataSet project, int zone)
        {
            return project.Tables["ZoneIntensity"].Rows[zone].ItemArray.Skip(1).Take(3).Select(v => v.ToString()).ToArray();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, Members).SetValue(owner, value);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Click(object owner, string field)
        {
            object item = owner.GetType().GetField(field, Members).GetValue(owner);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Presses keys (in SendKeys' notation) on a control as typed keys arrive: Mono's SendKeys
        /// queues them as X key events for the control, and the message loop hands them on.
        /// SendKeys itself looks for the active window, which Mono learns from a window manager.
        /// </summary>
        public static void Press(Control control, string keys)
        {
            const BindingFlags Statics = BindingFlags.Static | BindingFlags.NonPublic;
            typeof(SendKeys).GetMethod("Parse", Statics).Invoke(null, new object[] { keys });
            var queued = (System.Collections.Queue)typeof(SendKeys).GetField("keys", Statics).GetValue(null);
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", Statics).Invoke(null, new object[] { control.Handle, queued });
            queued.Clear();
            Application.DoEvents();
        }

        /// <summary>
        /// The text the program shows for a resource key, in English or in the given culture
        /// </summary>
        public static string Text(string key, string culture = "en-US")
        {
            return Texts.GetString(key, CultureInfo.CreateSpecificCulture(culture));
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds or the time is up
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }
    }

    /// <summary>
    /// Answers the message boxes and file dialogs the program opens, as a user would: message
    /// boxes with Reply, file dialogs by typing FileName, or Cancel where it is null. It reaches
    /// into Mono's own dialog forms, which these tests run on.
    /// </summary>
    public sealed class Answers : IDisposable
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;

        public readonly List<string> Messages = new List<string>();
        public readonly List<string> FileDialogs = new List<string>();
        public DialogResult Reply;
        public string FileName;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Answers(DialogResult reply = DialogResult.OK, string fileName = null)
        {
            Reply = reply;
            FileName = fileName;
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Fields).GetValue(form));
                    form.DialogResult = Reply;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    object dialog = form.GetType().GetField("owner", Fields).GetValue(form);
                    FileDialogs.Add(dialog.GetType().Name);
                    if (FileName == null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Fields).GetValue(dialog)).Text = FileName;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Fields).GetValue(dialog)).PerformClick();
                    }
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
