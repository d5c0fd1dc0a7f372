using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AlleMex.NetControls.Tests
{
    /// <summary>
    /// Test helper: answers the message boxes and file dialogs that the library opens while an
    /// action runs, and records the texts of the boxes.
    /// </summary>
    static class MessageBoxes
    {
        /// <summary>Text of a Mono MessageBoxForm, or its caption for any other form.</summary>
        static string TextOf(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? (string)field.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Runs action; each message box shown meanwhile gets the next answer of answers (the last
        /// one repeats). Returns the texts of the boxes, in order.
        /// </summary>
        internal static List<string> Answer(Action action, params DialogResult[] answers)
        {
            return Answer(action, new string[0], answers);
        }

        /// <summary>
        /// As above; each file dialog (Mono's) shown meanwhile gets the next name of files typed in
        /// and its Open/Save button clicked.
        /// </summary>
        internal static List<string> Answer(Action action, string[] files, params DialogResult[] answers)
        {
            var nextFile = new Queue<string>(files);
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            bool stop = false;
            var poller = new Thread(() =>
            {
                while (!Volatile.Read(ref stop))
                {
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                    handled.RemoveWhere(h => !h.Visible);
                    foreach (var f in open)
                    {
                        if (handled.Contains(f) || !f.IsHandleCreated || !f.Visible) continue;
                        if (f.GetType().Name == "DialogForm" && nextFile.Count > 0)
                        {
                            handled.Add(f);
                            var dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                            string file = nextFile.Dequeue();
                            f.BeginInvoke(new MethodInvoker(() => { ((ComboBox)field("fileNameComboBox")).Text = file; ((Button)field("openSaveButton")).PerformClick(); }));
                            continue;
                        }
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        handled.Add(f);
                        lock (seen) seen.Add(TextOf(f));
                        var answer = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(seen.Count - 1, answers.Length - 1)];
                        try { f.BeginInvoke(new MethodInvoker(() => f.DialogResult = answer)); } catch (Exception) { handled.Remove(f); }
                    }
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            poller.Start();
            try { action(); }
            finally { Volatile.Write(ref stop, true); poller.Join(); }
            lock (seen) return seen.ToList();
        }
    }
}
