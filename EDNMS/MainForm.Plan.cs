/*
 * Routes shape actions on a Visio drawing to their handlers. A command name is taken from a
 * slash-separated id, and the matching branch then works on the selected shape: it opens a dialog,
 * records a plan step, checks whether the power-cut process is complete, lists the recorded steps,
 * sets a shape status, or opens the same-tower dialog. The right-click menu builds that id from a
 * menu item's Tag and passes the first selected shape as the sender. Plan steps are appended to
 * Portal.gc.gSwithOperation, and RefreshOperationList reads them back. Operation logging goes
 * through ShapeOperationLog_Click, which first checks IsShapeLogEnabled.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 二次设备检修步骤
    /// </summary>
    public partial class MainForm 
    {
        /// <summary>
        /// Command names are matched exactly and case-sensitively against each segment of the event
        /// id, so a menu Tag must spell one of these values.
        /// </summary>
        private const string CommandPowerUser = "PowerUser";
        private const string CommandPlanStep = "PlanStep";
        private const string CommandPowerCut = "PowerCut";
        private const string CommandOperationList = "OperationList";
        private const string CommandShapeStatus = "ShapeStatus";
        private const string CommandSameTower = "SameTower";

        private void MarketCommand_Click(object sender, EventArgs e)
        {
            Application app = VisApplication;
            Shape clickShape = (Shape)sender;
            MarketEventArgs evt = e as MarketEventArgs;
            string url = (string)evt.Id;
            string command = string.Empty;
            string devicename = string.Empty;
            string deviceid = string.Empty;
            string devType = string.Empty;
            // The first segment that matches a known command wins. For "Market/PlanStep", "Market"
            // matches nothing, so the command stays empty, and "PlanStep" then sets it and ends
            // the loop. With no match the command stays empty and the default branch returns.
            string[] temp = url.Split(new char[] { '/' });
            foreach (string part in temp)
            {
                switch (part)
                {
                    case CommandPowerUser:
                    case CommandPlanStep:
                    case CommandPowerCut:
                    case CommandOperationList:
                    case CommandShapeStatus:
                    case CommandSameTower:
                        command = part;
                        break;
                }
                if (command != string.Empty)
                    break;
            }

            Window win = app.ActiveWindow;
            Shape sh;
            bool completed;
            switch (command)
            {
                // Exactly one shape must be selected. The device fields come from the active
                // window's selection, not from the sender.
                case CommandPowerUser:
                    if (win.Selection.Count != 1)
                        return;
                    sh = win.Selection[1];
                    devicename = sh.get_Cells(DMSProperties.DeviceName).ResultStr[VisUnitCodes.visUnitsString];
                    deviceid = sh.get_Cells(DMSProperties.DeviceID).ResultStr[VisUnitCodes.visUnitsString];
                    devType = sh.get_Cells(DMSProperties.DeviceType).ResultStr[VisUnitCodes.visUnitsString];
                    if (string.IsNullOrEmpty(devicename))
                    {
                        MessageUtil.ShowWarning("设备名称不能为空！");
                        return;
                    }
                    FrmPowerUser frmUser = new FrmPowerUser();
                    frmUser.DeviceID = deviceid;
                    frmUser.DeviceName = devicename;
                    frmUser.DeviceType = devType;
                    frmUser.ShowDialog();
                    return;

                // The completion check uses the first selected shape, while the recorded step is
                // built from the sender's cells.
                case CommandPlanStep:
                    if (win.Selection.Count < 1)
                        return;
                    // Visio screen updating is switched off while the process is checked and
                    // turned back on before any message box appears.
                    app.ShowChanges = false;
                    sh = win.Selection[1];
                    Cell modeCell = app.ActiveDocument.Pages[1].PageSheet.get_Cells(DMSProperties.PowerPlanType);
                    // The mode is read from the first page's PowerPlanType cell. A mode below 1
                    // only checks completion. Mode 1 or 2 first asks for an operation time, and
                    // mode 2 also marks the dialog as a power restore.
                    int mode = Convert.ToInt32(CommonUtil.ObjToStr(modeCell.ResultIU));
                    completed = false;
                    if (mode < 1)
                    {
                        completed = powerCutBLL.IsProcessCompleted(app, sh);
                    }
                    else
                    {
                        FrmInputTime frm = new FrmInputTime();
                        frm.Text = "输入时间";
                        frm.lblPrompt.Text = "请输入操作时间：";
                        if (mode == 2)
                        {
                            frm.IsResumePower = true;
                        }
                        // If the time dialog is cancelled, nothing is recorded and completed stays
                        // false, so the "not completed" tip is still shown.
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            PowerPlanStepInfo item = new PowerPlanStepInfo();
                            item.OperationTime = frm.Datetime;
                            item.ShapeName = clickShape.get_Cells(DMSProperties.DeviceName).ResultStr[VisUnitCodes.visUnitsString];
                            item.ShapeGUID = clickShape.get_Cells(DMSProperties.ShapeID).ResultStr[VisUnitCodes.visUnitsString];
                            item.ShapeType = clickShape.get_Cells(DMSProperties.DeviceAlias).ResultStr[VisUnitCodes.visUnitsString];
                            // The recorded operation depends on the switch status: a SwitchStatus
                            // of "1" is stored as "合", and any other value, including empty, is
                            // stored as "分".
                            item.OperationType = clickShape.get_Cells(DMSProperties.SwitchStatus).ResultStr[VisUnitCodes.visUnitsString] == "1" ? "合" : "分";
                            // The step is appended before the completion check, so
                            // IsProcessCompleted sees it in the list.
                            Portal.gc.gSwithOperation.Add(item);
                            completed = powerCutBLL.IsProcessCompleted(app, sh);
                        }
                    }
                    app.ShowChanges = true;
                    if (!completed)
                    {
                        MessageUtil.ShowTips("操作未完成！");
                    }
                    return;

                // Passing null instead of a shape checks the whole process. This runs only in a
                // plan window; any other window gets a tip.
                case CommandPowerCut:
                    if (EdmsHelper.IsPlanWindow(VisWindow))
                    {
                        app.ShowChanges = false;
                        completed = powerCutBLL.IsProcessCompleted(app, null);
                        app.ShowChanges = true;
                        if (!completed)
                        {
                            MessageUtil.ShowTips("操作未完成！");
                        }
                        return;
                    }
                    MessageUtil.ShowTips("当前窗口不支持此操作！");
                    return;

                case CommandOperationList:
                    RefreshOperationList();
                    return;

                case CommandShapeStatus:
                    if (win.Selection.Count != 1)
                        return;
                    sh = win.Selection[1];
                    // Sets the single selected shape to the fixed status code 7.
                    EdmsHelper.SetShapeStatus(sh, 7);
                    return;

                // Needs at least one selected shape, and the shape must have a tower name set.
                case CommandSameTower:
                    if (app.ActiveWindow.Selection.Count < 1)
                        return;
                    sh = app.ActiveWindow.Selection[1];
                    string towerName = sh.get_Cells(DMSProperties.TowerName).ResultStr[VisUnitCodes.visUnitsString];
                    if (string.IsNullOrEmpty(towerName))
                    {
                        MessageUtil.ShowWarning("未设置杆塔信息！");
                        return;
                    }
                    FrmSameTower frmModel = new FrmSameTower();
                    // The GUID is read through MarketProperties, unlike the other cells in this
                    // method, which use DMSProperties.
                    frmModel.ShapeGUID = sh.get_Cells(MarketProperties.ShapeGUID).ResultStr[VisUnitCodes.visUnitsString];
                    frmModel.ShapeDeviceType = sh.get_Cells(DMSProperties.DeviceType).ResultStr[VisUnitCodes.visUnitsString];
                    frmModel.ShowDialog();
                    // This is the only branch that leaves the switch with break instead of return;
                    // nothing follows the switch, so the effect is the same.
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// 图元操作菜单打开时: 计划步骤只用于停电计划图(首页有User.PowerPlanType)
        /// </summary>
        private void ShapeActionMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The plan-step item is enabled only when the current window is a plan window, which
            // matches the check in the PowerCut branch.
            计划步骤ToolStripMenuItem.Enabled = EdmsHelper.IsPlanWindow(VisWindow);
        }

        /// <summary>
        /// 图元操作菜单(绘图区的右键菜单): 以选中的图元和菜单项的命令引发图元操作
        /// </summary>
        private void ShapeActionMenuItem_Click(object sender, EventArgs e)
        {
            // With nothing selected the sender is null. The branches that act on a shape return
            // early in that case, because they check the selection count first.
            Shape shape = VisWindow.Selection.Count > 0 ? VisWindow.Selection[1] : null;
            // The "Market/" prefix makes the id split into a non-command segment followed by the
            // Tag, so the Tag itself selects the command.
            MarketCommand_Click(shape, new MarketEventArgs("Market/" + ((System.Windows.Forms.ToolStripItem)sender).Tag));
        }

        /// <summary>
        /// 图元操作菜单的记录操作日志: 选中的图元
        /// </summary>
        private void ShapeOperationLogMenuItem_Click(object sender, EventArgs e)
        {
            if (VisWindow.Selection.Count > 0)
            {
                // Only the first selected shape is logged; the menu's event arguments are passed
                // through and not used.
                ShapeOperationLog_Click(VisWindow.Selection[1], e);
            }
        }

        private void ShapeOperationLog_Click(object sender, EventArgs e)
        {
            Shape clickShape = (Shape)sender;
            string shapeID = string.Empty;
            string value = string.Empty;
            shapeID = clickShape.get_Cells(DMSProperties.ShapeID).ResultStr[VisUnitCodes.visUnitsString];
            value = clickShape.get_Cells(DMSProperties.ExtensionProperty).ResultStr[VisUnitCodes.visUnitsString];
            // The ID and ExtensionProperty are read before this check, but nothing is logged when
            // the check fails.
            if (!IsShapeLogEnabled(shapeID))
                return;

            ShapeLogInfo shapelog = new ShapeLogInfo();
            shapelog.ShapeID = shapeID;
            shapelog.ShapeGuid = clickShape.get_Cells(DMSProperties.DeviceID).ResultStr[VisUnitCodes.visUnitsString];
            shapelog.ShapeType = EdmsHelper.GetOperationType(clickShape);
            shapelog.ShapeName = CommonUtil.ObjToStr(clickShape.get_Cells(DMSProperties.DeviceName).ResultStr[VisUnitCodes.visUnitsString]);
            // When the shape shows no text, the value is replaced by the one already logged for
            // the same operation type and shape ID, if such an entry exists. Otherwise the
            // ExtensionProperty value is kept.
            if (string.IsNullOrEmpty(clickShape.Text))
            {
                var type = EdmsHelper.GetOperationType(clickShape);
                ShapeLogInfo result = Portal.gc.gOperationLog.GetShape(type, shapeID);
                if (result != null)
                {
                    value = result.Value;
                }
            }
            shapelog.Value = value;
            // Each new log entry is marked as a dirty shape before it is added.
            shapelog.ShapeStatus = ShapeStatus.DirtyShape;
            Portal.gc.gOperationLog.AddLog(shapelog);
        }

        /// <summary>
        /// 操作列表: 列出停电计划记下的操作步骤
        /// </summary>
        private void RefreshOperationList()
        {
            System.Text.StringBuilder list = new System.Text.StringBuilder();
            foreach (PowerPlanStepInfo step in Portal.gc.gSwithOperation)
            {
                // Each step becomes one line: the time as year-month-day hour:minute, then the
                // shape name, shape type and operation, separated by two spaces.
                list.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm}  {1}  {2}  {3}", step.OperationTime, step.ShapeName, step.ShapeType, step.OperationType));
            }
            // When no steps have been recorded, a "no operation steps" message is shown instead of
            // an empty box.
            MessageUtil.ShowTips(list.Length > 0 ? list.ToString() : "没有操作步骤！");
        }

        /// <summary>
        /// 图元是否记操作日志: 有图元ID, 且图纸不是他人锁定、只能查看的
        /// </summary>
        private bool IsShapeLogEnabled(string shapeID)
        {
            // Logging needs a non-empty shape ID and requires that Portal.gc.gIsLocked is false.
            return !string.IsNullOrEmpty(shapeID) && !Portal.gc.gIsLocked;
        }
    }
}
