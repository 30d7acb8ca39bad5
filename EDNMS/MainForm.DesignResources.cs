/*
 * Handles the main form's design-resource commands for the open Visio drawing: starting a new
 * document, creating substations, opening configuration dialogs, rewriting shape properties on the
 * Mashframe and Wmonitor pages, and saving asset data. Most commands first call
 * CheckResourcitChange, which reads only the shared Portal.gc.gIsLocked flag, so they go ahead
 * only when the drawing is not locked by another user. The shape updates share one pattern: switch
 * to the named page if it is found, call SelectAll, walk VisWindow.Selection, then call
 * DeselectAll. The two save commands pass a page name and a flag to visioImageBLL.SaveAssetsData
 * and then report the outcome.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Utility;
using MELNEMEX.Framework.Commons;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        private void New_Click(object sender, System.EventArgs e)
        {
            // The save prompt appears only for users with the "Visio/Save" right whose document
            // has unsaved changes; for anyone else, pending changes are dropped without asking.
            bool canSave = Portal.gc.HasAuthorized("Visio/Save");
            if (!VisDocument.Saved && canSave)
            {
                // Cancel ends the whole command, Yes saves before going on, and No goes on without
                // saving.
                DialogResult result = MessageUtil.ShowYesNoCancelAndTips(UIMessageDef.UI_FileChange);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    //保存
                    Portal.gc.MainDialog.SaveVisioImage();
                }
            }

            // When the image is not locked by someone else, this session holds the lock, so the
            // lock is released before the document is replaced.
            if (!Portal.gc.gIsLocked)
            {
                visioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID);
            }

            // The menu item's Tag decides what CreateNewDocument receives; a sender that is not a
            // menu item, or an item with no Tag, passes an empty string.
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m == null || m.Tag == null)
            {
                CreateNewDocument(string.Empty);
            }
            else
            {
                CreateNewDocument(m.Tag.ToString());
            }
        }

        private void OnCreateSubstation(object sender, EventArgs e)
        {
            CreateSubstation();
        }

        public void CreateSubstation()
        {
            FrmNewSubstation sta = new FrmNewSubstation();
            DialogResult result = sta.ShowDialog();
            string staName;
            // Any result other than OK, including closing the dialog, creates nothing.
            if (result != DialogResult.OK)
            {
                sta.Dispose();
                return;
            }
            // The trimmed name is read before Dispose, while the dialog's text box can still be
            // used.
            staName = sta.txtSubstation.Text.Trim();
            sta.Dispose();
            try
            {
                // Both views refresh only if creation succeeds; if it throws, the message is shown
                // and the views stay as they were.
                substationBLL.CreateSubstation(staName);
                frmImageManage.RefreshTreeView();
                frmSubstation.RefreshSubstations();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
            }
        }

        #region 临时文件管理
        private void onRefreshPropertyMenuClick(object sender, System.EventArgs e)
        {
            FrmRefreshProperty frm = new FrmRefreshProperty();
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion

        #region 数据源管理

        private void onManageDropdownList(object sender, EventArgs e)
        {
            FrmDropdownList editForm = new FrmDropdownList();
            editForm.ShowDialog();
            editForm.Dispose();
            // Shapes are revisited only when the dialog reports a change and the drawing can be
            // edited.
            if (!editForm.IsModified)
            {
                return;
            }

            if (!CheckResourcitChange(VisWindow))
            {
                return;
            }

            // SelectAll makes VisWindow.Selection list every shape on the active page; shapes
            // whose DataSource is empty are skipped.
            VisWindow.SelectAll();
            foreach (Shape shape in VisWindow.Selection)
            {
                string dataSource = VisioUtility.GetShapeProperty(shape, "DataSource");
                if (!string.IsNullOrEmpty(dataSource))
                {
                    dropdownListBLL.UpdateDropdownListValue(shape);
                }
            }
            // Removes the temporary selection so that every shape does not stay selected for the
            // user.
            VisWindow.DeselectAll();
        }

        #endregion

        private void OnSelectType(object sender, EventArgs e)
        {
            FrmSelectType editForm = new FrmSelectType();
            editForm.ShowDialog();
            editForm.Dispose();
        }

        #region 资产配置管理
        private void OnManageAssetsConfig(object sender, EventArgs e)
        {
            FrmAssetsConfig editForm = new FrmAssetsConfig();
            editForm.ShowDialog();
            editForm.Dispose();
        }
        #endregion

        private void OnRefreshAllMashUC(object sender, EventArgs e)
        {
            // An editable drawing asks for confirmation first; a locked one gets a warning and the
            // command stops.
            if (CheckResourcitChange(VisWindow))
            {
                if (MessageUtil.ShowYesNoAndTips(UIMessageDef.UI_RefreshAllMash) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                MessageUtil.ShowWarning("当前系统不存在设计资源未提交修改,无需保存当前设计资源!");
                return;
            }

            try
            {
                Page page = VisDocument.Pages["Mashframe"];

                // If the Mashframe page is not found, the loop runs over whichever page is already
                // active.
                if (page != null)
                {
                    VisWindow.Page = page;
                }

                VisWindow.SelectAll();
                foreach (Shape shape in VisWindow.Selection)
                {
                    // A negative index means the shape has no Image property; only shapes that
                    // have one receive the current image's name and ID.
                    int index = VisioUtility.FindShapeProperty(shape, "Image");
                    if (index < 0)
                    {
                        continue;
                    }

                    VisioUtility.SetShapeProperty(shape, "ImageName", Portal.gc.gVisioImage.VisioName);
                    VisioUtility.SetShapeProperty(shape, "ImageID", Portal.gc.gVisioImage.VisioID);
                }
                VisWindow.DeselectAll();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
            }
        }

        private void OnRefreshMonitor(object sender, System.EventArgs e)
        {
            //先检查当前是否处于类型编辑状态
            if (this.CheckResourcitChange(VisWindow))
            {
                string info = "当前系统存在设计资源未提交修改，是否先保存现在的设计资源，继续转换遥信状态？";
                if (MessageUtil.ShowYesNoAndTips(info) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                MessageUtil.ShowWarning("当前系统不存在设计资源未提交修改,无需保存当前设计资源!");
                return;
            }

            try
            {
                // The page properties are stored in shared state before the active page changes.
                Portal.gc.gVisioPageInfo = visioImageBLL.GetVisioPageProperties(VisDocument);

                Page page = VisDocument.Pages["Wmonitor"];
                if (page != null)
                {
                    VisWindow.Page = page;
                }

                VisWindow.SelectAll();

                //刷新资产配置图形对应的塬子图链接
                foreach (Shape shape in VisWindow.Selection)
                {
                    // Only shapes with a Monitor property get PageID set to the current image's
                    // VisioID.
                    int index = VisioUtility.FindShapeProperty(shape, "Monitor");
                    if (index < 0)
                    {
                        continue;
                    }

                    VisioUtility.SetShapeProperty(shape, "PageID", Portal.gc.gVisioImage.VisioID);
                }

                VisWindow.DeselectAll();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 是否处于(设计资源的)编辑状态: 窗口中的图纸不是他人锁定、只能查看的图纸
        /// </summary>
        private bool CheckResourcitChange(Window window)
        {
            // The window argument is not read; the result depends only on the shared lock flag.
            return !Portal.gc.gIsLocked;
        }

        #region 标志牌操作
        private void OnSignInfo(object sender, EventArgs e)
        {
            FrmSignInfo editForm = new FrmSignInfo();
            editForm.ShowDialog();
        }

        #endregion

        private void OnNormalOperate(object sender, EventArgs e)
        {
            if (this.CheckResourcitChange(VisWindow))
            {
                // modified is passed by value, so the message here always reports "新增" for
                // Mashframe.
                bool modified = false;
                string dataName = "Mashframe";
                try
                {
                    visioImageBLL.SaveAssetsData(VisDocument, modified, dataName);
                }
                catch (Exception ex)
                {
                    // When saving fails, the error is shown and no completion message follows.
                    MessageUtil.ShowError(ex.Message);
                    return;
                }

                string state = modified ? "覆盖" : "新增";
                MessageUtil.ShowTips(string.Format("{0}数据{1}完成！", state, dataName));
            }
            else
            {
                MessageUtil.ShowWarning("当前系统不存在设计资源未提交修改,无需保存当前设计资源!");
            }
        }

        private void InstallSharpData(object sender, System.EventArgs n)
        {
            if (this.CheckResourcitChange(VisWindow))
            {
                // With modified set to true and passed by value, the message always reports "覆盖"
                // for Wmonitor.
                bool modified = true;
                string dataName = "Wmonitor";
                try
                {
                    visioImageBLL.SaveAssetsData(VisDocument, modified, dataName);
                }
                catch (Exception ex)
                {
                    // When saving fails, the error is shown and the completion message is skipped.
                    MessageUtil.ShowError(ex.Message);
                    return;
                }

                string state = modified ? "覆盖" : "新增";
                MessageUtil.ShowTips(string.Format("{0}数据{1}完成！", state, dataName));
            }
            else
            {
                MessageUtil.ShowWarning("当前系统不存在设计资源未提交修改,无需保存当前设计资源!");
            }
        }
    }
}
