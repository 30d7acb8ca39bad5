using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Visio;
using MELNEMEX.Framework.ControlUtil;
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
            bool isTrue = false;
            if (Portal.gc.gIsLocked == true)
            {
                ShowInfo("画面已锁定，请解锁后再保存！");
                return isTrue;
            }

            //新建画面时弹出窗口，设置画面名称和变电站
            if (Portal.gc.gVisioImage.Status == VisioStatus.New)
            {
                FrmNewImage frmNew = new FrmNewImage();
                if (frmNew.ShowDialog() != DialogResult.OK)
                {
                    return isTrue;
                }

                string visioName = frmNew.txtVisioName.Text.Trim();
                if (MtbdsbIWg6.IsExistName(visioName))
                {
                    return isTrue;
                }

                Portal.gc.gVisioImage.Name = visioName;
                Portal.gc.gVisioImage.SubstationID = frmNew.cmbSubstation.SelectedValue.ToString();
            }

            Portal.gc.gVisioPageInfo = MtbdsbIWg6.GetVisioPageInfo(VisDocument);
            try
            {
                yVxYhl9gJd();
                isTrue = this.MtbdsbIWg6.SaveDrawing(Portal.gc.gVisioImage, VisDocument, VisWindow, Portal.gc.gVisioTemplateFilePath,
                      Portal.gc.gVisioPageInfo, Portal.gc.gShapes, Portal.gc.gOperationLog.ShapeTypeCollection, Portal.gc.gLoginUser, ApproveType.None);
                if (isTrue == true)
                {
                    Portal.gc.gVisioImage.Status = VisioStatus.Saved;
                    this.ShowInfo("保存画面成功！");
                    jFudnSc6QK.RefreshImageList();
                }
            }
            catch (Exception ex)
            {
                Log.log.Error(ex.Message);
                this.ShowError("保存画面," + ex.Message);
            }
            return isTrue;//返回保存结果
        }

        /// <summary>
        /// 刷新Visio画面的各元素成员
        /// </summary>
        public void RefreshVisioMembers()
        {
            Marshal.ReleaseComObject(VisApplication);
            Marshal.ReleaseComObject(VisDocument.Pages);
            Marshal.ReleaseComObject(VisDocument);
            Marshal.ReleaseComObject(VisWindow);
            GC.Collect();

            CtrlDrawing.Src = Portal.gc.gVisioTemplateFilePath;
            Helper.SendMessage(new HandleRef(null, CtrlDrawing.Handle), 0x00000834, 0, 0);
            CtrlDrawing.Src = "";
            Helper.SendMessage(new HandleRef(null, CtrlDrawing.Handle), 0x00000834, 0, 0);

            try
            {
                VisApplication.Settings.ShowFileOpenWarnings = false;
                VisApplication.Settings.ShowFileSaveWarnings = false;
                VisApplication.Settings.DrawingBackgroundColor = 10070188;
            }
            catch
            {
            }
            Portal.gc.gOperationLog = new ShapeLogBLL();

            UpdateMasterMenuItems();// 刷新模具菜单List集合
            yVxYhl9gJd();
            tJ3z7ltK1();
            vvHuSt8ca(VisApplication, VisDocument);
            FUxdGKIvUt.OpenStencileDocumentRead(VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);
            VisDocument.Saved = true;
        }

        public void UpdateMasterMenuItems()
        {
            ToolStripMenuItem stencilItem;
            this.yiSdYIHVWX.DropDownItems.Clear();
            stencilItem = null;
            foreach (StencilInfo msm in Portal.gc.gVisioImage.Stencils)//更新模具菜单List
            {
                stencilItem = new ToolStripMenuItem();
                stencilItem.Tag = msm.Id;
                stencilItem.Text = msm.Name;
                stencilItem.Checked = true;
                stencilItem.Click += new EventHandler(this.StencilMenuItem_Click);
                this.yiSdYIHVWX.DropDownItems.Add(stencilItem);
            }
        }

        private void StencilMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem stencilItem = sender as ToolStripMenuItem;
            if (stencilItem == null)
            {
                return;
            }

            if (this.FormControlService.DockPnlIsShow("msm" + stencilItem.Tag.ToString()) == false)
            {
                stencilItem.Checked = true;
                this.FUxdGKIvUt.AddMsm(this.VisApplication, Portal.gc.gStencileFileBasePath, stencilItem.Tag.ToString());
            }
            else
            {
                stencilItem.Checked = false;
                this.FUxdGKIvUt.RemoveMsm(this.VisApplication, stencilItem.Tag.ToString());
            }
        }

        public void CreateNewTemplateItem()
        {
            List<TemplateInfo> listTpl = this.MtbdsbIWg6.GetAllTemplates();
            ToolStripMenuItem menuItemRoot = null;
            foreach (TemplateInfo tplInfo in listTpl)
            {
                menuItemRoot = new ToolStripMenuItem(tplInfo.Name, null, new EventHandler(this.dh0t6xZCSN));
                menuItemRoot.Tag = tplInfo.Id;
                menuItemRoot.Name = tplInfo.Id.ToString();
                this.uQpDYEmKSj.DropDownItems.Add(menuItemRoot);
            }
        }
    }
}
