/*
 * Provides a dockable panel that shows a tree of stations and their images and lets the user
 * create, open, rename, move and delete images through toolbar buttons and a matching tree context
 * menu. The tree is rebuilt from a flat table returned by VisioImageBLL, with each row's PID
 * pointing to its parent's ID. Handlers share state with the main window through Portal.gc: the
 * current document, the current image, the lock flag and the station ID. Switching images always
 * follows the same order: offer to save unsaved changes, release this user's lock on the old
 * image, record the target station, then create or open the new document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.UI.Properties;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图纸管理界面类。
    /// </summary>
    public partial class FrmImageManage : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        //error
        private const string ERROR_SHOULD_SELECT_VISIO = "请选定图纸，然后再执行该操作";
        /// <summary>
        /// Delete_Click uses the "image or station" message because it accepts both node kinds; the
        /// other handlers accept images only.
        /// </summary>
        private const string ERROR_SHOULD_SELECT_VISIO_SUBSTATION = "请选定图纸或者变电站，然后再执行该操作";
        private const string HINT_DELETE_SUBSTATION = "您确定要删除该变电站及其下面的图纸么？\r\n注意：该变电站及其所有图纸将全部被删除。";
        private const string HINT_DELETE_VISIO = "您确定要删除选定的图纸么？";
        private const string OPERATE_SECCUSS = "操作成功";

        /// <summary>
        /// Both business objects are created once in the constructor and reused by every handler
        /// that reaches the data layer.
        /// </summary>
        private VisioImageBLL em_VisioImageBLL;
        private StencilBLL m_StencileBLL;

        #region C.T.Ors

        /// <summary>
        /// 默认构造方法。
        /// </summary>
        public FrmImageManage()
        {
            InitializeComponent();
            // InitializeComponent runs first so the controls exist before any handler can fire.
            this.em_VisioImageBLL = new VisioImageBLL();
            this.m_StencileBLL = new StencilBLL();
        }
        #endregion //C.T.Ors

        #region Event Handlers

        /// <summary>
        /// 工具栏按钮同时显示图标和文字。
        /// </summary>
        private void ShowImageAndText_Click(object sender, EventArgs e)
        {
            // Only the top-level toolbar items change style; the template entries later added to
            // the split button's dropdown keep their own style.
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        /// <summary>
        /// 工具栏按钮只显示图标。
        /// </summary>
        private void ShowImageOnly_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>
        /// 窗体加载：刷新树形图，创建模板菜单项，并根据权限设置按钮状态。
        /// </summary>
        private void FrmImageManage_Load(object sender, EventArgs e)
        {
            // The handler ignores its arguments, so passing nulls is harmless; the tree is loaded
            // before the template items are built.
            this.ShowImageOnly_Click(null, null);
            this.RefreshTreeView();

            List<TemplateInfo> lstTpl = null;//取得所有图纸模版。
            // Each template yields two items, one under the toolbar split button and one under the
            // tree context menu's "new" entry, so both places offer the same list.
            lstTpl = this.em_VisioImageBLL.GetAllTemplates();

            // 遍历所有的模版选项。
            ToolStripMenuItem tpnNew = null;
            ToolStripButton tsb = null;

            // 根据权限决定 无权限的用户无法进行图纸新建。
            bool enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_NEW_IMAGE);

            foreach (TemplateInfo tplInfo in lstTpl)
            {
                // 为按钮选项创建 ToolStripMenuItem。
                tpnNew = new ToolStripMenuItem();
                // The template ID goes into Tag because OnNewVisio reads it back from the clicked
                // item's Tag; Name receives the same value.
                tpnNew.Tag = tplInfo.TemplateID;
                tpnNew.Name = tplInfo.TemplateID;
                tpnNew.Text = tplInfo.TemplateName;
                // Both items share OnNewVisio, so the handler relies on sender to know which
                // template was chosen.
                tpnNew.Click += new EventHandler(OnNewVisio);
                tpnNew.Enabled = enabled;

                // 为按钮选项创建 ToolStripButton。
                tsb = new ToolStripButton();
                tsb.Tag = tplInfo.TemplateID;
                tsb.Name = tplInfo.TemplateID;
                tsb.Text = tplInfo.TemplateName;
                tsb.Click += new EventHandler(OnNewVisio);
                tsb.Enabled = enabled;

                // 添加菜单项。
                this.tb_NewFromTpl.DropDownItems.Add(tsb);
                this.tsti_New.DropDownItems.Add(tpnNew);
            }

            // SetAuthorization runs last, so its permission checks override the designer's
            // defaults; without the new-image right the whole split button is disabled, not just
            // the template entries.
            this.SetAuthorization();
        }

        /// <summary>
        /// 根据模板菜单项创建新的图纸。
        /// </summary>
        private void OnNewVisio(object sender, EventArgs e)
        {
            bool canSave = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_SAVE_IMAGE);

            // The save prompt appears only when the document has unsaved changes and the user
            // holds the save right. Cancel aborts the switch, Yes saves first, and No continues
            // and drops the changes.
            if (!Portal.gc.MainDialog.VisDocument.Saved && canSave)
            {
                DialogResult bclose = MessageUtil.ShowYesNoCancelAndTips("是否保存对当前图纸的修改？");
                if (bclose == DialogResult.Cancel)
                {
                    return;
                }
                if (bclose == DialogResult.Yes)
                {
                    Portal.gc.MainDialog.SaveVisioImage();
                }
            }

            // A false gIsLocked means this user holds the lock on the current image
            // (OpenImage_Click sets it false after LockImage), so that lock is released before
            // moving to another document.
            if (!Portal.gc.gIsLocked)
            {
                this.em_VisioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID); //打开新的图纸、解锁原图纸
            }

            // sender must be one of the template items built in FrmImageManage_Load, since its Tag
            // supplies the template ID passed at the end.
            ToolStripItem tmpItem = (ToolStripItem)sender;
            TreeNode tmpNode = this.tv_Main.SelectedNode;
            // The station ID is updated only when a substation node is selected; otherwise the
            // previous gStationId stays in effect for the new document.
            if (tmpNode != null && tmpNode.Tag != null && tmpNode.Tag.ToString() == NodeType.SUBSTATION)
            {
                Portal.gc.gStationId = tmpNode.Name;
            }

            Portal.gc.MainDialog.CreateNewDocument(tmpItem.Tag.ToString());
        }

        /// <summary>
        /// 重新加载树形图。
        /// </summary>
        public void RefreshTreeView()
        {
            DataTable tblStation = null;

            // 清空树形图上的节点。
            this.tv_Main.Nodes.Clear();
            // BeginUpdate suppresses repainting while the whole tree is rebuilt node by node;
            // EndUpdate below repaints once.
            this.tv_Main.BeginUpdate();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tblStation = this.em_VisioImageBLL.GetVisioImageTreeView();
            // Rows whose PID equals the literal passed here become top-level nodes, and
            // AddTreeNodes descends from them.
            AddTreeNodes(this.tv_Main.Nodes, "00000000-0000-0000-0000-000000000000", tblStation);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            this.tv_Main.EndUpdate();

            // 默认展开树形图表。
            this.tv_Main.ExpandAll();
        }

        /// <summary>
        /// 根据父节点ID到数据表中获取下属节点，并递归添加到节点集合中。
        /// </summary>
        /// <param name="nodes">当前的节点集合。</param>
        /// <param name="parentId">该节点集合的父节点ID。</param>
        /// <param name="tbl">该树形关系表</param>
        private void AddTreeNodes(TreeNodeCollection nodes, string parentId, DataTable tbl)
        {
            TreeNode tn = null;
            // Single quotes are doubled to fit DataTable.Select's expression syntax; for example a
            // parentId of O'B becomes the filter PID='O''B'.
            DataRow[] drs = tbl.Select(string.Format("PID='{0}'", parentId.Trim().Replace("'", "''")));

            foreach (DataRow dr in drs)
            {
                int imageIndex = 0;
                tn = new TreeNode();

                // Leaf rows start with image index 1 and other rows with 0; the grade switch below
                // can still change this.
                if (Convert.ToBoolean(dr["LeafNode"]))
                {
                    imageIndex = 1;
                    tn.Tag = imageIndex;
                }

                string grade = dr["Grade"].ToString().Trim();
                // Only FDEVICE changes the index, to 2, overriding the leaf value. The other
                // listed grades and any unlisted grade keep it. For example, a leaf FDEVICE row
                // gets 2, a leaf STATION row gets 1 and a non-leaf REGION row gets 0.
                switch (grade)
                {
                    case "STATION":
                    case "REGION":
                    case "DPOINT":
                    case "DEVICE":
                    case "MDEVICE":
                        break;
                    case "FDEVICE":
                        imageIndex = 2;
                        break;
                }

                tn.ImageIndex = imageIndex;
                // The node's Tag ends up as the integer image index, replacing the value set in
                // the leaf branch.
                tn.Tag = imageIndex;
                tn.SelectedImageIndex = imageIndex;
                tn.Name = dr["ID"].ToString();
                tn.Text = dr["Name"].ToString();
                if (!string.IsNullOrEmpty(grade))
                {
                    // A non-empty grade is prefixed to the display text; Grade "STATION" with Name
                    // "A" shows as "STATION A". Handlers that read node Text receive this prefixed
                    // form.
                    tn.Text = string.Format("{0} {1}", grade, tn.Text);
                }

                // Add appends, so nodes[nodes.Count - 1] is the node just added. Its children are
                // the rows whose PID is this row's ID, giving a depth-first build that requires
                // the table's parent links to contain no cycles.
                nodes.Add(tn);

                // 继续添加子树节点。
                AddTreeNodes(nodes[nodes.Count - 1].Nodes, dr["ID"].ToString(), tbl);
            }
        }

        /// <summary>
        /// 响应树形图节点选中事件。
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// 响应树形图节点双击事件，打开选中的图纸。
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking a node with no Tag does nothing.
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }

            // Substation nodes are skipped, so only other tagged nodes open, through the same path
            // as the Open button.
            if (e.Node.Tag.ToString() == NodeType.SUBSTATION)
            {
                return;
            }

            this.OpenImage_Click(null, null);
        }

        /// <summary>
        /// 鼠标右键单击选中节点。
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = null;

            // Right-clicking selects the node under the pointer before the context menu opens, so
            // menu handlers act on that node rather than the previous selection; clicks on empty
            // space leave the selection unchanged. The event is then raised again on the form's
            // own MouseDown.
            if (e.Button == MouseButtons.Right)
            {
                //选中该节点。
                tn = this.tv_Main.GetNodeAt(e.X, e.Y);
                if (tn != null)
                {
                    this.tv_Main.SelectedNode = tn;
                }
            }

            //调用默认的MouseDown事件。
            this.OnMouseDown(e);
        }

        /// <summary>
        /// 响应刷新事件，通知树形图更新。
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            RefreshTreeView();
        }

        /// <summary>
        /// 新建空白图纸。
        /// </summary>
        private void NewImage_Click(object sender, EventArgs e)
        {
            // Same save-prompt and unlock sequence as OnNewVisio; the two differ only in the
            // template passed to CreateNewDocument.
            bool canSave = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_SAVE_IMAGE);

            if (!Portal.gc.MainDialog.VisDocument.Saved && canSave)
            {
                DialogResult bclose = MessageUtil.ShowYesNoCancelAndTips("是否保存对当前图纸的修改？");
                if (bclose == DialogResult.Cancel)
                {
                    return;
                }
                if (bclose == DialogResult.Yes)
                {
                    Portal.gc.MainDialog.SaveVisioImage();
                }
            }

            if (!Portal.gc.gIsLocked)
            {
                this.em_VisioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID); //解锁原图纸
            }

            TreeNode tmpNode = this.tv_Main.SelectedNode;
            if (tmpNode != null && tmpNode.Tag != null && tmpNode.Tag.ToString() == NodeType.SUBSTATION)
            {
                Portal.gc.gStationId = tmpNode.Name;
            }

            this.Cursor = Cursors.WaitCursor;
            // An empty template ID is passed here, whereas template items pass their TemplateID.
            Portal.gc.MainDialog.CreateNewDocument(string.Empty);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 打开选中的图纸，并根据锁定状态决定是否可编辑。
        /// </summary>
        private void OpenImage_Click(object sender, EventArgs e)
        {
            TreeNode tmpNode = this.tv_Main.SelectedNode;
            // Substation nodes and untagged nodes are rejected with a hint before any save prompt
            // or lock change happens.
            if (tmpNode == null || tmpNode.Tag == null || tmpNode.Tag.ToString() == NodeType.SUBSTATION)
            {
                MessageUtil.ShowTips(ERROR_SHOULD_SELECT_VISIO);
                return;
            }

            bool canSave = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_SAVE_IMAGE);
            if (!Portal.gc.MainDialog.VisDocument.Saved && canSave)
            {
                DialogResult bclose = MessageUtil.ShowYesNoCancelAndTips("是否保存对当前图纸的修改？");
                if (bclose == DialogResult.Cancel)
                {
                    return;
                }
                if (bclose == DialogResult.Yes)
                {
                    Portal.gc.MainDialog.SaveVisioImage();
                }
            }

            string visioId = tmpNode.Name;
            // The selected image node is expected to sit under its station node; the parent's Name
            // becomes the current station ID.
            Portal.gc.gStationId = tmpNode.Parent.Name;

            // This unlock must come before gVisioImage is replaced below, because it uses that
            // field to find the old image.
            if (!Portal.gc.gIsLocked)
            {
                this.em_VisioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID); //解锁原图纸
            }

            string lockedPerson = this.em_VisioImageBLL.GetLockedPerson(visioId);
            // An empty lockedPerson, or a name matching the login name ignoring case (e.g. "bob"
            // vs "BOB"), counts as free or already ours, so the image is locked for this user and
            // opened editable. Any other name opens it read-only with gIsLocked set true, so that
            // lock is not released on the next switch.
            if (lockedPerson != string.Empty &&
                !lockedPerson.Equals(Portal.gc.gLoginUser.LoginName, StringComparison.OrdinalIgnoreCase))
            {
                // 图纸已被其他人锁定，只能查看。
                MessageUtil.ShowTips(string.Format("该图纸已被{0}锁定，只能查看。", lockedPerson));
                Portal.gc.gIsLocked = true;
            }
            else
            {
                this.em_VisioImageBLL.LockImage(visioId, Portal.gc.gLoginUser.LoginName);
                Portal.gc.gIsLocked = false;
            }

            this.Cursor = Cursors.WaitCursor;
            // Open stencils are closed before the new document loads its own stencils from the
            // stencil base path, which the overwrite setting may replace.
            this.m_StencileBLL.CloseAllStencileDocument(Portal.gc.MainDialog.VisApplication);
            Portal.gc.gVisioImage = this.em_VisioImageBLL.OpenDocument(Portal.gc.gVisioTemplateFilePath, visioId,
                Portal.gc.gStencileFileBasePath, Portal.gc.gOverwriteStencilFile);
            // The main window refreshes its view of the document only after gVisioImage points at
            // the newly opened image.
            Portal.gc.MainDialog.RefreshVisioMembers();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 响应重命名的Click事件，修改图形的名称。
        /// </summary>
        private void RenameVisio_Click(object sender, EventArgs e)
        {
            TreeNode tnSelected;
            string visioId, oldName, visioStation, stationName;
            FrmReNameVisioName frm;
            bool blnReName;

            //取得当前选定节点。
            tnSelected = this.tv_Main.SelectedNode;
            if (tnSelected == null || tnSelected.Tag == null || tnSelected.Tag.ToString() == NodeType.SUBSTATION)
            {
                MessageUtil.ShowTips(ERROR_SHOULD_SELECT_VISIO);
                return;
            }

            visioId = tnSelected.Name;
            // The old name is the node's display text, which may carry the grade prefix added by
            // AddTreeNodes.
            oldName = tnSelected.Text;
            visioStation = tnSelected.Parent.Name;
            stationName = tnSelected.Parent.Text;

            frm = new FrmReNameVisioName();
            frm.InitParameters(visioId, oldName, visioStation, stationName);
            // Anything other than OK from the dialog leaves the name unchanged.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The new name is trimmed before saving. A false result from ReNameVisioName shows
                // nothing and leaves the tree as it is.
                string strNew = frm.txtNewVisioName.Text.Trim();
                blnReName = this.em_VisioImageBLL.ReNameVisioName(visioId, strNew);
                if (blnReName)
                {
                    MessageUtil.ShowTips("重命名成功。");
                    RefreshTreeView();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the rename are reported in a message box rather than passed on.
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 响应"图形换站"的Click事件，修改图形所属的变电站。
        /// </summary>
        private void MoveToSubstation_Click(object sender, EventArgs e)
        {
            TreeNode tnSelected;
            string visioId, oldName, visioStation, stationName;
            FrmMoveToSubstation frm = null;

            //取得当前选定节点。
            tnSelected = this.tv_Main.SelectedNode;
            if (tnSelected == null || tnSelected.Tag == null || tnSelected.Tag.ToString() == NodeType.SUBSTATION)
            {
                MessageUtil.ShowTips(ERROR_SHOULD_SELECT_VISIO);
                return;
            }

            visioId = tnSelected.Name;
            oldName = tnSelected.Text;
            visioStation = tnSelected.Parent.Name;
            stationName = tnSelected.Parent.Text;

            //显示变电站列表。
            frm = new FrmMoveToSubstation();
            frm.InitParameters(visioId, oldName, visioStation, stationName);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // If the combo has no selected value, the null SelectedValue throws inside this
                // try and is reported through ShowError.
                string newStationId = frm.cmbNewSubstation.SelectedValue.ToString();
                bool blResult = this.em_VisioImageBLL.ChangeSubstation(visioId, newStationId);
                if (blResult)
                {
                    MessageUtil.ShowTips("图纸换站成功。");
                    RefreshTreeView();
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 响应删除事件：选中变电站时删除变电站及其下所有图纸，选中图纸时删除该图纸。
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            TreeNode tnSelected = this.tv_Main.SelectedNode;

            // Untagged nodes and an empty selection are rejected before any confirmation is asked.
            if (tnSelected == null || tnSelected.Tag == null)
            {
                MessageUtil.ShowTips(ERROR_SHOULD_SELECT_VISIO_SUBSTATION);
                return;
            }

            string nodeType = tnSelected.Tag.ToString();

            //删除变电站及其下面的图纸。
            if (nodeType == NodeType.SUBSTATION)
            {
                // Removing a station removes all its images, so this confirmation uses the warning
                // style.
                if (MessageUtil.ShowYesNoAndWarning(HINT_DELETE_SUBSTATION) != DialogResult.Yes)
                {
                    return;
                }

                string stationId = tnSelected.Name;
                try
                {
                    this.em_VisioImageBLL.DeleteDocumentByStation(stationId);
                    MessageUtil.ShowTips(OPERATE_SECCUSS);
                }
                catch (Exception ex)
                {
                    MessageUtil.ShowError(ex.Message);
                    return;
                }

                // On failure the handler returns before this point, so the tree and the substation
                // list are refreshed only after a successful delete.
                RefreshTreeView();
                Portal.gc.MainDialog.frmSubstation.RefreshSubstations();
            }
            else if (nodeType == NodeType.VISIO || nodeType == NodeType.REGION)
            {
                //删除选定的图纸。
                if (MessageUtil.ShowYesNoAndTips(HINT_DELETE_VISIO) != DialogResult.Yes)
                {
                    return;
                }

                // Nodes tagged VISIO or REGION both reach DeleteDocument, with the node's Name as
                // the image ID.
                string visioId = tnSelected.Name;
                try
                {
                    this.em_VisioImageBLL.DeleteDocument(visioId);
                    MessageUtil.ShowTips(OPERATE_SECCUSS);
                }
                catch (Exception ex)
                {
                    MessageUtil.ShowError(ex.Message);
                    return;
                }

                RefreshTreeView();
            }
        }

        /// <summary>
        /// 审核图纸。
        /// </summary>
        private void Approve_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 新增变电站。
        /// </summary>
        private void NewSubstation_Click(object sender, EventArgs e)
        {
            // Station creation is delegated to the main window; this tree is not refreshed here.
            Portal.gc.MainDialog.CreateSubstation();
        }

        private void tsti_NewImage_Click(object sender, EventArgs e)
        {
            // These menu handlers forward to the toolbar handlers with null arguments, which those
            // handlers never read.
            this.NewImage_Click(null, null);
        }

        private void tsti_OpenImage_Click(object sender, EventArgs e)
        {
            this.OpenImage_Click(null, null);
        }

        private void tsti_RenameVisio_Click(object sender, EventArgs e)
        {
            this.RenameVisio_Click(null, null);
        }

        private void tsti_MoveToSubstation_Click(object sender, EventArgs e)
        {
            this.MoveToSubstation_Click(null, null);
        }

        private void tsti_Delete_Click(object sender, EventArgs e)
        {
            this.Delete_Click(null, null);
        }

        private void tsti_Approve_Click(object sender, EventArgs e)
        {
            this.Approve_Click(null, null);
        }

        private void tsti_SaveAsTpl_Click(object sender, EventArgs e)
        {
        }

        private void tsti_Refresh_Click(object sender, EventArgs e)
        {
            this.Refresh_Click(null, null);
        }

        /// <summary>
        /// 右键菜单新增变电站。
        /// </summary>
        private void tsti_NewSubstation_Click(object sender, EventArgs e)
        {
            Portal.gc.MainDialog.CreateSubstation();
        }

        /// <summary>
        /// 根据权限设置按钮和菜单项的可用状态。
        /// </summary>
        private void SetAuthorization()
        {
            // Each toolbar button and its context-menu twin are checked against the same
            // permission constant, so the two stay consistent.
            this.tpn_NewSubstation.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_NEW_SUBSTATION);
            this.tsti_NewSubstation.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_NEW_SUBSTATION);
            this.tb_NewFromTpl.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_NEW_IMAGE);
            this.tb_DelImage.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_DEL_IMAGE);
            this.tsti_DelImage.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_DEL_IMAGE);
            this.tb_RenameVisio.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_EDIT_IMAGE_NAME);
            this.tsti_RenameVisio.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_EDIT_IMAGE_NAME);
            this.tbtn_ChangeSubstation.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_MOVE_IMAGE);
            this.tsti_MoveImageToSubstation.Enabled = Portal.gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_MOVE_IMAGE);
        }
        #endregion //Event Handlers
    }
}
