using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EDNMS.Tests
{
    /// <summary>Issue 9: a form's private control or handler, and the message boxes a handler shows.</summary>
    internal static class Issue9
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

        /// <summary>Runs an action and closes each message box it shows (Mono's MessageBoxForm); returns their texts.</summary>
        internal static List<string> Boxes(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        internal static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        internal static void Select(ListView list, string text)
        {
            list.SelectedItems.Clear();
            list.FindItemWithText(text).Selected = true;
        }
    }
}
