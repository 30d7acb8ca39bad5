using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI.Visio;
using WeifenLuo.WinFormsUI.Docking;
using log4net;
using Microsoft.Office.Interop.Visio;
using VisLibrary = Microsoft.Office.Interop.Visio;
using AxVISOCXLib;
using MELNEMEX.EDNMS.UI.Common;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Facade;
using MELNEMEX.EDNMS.UI.MstSource;
using MELNEMEX.EDNMS.UI.EquipmentForms;
using MELNEMEX.EDNMS.UI.MstEntityForms;
using MELNEMEX.EDNMS.UI.RelationShipForms;
using MELNEMEX.EDNMS.UI.UserForms;
using MELNEMEX.EDNMS.UI.ImageForms;
using MELNEMEX.EDNMS.UI.TopologyForms;
using MELNEMEX.EDNMS.UI.Util;
using MELNEMEX.EDNMS.UI.SecurityForms;
using MELNEMEX.Security.Facade;
using MELNEMEX.Security.Entity;
using MELNEMEX.EDNMS.UI.TableForms;
using MELNEMEX.EDNMS.UI.IncrementalUpdateForms;
using MELNEMEX.EDNMS.UI.LayoutForms;
using MELNEMEX.EDNMS.UI.LogInfoForms;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        // Events
        #region ---- Event ---------- -------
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
            if (cell == null || cell.Name.IndexOf("CELL_FILTER") < 0)
            {
                return;
            }

            pShape = (VisLibrary.Shape)cell.Shape;

            strGuid = (string)QueryUtil.GetCellValue(pShape, "CELL_GUID");
            if (!IsValidGuid(strGuid))
            {
                return;
            }

            masterName = (string)QueryUtil.GetCellValue(pShape, "CELL_MASTER");
            if (string.IsNullOrEmpty(masterName))
            {
                return;
            }

            log = new ShapeLogInfo();
            log.GuidCode = strGuid;
            log.Id = pShape.ID;
            log.Name = (string)QueryUtil.GetCellValue(pShape, "CELL_NAME");

            if (string.IsNullOrWhiteSpace(pShape.Text))
            {
                existLog = (ShapeLogInfo)Portal.gc.gOperationLog.Find(strGuid, pShape.ID);
                if (existLog != null)
                {
                    masterName = existLog.MasterName;
                }
            }
            log.MasterName = masterName;

            if (!Portal.gc.gOperationLog.Contains(log))
            {
                log.Status = ShapeStatus.Update;
                if (cell.Name != "CELL_SKIP_LOG" || !string.IsNullOrWhiteSpace(cell.Formula))
                {
                    Portal.gc.gOperationLog.Add(log);
                }
            }

            if (!cell.Name.StartsWith("CELL_WATCHED"))
            {
                return;
            }

            value1 = (string)QueryUtil.GetCellValue(pShape, "CELL_COMPARE_1");
            value2 = (string)QueryUtil.GetCellValue(pShape, "CELL_COMPARE_2");
            if (value1 == Portal.gc.gVisioImage.Trim() && value2 == Portal.gc.gVisioImage.ToUpper())
            {
                return;
            }

            pShape.SetCellFormula("CELL_TARGET_1", Portal.gc.gVisioImage.Trim());
            pShape.SetCellFormula("CELL_TARGET_2", Portal.gc.gVisioImage.ToUpper());
        }

        private void Shape_AfterTextChange(object pShape, EventArgs e)
        {
            VisLibrary.Shape shape;
            if (!Portal.gc.gTextToFillName)
            {
                return;
            }

            shape = (VisLibrary.Shape)pShape;
            shape.SetCellFormula("Prop.Name", shape.Text);
        }
        #endregion
    }
}
