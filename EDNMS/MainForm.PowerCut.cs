/*
 * Drives a three-step power-cut workflow on the Visio drawing hosted by the main form, and opens
 * the line-loss and management dialogs from menu clicks. The workflow step is kept in a
 * User.PowerCutState cell on the first page's page sheet, so it is saved with the drawing. Each
 * toolbar click moves it from cut to restore to report and then back to zero. Writes to that cell
 * sit between Lock calls, which temporarily lift the drawing's edit lock and then restore it,
 * using the lockLifted field to remember the lift. Line-loss actions need a selection of model
 * equipment shapes and an unlocked drawing, and they run power-cut analysis before line-loss
 * analysis.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Microsoft.Office.Interop.Visio;
using Microsoft.Office.Core;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.Security;

using MELNEMEX.Framework.Commons;


namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        #region 停电相关事件

        private void SelectShape_Click(object sender, EventArgs e)
        {
            // Casts the Visio command bars to the Office CommandBars model, so bars can be looked
            // up by name and their controls walked.
            Microsoft.Office.Core.CommandBars bars = (Microsoft.Office.Core.CommandBars)VisApplication.CommandBars;
            foreach (Microsoft.Office.Core.CommandBarControl control in bars["Standard"].Controls)
            {
                // Only button controls are reset; other control kinds fail the as-cast and are
                // skipped.
                var button = control as Microsoft.Office.Core.CommandBarButton;
                if (button != null)
                {
                    button.Reset();
                }
            }

            // Collects each bar's name, followed by its button captions indented by two spaces.
            System.Text.StringBuilder builder = new StringBuilder();
            foreach (Microsoft.Office.Core.CommandBar bar in bars)
            {
                builder.AppendLine("Name:" + bar.Name);
                foreach (Microsoft.Office.Core.CommandBarControl control in bar.Controls)
                {
                    var button = control as Microsoft.Office.Core.CommandBarButton;
                    if (button != null)
                    {
                        builder.AppendLine("  " + button.Caption);
                    }
                }
            }
        }

        private void Btn_Switch(object sender, EventArgs e)
        {
            SwitchPowerCut();
        }

        /// <summary>
        /// Advances the page's power-cut state: 0 asks for the cut time and marks 1, 1 asks for the
        /// restore time and marks 2, and 2 or more shows the report and resets to 0.
        /// </summary>
        private void SwitchPowerCut()
        {
            if (!CanSelectLine(VisWindow))
            {
                MessageBox.Show("请先选中有效线路。");
                return;
            }

            // Adds the user row on first use, so the CellsU lookup below finds the cell on a page
            // that never held a state.
            Shape pageSheet = VisDocument.Pages[1].PageSheet;
            if (pageSheet.get_CellExistsU("User.PowerCutState", (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                pageSheet.AddNamedRow((short)VisSectionIndices.visSectionUser, "PowerCutState", (short)VisRowTags.visTagDefault);
            }
            Cell cell = VisDocument.Pages[1].PageSheet.CellsU["User.PowerCutState"];
            // Read as an integer; any value of 2 or more takes the report branch.
            int state = cell.ResultInt[(short)VisUnitCodes.visNumber, 0];
            if (state >= 2)
            {
                // The lock stays lifted for the whole report branch. The report shows the start
                // and end times stored by the two earlier steps, then the cut times, switch
                // operations and saved plan data are cleared so the next cycle starts empty.
                Lock(VisApplication, false);
                cell.FormulaU = "0";
                FrmPowerCutReport report = new FrmPowerCutReport();
                report.StartPowerCutTime = Portal.gc.gStartPowerCutTime;
                report.EndPowerCutTime = Portal.gc.gEndPowerCutTime;
                report.ShowDialog();
                Portal.gc.gCutDateTime.Clear();
                Portal.gc.gSwithOperation.Clear();
                powerCutBLL.ClearPowerCutPlanData();
                Lock(VisApplication, true);
            }
            else
            {
                FrmInputTime frm = new FrmInputTime();
                if (state == 1)
                {
                    // Tells the time dialog that this click records a restore time rather than a
                    // cut time.
                    frm.IsResumePower = true;
                }
                // Cancelling returns before the lock or the state cell is touched, so the step and
                // the button text stay as they were.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Lock(VisApplication, false);
                if (state == 0)
                {
                    cell.FormulaU = "1";
                    // Starting a cut clears leftover cut times, switch operations and plan data,
                    // then records the entered time as the only cut time before analysing.
                    // Equipment is saved only if the analysis returns true.
                    Portal.gc.gCutDateTime.Clear();
                    Portal.gc.gSwithOperation.Clear();
                    powerCutBLL.ClearPowerCutPlanData();
                    Portal.gc.gCutDateTime.Add(frm.InputTime);
                    if (powerCutBLL.PowerCutAnalyzing(VisApplication))
                    {
                        powerCutBLL.SavePowerCutEquipment();
                    }
                }
                else if (state == 1)
                {
                    cell.FormulaU = "2";
                }
                Lock(VisApplication, true);

                // IsResumePower is true here only when the state was 1. In that case the end time
                // is stored and the analysis runs again after the lock is restored; otherwise the
                // entered time becomes the start time used by the later report.
                if (frm.IsResumePower)
                {
                    Portal.gc.gEndPowerCutTime = frm.InputTime;
                    if (powerCutBLL.PowerCutAnalyzing(VisApplication))
                    {
                        powerCutBLL.SavePowerCutEquipment();
                    }
                }
                else
                {
                    Portal.gc.gStartPowerCutTime = frm.InputTime;
                }
            }

            // The label is chosen from the state read before this click, so it names the next
            // action: after a cut (0 to 1) it offers restoring power, after a restore (1 to 2) the
            // report, and after the report the cut again.
            if (state == 1)
            {
                tsbPowerCut.Text = "停电报告";
            }
            else if (state == 0)
            {
                tsbPowerCut.Text = "恢复送电";
            }
            else
            {
                tsbPowerCut.Text = "停电";
            }
        }

        /// <summary>
        /// 是否选中了有效线路: 选中的图元都是连接模型中的设备(有设备GUID和设备类型编码)
        /// </summary>
        private bool CanSelectLine(Window window)
        {
            // An empty selection is never a valid line.
            if (window.Selection.Count <= 0)
            {
                return false;
            }
            foreach (Shape shape in window.Selection)
            {
                // The first selected shape that lacks either the equipment GUID cell or the
                // equipment code cell rejects the whole selection.
                if (shape.get_CellExistsU(MELNEMEX.EDNMS.VOL.VisioHelper.LineLossModel.EquipGuid, (short)VisExistsFlags.visExistsAnywhere) == 0
                    || shape.get_CellExistsU(MELNEMEX.EDNMS.VOL.VisioHelper.LineLossModel.EquipCode, (short)VisExistsFlags.visExistsAnywhere) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 图纸的编辑锁(他人锁定的图纸只能查看): false 暂时解除, 以便写入页面的停电状态; true 恢复; 图纸没有锁定时不做什么
        /// </summary>
        private void Lock(Microsoft.Office.Interop.Visio.Application visApp, bool locked)
        {
            // Acts only on a locked drawing or on one lifted by this method. For a locked drawing,
            // Lock(false) sets lockLifted true and gIsLocked false; Lock(true) then passes through
            // lockLifted, setting lockLifted false and gIsLocked true again. For an unlocked
            // drawing both flags stay false and neither call changes anything.
            if (Portal.gc.gIsLocked || lockLifted)
            {
                lockLifted = !locked;
                Portal.gc.gIsLocked = locked;
            }
        }

        /// <summary>
        /// 图纸的编辑锁已暂时解除
        /// </summary>
        private bool lockLifted;

        private void PrintAll_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the main form stays usable while it is open.
            PrintAll frm = new PrintAll();
            frm.Show();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangePassword_Click(object sender, EventArgs e)
        {
            // Shown modal; the main form waits until the dialog closes.
            FrmPassword dlg = new FrmPassword();
            dlg.ShowDialog();
        }

        private void LineLossManage_Click(object sender, EventArgs e)
        {
            // Checks run in order, valid selection first and then unlocked drawing; analysis
            // starts only after both pass.
            if (!CanSelectLine(VisWindow))
            {
                MessageBox.Show("编辑前，请选中有效线损线路。");
            }
            else if (!Portal.gc.gIsLocked)
            {
                try
                {
                    // Power-cut analysis runs first; line-loss analysis runs only if it succeeds,
                    // and the options form opens only if both return true.
                    if (!powerCutBLL.PowerCutAnalyzing(VisApplication))
                    {
                        MessageDialog.ShowErrorMessage("初始化数据失败.");
                    }
                    else if (lineLossBLL.AnalyzeLineLoss(VisApplication))
                    {
                        FrmLineLossOption opt = new FrmLineLossOption();
                        // Setting IsPJDL to false is the only difference from the 同期线损计算 handler,
                        // which sets it to true.
                        opt.IsPJDL = false;
                        opt.Show();
                    }
                }
                catch (Exception ex)
                {
                    // A failure in either analysis or in opening the form is reported here instead
                    // of propagating out of the click handler.
                    MELNEMEX.Framework.ControlUtil.MessageDialog.ShowErrorMessage(ex);
                    MessageDialog.ShowErrorMessage(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("当前线路已锁定，请解锁后再操作。");
            }
        }

        private void 同期线损计算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CanSelectLine(VisWindow))
            {
                MessageBox.Show("编辑前，请选中有效线损线路。");
            }
            else if (!Portal.gc.gIsLocked)
            {
                try
                {
                    if (!powerCutBLL.PowerCutAnalyzing(VisApplication))
                    {
                        MessageDialog.ShowErrorMessage("初始化数据失败.");
                    }
                    else if (lineLossBLL.AnalyzeLineLoss(VisApplication))
                    {
                        FrmLineLossOption opt = new FrmLineLossOption();
                        // Same flow as LineLossManage_Click, except that IsPJDL is set to true.
                        opt.IsPJDL = true;
                        opt.Show();
                    }
                }
                catch (Exception ex)
                {
                    MELNEMEX.Framework.ControlUtil.MessageDialog.ShowErrorMessage(ex);
                    MessageDialog.ShowErrorMessage(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("当前线路已锁定，请解锁后再操作。");
            }
        }

        private void LineManage_Click(object sender, EventArgs e)
        {
            // Modal, like the transformer manager below.
            FrmLineManager frm = new FrmLineManager();
            frm.ShowDialog();
        }

        private void FormerManage_Click(object sender, EventArgs e)
        {
            FrmFormerManager frm = new FrmFormerManager();
            frm.ShowDialog();
        }

        private void LineLossHistory_Click(object sender, EventArgs e)
        {
            // Modeless, so the history window can stay open beside the drawing.
            FrmLineLossHistory opt = new FrmLineLossHistory();
            opt.Show();
        }

        private void btnLineLossAnalysisFever_Click(object sender, EventArgs e)
        {
            CallShowRegDlg(Portal.gc);
        }

        #endregion 停电相关事件
    }
}
