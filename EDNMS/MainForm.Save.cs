/*
 * Saves the current Visio drawing and rebuilds the form's Visio-related state and menus.
 * SaveVisioImage refuses to save while the drawing is locked and asks for a name and substation
 * when the drawing is new. It then reads the page properties and passes the shared state held in
 * Portal.gc to the business layer's SaveDrawing. RefreshVisioMembers reloads the template into the
 * drawing control, resets the shape operation log, rebuilds the stencil menu, reattaches document
 * events and reopens the image's stencil files. Stencil menu items toggle their stencil open or
 * closed, and CreateNewTemplateItem adds one New menu entry per stored template.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Visio;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 保存画面
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool SaveVisioImage()
        {
            // isTrue starts false, so every early return and any exception caught below report
            // failure to the caller.
            bool isTrue = false;
            if (Portal.gc.gIsLocked == true)
            {
                MessageUtil.ShowTips("画面已锁定，请解锁后再保存！");
                return isTrue;
            }

            //新建画面时弹出窗口，设置画面名称和变电站
            if (Portal.gc.gVisioImage.VisioStatus == VisioStatus.New)
            {
                FrmNewImage frmNew = new FrmNewImage();
                if (frmNew.ShowDialog() != DialogResult.OK)
                {
                    return isTrue;
                }

                string visioName = frmNew.txtVisioName.Text.Trim();
                // A duplicate name aborts silently; VisioStatus stays New, so the next save shows
                // the naming dialog again.
                if (visioImageBLL.ExistByName(visioName))
                {
                    return isTrue;
                }

                Portal.gc.gVisioImage.VisioName = visioName;
                Portal.gc.gVisioImage.Substation.StationID = frmNew.cmbSubstation.SelectedValue.ToString();
            }

            // Page properties are stored in the shared Portal.gc field before the save so
            // SaveDrawing receives the current page state.
            Portal.gc.gVisioPageInfo = visioImageBLL.GetVisioPageProperties(VisDocument);
            try
            {
                QSYChange();
                isTrue = this.visioImageBLL.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, Portal.gc.gVisioTemplateFilePath,
                      Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, ApproveType.未知);
                if (isTrue == true)
                {
                    // Switching the status to Open makes later saves skip the naming dialog and
                    // save under the existing name.
                    Portal.gc.gVisioImage.VisioStatus = VisioStatus.Open;
                    MessageUtil.ShowTips("保存画面成功！");
                    frmImageManage.RefreshTreeView();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                MessageUtil.ShowError("保存画面," + ex.Message);
            }
            return isTrue;//返回保存结果
        }

        /// <summary>
        /// 刷新Visio画面的各元素成员
        /// </summary>
        public void RefreshVisioMembers()
        {
            GC.Collect();

            CtrlDrawing.Src = Portal.gc.gVisioTemplateFilePath;

            // Failures while applying these Visio settings are swallowed so the rest of the
            // refresh still runs.
            try
            {
                VisApplication.Settings.ShowFileOpenWarnings = false;
                VisApplication.Settings.ShowFileSaveWarnings = false;
                VisApplication.Settings.DrawingBackgroundColor = 10070188;
            }
            catch
            {
            }
            // A new ShapeLogBLL replaces the old one, so shape types logged before the refresh are
            // no longer passed to SaveDrawing.
            Portal.gc.gOperationLog = new ShapeLogBLL();

            UpdateMasterMenuItems();// 刷新模具菜单List集合
            QSYChange();
            RefreshSelectionButtons();
            AttachDocumentEvents(VisApplication, VisDocument);
            foreach (string fileName in Portal.gc.gVisioImage.StencilsFileNames)
                stencilBLL.OpenStencileDocumentRead(VisApplication, Portal.gc.gStencileFileBasePath, fileName);
            // The document is marked saved after the reload steps, so the freshly loaded state
            // counts as having no unsaved changes.
            VisDocument.Saved = true;
        }

        public void UpdateMasterMenuItems()
        {
            ToolStripMenuItem stencilItem;
            // Existing items are cleared first so repeated refreshes do not pile up duplicate
            // stencil entries.
            this.tsmStencils.DropDownItems.Clear();
            stencilItem = null;
            foreach (StencilInfo msm in Portal.gc.gVisioImage.Stencils)//更新模具菜单List
            {
                stencilItem = new ToolStripMenuItem();
                // The Tag holds the stencil name that the click handler uses to check, open or
                // close that stencil.
                stencilItem.Tag = msm.StencilsName;
                stencilItem.Text = msm.DisplayName;
                stencilItem.Checked = true;
                stencilItem.Click += new EventHandler(this.StencilMenuItem_Click);
                this.tsmStencils.DropDownItems.Add(stencilItem);
            }
        }

        private void StencilMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem stencilItem = sender as ToolStripMenuItem;
            if (stencilItem == null)
            {
                return;
            }

            // The check mark follows the action taken: an unopened stencil is opened and checked,
            // an opened one is closed and unchecked.
            if (VisioLibrary.VisioUtility.IsStencilOpened(this.VisApplication, stencilItem.Tag.ToString()) == false)
            {
                stencilItem.Checked = true;
                this.stencilBLL.OpenStencileDocumentRead(this.VisApplication, Portal.gc.gStencileFileBasePath, stencilItem.Tag.ToString());
            }
            else
            {
                stencilItem.Checked = false;
                this.stencilBLL.CloseStencileDocument(this.VisApplication, stencilItem.Tag.ToString());
            }
        }

        public void CreateNewTemplateItem()
        {
            List<TemplateInfo> listTpl = this.visioImageBLL.GetAllTemplates();
            ToolStripMenuItem menuItemRoot = null;
            foreach (TemplateInfo tplInfo in listTpl)
            {
                // Each template becomes a New menu entry wired to New_Click, with Tag holding the
                // template ID and Name its string form; items are only added, so a second call
                // duplicates them.
                menuItemRoot = new ToolStripMenuItem(tplInfo.TemplateName, null, new EventHandler(this.New_Click));
                menuItemRoot.Tag = tplInfo.TemplateID;
                menuItemRoot.Name = tplInfo.TemplateID.ToString();
                this.tsmNew.DropDownItems.Add(menuItemRoot);
            }
        }
    }
}
