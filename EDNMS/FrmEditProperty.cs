/*
 * Lets a user pick a stencil group, one of its masters and one of that master's custom properties,
 * then edit and save the property's type, format, value, sort key, prompt and visibility. Loading
 * closes and reopens the drawing's stencil files for editing, and closing the form reopens them
 * through the read path. The three lists drive each other in order: the group combo fills the
 * master list, the master list fills the property list, and the property list fills the editor
 * fields. Saving validates the fields, builds a property record from them, passes it to the
 * business layer with the stencil path, and refreshes matching shapes in the drawing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 编辑模具属性：修改模具中一个属性的类型、格式、值、排序、提示和可见性
    /// </summary>
    public partial class FrmEditProperty : BaseForm
    {
        /// <summary>
        /// Placeholder put at index 0 of the group combo; index 0 means no group is chosen.
        /// </summary>
        private const string PleaseSelect = "请选择";
        private StencilBLL BllStencil = new StencilBLL();
        private PropertyBLL BLLProperty = new PropertyBLL();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 以读写方式打开当前图纸的模具，列出模具组和属性类型
        /// </summary>
        private void FrmEditProperty_Load(object sender, EventArgs e)
        {
            // Every stencil is closed before the reopen, so each file in the list is opened once
            // in the mode this form edits with; FormClosing reverses this.
            BllStencil.CloseAllStencileDocument(this.VisApplication);
            BllStencil.OpenStencileDocument(this.VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);

            cmbStencil.Items.Clear();
            cmbStencil.Items.Add(PleaseSelect);
            foreach (string item in Portal.gc.gVisioImage.StencilsGroupNames)
            {
                cmbStencil.Items.Add(item);
            }
            // Selecting the placeholder fires cmbStencil_SelectedIndexChanged, which clears both
            // lists and returns early.
            cmbStencil.SelectedIndex = 0;

            cbx_ClassType.Items.Clear();
            // Each type's position in this list is used directly as its PropType value in
            // lstProperty_SelectedIndexChanged and GetPropertyInfo, so the list order must match
            // the enum order.
            cbx_ClassType.Items.AddRange(BLLProperty.GetPropertyFieldTypes().ToArray());
        }

        private string FileName
        {
            // Resolved again on every read from the group name shown in the combo; the callers
            // here reach it only after the placeholder has been ruled out.
            get { return BllStencil.GetFileNameByGroupName(Portal.gc.gVisioImage.Stencils, cmbStencil.Text); }
        }

        private string MasterName
        {
            // Empty string when no master is selected; callers test its length instead of null.
            get { return lstMaster.SelectedItems.Count > 0 ? lstMaster.SelectedItems[0].Text : string.Empty; }
        }

        private Shape MasterShape
        {
            // Looked up again on each access through the open stencil document; Visio collections
            // start at 1, so Shapes[1] is the master's first shape.
            get { return this.VisApplication.Documents[FileName].Masters[MasterName].Shapes[1]; }
        }

        /// <summary>
        /// 模具组中的模具
        /// </summary>
        private void cmbStencil_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists are cleared so no master or property from the previous group stays
            // listed.
            lstMaster.Items.Clear();
            lstProperty.Items.Clear();
            if (cmbStencil.SelectedIndex <= 0)
            {
                return;
            }

            foreach (Master master in this.VisApplication.Documents[FileName].Masters)
            {
                // Masters flagged by IsExcludeItem are never listed and so can't be edited here.
                if (BllStencil.IsExcludeItem(master.Name))
                {
                    continue;
                }
                lstMaster.Items.Add(master.Name);
            }
        }

        /// <summary>
        /// 模具的属性
        /// </summary>
        private void lstMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstProperty.Items.Clear();
            // The event also fires when the selection is removed, which leaves MasterName empty.
            if (MasterName.Length == 0)
            {
                return;
            }

            foreach (StencilPropertyInfo info in BLLProperty.GetPropertyCollection(MasterShape))
            {
                lstProperty.Items.Add(info.Name);
            }
        }

        /// <summary>
        /// 显示选中的属性
        /// </summary>
        private void lstProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstProperty.SelectedItems.Count == 0)
            {
                return;
            }

            StencilPropertyInfo info = BLLProperty.GetProperty(MasterShape, lstProperty.SelectedItems[0].Text);
            txt_Name.Text = info.Name;
            // An enum value past the end of the type list clears the selection (-1), which
            // IsRightPropertyInput then rejects on save.
            cbx_ClassType.SelectedIndex = (int)info.PropType < cbx_ClassType.Items.Count ? (int)info.PropType : -1;
            TxtFormat.Text = info.Format;
            txt_Value.Text = info.Value;
            // A stored key such as "007" is shown as "7"; a key IsInt rejects shows as empty,
            // which then fails the sort check on save.
            txt_SortKey.Text = Helper.IsInt(info.SortKey) ? Convert.ToInt32(info.SortKey).ToString() : string.Empty;
            TxtPrompt.Text = info.Prompt;
            // Both radio buttons are set explicitly so exactly one stays checked for the loaded
            // value.
            RadGroupVisible.Checked = info.InVisible;
            RadVisible.Checked = !info.InVisible;
        }

        /// <summary>
        /// Builds the record from the current fields and relies on IsRightPropertyInput having
        /// passed, since the type index is cast straight to PropType and the sort key is parsed
        /// without its own check.
        /// </summary>
        private StencilPropertyInfo GetPropertyInfo()
        {
            StencilPropertyInfo info = new StencilPropertyInfo();
            info.Name = txt_Name.Text;
            info.Prompt = TxtPrompt.Text;
            info.Format = TxtFormat.Text;
            info.PropType = (PropType)cbx_ClassType.SelectedIndex;
            // Pads the key to three digits, e.g. "7" becomes "007" and "12" becomes "012".
            info.SortKey = Convert.ToInt32(txt_SortKey.Text).ToString("000");
            info.Value = txt_Value.Text;
            info.InVisible = RadGroupVisible.Checked;

            return info;
        }

        /// <summary>
        /// 修改属性：保存并上传模具，修改设备表，再刷新图纸中该模具的图元
        /// </summary>
        private void Btn_ModifyProperty(object sender, EventArgs e)
        {
            // txt_Name is read-only and filled only when a property is picked, so an empty name
            // means no property has been chosen.
            if (MasterName.Length == 0 || txt_Name.Text.Length == 0) return;

            if (!IsRightPropertyInput()) return;

            // Master and group are captured before the save so the refresh after it uses the same
            // names.
            string master = MasterName;
            string group = cmbStencil.Text;
            string path = System.IO.Path.Combine(Portal.gc.gStencileFileBasePath, FileName);
            string msg = BLLProperty.ModifyProperty(this.VisApplication, master, group, FileName, GetPropertyInfo(), path);

            //refresh the property of the shapes in the drawing
            if (VisioUtility.HasShapeInWindow(this.VisApplication.ActiveWindow))
            {
                // Only shapes built from the edited master are refreshed, and only when the active
                // window holds shapes.
                BLLProperty.RefreshProperty(this.VisApplication, group, Portal.gc.gVisioImage.Stencils, new List<string> { master });
            }

            // The business layer's message is shown whether or not a refresh ran.
            MessageUtil.ShowTips(msg);
        }

        #region Check
        bool IsRightPropertyInput()
        {
            if (cbx_ClassType.SelectedIndex < 0)
            {
                MessageUtil.ShowTips("请选择属性类型！");
                cbx_ClassType.Focus();
                return false;
            }

            // These checks compare the combo text, so they depend on the type names returned by
            // GetPropertyFieldTypes.
            if (cbx_ClassType.Text == "Number" && !Helper.IsNumeric(txt_Value.Text))
            {
                MessageUtil.ShowTips("属性值必须是数字！");
                txt_Value.Focus();
                return false;
            }

            if (cbx_ClassType.Text == "Boolean")
            {
                if (!txt_Value.Text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) && !txt_Value.Text.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    MessageUtil.ShowTips("属性值必须是TRUE或FALSE！");
                    txt_Value.Focus();
                    return false;
                }
                // Normalises case, e.g. "true" is saved as "TRUE", because GetPropertyInfo reads
                // the box after this runs.
                txt_Value.Text = txt_Value.Text.ToUpper();
            }

            // Allows two characters at most, e.g. "99" passes and "100" fails; passing this also
            // keeps the parse in GetPropertyInfo from failing.
            if (!Helper.IsInt(txt_SortKey.Text) || txt_SortKey.Text.Length > 2)
            {
                MessageUtil.ShowTips("排序必须是不超过两位的整数！");
                txt_SortKey.Focus();
                return false;
            }

            return true;
        }
        #endregion

        //close visio file
        private void FrmEditProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing all stencils before the read reopen lets the toolbox show the edited
            // masters.
            BllStencil.CloseAllStencileDocument(this.VisApplication);
            //refresh toolbox
            BllStencil.OpenStencileDocumentRead(this.VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);
        }
    }
}
