/*
 * Handles the button clicks on the line-loss option form. The calculate handler runs a chain of
 * state-flag and input checks. It then reads one of two sets of text boxes depending on IsPJDL,
 * saves and logs those values through lineLossParameterBLL, and gets a list of loss values from
 * lineLossBLL. Only a list with exactly one nonzero entry produces a modal result dialog. The
 * other handlers reload or refill the grids, delete selected history rows, close the form or open
 * a separate history window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.ControlUtil;
namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 线损参数配置表。
    /// </summary>
    public partial class FrmLineLossOption : BaseForm
    {
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // The result is kept in the form field before the checks. The first test only fails
            // when the input is incomplete and line resistance is also unset. Later checks then
            // report the more specific missing step.
            isInputComplete = CheckInput();
            if (!(isInputComplete || isLineResistanceSet))
            {
                MessageUtil.ShowTips("请选择配电线!");
                return;
            }
            if (!isTransformerLossSet)
            {
                MessageUtil.ShowTips("请先初始化当前配电线的信息!");
                return;
            }
            if (!isLineResistanceSet)
            {
                MessageUtil.ShowTips("请先设置线损参数!");
                return;
            }
            // Calculation continues only when electricity degrees are set or the form is in IsPJDL
            // mode.
            if (!(isElectDegreeSet || IsPJDL))
            {
                MessageUtil.ShowTips("当前配电线不支持线损计算!");
                return;
            }
            if (!isInputComplete)
            {
                MessageUtil.ShowTips("请输入完整的线损参数!");
                return;
            }

            // VisioID keys the saved parameters, while VisioName is used only in log text and on
            // the result label.
            string visioName = Portal.gc.gVisioImage.VisioID;
            string history = string.Empty;

            decimal p1, p2, p3;
            List<decimal> loss;
            if (IsPJDL)
            {
                p1 = txtAverageVoltage.Text.TrimToDecimal();
                p2 = txtDailyElectDegree.Text.TrimToDecimal();
                p3 = txtDailyNoElectDegree.Text.TrimToDecimal();
                decimal minCurrent = txtMinCurrent.Text.TrimToDecimal();
                decimal maxCurrent = txtMaxCurrent.Text.TrimToDecimal();
                decimal averageCurrent = txtAverageCurrent.Text.TrimToDecimal();

                lineLossParameterBLL.SavePJOtherParameters(visioName, p1, p2, p3, maxCurrent, minCurrent, averageCurrent);

                history += "选择配电线:" + Portal.gc.gVisioImage.VisioName;
                history += string.Format("P1:{0}, P2:{1},P3:{2},最大线损:{3},导线长度:{4},功率因素倒小电力:{5}", p1, p2, p3, maxCurrent, minCurrent, averageCurrent);
                LogTextHelper.Info(history);

                loss = lineLossBLL.GetLineLoss_PJDL(p1, p2, p3, minCurrent, maxCurrent, averageCurrent);
            }
            else
            {
                p1 = txtJfgAverageVoltage.Text.TrimToDecimal();
                p2 = txtJfgDailyElectDegree.Text.TrimToDecimal();
                p3 = txtJfgDailyNoElectDegree.Text.TrimToDecimal();
                // jfg is looked up from p1 and the current drawing. It goes to GetLineLoss_JFG
                // together with p1, so p2 and p3 only affect saving, logging and the later rate.
                decimal jfg = lineLossParameterBLL.GetIrms(p1, visioName);

                lineLossParameterBLL.SaveJGFOtherParameters(visioName, p1, p2, p3);

                history += "选择配电线:" + Portal.gc.gVisioImage.VisioName;
                history += string.Format("P1:{0}, P2:{1},P3:{2},JFG总数:{3}", p1, p2, p3, jfg);
                LogTextHelper.Info(history);

                loss = lineLossBLL.GetLineLoss_JFG(p1, jfg);
            }

            // Zero entries are skipped, so exactly one nonzero loss must remain. Two or more
            // trigger the multiple-match warning, and none at all asks for P1.
            int cnt = 0;
            foreach (decimal decLoss in loss)
            {
                if (decLoss == 0)
                    continue;
                cnt++;
            }
            if (cnt >= 2)
            {
                MessageUtil.ShowWarning("当前未匹配单条导线数据!");
                return;
            }
            if (cnt == 0)
            {
                MessageUtil.ShowWarning("请设置P1参数");
                return;
            }

            foreach (decimal decLoss in loss)
            {
                if (decLoss == 0)
                    continue;
                // The rate is the loss as a percentage of p2, or 0 when p2 is zero. For example, a
                // loss of 1.5 with p2 of 60 gives 2.5.
                decimal rate = p2 == 0 ? 0 : decimal.Divide(decimal.Multiply(decLoss, 100), p2);
                history = string.Format("最优传输距离:{0} KM\n线损:{1}", decimal.Round(decLoss, 4), rate);
                LogTextHelper.Info(history);

                FrmLineLossResult frmLineLossResult = new FrmLineLossResult();
                frmLineLossResult.lblLoss.Text = decimal.Round(decLoss, 4).ToString();
                frmLineLossResult.lblRate.Text = rate.ToString("0.####");
                frmLineLossResult.lblVisioName.Text = Portal.gc.gVisioImage.VisioName;
                frmLineLossResult.CalculateType = IsPJDL ? Constant.PJDLCalculateType : Constant.JFGCalculateType;
                // ShowDialog blocks until the result window closes. A form shown modally is not
                // disposed on close, so Dispose follows. The break stops after the single nonzero
                // entry.
                frmLineLossResult.ShowDialog();
                frmLineLossResult.Dispose();
                break;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {            
            CloseForm();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillGridHistory();
        }

        private void btnDelete_Click(object sender,EventArgs e)
        {
            if (lvHistory.SelectedItems.Count > 0)
            {
                if (MessageUtil.ShowYesNoAndTips("确认要删除选中的线损记录？") == DialogResult.Yes)
                {
                    // Each selected row's Tag holds the record ID passed to DeleteByID. The grid
                    // is refilled once, after all deletions.
                    foreach (var item in lvHistory.SelectedItems)
                    {
                        ListViewItem vi = (ListViewItem)item;
                        lossHistoryBLL.DeleteByID(vi.Tag.ToString());
                    }
                    FillGridHistory();
                }
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Refills only the line grid, unlike ReloadData, which refills all five views.
            FillGridLine();
        }

        private void btnUpdateData_Click(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            ShowAllHistory();
        }

        /// <summary>
        /// 重新读取变压器、导线、电量、参数和历史
        /// </summary>
        private void ReloadData()
        {
            FillGridTransformer();
            FillGridLine();
            FillGridDegree();
            FillVarParameter();
            FillGridHistory();
        }

        /// <summary>
        /// 打开所有图纸的线损历史
        /// </summary>
        private void ShowAllHistory()
        {
            FrmLineLossHistory history = new FrmLineLossHistory();
            // Show is modeless, so the history window stays open alongside this form.
            history.Show();
        }
    }
}
