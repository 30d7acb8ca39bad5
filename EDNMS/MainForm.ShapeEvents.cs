/*
 * Hooks a Visio document's cell, text and delete events to handlers that record shape changes in
 * the shared Portal.gc.gOperationLog and keep shape data in step. Only shapes with a parseable
 * Prop.EquipGuid and a non-empty Prop.Type are logged. Cell edits are logged as new or dirty, and
 * deletions as deleted. Text edits are copied into Prop.Name when Portal.gc.gTextToFillName is
 * set. None of this runs until AttachDocumentEvents has been called for the document.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI.Visio;
using Microsoft.Office.Interop.Visio;
using VisLibrary = Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        // Events
        #region ---- Event ---------- -------
        /// <summary>
        /// 挂接图纸的图元事件: 单元格修改写图元操作日志, 文字修改填图元名称, 删除图元写删除日志
        /// </summary>
        private void AttachDocumentEvents(VisLibrary.Application visApp, VisLibrary.Document visDocument)
        {
            // The anonymous delegates adapt Visio's one-argument events to the (object, EventArgs)
            // handler signatures.
            visDocument.CellChanged += delegate (VisLibrary.Cell cell) { Shape_Change(cell, EventArgs.Empty); };
            visDocument.TextChanged += delegate (VisLibrary.Shape shape) { Shape_AfterTextChange(shape, EventArgs.Empty); };
            visDocument.BeforeShapeDelete += Shape_BeforeDelete;
        }

        /// <summary>
        /// 删除设备图元(已有设备GUID): 记为删除, 保存图纸时删去其同杆关系和产权用户联系
        /// </summary>
        private void Shape_BeforeDelete(VisLibrary.Shape pShape)
        {
            string strGuid = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.EquipGuid");
            string masterName = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.Type");
            // A shape is skipped unless both checks pass. For example, a shape with no valid GUID
            // yet is not logged.
            if (!Guid.TryParse(strGuid, out Guid guid) || string.IsNullOrEmpty(masterName))
            {
                return;
            }

            ShapeLogInfo log = new ShapeLogInfo();
            log.ShapeGuid = strGuid;
            log.ShapeID = pShape.ID.ToString();
            log.ShapeName = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.Name");
            log.ShapeType = masterName;
            log.ShapeStatus = ShapeStatus.DeleteShape;
            Portal.gc.gOperationLog.AddLog(log);
        }

        private void Shape_Change(object pCell, EventArgs e)
        {
            VisLibrary.Cell cell;
            VisLibrary.Shape pShape;
            string strGuid = string.Empty;
            string masterName = string.Empty;
            string value1;
            string value2;
            ShapeLogInfo log;
            ShapeLogInfo existLog;

            cell = (VisLibrary.Cell)pCell;
            // Only cells whose name contains "Prop." go on, so geometry or format cell changes are
            // ignored.
            if (cell == null || cell.Name.IndexOf("Prop.") < 0)
            {
                return;
            }

            pShape = cell.Shape;

            strGuid = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.EquipGuid");
            if (!Guid.TryParse(strGuid, out Guid guid))
            {
                return;
            }

            masterName = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.Type");
            if (string.IsNullOrEmpty(masterName))
            {
                return;
            }

            log = new ShapeLogInfo();
            log.ShapeGuid = strGuid;
            log.ShapeID = pShape.ID.ToString();
            log.ShapeName = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "Prop.Name");

            // For a shape with blank text, the type is taken from any log entry already held for
            // the same type and shape ID. Otherwise the current Prop.Type is kept.
            if (string.IsNullOrWhiteSpace(pShape.Text))
            {
                existLog = Portal.gc.gOperationLog.GetShape(masterName, pShape.ID.ToString());
                if (existLog != null)
                {
                    masterName = existLog.ShapeType;
                }
            }
            log.ShapeType = masterName;

            // Status is set only when the entry is not yet logged. A change to "Prop.EquipGuid"
            // gives NewShape, and a change to any other cell, such as "Prop.Name", gives
            // DirtyShape.
            if (!Portal.gc.gOperationLog.IsLogged(log))
            {
                // 保存图纸时新图元才得到设备GUID(VisioImageBLL.SetDeviceGuid)
                log.ShapeStatus = cell.Name == "Prop.EquipGuid" ? ShapeStatus.NewShape : ShapeStatus.DirtyShape;
                // The entry is dropped only when the cell is CELL_SKIP_LOG and its formula is
                // blank.
                if (cell.Name != "CELL_SKIP_LOG" || !string.IsNullOrWhiteSpace(cell.Formula))
                {
                    Portal.gc.gOperationLog.AddLog(log);
                }
            }

            if (!cell.Name.StartsWith("CELL_WATCHED"))
            {
                return;
            }

            value1 = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "CELL_COMPARE_1");
            value2 = VisioLibrary.VisioUtility.GetShapeCellValue(pShape, "CELL_COMPARE_2");
            // If both compare cells already hold the trimmed and uppercased drawing name, nothing
            // is written. This keeps a repeated event from rewriting the target cells.
            if (value1 == Portal.gc.gVisioImage.VisioName.Trim() && value2 == Portal.gc.gVisioImage.VisioName.ToUpper())
            {
                return;
            }

            pShape.SetCellFormula("CELL_TARGET_1", Portal.gc.gVisioImage.VisioName.Trim());
            pShape.SetCellFormula("CELL_TARGET_2", Portal.gc.gVisioImage.VisioName.ToUpper());
        }

        private void Shape_AfterTextChange(object pShape, EventArgs e)
        {
            VisLibrary.Shape shape;
            // When the flag is off, text edits leave Prop.Name untouched.
            if (!Portal.gc.gTextToFillName)
            {
                return;
            }

            shape = (VisLibrary.Shape)pShape;
            // Writing Prop.Name changes a "Prop." cell, so Shape_Change runs for it in turn.
            shape.SetCellFormula("Prop.Name", shape.Text);
        }
        #endregion
    }
}
