using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CloseAllStencilDocuments(object stencilBll, object application)
        {
            return ((StencilBLL)stencilBll).CloseAllStencileDocument((Application)application);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UnlockImage(object imageBll, object visioId)
        {
            return ((VisioImageBLL)imageBll).UnLockImage((string)visioId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DownloadImageDocument(object imageBll, object first, object second, object third, bool flag)
        {
            return ((VisioImageBLL)imageBll).DownloadNewDocument((string)first, (string)second, (string)third, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLoginName(object loginUser)
        {
            return ((LoginUser)loginUser).LoginName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLockPerson(object image, object person)
        {
            ((VisioImage)image).LockPerson = (string)person;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static VisioStatus GetVisioStatus(object image)
        {
            return ((VisioImage)image).VisioStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExistImageByName(object imageBll, object name)
        {
            return ((VisioImageBLL)imageBll).ExistByName((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisioName(object image, object name)
        {
            ((VisioImage)image).VisioName = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstation(object image)
        {
            return ((VisioImage)image).Substation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStationID(object station, object stationId)
        {
            ((SubstationInfo)station).StationID = (string)stationId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadVisioPageProperties(object imageBll, object document)
        {
            return ((VisioImageBLL)imageBll).GetVisioPageProperties((Document)document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisioStatus(object image, VisioStatus status)
        {
            ((VisioImage)image).VisioStatus = status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshImageTreeView(object imageManage)
        {
            ((FrmImageManage)imageManage).RefreshTreeView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteErrorLog(object message)
        {
            LogHelper.Error((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReleaseComObject(object comObject)
        {
            return Marshal.ReleaseComObject(comObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentEventList(object document)
        {
            return ((IVDocument)document).EventList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectGarbage()
        {
            GC.Collect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingSrc(object drawingControl, object src)
        {
            ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)drawingControl).Src = (string)src;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingWindow(object drawingControl)
        {
            return ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)drawingControl).Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWindowHandle(object window)
        {
            return ((IVWindow)window).WindowHandle32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApplicationSettings(object application)
        {
            return ((IVApplication)application).Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowShapeSearchPane(object settings, bool show)
        {
            ((IVApplicationSettings)settings).ShowShapeSearchPane = show;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAutoConnect(object settings, bool enable)
        {
            ((IVApplicationSettings)settings).EnableAutoConnect = enable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStencilBackgroundColor(object settings, uint color)
        {
            ((IVApplicationSettings)settings).StencilBackgroundColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDocumentSaved(object document, bool saved)
        {
            ((IVDocument)document).Saved = saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplate(object image)
        {
            return ((VisioImage)image).Template;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplateName(object template)
        {
            return ((TemplateInfo)template).TemplateName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStationName(object station)
        {
            return ((SubstationInfo)station).StationName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVisioPage(object document, object pageName)
        {
            return VisioUtility.GetPage((Document)document, (string)pageName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckAuthorized(object globalControl, object functionId)
        {
            return ((GlobalControl)globalControl).HasAuthorized((string)functionId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellResultInt(object cell, object unitsNameOrCode, short round)
        {
            return ((IVCell)cell).get_ResultInt(unitsNameOrCode, round);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearDateList(object list)
        {
            ((List<DateTime>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPlanStepList(object list)
        {
            ((List<PowerPlanStepInfo>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearToolStripItems(object items)
        {
            ((ToolStripItemCollection)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStencilsGuid(object stencil)
        {
            return ((StencilInfo)stencil).StencilsGuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStencilsName(object stencil)
        {
            return ((StencilInfo)stencil).StencilsName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStencilDisplayName(object stencil)
        {
            return ((StencilInfo)stencil).DisplayName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object menuItem, bool isChecked)
        {
            ((ToolStripMenuItem)menuItem).Checked = isChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolStripItem(object items, object item)
        {
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemName(object item)
        {
            return ((ToolStripItem)item).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckStencilOpened(object application, object stencilName)
        {
            return VisioUtility.IsStencilOpened((Application)application, (string)stencilName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CloseStencilDocument(object stencilBll, object application, object stencilName)
        {
            return ((StencilBLL)stencilBll).CloseStencileDocument((Application)application, (string)stencilName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OpenStencilDocumentRead(object stencilBll, object application, object first, object second)
        {
            return ((StencilBLL)stencilBll).OpenStencileDocumentRead((Application)application, (string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplateID(object template)
        {
            return ((TemplateInfo)template).TemplateID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetShowConnectPoints(object window)
        {
            return ((IVWindow)window).ShowConnectPoints;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonChecked(object button, bool isChecked)
        {
            ((ToolStripButton)button).Checked = isChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetShowGrid(object window)
        {
            return ((IVWindow)window).ShowGrid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetShowPageBreaks(object window)
        {
            return ((IVWindow)window).ShowPageBreaks;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetShowGuides(object window)
        {
            return ((IVWindow)window).ShowGuides;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetShowRulers(object window)
        {
            return ((IVWindow)window).ShowRulers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoVisioCommand(object application, short command)
        {
            ((IVApplication)application).DoCmd(command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawTemporaryShape(object document)
        {
            VisioUtility.DrawTempShape((Document)document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultPageSettings(object printDocument)
        {
            return ((PrintDocument)printDocument).DefaultPageSettings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageMargins(object pageSettings, object margins)
        {
            ((PageSettings)pageSettings).Margins = (Margins)margins;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageLandscape(object pageSettings, bool landscape)
        {
            ((PageSettings)pageSettings).Landscape = landscape;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDocumentSaved(object document)
        {
            return ((IVDocument)document).Saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoCancelTips(object message)
        {
            return MessageUtil.ShowYesNoCancelAndTips((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallSaveVisioImage(object form)
        {
            return ((MainForm)form).SaveVisioImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetButtonChecked(object button)
        {
            return ((ToolStripButton)button).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetMenuItemChecked(object menuItem)
        {
            return ((ToolStripMenuItem)menuItem).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDockContentHidden(object content)
        {
            return ((DockContent)content).IsHidden;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideDockContent(object content)
        {
            ((DockContent)content).Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageSetupDocument(object dialog, object printDocument)
        {
            ((PageSetupDialog)dialog).Document = (PrintDocument)printDocument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageSetupSettings(object dialog)
        {
            return ((PageSetupDialog)dialog).PageSettings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageMargins(object pageSettings)
        {
            return ((PageSettings)pageSettings).Margins;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertMargins(object margins, PrinterUnit fromUnit, PrinterUnit toUnit)
        {
            return PrinterUnitConvert.Convert((Margins)margins, fromUnit, toUnit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrintPage(object printForm, object page)
        {
            ((FrmPrint)printForm).VisPage = (Page)page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowZoom(object window, double zoom)
        {
            ((IVWindow)window).Zoom = zoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QuitApplication(object globalControl)
        {
            ((GlobalControl)globalControl).Quit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGlobalHelp(object globalControl)
        {
            ((GlobalControl)globalControl).Help();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGlobalAbout(object globalControl)
        {
            ((GlobalControl)globalControl).About();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilterIndex(object dialog, int index)
        {
            ((FileDialog)dialog).FilterIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActivePage(object application)
        {
            return ((IVApplication)application).ActivePage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportPage(object page, object fileName)
        {
            ((IVPage)page).Export((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportDocumentFixedFormat(object document, VisFixedFormatTypes formatType, object outputFileName, VisDocExIntent intent, VisPrintOutRange printRange, int fromPage, int toPage, bool colorAsBlack, bool includeBackground, bool includeDocumentProperties, bool includeStructureTags, bool useISO19005, object fixedFormatExtClass)
        {
            ((IVDocument)document).ExportAsFixedFormat(formatType, (string)outputFileName, intent, printRange, fromPage, toPage, colorAsBlack, includeBackground, includeDocumentProperties, includeStructureTags, useISO19005, fixedFormatExtClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFileOverwrite(object sourceFile, object destFile, bool overwrite)
        {
            File.Copy((string)sourceFile, (string)destFile, overwrite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object sourceFile, object destFile)
        {
            File.Copy((string)sourceFile, (string)destFile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateSubstationDocument(object substationBll, object name)
        {
            return ((SubstationBLL)substationBll).CreateSubstation((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllShapes(object window)
        {
            ((IVWindow)window).SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeselectAllShapes(object window)
        {
            ((IVWindow)window).DeselectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowPage(object window, object page)
        {
            ((IVWindow)window).Page = page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShapeCustomPropRow(object shape, object propName)
        {
            return VisioUtility.GetCustomPropRow((Shape)shape, (string)propName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGXDWName(object pageInfo)
        {
            return ((VisioPageInfo)pageInfo).GXDWName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHidePoleShapes(object imageBll, object document, bool show, object name)
        {
            ((VisioImageBLL)imageBll).ShowHidePole((Document)document, show, (string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageShapes(object page)
        {
            return ((IVPage)page).Shapes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShapesCount(object shapes)
        {
            return ((IVShapes)shapes).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetApproveDate(object approveInfo, DateTime date)
        {
            ((ApproveProcessInfo)approveInfo).ApproveDate = date;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetApproveVisioID(object approveInfo, object visioId)
        {
            ((ApproveProcessInfo)approveInfo).VisioID = (string)visioId;
        }
    }
}
