using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MELNEMEX.EDNMS.Business;
using log4net;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Core;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ChkPageIsApprove(VisWindow))
            {
                UtilMessageBox.ShowError("当前页面不能执行此操作！");
                return;
            }
            bool bAuto = false;
            string PageName = "签审标识";
            MtbdsbIWg6.SetVisioQSY(VisDocument, bAuto, PageName);
            string strAction = bAuto ? "取消" : "设置";
            UtilMessageBox.ShowTips(string.Format("{0}【{1}】完成", strAction, PageName));
        }
        private void 取消审核与文档保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ChkPageIsApprove(VisWindow))
            {
                UtilMessageBox.ShowError("当前页面不能执行此操作！");
                return;
            }
            bool bAuto = true;
            string PageName = "签审标识";
            MtbdsbIWg6.SetVisioQSY(VisDocument, bAuto, PageName);
            string strAction = bAuto ? "取消" : "设置";
            UtilMessageBox.ShowTips(string.Format("{0}【{1}】完成", strAction, PageName));
        }

        private void 归档与文档保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page page = (Page)VisDocument.Pages["审核"];
            if (page.Shapes.Count > 0)
            {
                if (ksuTk8BU63.Text != "进入审核")
                {
                    ResetApproveMenu(false);
                }
                else
                {
                    aSDdEPx8Qg = "审核";
                    ksuTk8BU63.Text = "退出审核";
                }
            }
            else
            {
                UtilMessageBox.ShowTips("【审核】中不存在图形，请在【修改】中修改图形内容！");
            }
        }

        private void 审核页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page page = (Page)VisDocument.Pages["审核"];
            if (page.Shapes.Count > 0)
            {
                aSDdEPx8Qg = "审核";
                ShowApprovePage(VisWindow);
                ResetApproveMenu(true);
            }
            else
            {
                UtilMessageBox.ShowTips("【审核】中不存在图形，请在【修改】中修改图形内容！");
            }
        }

        private void ResetApproveMenu(bool restoreWindow)
        {
            if (restoreWindow)
            {
                RestorePageWindow(VisWindow);
            }
            aSDdEPx8Qg = "";
            ksuTk8BU63.Text = "进入审核";
        }

        private void 设置签审标记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            Approve(ApproveType.Update);
        }

        private void 清场审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.Clear);
        }

        private void 启封审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.Unlock);
        }

        private void 锁定审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Approve(ApproveType.Lock);
        }

        private void Approve(ApproveType approveType)
        {
            FrmApprove frmApprove = null;
            ApproveProcessInfo approveInfo = null;
            string strLocalPath = "", strClient = "";
            bool bPass = false;
            QSYChange();
            frmApprove = new FrmApprove();
            frmApprove.ApproveType = approveType;
            if (frmApprove.ShowDialog() == DialogResult.OK)
            {
                approveInfo = new ApproveProcessInfo();
                approveInfo.ApproveTime = DateTime.Now;
                approveInfo.ApproveType = frmApprove.ApproveType;
                approveInfo.Note = frmApprove.txtNote.Text;
                approveInfo.IsPass = frmApprove.IsPass;
                approveInfo.PicId = Portal.gc.gVisioImage.PicId;
                approveInfo.UserId = Portal.gc.gLoginUser.UserId;
                strLocalPath = Portal.gc.gVisioTemplateFilePath;
                strClient = S9GdRkJbum.JudgeIsCanApprove(approveInfo);
                if (strClient != string.Empty)
                {
                    UtilMessageBox.ShowError(strClient);
                }
                else
                {
                    MtbdsbIWg6.SetApproveFlag(approveType, VisDocument, Portal.gc.gLoginUser.UserId);
                    Portal.gc.gVisioPageInfo = MtbdsbIWg6.GetVisioPageInfo(VisDocument);
                    try
                    {
                        if (approveType == ApproveType.Lock)
                        {
                            if (MtbdsbIWg6.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, strLocalPath, Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, approveType))
                            {
                                bPass = MtbdsbIWg6.LockDrawing(VisDocument, VisWindow, approveInfo);
                                if (bPass)
                                {
                                    Portal.gc.gVisioImage.IsLocked = bPass;
                                    UtilMessageBox.ShowTips(frmApprove.DoType + "成功！");
                                }
                                else
                                {
                                    UtilMessageBox.ShowTips(frmApprove.DoType + "失败！");
                                }
                                QSYChange();
                            }
                        }
                        else
                        {
                            if (MtbdsbIWg6.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, strLocalPath, Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, approveType))
                            {
                                S9GdRkJbum.InsertApproveAfterUpdate(approveInfo, Portal.gc.gVisioImage);
                                UtilMessageBox.ShowTips(frmApprove.DoType + "成功！");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.ExceptionLoc(ex);
                        UtilMessageBox.ShowError("X" + ex.Message);
                        return;
                    }
                }
                jFudnSc6QK.BindData();
            }
        }

        private void 设置编辑颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSetEmendColor frmSetEmendColor = new FrmSetEmendColor();
            frmSetEmendColor.ShowDialog();
        }

        private void 编辑日志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strColor = aYjd2qaVLf.ReadAppConfig("ApproveColor");
            if (!Portal.gc.gVisioImage.IsLocked)
            {
                return;
            }
            if (Portal.gc.gIsShowEmendColor)
            {
                QSYChange();
                return;
            }
            cAUdcLjeHb.Text = "隐藏编辑日志";
            try
            {
                NkddmSdOTb.CreateEmendLog(Portal.gc.gVisioImage.PicId, VisApplication, strColor);
                Portal.gc.gIsShowEmendColor = true;
            }
            catch (Exception ex)
            {
                QSYChange();
                UtilMessageBox.ShowError(ex.Message);
                return;
            }
            bool bResult = NkddmSdOTb.JudgeIsHaveEmendLog(Portal.gc.gVisioImage.PicId);
            if (bResult)
            {
                FrmEmendLog frmEmendLog = new FrmEmendLog();
                frmEmendLog.ShowDialog();
            }
        }

        private void QSYChange()
        {
            cAUdcLjeHb.Text = "显示编辑日志";
            ksuTk8BU63.Text = "进入审核";
            aSDdEPx8Qg = "";
            cAUdcLjeHb.Enabled = Portal.gc.gVisioImage.IsLocked;
            try
            {
                NkddmSdOTb.ClearEmendLog(Portal.gc.gVisioImage.PicId, VisApplication);
                Portal.gc.gIsShowEmendColor = false;
            }
            catch (Exception ex)
            {
                Logger.ExceptionLoc(ex);
                UtilMessageBox.ShowError(ex.Message);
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
