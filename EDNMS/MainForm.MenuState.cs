/*
 * Keeps the main form's toolbar buttons and menu items in step with user permissions, the Visio
 * window's view settings and the current shape selection. Each view setting has a toolbar button
 * (tsb) and a menu item (tsm) that are set to the same value. Visio actions go through
 * RunVisioCommand, and the click handlers then read the window state back into both controls.
 * CloseDrawing offers to save, unlocks the drawing, releases Visio and deletes the user's temp
 * folder, in that order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm
    {
        /// <summary>
        /// CheckOnClick makes each toolbar button flip its own Checked state when clicked. The
        /// matching menu items are copied from the buttons only here, so later changes must update
        /// both.
        /// </summary>
        private void InitCheckButtons()
        {
            tsbCheckButton1.CheckOnClick = true;
            tsbCheckButton2.CheckOnClick = true;
            tsbCheckButton3.CheckOnClick = true;
            tsbCheckButton4.CheckOnClick = true;
            tsbCheckButton5.CheckOnClick = true;
            tsbCheckButton6.CheckOnClick = true;
            tsmCheckItem1.Checked = tsbCheckButton1.Checked;
            tsmCheckItem2.Checked = tsbCheckButton2.Checked;
            tsmCheckItem3.Checked = tsbCheckButton3.Checked;
            tsmCheckItem4.Checked = tsbCheckButton4.Checked;
            tsmCheckItem5.Checked = tsbCheckButton5.Checked;
            tsmCheckItem6.Checked = tsbCheckButton6.Checked;
        }

        /// <summary>
        /// 按权限设置菜单可用状态
        /// </summary>
        private void ApplyPermissions()
        {
            rightItem1.Enabled = Portal.gc.HasAuthorized("unreadable_17942");
            rightItem2.Enabled = Portal.gc.HasAuthorized("unreadable_17974") || Portal.gc.HasAuthorized("unreadable_18012");
            rightItem3.Enabled = Portal.gc.HasAuthorized("unreadable_18044") || Portal.gc.HasAuthorized("unreadable_18082");
            rightItem4.Enabled = Portal.gc.HasAuthorized("unreadable_18114");
            rightItem5.Enabled = Portal.gc.HasAuthorized("unreadable_18150");
            rightItem6.Enabled = Portal.gc.HasAuthorized("unreadable_18190");
            rightItem7.Enabled = Portal.gc.HasAuthorized("unreadable_18226");
            rightItem8.Enabled = Portal.gc.HasAuthorized("unreadable_18264");
            rightItem9.Enabled = Portal.gc.HasAuthorized("unreadable_18300");
            rightItem10.Enabled = Portal.gc.HasAuthorized("unreadable_18340");
            rightItem11.Enabled = Portal.gc.HasAuthorized("unreadable_18376");
            rightItem12.Enabled = Portal.gc.HasAuthorized("unreadable_18414");
            rightItem13.Enabled = Portal.gc.HasAuthorized("unreadable_18454");
            rightItem14.Enabled = Portal.gc.HasAuthorized("unreadable_18480");

            // A template named "Plan.VSD" gives ".vsd" after ToLower and is editable. A template
            // ending ".vsdx" or ".vst" is not, so the edit items stay disabled whatever the user's
            // permissions.
            bool isEditable = Path.GetExtension(Portal.gc.gVisioTemplateFilePath).ToLower() == ".vsd";
            // Only the first edit item also needs a permission; the other four depend on the file
            // type alone.
            editItem1.Enabled = Portal.gc.HasAuthorized("unreadable_18522") && isEditable;
            editItem2.Enabled = isEditable;
            editItem3.Enabled = isEditable;
            editItem4.Enabled = isEditable;
            editItem5.Enabled = isEditable;
        }

        private void RefreshViewButtons()
        {
            // Visio reports these flags as short integers, so ToBool turns any nonzero value into
            // checked.
            tsbGuides.Checked = ToBool(VisWindow.ShowGuides);
            tsmGuides.Checked = ToBool(VisWindow.ShowGuides);
            tsbGrid.Checked = ToBool(VisWindow.ShowGrid);
            tsmGrid.Checked = ToBool(VisWindow.ShowGrid);
            tsbConnections.Checked = ToBool(VisWindow.ShowConnectPoints);
            tsmConnections.Checked = ToBool(VisWindow.ShowConnectPoints);
            tsbPageBreaks.Checked = ToBool(VisWindow.ShowPageBreaks);
            tsmPageBreaks.Checked = ToBool(VisWindow.ShowPageBreaks);
            tsbRulers.Checked = ToBool(VisWindow.ShowRulers);
            tsmRulers.Checked = ToBool(VisWindow.ShowRulers);

            // The four mode controls act as one group: the fourth mode is marked as current and
            // the other three are cleared.
            tsbMode1.Checked = false;
            tsmMode1.Checked = false;
            tsbMode2.Checked = false;
            tsmMode2.Checked = false;
            tsbMode3.Checked = false;
            tsmMode3.Checked = false;
            tsbMode4.Checked = true;
            tsmMode4.Checked = true;
        }

        /// <summary>
        /// Treats any nonzero value as true, so 1 and -1 both become true and only 0 becomes false.
        /// </summary>
        private bool ToBool(short value)
        {
            return value != 0;
        }

        private void RunVisioCommand(VisUICmds command)
        {
            try
            {
                // Clears the status first so an error from an earlier command does not stay on
                // screen after a later command succeeds.
                lblStatus.Text = string.Empty;
                VisApplication.DoCmd((short)command);
            }
            catch
            {
                // Any exception from DoCmd is caught here and shown as a status message instead of
                // propagating. Focus then returns to the drawing window so the user can keep
                // working.
                lblStatus.Text = "该命令无法执行！";
                CtrlDrawing.Window.Activate();
            }
        }

        /// <summary>
        /// 按选中图元数量设置菜单可用状态
        /// </summary>
        private void RefreshSelectionButtons()
        {
            // With one shape selected, the single-selection items are enabled but the
            // multi-selection items, which need more than one shape, stay disabled. With nothing
            // selected, both groups are disabled.
            bool hasSelection = VisWindow.Selection.Count > 0;
            selectionItem1.Enabled = hasSelection;
            selectionItem2.Enabled = hasSelection;
            selectionItem3.Enabled = hasSelection;
            selectionItem4.Enabled = hasSelection;
            selectionItem5.Enabled = hasSelection;
            selectionItem6.Enabled = hasSelection;
            selectionItem7.Enabled = hasSelection;
            selectionItem8.Enabled = hasSelection;
            selectionItem9.Enabled = hasSelection;
            selectionItem10.Enabled = hasSelection;
            selectionItem11.Enabled = hasSelection;
            selectionItem12.Enabled = hasSelection;
            selectionItem13.Enabled = hasSelection;
            selectionItem14.Enabled = hasSelection;
            selectionItem15.Enabled = hasSelection;
            selectionItem16.Enabled = hasSelection;
            selectionItem17.Enabled = hasSelection;
            selectionItem18.Enabled = hasSelection;
            selectionItem19.Enabled = hasSelection;
            selectionItem20.Enabled = hasSelection;
            selectionItem21.Enabled = hasSelection;
            selectionItem22.Enabled = hasSelection;
            selectionItem23.Enabled = hasSelection;

            bool hasMultiSelection = VisWindow.Selection.Count > 1;
            multiSelectionItem1.Enabled = hasMultiSelection;
            multiSelectionItem2.Enabled = hasMultiSelection;
            multiSelectionItem3.Enabled = hasMultiSelection;
            multiSelectionItem4.Enabled = hasMultiSelection;
            multiSelectionItem5.Enabled = hasMultiSelection;
            multiSelectionItem6.Enabled = hasMultiSelection;
            multiSelectionItem7.Enabled = hasMultiSelection;

            // This item follows the same single-selection rule as the items above.
            selectionItem24.Enabled = hasSelection;
        }

        /// <summary>
        /// Visio打印设置
        /// </summary>
        private void InitPrintSetup()
        {
            // Margins takes left, right, top and bottom in hundredths of an inch. This gives no
            // left or top margin and 0.3 inch on the right and bottom.
            PrintDocument.DefaultPageSettings.Margins
                = new System.Drawing.Printing.Margins(0, 30, 0, 30);
            PrintDocument.DefaultPageSettings.Landscape = true;
        }

        private void CloseDrawing(bool exitApplication)
        {
            bool canSave = Portal.gc.HasAuthorized("unreadable_18616");
            // The save prompt appears only when the document has unsaved changes and the user has
            // the save permission. Without that permission, changes are dropped without asking.
            if (!VisDocument.Saved && canSave)
            {
                System.Windows.Forms.DialogResult result = MessageUtil.ShowYesNoCancelAndTips("是否保存对当前图纸的修改？");
                // Cancel leaves the drawing open. It returns before any unlock, release or
                // temp-folder deletion happens.
                if (result == System.Windows.Forms.DialogResult.Cancel)
                    return;
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Portal.gc.MainDialog.SaveVisioImage();
                }
            }

            // The image is unlocked by its VisioID only when the gIsLocked flag is false.
            if (!Portal.gc.gIsLocked)
            {
                visioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID);
            }

            // Visio is released before the temp root is deleted recursively. Any files still under
            // that folder are removed with it.
            visioManager.Release(VisApplication);
            Directory.Delete(Portal.gc.gUserTempRootPath, true);
        }

        private void RulersButton_Click(object sender, EventArgs e)
        {
            // The command toggles the rulers. Their visibility is then read back from Visio
            // instead of flipped locally, so both controls match the real state even when the
            // command fails.
            RunVisioCommand(VisUICmds.visCmdViewRulers);
            bool visible = ToBool(VisWindow.ShowRulers);
            tsbRulers.Checked = visible;
            tsmRulers.Checked = visible;
        }

        private void GridButton_Click(object sender, EventArgs e)
        {
            // The grid is handled the same way: toggle it through Visio, then copy the window's
            // actual state to the button and the menu item.
            RunVisioCommand(VisUICmds.visCmdViewGrid);
            bool visible = ToBool(VisWindow.ShowGrid);
            tsbGrid.Checked = visible;
            tsmGrid.Checked = visible;
        }
    }
}
