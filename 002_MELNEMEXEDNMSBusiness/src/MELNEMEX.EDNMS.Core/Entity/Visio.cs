using System;
using System.Linq;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.Entity
{
    public enum PropType
    {
        visPropTypeString,
        visPropTypeListFix,
        visPropTypeNumber,
        visPropTypeBool,
        visPropTypeListVar,
        visPropTypeDate,
        visPropTypeDuration,
        visPropTypeCurrency
    }
}
namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Microsoft Visio Document object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("000D0705-0000-0000-C000-000000000046")]
    public interface IVDocument
    {
        /// <summary>
        /// Accesses the visio application.
        /// </summary>
        Microsoft.Office.Interop.Visio.Application Application { [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
        }

        /// <summary>
        /// Specifies a collection of Master objects that are in use in the document. Read-only.
        /// </summary>
        Microsoft.Office.Interop.Visio.Masters Masters { [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
        }

        /// <summary>
        /// Returns 0 if the save is successful or returns 1 if the save fails.
        /// </summary>
        /// <returns>Returns 0 if the save is successful or returns 1 if the save fails.</returns>
        [System.Runtime.InteropServices.DispId(12)] 
        short Save(); 

        /// <summary>
        /// Returns 0 if the save is successful or returns 1 if the save fails.
        /// </summary>
        /// <param name="FileName">Required. Specifies the name of the file to be saved.</param>
        /// <returns>Returns 0 if the save is successful or returns 1 if the save fails.</returns>
        [System.Runtime.InteropServices.DispId(13)]  
        short SaveAs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);      

        /// <summary>
        /// Closes the document.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]  
        void Close(); 

        /// <summary>
        /// Whether the document is saved. 
        /// </summary>
        bool Saved {
            [System.Runtime.InteropServices.DispId(1610743922)]
            get;
            [System.Runtime.InteropServices.DispId(1610743922)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

    }
    /// <summary>
    /// Microsoft Visio Shape object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("000D070C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface IVShape
    {
        /// <summary>
        /// Retrieves the <see cref="Cell"/> object at the specified position in the cells collection, using the
        /// specified string to identify the localized cell name. Read-only.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("CellsSRC")]
        Microsoft.Office.Interop.Visio.Cell this[[System.Runtime.InteropServices.In] short Section, [System.Runtime.InteropServices.In] short Row, [System.Runtime.InteropServices.In] short Column] { 
            [System.Runtime.InteropServices.DispId(14)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get; }

        /// <summary>
        /// Specifies a collection of <see cref="Shape"/> objects nested beneath a group shape.
        /// </summary>
        Microsoft.Office.Interop.Visio.Shapes Shapes { 
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get; }

        /// <summary>
        /// Accesses the first data string of the shape. Read-write.
        /// </summary>
        string Data1 {
            [System.Runtime.InteropServices.DispId(15)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(15)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Accesses the second data string of the shape. Read-write.
        /// </summary>
        string Data2 {
            [System.Runtime.InteropServices.DispId(16)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(16)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Accesses all the text in a shape. Read-write.
        /// </summary>
        string Text {
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Deletes the specified shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        void Delete();
        /// <summary>
        /// Gets the count of rows in a section.
        /// </summary>
        /// <param name="Section">Index of the section that contains the rows. </param>
        /// <returns>Number of rows in the specified section, or –1 (minus 1) if the section is invalid.
        /// </returns>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(24)]
        short get_RowCount([System.Runtime.InteropServices.In] short Section);

        /// <summary>
        /// Deletes a row from the specified section of a shape.
        /// </summary>
        /// <param name="Section">Index of the shape section that contains the row to be deleted.</param>
        /// <param name="Row">Row of the shape to delete.</param>
        [System.Runtime.InteropServices.DispId(28)]
        void DeleteRow([System.Runtime.InteropServices.In] short Section, [System.Runtime.InteropServices.In] short Row);

        /// <summary>
        /// Specifies the collection of connection points between a shape and another shape
        /// in which the object is connected. Read-only.
        /// </summary>
        Microsoft.Office.Interop.Visio.Connects Connects {
            [System.Runtime.InteropServices.DispId(34)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(67)]
        short get_CellExists([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string localeSpecificCellName, [System.Runtime.InteropServices.In] short fExistsLocally);

        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(68)]
        short get_CellsSRCExists([System.Runtime.InteropServices.In] short Section, [System.Runtime.InteropServices.In] short Row, [System.Runtime.InteropServices.In] short Column, [System.Runtime.InteropServices.In] short fExistsLocally);

        /// <summary>
        /// Adds a new row to a Shape object with provided row name and row tag.
        /// </summary>
        /// <param name="Section">Index of the shape section for which the row is to be added.</param>
        /// <param name="RowName">Name of the row. The row name is truncated to 31 characters.</param>
        /// <param name="RowTag">Type of object that the shape contains. Use one of the VisSectionIndices constants.</param>
        /// <returns>changed ID after adding</returns>
        [System.Runtime.InteropServices.DispId(71)]
        short AddNamedRow([System.Runtime.InteropServices.In] short Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RowName, [System.Runtime.InteropServices.In] short RowTag);

        /// <summary>
        /// Returns the collection of connection points between a shape and other connected shapes listed in the
        /// order in which the connections were made.
        /// </summary>
        Microsoft.Office.Interop.Visio.Connects FromConnects {
            [System.Runtime.InteropServices.DispId(97)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        int ID
        {
        [System.Runtime.InteropServices.DispId(107)]
            get;
        }
        string NameU {
            [System.Runtime.InteropServices.DispId(122)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(122)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(123)]
        short get_CellExistsU([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string localeIndependentCellName, [System.Runtime.InteropServices.In] short fExistsLocally);

        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(127)]
        short get_CellsRowIndex([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string localeSpecificCellName);
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(128)]
        short get_CellsRowIndexU([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string localeIndependentCellName);

    }
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMember("Application")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("000D0710-0000-0000-C000-000000000046")]
    public interface IVWindow
    {
        [System.Runtime.InteropServices.DispId(9)]
        void SelectAll();

        [System.Runtime.InteropServices.DispId(10)]
        void DeselectAll();

        Microsoft.Office.Interop.Visio.Selection Selection
        {
            [System.Runtime.InteropServices.DispId(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;

            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(11)]
            set;
        }

        object Page
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.DispId(39)]
            get;

            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.DispId(39)]
            set;
        }

        Microsoft.Office.Interop.Visio.Shape Shape
        {
            [System.Runtime.InteropServices.DispId(1610743898)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

    }
}
