/*
 * Lets the user choose which device types are summed: on load, the right list gets the stored sum
 * configuration and the left list gets every other device name from the device tables. The Add and
 * Remove buttons move the selected rows between the two lists through one shared helper. OK reads
 * the right list in display order, persists it through AssetsConfigBLL and also puts that same
 * list in Portal.gc.gShapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 资产配置：选择保存图纸时需要汇总(SUM)数量、长度和容量的设备类型
    /// </summary>
    public partial class FrmAssetsConfig : BaseForm
    {
        private AssetsConfigBLL bllAssetsConfig = new AssetsConfigBLL();
        private DeviceTableBLL bllDeviceTable = new DeviceTableBLL();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmAssetsConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载：右侧为已配置的汇总设备，左侧为其余有设备表的设备类型
        /// </summary>
        private void FrmAssetsConfig_Load(object sender, EventArgs e)
        {
            lstDevice.Items.Clear();
            lstSum.Items.Clear();

            List<string> sumConfig = bllAssetsConfig.GetSumConfig();
            foreach (string item in sumConfig)
            {
                lstSum.Items.Add(item);
            }

            foreach (DeviceTableInfo table in bllDeviceTable.GetDeviceTables())
            {
                // Two different comparisons apply here: the check against the stored configuration
                // uses List.Contains, which is case-sensitive, while duplicates already added to
                // the left list are rejected case-insensitively. So "Pump" in the configuration
                // does not hide a table named "pump", but "pump" and "PUMP" tables show only once.
                if (!sumConfig.Contains(table.DeviceName) && !lstDevice.Items.Cast<ListViewItem>().Any(item => string.Equals(item.Text, table.DeviceName, StringComparison.OrdinalIgnoreCase)))
                {
                    lstDevice.Items.Add(table.DeviceName);
                }
            }
        }

        /// <summary>
        /// 加入汇总
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            MoveItems(lstDevice, lstSum);
        }

        /// <summary>
        /// 移出汇总
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            MoveItems(lstSum, lstDevice);
        }

        private void MoveItems(ListView from, ListView to)
        {
            foreach (ListViewItem item in from.SelectedItems)
            {
                // The item is removed before it is added because a ListViewItem can belong to only
                // one ListView, and WinForms throws if it is added while still owned by another.
                from.Items.Remove(item);
                to.Items.Add(item);
            }
        }

        /// <summary>
        /// 确定：保存汇总配置，当前会话保存图纸时即按新配置汇总
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The saved order is the order rows currently show in the right list, including rows
            // appended by Add.
            List<string> sumConfig = new List<string>();
            foreach (ListViewItem item in lstSum.Items)
            {
                sumConfig.Add(item.Text);
            }

            bllAssetsConfig.ChangeSumConfig(sumConfig);
            Portal.gc.gShapes = sumConfig;
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
