using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Common;
using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 线损参数界面
    /// </summary>
    public partial class FrmLineLossOption : BaseForm
    {
        #region 各种事件
        /// <summary>
        /// 绘制变压器参数所需要的信息
        /// </summary>
        private void FillGridTransformer()
        {
            List<TransformerInfo> __list = lineLossParameterBLL.GetAffectedFormer();
            vI13KiWRSL = true;
            yJn4Z8eXc6.Items.Clear();
            foreach (TransformerInfo info in __list)
            {
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.TieLoss.ToString());
                item.SubItems.Add(info.TongLoss.ToString());
                yJn4Z8eXc6.Items.Add(item);
                if (info.TieLoss == 0 || info.TongLoss == 0)
                {
                    vI13KiWRSL = false;
                }
            }
        }

        /// <summary>
        /// 绘制导线型号的电阻信息
        /// </summary>
        public void FillGridLine()
        {
            List<LineInfo> __list = lineLossParameterBLL.GetAffectedLine();
            T4p3s9Tk0I = true;
            WYP4zW81e3.Items.Clear();
            foreach (LineInfo info in __list)
            {
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.Resistance.ToString());
                WYP4zW81e3.Items.Add(item);
                if (info.Resistance == 0)
                {
                    T4p3s9Tk0I = false;
                }
            }
        }

        /// <summary>
        /// 绘制24小时电量参数所需要的信息
        /// </summary>
        private void FillGridDegree()
        {
            string __visioFile = Portal.gc.gVisioImage.VisioID;
            var __list = lineLossParameterBLL.GetElectDegree(__visioFile);
            y6J4N8sIOL.Items.Clear();
            this.Xpi3G0TXXj = true;
            for (int __index = 1; __index <= 24; __index++)
            {
                ListViewItem __lvi = new ListViewItem(__index.ToString());
                foreach (DegreeParameterInfo info in __list)
                {
                    if (!(__index.ToString() == info.LogTime.ToString()))
                    {
                        continue;
                    }

                    __lvi.SubItems.Add(info.ElectDegree.ToString());
                    __lvi.SubItems.Add(info.NoElectDegree.ToString());
                    if (info.ElectDegree == 0 || info.NoElectDegree == 0)
                    {
                        this.Xpi3G0TXXj = false;
                    }
                }
                if (__lvi.SubItems.Count == 1)
                {
                    this.Xpi3G0TXXj = false;
                }
                this.y6J4N8sIOL.Items.Add(__lvi);
            }
        }

        /// <summary>
        /// 绘制变量参数所需要的信息
        /// </summary>
        private void FillVarParameter()
        {
            string __visisFile = Portal.gc.gVisioImage.VisioID;
            var __varParameter = (VarParameterInfo)lineLossParameterBLL.GetVarParameter(__visisFile);
            if (__varParameter != null)
            {
                this.d8C4ME691L.Text = __varParameter.DailyElectDegree.ToString();
                this.AhJ4aYeiU9.Text = __varParameter.DailyNoElectDegree.ToString();
                this.B6Q4iShmYY.Text = __varParameter.AverageVoltage.ToString();
                this.mny4KXNWeV.Text = __varParameter.DailyElectDegree.ToString();
                this.Vea4ncLSFE.Text = __varParameter.DailyNoElectDegree.ToString();
                this.H0m4g7cEHv.Text = __varParameter.AverageVoltage.ToString();
                this.QQ94FvkbBZ.Text = __varParameter.AverageCurrentValue.ToString();
                this.qWn4miKaUl.Text = __varParameter.MaxCurrentValue.ToString();
                this.Iel4volffA.Text = __varParameter.MinCurrentValue.ToString();
            }
            if (this.B6Q4iShmYY.Text.Trim() != "" && this.H0m4g7cEHv.Text.Trim() != "")
            {
                return;
            }
            this.B6Q4iShmYY.Text = "0";
            this.H0m4g7cEHv.Text = "0";
        }

        /// <summary>
        /// 检查save按钮的文本框输入的合法性
        /// </summary>
        private bool CheckInput()
        {
            if (!IsPJDL)
            {
                if (this.d8C4ME691L.Text.Trim() != "" && this.AhJ4aYeiU9.Text.Trim() != "" && this.B6Q4iShmYY.Text.Trim() != "")
                {
                    return true;
                }
                return false;
            }
            if (this.mny4KXNWeV.Text.Trim() != "" && this.Vea4ncLSFE.Text.Trim() != "" && this.H0m4g7cEHv.Text.Trim() != ""
                && this.QQ94FvkbBZ.Text.Trim() != "" && this.qWn4miKaUl.Text.Trim() != "" && this.Iel4volffA.Text.Trim() != "")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 显示线损计算历史的资料
        /// </summary>
        private void FillGridHistory()
        {
            string __VisioName = Portal.gc.gVisioImage.VisioID;
            hpB3YWXokN.Text = Portal.gc.gVisioImage.VisioName;
            if (string.IsNullOrEmpty(__VisioName))
            {
                return;
            }
            List<LossHistoryInfo> __lossHistoryInfoList = lossHistoryBLL.GetAllByVisio(__VisioName);
            xd63TG7Vcl.Items.Clear();
            foreach (LossHistoryInfo __info in __lossHistoryInfoList)
            {
                ListViewItem __lvi = new ListViewItem(__info.AddTime.ToString());
                __lvi.Tag = __info.ID;
                __lvi.SubItems.Add(Math.Round(__info.LineLoss, 4).ToString());
                __lvi.SubItems.Add(__info.LossRate);
                __lvi.SubItems.Add(__info.CalculateType);
                __lvi.SubItems.Add(__info.Operator);
                xd63TG7Vcl.Items.Add(__lvi);
            }
        }
        #endregion



        #region 有关处理界面的事件
        private void FrmLineLossOption_Load(object sender, EventArgs e)
        {
            FillGridTransformer();
            FillGridLine();
            FillGridDegree();
            FillVarParameter();
            FillGridHistory();
            if (!IsPJDL)
            {
                this.Text = "Tag2 " + this.Text;
                ofH4knMZSx.TabPages.Remove(z8x4Lg6bRN);
            }
            else
            {
                this.Text = "Tag3 " + this.Text;
                ofH4knMZSx.TabPages.Remove(Llg47IPuXB);
            }
        }
        #endregion

    }
}
