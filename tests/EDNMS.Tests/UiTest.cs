using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace EDNMS.Tests
{
    /// <summary>The UI tests' helpers: a form's private control or handler, the message boxes and dialogs a handler opens.</summary>
    internal static class UiTest
    {
        /// <summary>
        /// Public is included so a handler is found whatever its visibility.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>Calls a (private) method, by default an event handler (sender null, EventArgs.Empty); throws what it throws.</summary>
        internal static void Call(object target, string handler, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(handler, Any).Invoke(target, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception with its stack trace instead of the
                // reflection wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>
        /// Runs action; each window of this thread it shows is handled once, posted (so the handling may open dialogs in
        /// turn): a message box is answered with answer and its text kept (Mono's MessageBoxForm keeps it in msgbox_text),
        /// any other window goes to act. Returns the message boxes' texts.
        /// </summary>
        internal static List<string> Modal(Action action, Action<Form> act = null, DialogResult answer = DialogResult.OK)
        {
            List<string> messages = new List<string>();
            // Windows open before the action starts are never handled.
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // InvokeRequired excludes other threads' windows. ToList copies because
                    // answering changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && !seen.Contains(f)).ToList())
                    {
                        // Marked before posting, so a later tick does not post the same window
                        // again.
                        seen.Add(form);
                        // Posted so the tick returns at once. A window that opens a modal dialog
                        // runs its own loop, in which the timer keeps ticking.
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            if (form.GetType().Name == "MessageBoxForm")
                            {
                                messages.Add(Field<string>(form, "msgbox_text"));
                                form.DialogResult = answer;
                            }
                            else if (act != null)
                            {
                                act(form);
                            }
                        });
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        internal static void Exec(string sql, params object[] args)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Arguments are formatted into the text, so literal braces in sql must be doubled.
            db.ExecuteNonQuery(db.GetSqlStringCommand(string.Format(sql, args)));
        }

        /// <summary>The texts of a list's column, sorted.</summary>
        internal static string[] Column(ListView list, int column)
        {
            // Sorted, so the comparison does not depend on row order.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).OrderBy(t => t).ToArray();
        }
    }
}
