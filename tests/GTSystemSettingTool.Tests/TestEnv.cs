using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTSystemSettingTool.Common;
using Xunit;

// The program keeps its state in the static GTI class, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// What Program.Main sets up before a site is chosen, and small helpers to drive the
    /// program's windows as a user would.
    /// </summary>
    internal static class TestEnv
    {
        /// <summary>Settings, English texts, site configuration and authority, as at the start.</summary>
        public static void Start()
        {
            Log.IsOutputFile = false;
            GTI.LangFile = new LangFile();
            GTI.SystemIni = new SystemIni();
            GTI.SystemIni.LoadIni();
            GTI.LangFile.LoadLangFile(Lang.English);
            GTI.SiteConfig = new SiteConfig();
            GTI.Authorized = new Authorized();
            GTI.MainForm = null;
        }

        /// <summary>The folder of a site's data.</summary>
        public static string SiteDataPath
        {
            get { return LangFile.APP_DATA_PATH + "SiteData"; }
        }

        /// <summary>A site name no earlier run has used.</summary>
        public static string NewSiteName(string prefix)
        {
            return prefix + " " + DateTime.Now.ToString("HHmmssfff");
        }

        /// <summary>Removes a site folder a test made.</summary>
        public static void DeleteSite(string folder)
        {
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A private field of a window (a control the designer made), by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new ArgumentException(name);
        }

        /// <summary>Calls a private method of a window, e.g. an event handler.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(owner, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
            throw new ArgumentException(name);
        }
    }

    /// <summary>
    /// Answers the program's modal dialogs while it is alive, the way a user clicks them: a
    /// W10_Dialog gets the answer chosen (Yes or OK by default), a message box is closed. The
    /// text of each dialog is kept in Texts. Another modal window (W13, W05...) is handed to the
    /// window function, which fills it in and returns its answer, or None to leave it open (a
    /// button it clicks that opens a dialog must be clicked through BeginInvoke: Mono's timer
    /// does not tick again while a tick runs).
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Timer m_Timer = new Timer();
        private readonly Func<Form, DialogResult> m_Answer;
        private readonly Func<Form, DialogResult> m_Window;
        private readonly HashSet<Form> m_Answered = new HashSet<Form>();

        public List<string> Texts { get; private set; }

        public DialogAnswers()
            : this(null)
        {
        }

        public DialogAnswers(Func<Form, DialogResult> answer)
        {
            Texts = new List<string>();
            m_Answer = answer;
            m_Timer.Interval = 100;
            m_Timer.Tick += (s, e) => AnswerOpenDialogs();
            m_Timer.Start();
        }

        public DialogAnswers(Func<Form, DialogResult> answer, Func<Form, DialogResult> window)
            : this(answer)
        {
            m_Window = window;
        }

        private void AnswerOpenDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || m_Answered.Contains(form))
                {
                    continue;
                }
                if (!IsMessage(form))
                {
                    DialogResult result = (m_Window == null) ? DialogResult.None : m_Window(form);
                    if (result != DialogResult.None && form.Visible)
                    {
                        m_Answered.Add(form);
                        form.DialogResult = result;
                    }
                    continue;
                }
                m_Answered.Add(form);
                Texts.Add(string.Join("|", form.Controls.OfType<Label>().Select(l => l.Text)));
                DialogResult answer = (m_Answer == null) ? DialogResult.None : m_Answer(form);
                if (answer == DialogResult.None)
                {
                    answer = form.Controls.OfType<Button>().Any(b => b.Visible && b.Name == "btnYes") ? DialogResult.Yes : DialogResult.OK;
                }
                form.DialogResult = answer;
            }
        }

        private static bool IsMessage(Form form)
        {
            return form is W10_Dialog || form.GetType().Name.Contains("MessageBox");
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }

    /// <summary>
    /// Steps run in order, each once, on the first shown window of its type as it opens. A step
    /// may open a modal window that a later step answers: each step runs on its own timer, as a
    /// timer does not tick again while its tick runs.
    /// </summary>
    internal sealed class WindowSteps : IDisposable
    {
        private Timer m_Timer;
        private readonly Queue<KeyValuePair<Type, Action<Form>>> m_Steps = new Queue<KeyValuePair<Type, Action<Form>>>();
        private readonly DateTime m_Deadline = DateTime.Now.AddSeconds(60);

        public Exception Error { get; private set; }

        public int Left { get { return m_Steps.Count; } }

        public WindowSteps()
        {
            StartTimer();
        }

        private void StartTimer()
        {
            m_Timer = new Timer();
            m_Timer.Interval = 100;
            m_Timer.Tick += (s, e) => RunStep();
            m_Timer.Start();
        }

        public void Then<T>(Action<T> step) where T : Form
        {
            m_Steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
        }

        private void RunStep()
        {
            if (m_Steps.Count == 0 || Error != null)
            {
                return;
            }
            if (DateTime.Now > m_Deadline)
            {
                Fail(new TimeoutException("No " + m_Steps.Peek().Key.Name + " opened"));
                return;
            }
            KeyValuePair<Type, Action<Form>> step = m_Steps.Peek();
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && step.Key.IsInstanceOfType(f));
            if (form == null)
            {
                return;
            }
            m_Steps.Dequeue();
            Timer timer = m_Timer;
            timer.Stop();
            StartTimer();
            try
            {
                step.Value(form);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>The test fails; its modal windows are closed so that it ends.</summary>
        private void Fail(Exception ex)
        {
            Error = ex;
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                open.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Runs the action that opens the windows; a step that failed fails the test.</summary>
        public void Run(Action open)
        {
            open();
            if (Error != null)
            {
                throw new Exception("Step failed", Error);
            }
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}
