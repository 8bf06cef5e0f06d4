using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LansaTra.FastUserDeletion;
using LansaTra.FastUserDeletion.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FastUserDeletion.Tests
{
    /// <summary>
    /// Starts Form1 as the program does, past the point where the licence is checked: loads it
    /// with settings as they stand, then calls its own handlers, answering the windows they open.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form = new Form1();

        // Each start reads the user settings from disk, as a new process of the program does.
        public FormDriver()
        {
            Settings.Default.Reload();
            Call("Form1_Load", Form, EventArgs.Empty);
        }

        // A first start: no user settings saved yet.
        public static FormDriver FirstStart()
        {
            foreach (var saved in SavedSettings("FastUserDeletion.Tests")) Directory.Delete(saved, true);
            return new FormDriver();
        }

        // Where Mono keeps the user settings of a program run with <config name>.config:
        // <local application data>/<company>/<config name>_<evidence>_<hash>/user.config.
        public static string[] SavedSettings(string configName)
        {
            var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Directory.GetDirectories(local).SelectMany(company => Directory.GetDirectories(company, configName + "_*")).ToArray();
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // Runs a handler, answering in turn each window it opens; gives back what they showed.
        public List<string> Click(string handler, params Action<Form>[] answers)
        {
            return Answer(() => Call(handler, Form, EventArgs.Empty), answers);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            var pending = new Queue<Action<Form>>(answers);
            var answered = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                    if (dialog == null) return;
                    answered.Add(dialog);
                    // Mono's message box draws its text, which it keeps in a field of its own.
                    var fields = dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog));
                    shown.Add(string.Join(" | ", new[] { dialog.Text }.Concat(fields).Concat(All<Control>(dialog).Select(c => c.Text))));
                    (pending.Count > 0 ? pending.Dequeue() : Press("Cancel"))(dialog);
                };
                timer.Start();
                action();
            }
            return shown;
        }

        // Clicks the button of that text, or closes a window that has none.
        public static Action<Form> Press(string button)
        {
            return dialog =>
            {
                var found = All<Button>(dialog).FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (found != null) found.PerformClick(); else dialog.Close();
            };
        }

        // Types into the dialog's text boxes (name, text, name, text...), then clicks the button.
        public static Action<Form> Fill(string button, params string[] namesAndTexts)
        {
            return dialog =>
            {
                for (var i = 0; i < namesAndTexts.Length; i += 2)
                    All<TextBox>(dialog).Single(t => t.Name == namesAndTexts[i]).Text = namesAndTexts[i + 1];
                Press(button)(dialog);
            };
        }

        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (var inner in All<T>(child)) yield return inner;
            }
        }
    }
}
