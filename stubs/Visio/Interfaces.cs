// Stand-in for Microsoft Visio (not rebuilt): the IV* interfaces the project's code casts to. IVDocument, IVShape and
// IVWindow came from 002's Entity/Visio.cs (partial interop copies) and are completed here; the others hold the
// members the code calls through them. The stand-in's classes (Application, Document, ...) implement them.
using System.Collections;

namespace Microsoft.Office.Interop.Visio
{
    public interface IVApplication
    {
        Document ActiveDocument { get; }
        Page ActivePage { get; }
        Window ActiveWindow { get; }
        Documents Documents { get; }
        ApplicationSettings Settings { get; }
        /// <summary>The Microsoft.Office.Core.CommandBars of the application.</summary>
        object CommandBars { get; }
        /// <summary>Runs a command (VisUICmds).</summary>
        void DoCmd(short CommandID);
    }

    public interface IVApplicationSettings
    {
        bool ShowShapeSearchPane { get; set; }
        bool EnableAutoConnect { get; set; }
        uint StencilBackgroundColor { get; set; }
        bool ShowFileOpenWarnings { get; set; }
        bool ShowFileSaveWarnings { get; set; }
        uint DrawingBackgroundColor { get; set; }
    }

    /// <summary>
    /// Microsoft Visio Document object.
    /// </summary>
    public interface IVDocument
    {
        /// <summary>
        /// Accesses the visio application.
        /// </summary>
        Application Application { get; }

        /// <summary>
        /// Specifies a collection of Master objects that are in use in the document. Read-only.
        /// </summary>
        Masters Masters { get; }

        /// <summary>
        /// Returns 0 if the save is successful or returns 1 if the save fails.
        /// </summary>
        short Save();

        /// <summary>
        /// Returns 0 if the save is successful or returns 1 if the save fails.
        /// </summary>
        /// <param name="FileName">Required. Specifies the name of the file to be saved.</param>
        short SaveAs(string FileName);

        /// <summary>
        /// Closes the document.
        /// </summary>
        void Close();

        /// <summary>
        /// Whether the document is saved.
        /// </summary>
        bool Saved { get; set; }

        EventList EventList { get; }

        void ExportAsFixedFormat(VisFixedFormatTypes FixedFormat, string OutputFileName, VisDocExIntent Intent, VisPrintOutRange PrintRange,
            int FromPage, int ToPage, bool ColorAsBlack, bool IncludeBackground, bool IncludeDocumentProperties,
            bool IncludeStructureTags, bool UseISO19005_1, object FixedFormatExtClassPtr);
    }

    public interface IVPage
    {
        Shapes Shapes { get; }
        void Export(string FileName);
    }

    /// <summary>
    /// Microsoft Visio Shape object.
    /// </summary>
    public interface IVShape
    {
        /// <summary>
        /// Retrieves the <see cref="Cell"/> object at the specified section, row and column.
        /// </summary>
        Cell get_CellsSRC(short Section, short Row, short Column);

        /// <summary>
        /// Retrieves the <see cref="Cell"/> object of a universal (locale-independent) cell name.
        /// </summary>
        Cell get_CellsU(string localeIndependentCellName);

        /// <summary>
        /// Specifies a collection of <see cref="Shape"/> objects nested beneath a group shape.
        /// </summary>
        Shapes Shapes { get; }

        /// <summary>
        /// Accesses the first data string of the shape. Read-write.
        /// </summary>
        string Data1 { get; set; }

        /// <summary>
        /// Accesses the second data string of the shape. Read-write.
        /// </summary>
        string Data2 { get; set; }

        /// <summary>
        /// Accesses all the text in a shape. Read-write.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Deletes the specified shape.
        /// </summary>
        void Delete();

        /// <summary>
        /// Gets the count of rows in a section.
        /// </summary>
        /// <param name="Section">Index of the section that contains the rows. </param>
        short get_RowCount(short Section);

        /// <summary>
        /// Deletes a row from the specified section of a shape.
        /// </summary>
        /// <param name="Section">Index of the shape section that contains the row to be deleted.</param>
        /// <param name="Row">Row of the shape to delete.</param>
        void DeleteRow(short Section, short Row);

        /// <summary>
        /// Specifies the collection of connection points between a shape and another shape
        /// in which the object is connected. Read-only.
        /// </summary>
        Connects Connects { get; }

        short get_CellExists(string localeSpecificCellName, short fExistsLocally);

        short get_CellsSRCExists(short Section, short Row, short Column, short fExistsLocally);

        /// <summary>
        /// Adds a new row to a Shape object with provided row name and row tag.
        /// </summary>
        /// <param name="Section">Index of the shape section for which the row is to be added.</param>
        /// <param name="RowName">Name of the row.</param>
        /// <param name="RowTag">Type of the row: one of the VisRowTags constants.</param>
        /// <returns>the index of the row added</returns>
        short AddNamedRow(short Section, string RowName, short RowTag);

        /// <summary>
        /// Returns the collection of connection points between a shape and other connected shapes listed in the
        /// order in which the connections were made.
        /// </summary>
        Connects FromConnects { get; }

        int ID { get; }

        string NameU { get; set; }

        short get_CellExistsU(string localeIndependentCellName, short fExistsLocally);

        short get_CellsRowIndex(string localeSpecificCellName);

        short get_CellsRowIndexU(string localeIndependentCellName);
    }

    public interface IVShapes : IEnumerable
    {
        int Count { get; }
        Shape this[object NameOrIndex] { get; }
    }

    public interface IVWindow
    {
        void SelectAll();

        void DeselectAll();

        Selection Selection { get; set; }

        object Page { get; set; }

        Shape Shape { get; }

        short ShowConnectPoints { get; set; }
        short ShowGrid { get; set; }
        short ShowPageBreaks { get; set; }
        short ShowGuides { get; set; }
        short ShowRulers { get; set; }
        double Zoom { get; set; }
        int WindowHandle32 { get; }
    }

    public interface IVCell
    {
        int get_ResultInt(object UnitsNameOrCode, short fRound);
    }
}
