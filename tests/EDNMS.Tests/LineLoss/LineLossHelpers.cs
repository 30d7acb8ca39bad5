using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using Application = System.Windows.Forms.Application;
using VisioLibrary;

namespace EDNMS.Tests
{
    /// <summary>Line loss: what a background worker posts back, a save dialog, a drawing of one line.</summary>
    internal static class LineLossHelpers
    {
        /// <summary>
        /// Runs action with a synchronization context of this thread, then runs what a background worker posts back
        /// to it until done says so (a WindowsFormsSynchronizationContext under Mono posts to the first thread that made
        /// one, and Mono installs one with each new control: a dialog the action opens is followed by Repost).
        /// </summary>
        internal static void Pump(Action action, Func<bool> done)
        {
            // The queue is filled by Post from any thread and emptied by this loop, hence the
            // locks on it.
            Queue<Action> posted = new Queue<Action>();
            SynchronizationContext previous = SynchronizationContext.Current;
            // pumping is thread-static, so Repost on any other thread does nothing.
            pumping = new PostedContext(posted);
            // It is installed before the action, so a worker the action starts captures this
            // context.
            Repost();
            try
            {
                action();
                // It gives up after 20 seconds even if done is still false; the caller's
                // assertions then fail. Each round runs at most one posted callback.
                for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(20))
                {
                    Application.DoEvents();
                    lock (posted)
                    {
                        // This runs under the lock. A callback that posts again from this thread
                        // re-enters it, since Monitor locks are reentrant.
                        if (posted.Count > 0) posted.Dequeue()();
                    }
                }
            }
            finally
            {
                // Cleared before restoring, so a Repost after Pump changes nothing.
                pumping = null;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [ThreadStatic]
        private static SynchronizationContext pumping;

        internal static void Repost()
        {
            if (pumping != null) SynchronizationContext.SetSynchronizationContext(pumping);
        }

        /// <summary>
        /// Only Post is queued; Send keeps the base behaviour.
        /// </summary>
        private sealed class PostedContext : SynchronizationContext
        {
            private readonly Queue<Action> posted;

            internal PostedContext(Queue<Action> posted)
            {
                this.posted = posted;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (posted) posted.Enqueue(() => d(state));
            }
        }

        /// <summary>Fills in the file name of a save dialog and saves.</summary>
        internal static void SaveAs(Form dialog, string fileName)
        {
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { foreach (Control child in c.Controls) { all.Add(child); walk(child); } };
            walk(dialog);
            // The file name goes in the dialog's second control of exactly type ComboBox.
            // ElementAt throws if there are fewer than two.
            all.Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = fileName;
            // The button is found by its English text.
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            // The dialog created controls and so replaced the context; this puts the pumping one
            // back.
            Repost();
        }

        /// <summary>
        /// A 10 kV line: a breaker in the substation (the source), a conductor glued to it and to a transformer,
        /// each with the shape data the line-loss model and the search result read.
        /// </summary>
        internal static Microsoft.Office.Interop.Visio.Application Drawing(string lineModel, string length, string formerModel, string capacity)
        {
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            Page page = app.Documents.Add("").Pages[1];
            app.ActiveWindow.Page = page;
            Shape source = Device(page.DrawRectangle(1, 1, 2, 2), "WP535K00F0T0N00H1A0000000000", "变电站", "开关", "", "", "0", "0");
            Shape former = Device(page.DrawRectangle(5, 1, 6, 2), "WP535K00F0T0N00D0S0120500000", "线路", "变压器", "变压器", formerModel, "0", capacity);
            Shape line = Device(page.DrawLine(2, 1.5, 5, 1.5), "WP535K00F0T0N00D0S0110500000", "线路", "导线", "导线", lineModel, length, "0");
            // The begin end is glued to the breaker and the end to the transformer, so the breaker
            // lies upstream.
            line.get_CellsU("BeginX").GlueTo(source.get_CellsU("PinX"));
            line.get_CellsU("EndX").GlueTo(former.get_CellsU("PinX"));
            return app;
        }

        private static Shape Device(Shape shape, string code, string position, string equipType, string type, string spec, string length, string capacity)
        {
            string[] data = { "EquipTypeCode", code, "EquipGuid", Guid.NewGuid().ToString(), "Position", position, "LocationName", position,
                              "EquipType", equipType, "EquipCategory", "10kV", "Type", type, "Name", "1", "Spec", spec, "Length", length, "Capacity", capacity };
            for (int i = 0; i < data.Length; i += 2)
            {
                // The Prop row is added first, and its value is then set by name.
                shape.AddNamedRow((short)VisSectionIndices.visSectionProp, data[i], 0);
                VisioUtility.SetShapeProperty(shape, data[i], data[i + 1]);
            }
            return shape;
        }
    }
}
