using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>
    /// Runs an action that shows message boxes (MessageUtil), closes each box this thread shows and returns their texts
    /// (Mono's MessageBoxForm keeps its text in msgbox_text).
    /// </summary>
    internal static class Issue14
    {
        public static List<string> Boxes(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>()
                        .FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired);
                    if (box != null)
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Calls a form's (private) click handler and returns the texts of the boxes it shows.
        /// </summary>
        public static List<string> Click(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return Boxes(() => method.Invoke(form, new object[] { null, EventArgs.Empty }));
        }
    }

    /// <summary>
    /// The Issue 14 tests run alone: a modal box disables the other threads' forms, and other helpers close any box.
    /// </summary>
    [CollectionDefinition("Issue14", DisableParallelization = true)]
    public class Issue14Collection
    {
    }
}
