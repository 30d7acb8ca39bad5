// Stand-in for Microsoft Visio (not rebuilt): the Vis* constants that the project's code and this stand-in use,
// with the values Microsoft documents for them.
namespace Microsoft.Office.Interop.Visio
{
    /// <summary>Commands for Application.DoCmd; the stand-in acts on the view and zoom commands named here.</summary>
    public enum VisUICmds
    {
        /// <summary>
        /// Visio's VisUICmds and its other Vis* enums have many more members. Only these exist in
        /// this stub, so code that names any other member does not compile against it.
        /// </summary>
        visCmdViewFitInWindow = 1033,
        visCmdView75 = 1034,
        visCmdView100 = 1035,
        visCmdView150 = 1036,
        visCmdView200 = 1037,
        visCmdViewCustom = 1038,
        visCmdViewRulers = 1039,
        visCmdViewGrid = 1040,
        visCmdViewGuides = 1041,
        visCmdViewConnections = 1042,
        visCmdView50 = 1279,
        visCmdView400 = 1280,
        visCmdZoomLast = 1495,
        visCmdZoomPageWidth = 1496,
        visCmdViewPageBreaks = 1509,
        visCmdZoomSingleTile = 1512,
    }

    public enum VisSectionIndices
    {
        visSectionObject = 1,
        visSectionAction = 240,
        visSectionUser = 242,
        visSectionProp = 243,
    }

    public enum VisRowIndices
    {
        visRowLast = -2,
        visRowFirst = 0,
        visRowXFormOut = 1,
        visRowLine = 2,
        visRowFill = 3,
        visRowXForm1D = 4,
        visRowPage = 10,
    }

    public enum VisCellIndices
    {
        visXFormPinX = 0,
        visXFormPinY = 1,
        visXFormWidth = 2,
        visXFormHeight = 3,
        visXFormLocPinX = 4,
        visXFormLocPinY = 5,
        visLineWeight = 0,
        visLineColor = 1,
        visLinePattern = 2,
        visFillForegnd = 0,
        visFillBkgnd = 1,
        visFillPattern = 2,
        vis1DBeginX = 0,
        vis1DBeginY = 1,
        vis1DEndX = 2,
        vis1DEndY = 3,
        visPageWidth = 0,
        visPageHeight = 1,
        visActionMenu = 0,
        visActionPrompt = 1,
        visActionHelp = 2,
        visActionAction = 3,
        visActionChecked = 4,
        visActionDisabled = 5,
        visUserValue = 0,
        visUserPrompt = 1,
        visCustPropsValue = 0,
        visCustPropsPrompt = 1,
        visCustPropsLabel = 2,
        visCustPropsFormat = 3,
        visCustPropsSortKey = 4,
        visCustPropsType = 5,
        visCustPropsInvis = 6,
        visCustPropsAsk = 7,
    }

    public enum VisRowTags
    {
        visTagDefault = 0,
    }

    public enum VisExistsFlags
    {
        visExistsAnywhere = 0,
        visExistsLocally = 1,
    }

    public enum VisOpenSaveArgs
    {
        visOpenCopy = 1,
        visOpenRO = 2,
        visOpenDocked = 4,
        visOpenRW = 32,
    }

    public enum VisUnitCodes
    {
        visNumber = 32,
        visUnitsString = 231,
        visNoCast = 252,
    }

    public enum VisSelectArgs
    {
        visDeselect = 1,
        visSelect = 2,
        visSubSelect = 3,
        visSelectAll = 4,
        visDeselectAll = 256,
    }

    public enum VisUniqueIDArgs
    {
        visGetGUID = 0,
        visGetOrMakeGUID = 1,
        visDeleteGUID = 2,
    }

    public enum VisPrintOutRange
    {
        visPrintAll = 0,
        visPrintFromTo = 1,
        visPrintCurrentPage = 2,
        visPrintSelection = 3,
        visPrintCurrentView = 4,
    }

    public enum VisFixedFormatTypes
    {
        visFixedFormatPDF = 1,
        visFixedFormatXPS = 2,
    }

    public enum VisDocExIntent
    {
        visDocExIntentScreen = 0,
        visDocExIntentPrint = 1,
    }
}
