/*
 * Menu handlers on the main form move a Visio drawing through an approval workflow. They switch
 * the window to and from the page named "审核", set or remove the "签审标识" marker, run sign-off steps
 * through FrmApprove, and show or hide edit-log coloring. Approve ties the flow together: it
 * resets the display, takes a decision from the dialog, checks it with approveBLL.CheckApprove,
 * then signs and saves the drawing. After saving it either releases the drawing (for 发布) or
 * records the approval. The handlers share modeName, the captions of tsmEnterApprove and
 * tsmEmendLog, and Portal.gc globals such as gVisioImage and gIsShowEmendColor, which QSYChange
 * puts back to the "not in approve mode, colors hidden" state.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The marker can only be changed while the window shows the "审核" page; on any other
            // page the handler shows an error and leaves the document alone.
            if (!ChkPageIsApprove(VisWindow))
            {
                MessageUtil.ShowError("当前页面不能执行此操作！");
                return;
            }
            // bAuto false asks SetVisioQSY to set the marker rather than remove it, so the tip
            // reads "设置【签审标识】完成".
            bool bAuto = false;
            string PageName = "签审标识";
            visioImageBLL.SetVisioQSY(VisDocument, bAuto, PageName);
            string strAction = bAuto ? "取消" : "设置";
            MessageUtil.ShowTips(string.Format("{0}【{1}】完成", strAction, PageName));
        }
        private void 取消审核与文档保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ChkPageIsApprove(VisWindow))
            {
                MessageUtil.ShowError("当前页面不能执行此操作！");
                return;
            }
            // This handler matches the one above except that bAuto is true, so the marker is
            // removed and the tip starts with "取消".
            bool bAuto = true;
            string PageName = "签审标识";
            visioImageBLL.SetVisioQSY(VisDocument, bAuto, PageName);
            string strAction = bAuto ? "取消" : "设置";
            MessageUtil.ShowTips(string.Format("{0}【{1}】完成", strAction, PageName));
        }

        private void 归档与文档保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A missing page (null) and a page with no shapes are treated alike and lead only to
            // the tip.
            Page page = VisioLibrary.VisioUtility.GetPage(VisDocument, "审核");
            if (page != null && page.Shapes.Count > 0)
            {
                // The menu caption serves as the mode flag. Any caption other than "进入审核" means
                // approve mode is on, so this click leaves it and shows page 1 again; otherwise it
                // switches to the "审核" page.
                if (tsmEnterApprove.Text != "进入审核")
                {
                    ResetApproveMenu(true);
                }
                else
                {
                    modeName = "审核";
                    ShowApprovePage(VisWindow);
                    tsmEnterApprove.Text = "退出审核";
                }
            }
            else
            {
                MessageUtil.ShowTips("【审核】中不存在图形，请在【修改】中修改图形内容！");
            }
        }

        /// <summary>
        /// Unlike the toggle above, this handler only enters approve mode and never leaves it.
        /// </summary>
        private void 审核页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page page = VisioLibrary.VisioUtility.GetPage(VisDocument, "审核");
            if (page != null && page.Shapes.Count > 0)
            {
                modeName = "审核";
                ShowApprovePage(VisWindow);
                tsmEnterApprove.Text = "退出审核";
            }
            else
            {
                MessageUtil.ShowTips("【审核】中不存在图形，请在【修改】中修改图形内容！");
            }
        }

        /// <summary>
        /// restoreWindow decides whether the window also returns to the first page; either way,
        /// modeName and the caption are cleared.
        /// </summary>
        private void ResetApproveMenu(bool restoreWindow)
        {
            if (restoreWindow)
            {
                RestorePageWindow(VisWindow);
            }
            modeName = "";
            tsmEnterApprove.Text = "进入审核";
        }

        /// <summary>
        /// 窗口显示的是否为审核页
        /// </summary>
        private bool ChkPageIsApprove(Window window)
        {
            // The match is an exact comparison of the current page's name with "审核".
            return ((Page)window.Page).Name == "审核";
        }

        /// <summary>
        /// 窗口显示审核页
        /// </summary>
        private void ShowApprovePage(Window window)
        {
            // Callers check the "审核" page with GetPage before calling this lookup by name.
            window.Page = VisDocument.Pages["审核"];
        }

        /// <summary>
        /// 窗口恢复显示第一页
        /// </summary>
        private void RestorePageWindow(Window window)
        {
            // Visio page collections start at index 1, so this is the document's first page.
            window.Page = VisDocument.Pages[1];
        }

        private void 设置签审标记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show opens this form modeless, so the main form stays usable; the other dialogs here
            // use ShowDialog and block.
            FrmDeviceSearch frmDeviceSearch = new FrmDeviceSearch();
            frmDeviceSearch.Show();
        }

        private void 签审消息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmApproveMessage frmApproveMessage = new FrmApproveMessage();
            frmApproveMessage.ShowDialog();
        }

        private void 修改审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each sign-off menu item only passes its ApproveType to Approve, which runs the
            // shared flow.
            Approve(ApproveType.提交);
        }

        private void 清场审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.校对);
        }

        private void 启封审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.复核);
        }

        private void 锁定审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.发布);
        }

        private void Approve(ApproveType approveType)
        {
            FrmApprove frmApprove = null;
            ApproveProcessInfo approveInfo = null;
            string strLocalPath = "", strClient = "";
            bool bPass = false;
            // Edit-log coloring is hidden and approve mode is cleared before the dialog opens,
            // whatever the user then chooses.
            QSYChange();
            frmApprove = new FrmApprove();
            frmApprove.ApproveType = approveType;
            // Any result other than OK ends the method with no further change and no tree refresh.
            if (frmApprove.ShowDialog() == DialogResult.OK)
            {
                // The record combines the dialog's type, note and pass flag with the current
                // drawing's VisioID, the logged-in user and the current time.
                approveInfo = new ApproveProcessInfo();
                approveInfo.ApproveDate = DateTime.Now;
                approveInfo.ApproveType = frmApprove.ApproveType;
                approveInfo.Notes = frmApprove.txtNote.Text;
                approveInfo.IsPass = frmApprove.IsPass;
                approveInfo.VisioID = Portal.gc.gVisioImage.VisioID;
                approveInfo.Approver = Portal.gc.gLoginUser.UserName;
                strLocalPath = Portal.gc.gVisioTemplateFilePath;
                // An empty string means the step is allowed. Any other text is shown as an error,
                // nothing is signed or saved, and the tree is still refreshed.
                strClient = approveBLL.CheckApprove(approveInfo);
                if (strClient != string.Empty)
                {
                    MessageUtil.ShowError(strClient);
                }
                else
                {
                    // The drawing is signed first, and then its page properties are read again
                    // into gVisioPageInfo, which SaveDrawing receives.
                    visioImageBLL.SignVisioImage(approveType, VisDocument, Portal.gc.gLoginUser.UserName);
                    Portal.gc.gVisioPageInfo = visioImageBLL.GetVisioPageProperties(VisDocument);
                    try
                    {
                        // For 发布 a successful save is followed by a release, and IsPublished is
                        // set only when the release succeeds.
                        if (approveType == ApproveType.发布)
                        {
                            if (visioImageBLL.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, strLocalPath, Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, approveType))
                            {
                                bPass = visioImageBLL.ReleaseVisioImage(VisDocument, VisWindow, approveInfo);
                                if (bPass)
                                {
                                    Portal.gc.gVisioImage.IsPublished = bPass;
                                    MessageUtil.ShowTips(frmApprove.DoType + "成功！");
                                }
                                else
                                {
                                    MessageUtil.ShowTips(frmApprove.DoType + "失败！");
                                }
                                // Calling QSYChange again sets tsmEmendLog.Enabled from the
                                // possibly updated IsPublished.
                                QSYChange();
                            }
                        }
                        else
                        {
                            // For other types the approval record is written only after
                            // SaveDrawing returns true; a false result shows no message.
                            if (visioImageBLL.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, strLocalPath, Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, approveType))
                            {
                                approveBLL.Approve(approveInfo, Portal.gc.gVisioImage);
                                MessageUtil.ShowTips(frmApprove.DoType + "成功！");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and shown with an "X" prefix, and the return
                        // skips the tree refresh.
                        LogHelper.Error(ex);
                        MessageUtil.ShowError("X" + ex.Message);
                        return;
                    }
                }
                frmImageManage.RefreshTreeView();
            }
        }

        private void 设置编辑颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSetEmendColor frmSetEmendColor = new FrmSetEmendColor();
            frmSetEmendColor.ShowDialog();
        }

        private void 编辑日志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The highlight color comes from the "ApproveColor" config key and is read before
            // either guard.
            string strColor = appConfig.AppConfigGet("ApproveColor");
            // The edit log only applies to published drawings; for others the click does nothing.
            if (!Portal.gc.gVisioImage.IsPublished)
            {
                return;
            }
            // The menu works as a toggle: when colors are already shown, QSYChange hides them and
            // resets the caption.
            if (Portal.gc.gIsShowEmendColor)
            {
                QSYChange();
                return;
            }
            // The caption changes before the display is attempted; if it fails, QSYChange sets it
            // back to "显示编辑日志".
            tsmEmendLog.Text = "隐藏编辑日志";
            try
            {
                emendLogBLL.DisplayEmendColor(Portal.gc.gVisioImage.VisioID, VisApplication, strColor);
                Portal.gc.gIsShowEmendColor = true;
            }
            catch (Exception ex)
            {
                QSYChange();
                MessageUtil.ShowError(ex.Message);
                return;
            }
            // The log dialog opens only when a deletion entry exists for this drawing; the
            // coloring stays visible either way.
            if (emendLogBLL.CheckDeleteEmendLogExist(Portal.gc.gVisioImage.VisioID))
            {
                FrmEmendLog frmEmendLog = new FrmEmendLog();
                frmEmendLog.ShowDialog();
            }
        }

        private void QSYChange()
        {
            tsmEmendLog.Text = "显示编辑日志";
            tsmEnterApprove.Text = "进入审核";
            modeName = "";
            // The edit-log item is enabled only for published drawings, which matches the guard in
            // its handler.
            tsmEmendLog.Enabled = Portal.gc.gVisioImage.IsPublished;
            try
            {
                emendLogBLL.HideEmendColor(Portal.gc.gVisioImage.VisioID, VisApplication);
                // The flag is cleared only when hiding succeeds; after an exception it keeps its
                // old value.
                Portal.gc.gIsShowEmendColor = false;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }
        private void 设置库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSetDatabase frmSetdb = new FrmSetDatabase();
            frmSetdb.ShowDialog();
        }
        private void 编辑属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmEditProperty frm = new FrmEditProperty();
            frm.ShowDialog();
        }

        private void 添加属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAddProperty frm = new FrmAddProperty();
            frm.ShowDialog();
        }
    }
}
