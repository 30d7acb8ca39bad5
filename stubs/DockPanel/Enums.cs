// Stand-in for WeifenLuo.WinFormsUI.Docking (DockPanel Suite): the enums DockState, DockAreas and DocumentStyle,
// with the members the project's code sets and the ones this stand-in needs to place a content.
using System;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Where a content is (or is to be) docked.</summary>
    public enum DockState
    {
        /// <summary>No place chosen: the content has never been shown, or a ShowHint that leaves the choice to the panel.</summary>
        Unknown = 0,
        /// <summary>In a floating window of its own.</summary>
        Float,
        /// <summary>A right-hand pane that folds away in the original; here it docks on the right like DockRight.</summary>
        DockRightAutoHide,
        /// <summary>In the centre area, as a tab among the documents.</summary>
        Document,
        DockTop,
        DockLeft,
        DockBottom,
        DockRight,
        /// <summary>Docked in a panel but hidden.</summary>
        Hidden,
    }

    /// <summary>The areas a content may be docked in.</summary>
    [Flags]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16,
        Document = 32,
    }

    /// <summary>How the DockPanel shows its documents.</summary>
    public enum DocumentStyle
    {
        /// <summary>Documents dock inside the panel's centre area, one tab each.</summary>
        DockingWindow,
    }
}
