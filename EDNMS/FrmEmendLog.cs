using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 编辑日志：当前图纸发布后新增、修改、删除的图元
    /// </summary>
    public partial class FrmEmendLog : BaseForm
    {
        private EmendLogBLL emendLogBLL = new EmendLogBLL();

        public FrmEmendLog()
        {
            InitializeComponent();
        }

        private void FrmEmendLog_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 列出当前图纸的修改日志：新增、修改的图元(图上以编辑颜色显示)和已删除的图元
        /// </summary>
        private void BindData()
        {
            this.lvwEmendLog.Items.Clear();
            VisioImage visioImage = Portal.gc.gVisioImage;
            if (visioImage == null || string.IsNullOrEmpty(visioImage.VisioID))
            {
                return;
            }

            List<EmendLogInfo> logs = emendLogBLL.GetEmendLog(visioImage.VisioID);
            logs.AddRange(emendLogBLL.GetDeleteEmendLog(visioImage.VisioID));
            logs.Sort((x, y) => x.LogDate.CompareTo(y.LogDate));
            foreach (EmendLogInfo log in logs)
            {
                ListViewItem item = new ListViewItem(log.OperationType);
                item.SubItems.Add(log.ShapeName);
                item.SubItems.Add(log.EquipmentType);
                item.SubItems.Add(log.Operator);
                item.SubItems.Add(log.LogDate.ToString("yyyy-MM-dd HH:mm:ss"));
                item.Tag = log.GUID;
                this.lvwEmendLog.Items.Add(item);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
