/*
 * Event handlers for a line-loss settings form. One handler checks and parses three typed values,
 * gets an average current from lineLossParameterBLL and writes it into a text box. Three handlers
 * open an edit dialog for the first selected row of a list view and reload that list only when the
 * dialog returns OK. Each double-click handler reuses the matching button handler, passing null
 * sender and arguments, which those handlers never read.
 */
namespace MELNEMEX.EDNMS.UI
{
    using System;
    using System.Windows.Forms;
    using MELNEMEX.EDNMS.Business;

    public partial class FrmLineLossOption : BaseForm
    {
        private void btnCalc_Click(object sender, EventArgs e)
        {
            decimal averageVoltage = 0M;
            decimal dailyElectDegree = 0M;
            decimal dailyNoElectDegree = 0M;
            // Emptiness is checked before any parsing, one field at a time, so the user sees a
            // message for the first empty field only; text of only spaces counts as empty.
            if (this.txtAverageVoltage.Text.Trim() == "")
            {
                MessageBox.Show("请输入平均电压.");
                return;
            }
            if (this.txtDailyElectDegree.Text.Trim() == "")
            {
                MessageBox.Show("请输入日有功电量.");
                return;
            }
            if (this.txtDailyNoElectDegree.Text.Trim() == "")
            {
                MessageBox.Show("请输入日无功电量.");
                return;
            }
            // The || chain stops at the first failed parse, so later values stay zero, but the
            // handler returns before using them. Parsing uses the untrimmed text and the current
            // culture.
            if (!decimal.TryParse(this.txtAverageVoltage.Text, out averageVoltage) || !decimal.TryParse(this.txtDailyElectDegree.Text, out dailyElectDegree) || !decimal.TryParse(this.txtDailyNoElectDegree.Text, out dailyNoElectDegree))
            {
                MessageBox.Show("请输入正确的数值.");
                return;
            }
            this.txtAverageCurrent.Text = this.lineLossParameterBLL.GetIav(averageVoltage, dailyElectDegree, dailyNoElectDegree).ToString();
        }
        private void btnEditBusyElectDegree_Click(object sender, EventArgs e)
        {
            if (this.lvElectDegree.SelectedItems.Count == 0)
            {
                return;
            }
            // The first column is taken as the hour; Convert.ToDecimal throws if that text is not
            // numeric.
            string time = this.lvElectDegree.SelectedItems[0].SubItems[0].Text;
            FrmElectDegree degree = new FrmElectDegree();
            degree.Hour = Convert.ToDecimal(time);
            // Any result other than OK leaves the list as it was, without reloading.
            if (degree.ShowDialog() == DialogResult.OK)
            {
                this.FillGridDegree();
            }
        }
        private void btnEditMeticTransformModel_Click(object sender, EventArgs e)
        {
            if (this.lvTransformer.SelectedItems.Count == 0)
            {
                return;
            }
            string id = this.lvTransformer.SelectedItems[0].SubItems[0].Text;
            FrmTransformer transformer = new FrmTransformer();
            transformer.ModelID = id;
            if (transformer.ShowDialog() == DialogResult.OK)
            {
                this.FillGridTransformer();
            }
        }
        private void btnEditWireModel_Click(object sender, EventArgs e)
        {
            if (this.lvLine.SelectedItems.Count == 0)
            {
                return;
            }
            string id = this.lvLine.SelectedItems[0].SubItems[0].Text;
            FrmLine line = new FrmLine();
            line.ModelID = id;
            if (line.ShowDialog() == DialogResult.OK)
            {
                this.FillGridLine();
            }
        }
        private void lvElectDegree_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditBusyElectDegree_Click(null, null);
        }
        private void lvTransformer_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditMeticTransformModel_Click(null, null);
        }
        private void lvLine_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditWireModel_Click(null, null);
        }
    }
}
