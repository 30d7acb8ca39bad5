// Stand-in for WeifenLuo.WinFormsUI.Docking (DockPanel Suite): DockPanel, the control that DockContent forms dock
// into: a centre document area (a tab each when there are several), four side areas each with a splitter, and
// floating windows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanel : Control
    {
        private readonly DockPane documents;
        private readonly Dictionary<DockState, DockPane> sides = new Dictionary<DockState, DockPane>();
        private readonly List<FloatWindow> floating = new List<FloatWindow>();

        public DockPanel()
        {
            BackColor = SystemColors.AppWorkspace;
            documents = new DockPane(this, DockState.Document) { Dock = DockStyle.Fill };
            Controls.Add(documents);
            // Docking runs from the last control added to the first: right and left take the full height,
            // each splitter sits between its pane and the document area.
            AddSide(DockState.DockTop, DockStyle.Top);
            AddSide(DockState.DockBottom, DockStyle.Bottom);
            AddSide(DockState.DockLeft, DockStyle.Left);
            AddSide(DockState.DockRight, DockStyle.Right);
        }

        /// <summary>How the documents are shown; DockingWindow docks them in the centre area.</summary>
        [DefaultValue(DocumentStyle.DockingWindow)]
        public DocumentStyle DocumentStyle { get; set; } = DocumentStyle.DockingWindow;

        private void AddSide(DockState state, DockStyle dock)
        {
            var pane = new DockPane(this, state) { Dock = dock, Visible = false };
            pane.Splitter = new Splitter { Dock = dock, Visible = false, MinSize = 40, MinExtra = 40 };
            Controls.Add(pane.Splitter);
            Controls.Add(pane);
            sides[state] = pane;
        }

        /// <summary>The area a content goes to on its first Show: its ShowHint when DockAreas allows it,
        /// else the first allowed of Document, DockLeft, DockRight, DockTop, DockBottom, Float.</summary>
        internal DockState ChooseState(DockContent content)
        {
            DockState hint = content.ShowHint == DockState.DockRightAutoHide ? DockState.DockRight : content.ShowHint;
            if (Allowed(content.DockAreas, hint))
                return hint;
            foreach (DockState s in new[] { DockState.Document, DockState.DockLeft, DockState.DockRight,
                DockState.DockTop, DockState.DockBottom, DockState.Float })
                if (Allowed(content.DockAreas, s))
                    return s;
            throw new InvalidOperationException("DockAreas allows no area for " + content.Name + ".");
        }

        private static bool Allowed(DockAreas areas, DockState state)
        {
            switch (state)
            {
                case DockState.Document: return (areas & DockAreas.Document) != 0;
                case DockState.DockLeft: return (areas & DockAreas.DockLeft) != 0;
                case DockState.DockRight: return (areas & DockAreas.DockRight) != 0;
                case DockState.DockTop: return (areas & DockAreas.DockTop) != 0;
                case DockState.DockBottom: return (areas & DockAreas.DockBottom) != 0;
                case DockState.Float: return (areas & DockAreas.Float) != 0;
                default: return false;
            }
        }

        internal DockPane PaneFor(DockContent content, DockState state)
        {
            if (state == DockState.Document)
                return documents;
            if (state != DockState.Float)
                return sides[state];
            var window = new FloatWindow(this, content.UndockedSize);
            floating.Add(window);
            return window.Pane;
        }

        /// <summary>Called by a pane whose shown contents changed: a side pane and its splitter show while it has
        /// a shown content, a floating window likewise, and goes when it holds no content at all.</summary>
        internal void PaneChanged(DockPane pane, DockContent first)
        {
            bool any = pane.Active != null;
            if (pane.State == DockState.Float)
            {
                var window = (FloatWindow)pane.Parent;
                if (pane.Count == 0)
                {
                    if (window.Disposing || window.IsDisposed)
                        return;
                    floating.Remove(window);
                    window.Dispose();
                    return;
                }
                window.Text = any ? pane.Active.TabText : "";
                if (any && !window.Visible)
                    window.Show(FindForm());
                else if (!any && window.Visible)
                    window.Hide();
                return;
            }
            if (pane.State == DockState.Document)
                return;
            if (any && !pane.Visible && first != null)
            {
                Size size = first.UndockedSize;
                bool across = pane.Dock == DockStyle.Left || pane.Dock == DockStyle.Right;
                int want = across ? size.Width : size.Height;
                int room = across ? Width : Height;
                if (room > 0)
                    want = Math.Min(want, room * 2 / 5);
                want = Math.Max(want, 80);
                if (across)
                    pane.Width = want;
                else
                    pane.Height = want;
            }
            pane.Visible = any;
            pane.Splitter.Visible = any;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (FloatWindow window in floating.ToArray())
                    window.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A floating window holding one pane.</summary>
    internal sealed class FloatWindow : Form
    {
        internal readonly DockPane Pane;

        internal FloatWindow(DockPanel panel, Size clientSize)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(Math.Max(clientSize.Width, 120), Math.Max(clientSize.Height, 80));
            Pane = new DockPane(panel, DockState.Float) { Dock = DockStyle.Fill };
            Controls.Add(Pane);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The window's close box closes its active content (hidden when it has HideOnClose).
            if (e.CloseReason == CloseReason.UserClosing && Pane.Active != null)
            {
                e.Cancel = true;
                Pane.Active.Close();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
