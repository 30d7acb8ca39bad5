// Stand-in for WeifenLuo.WinFormsUI.Docking (DockPanel Suite): DockContent, a Form that Show(DockPanel) docks
// inside a DockPanel (a document tab, a side pane or a floating window) as a child control, not a top-level window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContent : Form
    {
        internal const DockAreas AllAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight
            | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;

        private string tabText;
        private DockState state = DockState.Unknown; // the area it is docked in, kept while it is hidden
        private bool hidden = true;
        private bool closed;

        /// <summary>The pane that holds it, while it is docked.</summary>
        internal DockPane Pane;

        /// <summary>Its client size before docking: the first size of a side pane or floating window.</summary>
        internal Size UndockedSize;

        /// <summary>The areas it may be docked in (all by default).</summary>
        [DefaultValue(AllAreas)]
        public DockAreas DockAreas { get; set; } = AllAreas;

        /// <summary>Where Show(DockPanel) docks it the first time; Unknown lets the panel choose from DockAreas.</summary>
        [DefaultValue(DockState.Unknown)]
        public DockState ShowHint { get; set; } = DockState.Unknown;

        /// <summary>When true, Close hides the content instead of disposing it, so it can be shown again.</summary>
        [DefaultValue(false)]
        public bool HideOnClose { get; set; }

        /// <summary>The text of its tab and caption; the form's Text when not set.</summary>
        public string TabText
        {
            get { return string.IsNullOrEmpty(tabText) ? Text : tabText; }
            set { tabText = value; Pane?.UpdateView(); }
        }

        /// <summary>The panel it is docked in, or null before the first Show(DockPanel).</summary>
        [Browsable(false)]
        public DockPanel DockPanel { get; private set; }

        /// <summary>Where it is docked: Unknown before the first Show(DockPanel), Hidden while hidden.</summary>
        [Browsable(false)]
        public DockState DockState
        {
            get { return DockPanel == null ? DockState.Unknown : hidden ? DockState.Hidden : state; }
        }

        /// <summary>True until it is shown in a panel, and after Hide or a Close with HideOnClose.</summary>
        [Browsable(false)]
        public bool IsHidden
        {
            get { return hidden; }
        }

        /// <summary>Docks it in the panel, in the area it was in before, else in the area its ShowHint and DockAreas
        /// choose; shows it and makes it the active tab of its pane.</summary>
        public void Show(DockPanel dockPanel)
        {
            if (dockPanel == null)
                throw new ArgumentNullException(nameof(dockPanel));
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            if (DockPanel != dockPanel)
                Undock();
            if (Pane == null)
            {
                if (DockPanel == null)
                    UndockedSize = ClientSize;
                DockPanel = dockPanel;
                state = dockPanel.ChooseState(this);
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = DockStyle.Fill;
                Pane = dockPanel.PaneFor(this, state);
                Pane.Add(this);
            }
            hidden = false;
            Pane.Select(this);
        }

        /// <summary>Shows it again in its panel once it has been docked; a plain Form.Show before that.</summary>
        public new void Show()
        {
            if (DockPanel != null)
                Show(DockPanel);
            else
                base.Show();
        }

        /// <summary>Hides it from its pane (the next tab becomes active; an empty side pane folds away).</summary>
        public new void Hide()
        {
            if (Pane == null)
            {
                base.Hide();
                return;
            }
            hidden = true;
            Pane.UpdateView();
        }

        /// <summary>Brings it to the front of its pane (selects its tab) and gives it the focus.</summary>
        public new void Activate()
        {
            if (Pane == null)
            {
                base.Activate();
                return;
            }
            if (hidden)
                return;
            Pane.Select(this);
            if (Pane.FindForm() is FloatWindow floating)
                floating.Activate();
            if (!ContainsFocus)
                SelectNextControl(null, true, true, true, true);
        }

        /// <summary>Hides it when HideOnClose is set and it is docked; otherwise closes and disposes it.</summary>
        public new void Close()
        {
            if (HideOnClose && Pane != null)
            {
                Hide();
                return;
            }
            closed = false;
            base.Close();
            // A child (non-top-level) form is not always disposed by Close: finish the job once it has closed.
            if (closed && !IsDisposed)
                Dispose();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Form.Close reached through a Form-typed reference: honour HideOnClose as Close above does.
            if (HideOnClose && Pane != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closed = true;
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Undock();
            base.Dispose(disposing);
        }

        private void Undock()
        {
            DockPane pane = Pane;
            Pane = null;
            DockPanel = null;
            hidden = true;
            state = DockState.Unknown;
            pane?.Remove(this);
        }
    }
}
