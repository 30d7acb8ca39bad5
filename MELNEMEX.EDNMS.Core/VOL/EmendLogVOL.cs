/*
 * Highlights the Visio shapes named in emend logs by setting their LineColor formula, and later
 * restores them. DisplayEmendColor saves each shape's original formula in a dictionary keyed by
 * the log's GUID before recoloring. HideEmendColor writes that formula back to the shape and drops
 * the entry, so the two calls work as a pair. Shapes are found by scanning the active document for
 * a matching Prop.EquipGuid cell.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.VOL
{
    public class EmendLogVOL
    {
        /// <summary>
        /// 显示着修改颜色的日志(按图元GUID)，ShapeOldColor为图元原来的颜色
        /// </summary>
        private Dictionary<string, EmendLogInfo> shownLogs = new Dictionary<string, EmendLogInfo>();

        /// <summary>
        /// 用修改颜色显示日志中的图元，记下图元原来的颜色
        /// </summary>
        /// <param name="visApplication">Visio图Application</param>
        /// <param name="logInfoList">修改日志</param>
        /// <param name="emendColor">修改颜色(Visio颜色公式，如RGB(255,0,0))</param>
        public void DisplayEmendColor(Application visApplication, List<EmendLogInfo> logInfoList, string emendColor)
        {
            foreach (EmendLogInfo logInfo in logInfoList)
            {
                Shape shape = string.IsNullOrEmpty(logInfo.GUID) ? null : FindShape(visApplication.ActiveDocument, logInfo.GUID);
                if (shape == null)
                {
                    continue;
                }
                // Only the first display of a GUID stores the old color; otherwise a second
                // display would save the highlight as the original, and hiding would leave the
                // highlight in place.
                if (!shownLogs.ContainsKey(logInfo.GUID))
                {
                    logInfo.ShapeOldColor = shape.get_CellsU("LineColor").FormulaU;
                    shownLogs.Add(logInfo.GUID, logInfo);
                }
                shape.get_CellsU("LineColor").FormulaU = emendColor;
            }
        }

        /// <summary>
        /// 恢复日志中的图元原来的颜色
        /// </summary>
        /// <param name="visApplication">Visio图Application</param>
        /// <param name="logInfoList">修改日志</param>
        public void HideEmendColor(Application visApplication, List<EmendLogInfo> logInfoList)
        {
            foreach (EmendLogInfo logInfo in logInfoList)
            {
                EmendLogInfo shownLog;
                // Logs that were never shown, or were already hidden, are skipped, so a second
                // hide call restores nothing.
                if (string.IsNullOrEmpty(logInfo.GUID) || !shownLogs.TryGetValue(logInfo.GUID, out shownLog))
                {
                    continue;
                }
                logInfo.ShapeOldColor = shownLog.ShapeOldColor;
                // The entry is removed even when the shape is no longer found below, so a deleted
                // shape leaves no stale record.
                shownLogs.Remove(logInfo.GUID);

                Shape shape = FindShape(visApplication.ActiveDocument, logInfo.GUID);
                if (shape != null)
                {
                    shape.get_CellsU("LineColor").FormulaU = logInfo.ShapeOldColor;
                }
            }
        }

        /// <summary>
        /// 按设备GUID(Prop.EquipGuid)找图元
        /// </summary>
        private Shape FindShape(Document visDocument, string guid)
        {
            foreach (Page page in visDocument.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    // Returns the first match in page order, then shape order, and only looks at
                    // each page's top-level shapes.
                    if (VisioUtility.GetShapeCellValue(shape, "Prop.EquipGuid") == guid)
                    {
                        return shape;
                    }
                }
            }
            return null;
        }
    }
}
