using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace EDNMS.Tests
{
    /// <summary>Issue 12: a form's private control or handler, modal dialogs and message boxes a handler opens, SQL.</summary>
    internal static class Issue12
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        internal static void Call(object form, string handler)
        {
            try
            {
                form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Runs an action; the first form of the given type name it opens gets act (once), a message box gets answer.</summary>
        internal static void Modal(Action action, string formType, Action<Form> act, DialogResult answer = DialogResult.OK)
        {
            bool done = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            form.DialogResult = answer;
                        }
                        else if (!done && form.GetType().Name == formType)
                        {
                            done = true;
                            act(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        internal static void Exec(string sql, params object[] args)
        {
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(string.Format(sql, args)));
        }

        internal static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).OrderBy(t => t).ToArray();
        }
    }
}
