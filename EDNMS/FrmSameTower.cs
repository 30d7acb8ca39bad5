/*
 * A dialog that shows the towers sharing a pole with the given shape and the other towers it could
 * be grouped with, and lets the user set or cancel that grouping. The caller must set ShapeGUID
 * and ShapeDeviceType before the form loads, because loading passes both to SameTowerBLL. Loading,
 * a successful set and any cancel all rebuild both lists through BindData, so the lists show the
 * business layer's state after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 同杆塔: 图元所在的同杆塔组和可选的杆塔, 设置或取消同杆塔
    /// </summary>
    public partial class FrmSameTower : BaseForm
    {
        /// <summary>
        /// Business object created once in the constructor and used by loading and by both grouping
        /// buttons.
        /// </summary>
        private SameTowerBLL bll;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSameTower()
        {
            InitializeComponent();
            bll = new SameTowerBLL();
        }

        /// <summary>
        /// 图元GUID
        /// </summary>
        public string ShapeGUID { get; set; }

        /// <summary>
        /// 图元的设备类型
        /// </summary>
        public string ShapeDeviceType { get; set; }

        private void FrmSameTower_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 列出同杆塔组和可选杆塔
        /// </summary>
        private void BindData()
        {
            // Kept in a local because its count also decides whether cancelling is allowed.
            List<SameTowerInfo> groupTowers = bll.FindGroupTowers(ShapeGUID, ShapeDeviceType);
            FillList(lvGroup, groupTowers);
            // Candidate towers are limited by the ID of the drawing currently open in the global
            // context.
            FillList(lvOther, bll.FindOtherTower(ShapeGUID, ShapeDeviceType, Portal.gc.gVisioImage.VisioID));
            // Cancel is disabled when the shape belongs to no group.
            btnCancelSameTower.Enabled = groupTowers.Count > 0;
        }

        /// <summary>
        /// Rows are numbered from 1, so two towers give rows "1" and "2". The drawing-name column
        /// is added only when the list has more than two columns, which lets one helper fill both
        /// list layouts. Tag holds the shape GUID that the set handler reads back.
        /// </summary>
        private static void FillList(ListView listView, List<SameTowerInfo> towers)
        {
            listView.Items.Clear();
            int index = 1;
            foreach (SameTowerInfo tower in towers)
            {
                ListViewItem item = new ListViewItem(index.ToString());
                item.SubItems.Add(tower.TowerName);
                if (listView.Columns.Count > 2)
                {
                    item.SubItems.Add(tower.VisioName);
                }
                item.Tag = tower.ShapeGUID;
                listView.Items.Add(item);
                index++;
            }
        }

        private void btnSetSameTower_Click(object sender, EventArgs e)
        {
            if (lvOther.SelectedItems.Count == 0)
            {
                MessageUtil.ShowWarning("请先选择同杆塔的杆塔！");
                return;
            }
            // Only the first selected row is used, and its Tag is the GUID stored by FillList. A
            // false result leaves both lists unchanged.
            if (!bll.SetSameTower(ShapeGUID, lvOther.SelectedItems[0].Tag.ToString(), ShapeDeviceType))
            {
                MessageUtil.ShowWarning("当前杆塔和所选杆塔都已在同杆塔组中，不能设置！");
                return;
            }
            BindData();
        }

        private void btnCancelSameTower_Click(object sender, EventArgs e)
        {
            // Only this shape's GUID is passed, and there is no confirmation before the grouping
            // is removed.
            bll.CancelSameTower(ShapeGUID);
            BindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
