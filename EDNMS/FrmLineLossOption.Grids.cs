/*
 * Loads the line-loss parameter form's list views and text boxes from the business-layer objects,
 * and records in three flags whether the transformer, line and hourly data are complete. The Load
 * handler calls the fill methods in a fixed order, then keeps only one of two tab pages, chosen by
 * IsPJDL. CheckInput reads the same IsPJDL value, so it only checks the text boxes on the tab page
 * that stays visible.
 */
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
            // The flag starts true and any single zero loss clears it, so an empty list leaves it
            // true.
            isTransformerLossSet = true;
            lvTransformer.Items.Clear();
            foreach (TransformerInfo info in __list)
            {
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.TieLoss.ToString());
                item.SubItems.Add(info.TongLoss.ToString());
                lvTransformer.Items.Add(item);
                // Either loss value alone being zero marks the set incomplete, e.g. TieLoss 0 with
                // TongLoss 5 clears the flag.
                if (info.TieLoss == 0 || info.TongLoss == 0)
                {
                    isTransformerLossSet = false;
                }
            }
        }

        /// <summary>
        /// 绘制导线型号的电阻信息
        /// </summary>
        public void FillGridLine()
        {
            List<LineInfo> __list = lineLossParameterBLL.GetAffectedLine();
            // As with transformers, the flag stays true for an empty list and is cleared by any
            // model whose resistance is zero.
            isLineResistanceSet = true;
            lvLine.Items.Clear();
            foreach (LineInfo info in __list)
            {
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.Resistance.ToString());
                lvLine.Items.Add(item);
                if (info.Resistance == 0)
                {
                    isLineResistanceSet = false;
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
            lvElectDegree.Items.Clear();
            this.isElectDegreeSet = true;
            // Always builds exactly 24 rows. For each hour the whole list is scanned and entries
            // are matched by comparing LogTime's text with the hour's text, e.g. LogTime 7 fills
            // row "7". If two entries match one hour, both value pairs are appended and that row
            // gets five cells.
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
                        this.isElectDegreeSet = false;
                    }
                }
                // A count of 1 means only the hour label is present, so no entry matched that hour
                // and the data counts as incomplete.
                if (__lvi.SubItems.Count == 1)
                {
                    this.isElectDegreeSet = false;
                }
                this.lvElectDegree.Items.Add(__lvi);
            }
        }

        /// <summary>
        /// 绘制变量参数所需要的信息
        /// </summary>
        private void FillVarParameter()
        {
            string __visisFile = Portal.gc.gVisioImage.VisioID;
            var __varParameter = lineLossParameterBLL.GetVarParameter(__visisFile);
            // When no record is returned, the text boxes keep whatever text they already had.
            if (__varParameter != null)
            {
                // Daily degree, daily non-degree and average voltage are written to both tab
                // pages' boxes, whichever page will be shown.
                this.txtJfgDailyElectDegree.Text = __varParameter.DailyElectDegree.ToString();
                this.txtJfgDailyNoElectDegree.Text = __varParameter.DailyNoElectDegree.ToString();
                this.txtJfgAverageVoltage.Text = __varParameter.AverageVoltage.ToString();
                this.txtDailyElectDegree.Text = __varParameter.DailyElectDegree.ToString();
                this.txtDailyNoElectDegree.Text = __varParameter.DailyNoElectDegree.ToString();
                this.txtAverageVoltage.Text = __varParameter.AverageVoltage.ToString();
                this.txtAverageCurrent.Text = __varParameter.AverageCurrentValue.ToString();
                this.txtMaxCurrent.Text = __varParameter.MaxCurrentValue.ToString();
                this.txtMinCurrent.Text = __varParameter.MinCurrentValue.ToString();
            }
            // If either voltage box is blank, both are reset to "0", which also overwrites a
            // voltage that was filled on the other page.
            if (this.txtJfgAverageVoltage.Text.Trim() != "" && this.txtAverageVoltage.Text.Trim() != "")
            {
                return;
            }
            this.txtJfgAverageVoltage.Text = "0";
            this.txtAverageVoltage.Text = "0";
        }

        /// <summary>
        /// 检查save按钮的文本框输入的合法性
        /// </summary>
        private bool CheckInput()
        {
            // Only checks that the boxes are non-blank after trimming; text such as "abc" passes.
            // The non-IsPJDL page needs three boxes, the IsPJDL page needs six.
            if (!IsPJDL)
            {
                if (this.txtJfgDailyElectDegree.Text.Trim() != "" && this.txtJfgDailyNoElectDegree.Text.Trim() != "" && this.txtJfgAverageVoltage.Text.Trim() != "")
                {
                    return true;
                }
                return false;
            }
            if (this.txtDailyElectDegree.Text.Trim() != "" && this.txtDailyNoElectDegree.Text.Trim() != "" && this.txtAverageVoltage.Text.Trim() != ""
                && this.txtAverageCurrent.Text.Trim() != "" && this.txtMaxCurrent.Text.Trim() != "" && this.txtMinCurrent.Text.Trim() != "")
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
            lblVisioName.Text = Portal.gc.gVisioImage.VisioName;
            // The label is updated before this check. With an empty id the method returns before
            // the list is cleared, so rows from an earlier load stay visible.
            if (string.IsNullOrEmpty(__VisioName))
            {
                return;
            }
            List<LossHistoryInfo> __lossHistoryInfoList = lossHistoryBLL.GetAllByVisio(__VisioName);
            lvHistory.Items.Clear();
            foreach (LossHistoryInfo __info in __lossHistoryInfoList)
            {
                ListViewItem __lvi = new ListViewItem(__info.AddTime.ToString());
                // The record ID is kept on the row so a selected row can be mapped back to its
                // history record.
                __lvi.Tag = __info.ID;
                // Rounded to four decimals for display, e.g. 1.234567 shows as 1.2346.
                __lvi.SubItems.Add(Math.Round(__info.LineLoss, 4).ToString());
                __lvi.SubItems.Add(__info.LossRate);
                __lvi.SubItems.Add(__info.CalculateType);
                __lvi.SubItems.Add(__info.Operator);
                lvHistory.Items.Add(__lvi);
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
            // Removes the tab page that does not belong to the current mode and prefixes the
            // caption, so only one input set is visible and CheckInput checks that same set.
            if (!IsPJDL)
            {
                this.Text = "Tag2 " + this.Text;
                tabControl.TabPages.Remove(tabPagePJDL);
            }
            else
            {
                this.Text = "Tag3 " + this.Text;
                tabControl.TabPages.Remove(tabPageJFG);
            }
        }
        #endregion

    }
}
