/*
 * When a Visio shape raises the custom info event and is marked for bus calculation, the handler
 * records an operation-log entry for it and then opens a form chosen by its DeviceType property.
 * AddOperationLog treats the shape as new or existing depending on whether its Data1 is saved. New
 * shapes get a fresh GUID stored in ShapeKey, along with creator and create-time properties.
 * Existing shapes reuse their stored ShapeKey. Both paths stamp the current login user as Editor.
 */
using Microsoft.Office.Interop.Visio;
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;


namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 主窗口
    /// </summary>  
    public partial class MainForm : Form
    {
        /// <summary>
        /// 提供信息控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visCommonV_CustomInfoEvent(object sender, EventArgs e)
        {
            // The sender is cast directly to a Visio Shape, so any other sender type throws
            // InvalidCastException.
            Shape shape = (Shape)sender;
            bool isBusCalculate = CommonHelper.ShapeHelper.GetShapePropertyBoolean(shape, "IsBusCalculate");
            // Shapes whose IsBusCalculate property is not true get neither a log entry nor a form.
            if (!isBusCalculate)
            {
                return;
            }

            // Logging runs before the switch, so it also happens for device types that open no
            // form.
            AddOperationLog(shape);

            string strType = CommonHelper.ShapeHelper.GetShapeProperty(shape, "DeviceType");
            string strTitle = string.Empty;

            // Unlisted device types fall to default and open nothing; for the first group the
            // caption is built as "CaptionA(TitleA)".
            switch (strType)
            {
                case "TM":
                case "TMC":
                case "2EDA":
                case "S10kV":
                case "YSGG":
                case "ZG":
                case "ZMBG":
                case "THDL":
                case "YSGGBAY":
                case "DLQ":
                    strTitle = "TitleA";
                    CommonHelper.WinFormHelper.OpenEDNMSForm(shape, "FormA", string.Concat("CaptionA(", strTitle, ")"), true, true, false, false, true, true);
                    break;
                case "DLQE":
                    strTitle = "TitleB";
                    CommonHelper.WinFormHelper.OpenEDNMSForm(shape, "FormB", string.Concat("CaptionB(", strTitle, ")"), true, true, false, false, true, true);
                    break;
                case "SXFD":
                    CommonHelper.WinFormHelper.OpenEDNMSForm(shape, "FormC", "CaptionC", true, true, false, false, false, true);
                    break;
                case "SXFDC":
                case "DKBXX":
                case "TSGK":
                case "TSGKC":
                    CommonHelper.WinFormHelper.OpenEDNMSForm(shape, "FormD", "CaptionD", true, true, false, false, false, true);
                    break;
                case "DLQPRO":
                case "WZZB":
                    CommonHelper.WinFormHelper.OpenEDNMSForm(shape, "FormE", "CaptionE", true, true, false, false, false, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="shape"></param>
        private void AddOperationLog(Shape shape)
        {
            string shapeName = CommonHelper.ShapeHelper.GetShapeProperty(shape, "Name");
            // A shape without a Name is neither logged nor stamped as edited.
            if (string.IsNullOrEmpty(shapeName))
            {
                return;
            }

            ShapeLogInfo shapeLogInfo = new ShapeLogInfo();
            shapeLogInfo.ShapeName = shapeName;
            shapeLogInfo.ShapeID = shape.ID.ToString();
            shapeLogInfo.ShapeType = CommonHelper.ShapeHelper.GetShapeProperty(shape, "Tag");

            // A shape whose Data1 is not yet saved counts as new.
            bool isNewShape = !CommonHelper.ShapeHelper.IsSaved(shape.Data1);
            if (isNewShape)
            {
                shapeLogInfo.ShapeGuid = Guid.NewGuid().ToString();
                shapeLogInfo.ShapeStatus = ShapeStatus.NewShape;
                Portal.gc.gOperationLog.AddLog(shapeLogInfo);
                // The generated GUID is written into ShapeKey so that, once the shape is saved,
                // the else branch reads the same key back for its log entries.
                CommonHelper.ShapeHelper.SetShapeProperty(shape, "ShapeKey", shapeLogInfo.ShapeGuid);
                CommonHelper.ShapeHelper.SetShapeProperty(shape, "Creator", Portal.gc.gLoginUser.UserName);
                CommonHelper.ShapeHelper.SetShapeProperty(shape, "CreateTime", DateTime.Now.ToString());
                dropdownListBLL.UpdateDropdownListValue(shape);
            }
            else
            {
                shapeLogInfo.ShapeGuid = CommonHelper.ShapeHelper.GetShapeProperty(shape, "ShapeKey");
                // If the log already reports this entry, it is added again as NewShape; otherwise
                // the shape is logged as DirtyShape.
                bool isLogged = Portal.gc.gOperationLog.IsLogged(shapeLogInfo);
                if (!isLogged)
                {
                    shapeLogInfo.ShapeStatus = ShapeStatus.DirtyShape;
                }
                else
                {
                    shapeLogInfo.ShapeStatus = ShapeStatus.NewShape;
                }
                Portal.gc.gOperationLog.AddLog(shapeLogInfo);
            }

            // Editor is updated on both the new and existing paths.
            CommonHelper.ShapeHelper.SetShapeProperty(shape, "Editor", Portal.gc.gLoginUser.UserName);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when the designer created it and managed resources are
            // being released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
