// Stand-in for Microsoft Visio (not rebuilt): the Microsoft.Office.Core command bars of the Visio application:
// "Standard" and "View" bars whose buttons run their command through Application.DoCmd.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Visio;

namespace Microsoft.Office.Core
{
    public interface _CommandBars : IEnumerable
    {
        int Count { get; }
        CommandBar this[object Index] { get; }
    }

    public interface _CommandBarButton
    {
        string Caption { get; set; }
        void Execute();
        void Reset();
    }

    public class CommandBars : _CommandBars
    {
        private readonly List<CommandBar> bars = new List<CommandBar>();

        internal CommandBars(Application app)
        {
            // Only these two bars, with a few buttons each, exist here. Office's CommandBars holds
            // every built-in bar of the application, so any other name or index throws
            // ArgumentException.
            bars.Add(new CommandBar("Standard", app, new object[]
            {
                "&Undo", VisCmd.Undo, "&Redo", VisCmd.Redo, "Cu&t", VisCmd.Cut, "&Copy", VisCmd.Copy, "&Paste", VisCmd.Paste,
                "&Format Painter", VisCmd.FormatPainter, "&Text Tool", VisCmd.TextTool,
            }));
            bars.Add(new CommandBar("View", app, new object[]
            {
                "&Rulers", (short)VisUICmds.visCmdViewRulers, "&Grid", (short)VisUICmds.visCmdViewGrid,
                "G&uides", (short)VisUICmds.visCmdViewGuides, "Co&nnection Points", (short)VisUICmds.visCmdViewConnections,
                "Page &Breaks", (short)VisUICmds.visCmdViewPageBreaks,
            }));
        }

        public int Count { get { return bars.Count; } }

        /// <summary>A bar by 1-based index or by name.</summary>
        public CommandBar this[object Index]
        {
            get
            {
                string key = Index as string;
                CommandBar found = key != null
                    ? bars.FirstOrDefault(b => string.Equals(b.Name, key, StringComparison.OrdinalIgnoreCase))
                    : Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= bars.Count ? bars[Convert.ToInt32(Index) - 1] : null;
                if (found == null) throw new ArgumentException("No command bar " + Index + ".");
                return found;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return bars.GetEnumerator();
        }

        // Visio's numbers (VisUICmds) of the Standard bar's commands.
        private static class VisCmd
        {
            public const short Undo = 1017, Redo = 1018, Cut = 1020, Copy = 1021, Paste = 1022, FormatPainter = 1271, TextTool = 1227;
        }
    }

    public class CommandBar
    {
        private readonly string name;
        private readonly CommandBarControls controls;

        internal CommandBar(string name, Application app, object[] captionsAndIds)
        {
            this.name = name;
            List<CommandBarControl> buttons = new List<CommandBarControl>();
            for (int i = 0; i < captionsAndIds.Length; i += 2)
                buttons.Add(new CommandBarButton(app, (string)captionsAndIds[i], (short)captionsAndIds[i + 1]));
            controls = new CommandBarControls(buttons);
        }

        public string Name { get { return name; } }
        public CommandBarControls Controls { get { return controls; } }
    }

    public class CommandBarControls : IEnumerable
    {
        private readonly List<CommandBarControl> items;

        internal CommandBarControls(List<CommandBarControl> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        /// <summary>A control by 1-based index.</summary>
        public CommandBarControl this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class CommandBarControl
    {
        private readonly Application app;
        private readonly string defaultCaption;

        internal CommandBarControl(Application app, string caption, short id)
        {
            this.app = app;
            defaultCaption = caption;
            Caption = caption;
            Id = id;
        }

        public string Caption { get; set; }
        /// <summary>The command (VisUICmds) the control runs.</summary>
        public int Id { get; private set; }

        /// <summary>Runs the control's command.</summary>
        public void Execute()
        {
            app.DoCmd((short)Id);
        }

        /// <summary>Restores the control's built-in caption.</summary>
        public void Reset()
        {
            // Only the caption is restored here. The Office Reset also restores a built-in
            // control's other properties.
            Caption = defaultCaption;
        }
    }

    public class CommandBarButton : CommandBarControl, _CommandBarButton
    {
        internal CommandBarButton(Application app, string caption, short id) : base(app, caption, id)
        {
        }
    }
}
