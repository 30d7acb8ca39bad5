/*
 * Gives the main form a set of static one-step helpers that take untyped object arguments and
 * reach Visio interop objects, Windows Forms controls, print settings, files and the application's
 * business and entity classes. Each method casts its object parameters to one concrete type, then
 * makes a single property read or write, or a single call, and passes any result straight back. No
 * state is kept between calls, so they can be called in any order. A wrong argument type raises
 * InvalidCastException at the cast. A null argument passes the cast and fails only when a member
 * is used on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Application = Microsoft.Office.Interop.Visio.Application;
using DataGridView = System.Windows.Forms.DataGridView;
using Document = Microsoft.Office.Interop.Visio.Document;
using Rectangle = System.Drawing.Rectangle;
using MELNEMEX.Framework.ControlUtil;
using WeifenLuo.WinFormsUI.Docking;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Hands the Visio application to the stencil layer so it can close every open stencil
        /// document, and returns that layer's success flag unchanged.
        /// </summary>
        internal static bool CloseAllStencilDocuments(object stencilBll, object application)
        {
            return ((StencilBLL)stencilBll).CloseAllStencileDocument((Application)application);
        }

        /// <summary>
        /// The id is cast to string, so a null id reaches UnLockImage as null and is not rejected
        /// here.
        /// </summary>
        internal static bool UnlockImage(object imageBll, object visioId)
        {
            return ((VisioImageBLL)imageBll).UnLockImage((string)visioId);
        }

        /// <summary>
        /// The three strings and the flag go to DownloadNewDocument in the order given, and its
        /// result comes back boxed as object for the caller to cast.
        /// </summary>
        internal static object DownloadImageDocument(object imageBll, object first, object second, object third, bool flag)
        {
            return ((VisioImageBLL)imageBll).DownloadNewDocument((string)first, (string)second, (string)third, flag);
        }

        internal static object GetLoginName(object loginUser)
        {
            return ((LoginUser)loginUser).LoginName;
        }

        internal static void SetLockPerson(object image, object person)
        {
            ((VisioImage)image).LockPerson = (string)person;
        }

        /// <summary>
        /// Returns the image's status enum without boxing, so callers can compare it with
        /// VisioStatus values directly.
        /// </summary>
        internal static VisioStatus GetVisioStatus(object image)
        {
            return ((VisioImage)image).VisioStatus;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// A null argument becomes a null string, and calling Trim on it throws
        /// NullReferenceException.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Lets a caller check whether an image with this name already exists before it assigns the
        /// name through SetVisioName.
        /// </summary>
        internal static bool ExistImageByName(object imageBll, object name)
        {
            return ((VisioImageBLL)imageBll).ExistByName((string)name);
        }

        internal static void SetVisioName(object image, object name)
        {
            ((VisioImage)image).VisioName = (string)name;
        }

        internal static object GetSubstation(object image)
        {
            return ((VisioImage)image).Substation;
        }

        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        internal static void SetStationID(object station, object stationId)
        {
            ((SubstationInfo)station).StationID = (string)stationId;
        }

        /// <summary>
        /// Reads the page properties of an open Visio document through the image business layer, so
        /// the document must still be open when this is called.
        /// </summary>
        internal static object LoadVisioPageProperties(object imageBll, object document)
        {
            return ((VisioImageBLL)imageBll).GetVisioPageProperties((Document)document);
        }

        internal static void SetVisioStatus(object image, VisioStatus status)
        {
            ((VisioImage)image).VisioStatus = status;
        }

        internal static void RefreshImageTreeView(object imageManage)
        {
            ((FrmImageManage)imageManage).RefreshTreeView();
        }

        internal static void WriteErrorLog(object message)
        {
            LogHelper.Error((string)message);
        }

        /// <summary>
        /// Returns the wrapper's reference count after the release. Zero means the COM object has
        /// been let go, and a non-COM argument throws ArgumentException.
        /// </summary>
        internal static int ReleaseComObject(object comObject)
        {
            return Marshal.ReleaseComObject(comObject);
        }

        internal static object GetDocumentEventList(object document)
        {
            return ((IVDocument)document).EventList;
        }

        /// <summary>
        /// Forces a blocking collection of every generation so that wrappers whose COM references
        /// are already released can be finalized.
        /// </summary>
        internal static void CollectGarbage()
        {
            GC.Collect();
        }

        /// <summary>
        /// Assigning Src makes the ActiveX drawing control load the given file path.
        /// </summary>
        internal static void SetDrawingSrc(object drawingControl, object src)
        {
            ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)drawingControl).Src = (string)src;
        }

        internal static object GetDrawingWindow(object drawingControl)
        {
            return ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)drawingControl).Window;
        }

        /// <summary>
        /// Returns the window handle as a 32-bit int, the form Visio exposes for interop with Win32
        /// calls.
        /// </summary>
        internal static int GetWindowHandle(object window)
        {
            return ((IVWindow)window).WindowHandle32;
        }

        internal static object GetApplicationSettings(object application)
        {
            return ((IVApplication)application).Settings;
        }

        /// <summary>
        /// The next three setters change application-wide Visio settings, so they affect every
        /// window of that application instance and not just one document.
        /// </summary>
        internal static void SetShowShapeSearchPane(object settings, bool show)
        {
            ((IVApplicationSettings)settings).ShowShapeSearchPane = show;
        }

        internal static void SetEnableAutoConnect(object settings, bool enable)
        {
            ((IVApplicationSettings)settings).EnableAutoConnect = enable;
        }

        /// <summary>
        /// The color is a packed unsigned integer, passed to Visio unchanged.
        /// </summary>
        internal static void SetStencilBackgroundColor(object settings, uint color)
        {
            ((IVApplicationSettings)settings).StencilBackgroundColor = color;
        }

        /// <summary>
        /// Setting Saved to true marks the document clean, so Visio stops treating its edits as
        /// unsaved changes.
        /// </summary>
        internal static void SetDocumentSaved(object document, bool saved)
        {
            ((IVDocument)document).Saved = saved;
        }

        internal static object GetTemplate(object image)
        {
            return ((VisioImage)image).Template;
        }

        internal static object GetTemplateName(object template)
        {
            return ((TemplateInfo)template).TemplateName;
        }

        /// <summary>
        /// Uses placeholders {0} and {1}; for example, format "{0}-{1}" with arguments "A" and 2
        /// yields "A-2". A null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object GetStationName(object station)
        {
            return ((SubstationInfo)station).StationName;
        }

        internal static object GetVisioPage(object document, object pageName)
        {
            return VisioUtility.GetPage((Document)document, (string)pageName);
        }

        /// <summary>
        /// Asks the global control whether the current user may use the function with this id, and
        /// returns its answer.
        /// </summary>
        internal static bool CheckAuthorized(object globalControl, object functionId)
        {
            return ((GlobalControl)globalControl).HasAuthorized((string)functionId);
        }

        /// <summary>
        /// The units may be given as a name or a code and are passed as object, and round picks how
        /// Visio turns the cell's value into an integer.
        /// </summary>
        internal static int GetCellResultInt(object cell, object unitsNameOrCode, short round)
        {
            return ((IVCell)cell).get_ResultInt(unitsNameOrCode, round);
        }

        /// <summary>
        /// The next two methods empty lists in place, so any other holder of the same list sees it
        /// empty too.
        /// </summary>
        internal static void ClearDateList(object list)
        {
            ((List<DateTime>)list).Clear();
        }

        internal static void ClearPlanStepList(object list)
        {
            ((List<PowerPlanStepInfo>)list).Clear();
        }

        internal static void ClearToolStripItems(object items)
        {
            ((ToolStripItemCollection)items).Clear();
        }

        internal static object GetStencilsGuid(object stencil)
        {
            return ((StencilInfo)stencil).StencilsGuid;
        }

        internal static void SetToolStripItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        internal static object GetStencilsName(object stencil)
        {
            return ((StencilInfo)stencil).StencilsName;
        }

        internal static object GetStencilDisplayName(object stencil)
        {
            return ((StencilInfo)stencil).DisplayName;
        }

        internal static void SetMenuItemChecked(object menuItem, bool isChecked)
        {
            ((ToolStripMenuItem)menuItem).Checked = isChecked;
        }

        /// <summary>
        /// Returns the index at which the item was added to the collection.
        /// </summary>
        internal static int AddToolStripItem(object items, object item)
        {
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        internal static object GetToolStripItemName(object item)
        {
            return ((ToolStripItem)item).Name;
        }

        /// <summary>
        /// Checks by name whether the stencil is already open, so a caller can decide between
        /// closing it and opening it read-only with the calls below.
        /// </summary>
        internal static bool CheckStencilOpened(object application, object stencilName)
        {
            return VisioUtility.IsStencilOpened((Application)application, (string)stencilName);
        }

        internal static bool CloseStencilDocument(object stencilBll, object application, object stencilName)
        {
            return ((StencilBLL)stencilBll).CloseStencileDocument((Application)application, (string)stencilName);
        }

        /// <summary>
        /// Opens the stencil read-only through the stencil layer. The two strings are passed in the
        /// given order and their meaning is decided there.
        /// </summary>
        internal static bool OpenStencilDocumentRead(object stencilBll, object application, object first, object second)
        {
            return ((StencilBLL)stencilBll).OpenStencileDocumentRead((Application)application, (string)first, (string)second);
        }

        internal static object GetTemplateID(object template)
        {
            return ((TemplateInfo)template).TemplateID;
        }

        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static bool GetControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        /// <summary>
        /// Visio reports this view flag as a short, and it is returned as is rather than converted
        /// to bool. The four getters that follow work the same way.
        /// </summary>
        internal static short GetShowConnectPoints(object window)
        {
            return ((IVWindow)window).ShowConnectPoints;
        }

        internal static void SetButtonChecked(object button, bool isChecked)
        {
            ((ToolStripButton)button).Checked = isChecked;
        }

        internal static short GetShowGrid(object window)
        {
            return ((IVWindow)window).ShowGrid;
        }

        internal static short GetShowPageBreaks(object window)
        {
            return ((IVWindow)window).ShowPageBreaks;
        }

        internal static short GetShowGuides(object window)
        {
            return ((IVWindow)window).ShowGuides;
        }

        internal static short GetShowRulers(object window)
        {
            return ((IVWindow)window).ShowRulers;
        }

        /// <summary>
        /// Runs a built-in Visio command chosen by its numeric command code.
        /// </summary>
        internal static void DoVisioCommand(object application, short command)
        {
            ((IVApplication)application).DoCmd(command);
        }

        /// <summary>
        /// Delegates to the Visio utility class to draw a temporary shape on the document.
        /// </summary>
        internal static void DrawTemporaryShape(object document)
        {
            VisioUtility.DrawTempShape((Document)document);
        }

        internal static object GetDefaultPageSettings(object printDocument)
        {
            return ((PrintDocument)printDocument).DefaultPageSettings;
        }

        /// <summary>
        /// The Margins object is assigned as given, so a later change to that object also changes
        /// these page settings.
        /// </summary>
        internal static void SetPageMargins(object pageSettings, object margins)
        {
            ((PageSettings)pageSettings).Margins = (Margins)margins;
        }

        internal static void SetPageLandscape(object pageSettings, bool landscape)
        {
            ((PageSettings)pageSettings).Landscape = landscape;
        }

        internal static bool GetDocumentSaved(object document)
        {
            return ((IVDocument)document).Saved;
        }

        /// <summary>
        /// Returns Yes, No or Cancel as the user picked, leaving the caller to choose between
        /// saving, discarding or aborting.
        /// </summary>
        internal static DialogResult ShowYesNoCancelTips(object message)
        {
            return MessageUtil.ShowYesNoCancelAndTips((string)message);
        }

        /// <summary>
        /// Calls the instance save method on the form passed in and returns its success flag.
        /// </summary>
        internal static bool CallSaveVisioImage(object form)
        {
            return ((MainForm)form).SaveVisioImage();
        }

        /// <summary>
        /// With recursive false, a directory that still has content throws IOException instead of
        /// being emptied.
        /// </summary>
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        internal static bool GetButtonChecked(object button)
        {
            return ((ToolStripButton)button).Checked;
        }

        internal static bool GetMenuItemChecked(object menuItem)
        {
            return ((ToolStripMenuItem)menuItem).Checked;
        }

        internal static bool IsDockContentHidden(object content)
        {
            return ((DockContent)content).IsHidden;
        }

        internal static void HideDockContent(object content)
        {
            ((DockContent)content).Hide();
        }

        /// <summary>
        /// Linking the print document makes the page setup dialog show and edit that document's
        /// default page settings.
        /// </summary>
        internal static void SetPageSetupDocument(object dialog, object printDocument)
        {
            ((PageSetupDialog)dialog).Document = (PrintDocument)printDocument;
        }

        internal static object GetPageSetupSettings(object dialog)
        {
            return ((PageSetupDialog)dialog).PageSettings;
        }

        internal static object GetPageMargins(object pageSettings)
        {
            return ((PageSettings)pageSettings).Margins;
        }

        /// <summary>
        /// Converts margins between printer units. For example, 100 in Display units (hundredths of
        /// an inch) is one inch, which becomes 2540 in ThousandthsOfAMillimeter.
        /// </summary>
        internal static object ConvertMargins(object margins, PrinterUnit fromUnit, PrinterUnit toUnit)
        {
            return PrinterUnitConvert.Convert((Margins)margins, fromUnit, toUnit);
        }

        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Hands the Visio page that the print form should print to it.
        /// </summary>
        internal static void SetPrintPage(object printForm, object page)
        {
            ((FrmPrint)printForm).VisPage = (Page)page;
        }

        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Parses the text with the current culture. A null string gives 0, and text that is not a
        /// number throws FormatException.
        /// </summary>
        internal static double ToDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// The zoom value is passed to the Visio window unchanged. 1.0 means 100 percent.
        /// </summary>
        internal static void SetWindowZoom(object window, double zoom)
        {
            ((IVWindow)window).Zoom = zoom;
        }

        /// <summary>
        /// Null arguments count as empty strings, so concatenating null and "x" gives "x".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static void QuitApplication(object globalControl)
        {
            ((GlobalControl)globalControl).Quit();
        }

        internal static void ShowGlobalHelp(object globalControl)
        {
            ((GlobalControl)globalControl).Help();
        }

        internal static void ShowGlobalAbout(object globalControl)
        {
            ((GlobalControl)globalControl).About();
        }

        /// <summary>
        /// The next three setters prepare a file dialog before it is shown, and GetDialogFileName
        /// reads back the chosen path afterwards.
        /// </summary>
        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static void SetDialogFilterIndex(object dialog, int index)
        {
            ((FileDialog)dialog).FilterIndex = index;
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static object GetActivePage(object application)
        {
            return ((IVApplication)application).ActivePage;
        }

        /// <summary>
        /// Visio picks the export format from the extension of the given file name.
        /// </summary>
        internal static void ExportPage(object page, object fileName)
        {
            ((IVPage)page).Export((string)fileName);
        }

        /// <summary>
        /// Forwards every argument unchanged to Visio's fixed-format export. The page range, color
        /// and metadata choices are all made by the caller.
        /// </summary>
        internal static void ExportDocumentFixedFormat(object document, VisFixedFormatTypes formatType, object outputFileName, VisDocExIntent intent, VisPrintOutRange printRange, int fromPage, int toPage, bool colorAsBlack, bool includeBackground, bool includeDocumentProperties, bool includeStructureTags, bool useISO19005, object fixedFormatExtClass)
        {
            ((IVDocument)document).ExportAsFixedFormat(formatType, (string)outputFileName, intent, printRange, fromPage, toPage, colorAsBlack, includeBackground, includeDocumentProperties, includeStructureTags, useISO19005, fixedFormatExtClass);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// With overwrite false, this behaves like CopyFile below.
        /// </summary>
        internal static void CopyFileOverwrite(object sourceFile, object destFile, bool overwrite)
        {
            File.Copy((string)sourceFile, (string)destFile, overwrite);
        }

        /// <summary>
        /// Throws IOException if the destination file already exists.
        /// </summary>
        internal static void CopyFile(object sourceFile, object destFile)
        {
            File.Copy((string)sourceFile, (string)destFile);
        }

        internal static object GetToolStripItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        /// <summary>
        /// Creates a substation through its business layer under the given name and returns that
        /// layer's result.
        /// </summary>
        internal static bool CreateSubstationDocument(object substationBll, object name)
        {
            return ((SubstationBLL)substationBll).CreateSubstation((string)name);
        }

        internal static void SelectAllShapes(object window)
        {
            ((IVWindow)window).SelectAll();
        }

        internal static void DeselectAllShapes(object window)
        {
            ((IVWindow)window).DeselectAll();
        }

        /// <summary>
        /// The page is passed as object because Visio's window page property takes a variant.
        /// </summary>
        internal static void SetWindowPage(object window, object page)
        {
            ((IVWindow)window).Page = page;
        }

        /// <summary>
        /// Looks up by name the row of a custom property on the shape, using the shared Visio
        /// utility class.
        /// </summary>
        internal static int GetShapeCustomPropRow(object shape, object propName)
        {
            return VisioUtility.GetCustomPropRow((Shape)shape, (string)propName);
        }

        internal static object GetGXDWName(object pageInfo)
        {
            return ((VisioPageInfo)pageInfo).GXDWName;
        }

        /// <summary>
        /// Shows or hides pole shapes in the document, depending on the flag, through the image
        /// business layer.
        /// </summary>
        internal static void ShowHidePoleShapes(object imageBll, object document, bool show, object name)
        {
            ((VisioImageBLL)imageBll).ShowHidePole((Document)document, show, (string)name);
        }

        internal static object GetPageShapes(object page)
        {
            return ((IVPage)page).Shapes;
        }

        internal static int GetShapesCount(object shapes)
        {
            return ((IVShapes)shapes).Count;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Returns local time, not UTC.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// This setter and the next fill in the date and image id of an approval record.
        /// </summary>
        internal static void SetApproveDate(object approveInfo, DateTime date)
        {
            ((ApproveProcessInfo)approveInfo).ApproveDate = date;
        }

        internal static void SetApproveVisioID(object approveInfo, object visioId)
        {
            ((ApproveProcessInfo)approveInfo).VisioID = (string)visioId;
        }
    }
}
