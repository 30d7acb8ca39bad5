namespace MELNEMEX.EDNMS.UI
{
    using System;
    using System.Windows.Forms;
    using MELNEMEX.EDNMS.Business;

    public partial class FrmLineLossOption : BaseForm
    {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCalc_Click(object sender, EventArgs e)
        {
            decimal busyHour = 0M;
            decimal num3 = 0M;
            decimal num4 = 0M;
            if (this.H0m4g7cEHv.Text.Trim() == "")
            {
                MessageBox.Show("请输入平均电压.");
                return;
            }
            if (this.mny4KXNWeV.Text.Trim() == "")
            {
                MessageBox.Show("请输入日有功电量.");
                return;
            }
            if (this.Vea4ncLSFE.Text.Trim() == "")
            {
                MessageBox.Show("请输入日无功电量.");
                return;
            }
            if (!decimal.TryParse(this.H0m4g7cEHv.Text, out busyHour) || !decimal.TryParse(this.mny4KXNWeV.Text, out num3) || !decimal.TryParse(this.Vea4ncLSFE.Text, out num4))
            {
                MessageBox.Show("请输入正确的数值.");
                return;
            }
            decimal num5 = this.lineLossParameterBLL.GetIav(busyHour, num3, num4);
            this.QQ94FvkbBZ.Text = num5.ToString();
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEditBusyElectDegree_Click(object sender, EventArgs e)
        {
            if (this.y6J4N8sIOL.SelectedItems.Count == 0)
            {
                return;
            }
            string time = (string) this.y6J4N8sIOL.SelectedItems[0].SubItems[0].Text;
            FrmElectDegree degree = new FrmElectDegree();
            degree.Hour = Convert.ToDecimal(time);
            if (degree.ShowDialog() == DialogResult.OK)
            {
                this.FillGridDegree();
            }
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEditMeticTransformModel_Click(object sender, EventArgs e)
        {
            if (this.yJn4Z8eXc6.SelectedItems.Count == 0)
            {
                return;
            }
            string id = (string) this.yJn4Z8eXc6.SelectedItems[0].SubItems[0].Text;
            FrmTransformer transformer = new FrmTransformer();
            transformer.ModelID = id;
            if (transformer.ShowDialog() == DialogResult.OK)
            {
                this.FillGridTransformer();
            }
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEditWireModel_Click(object sender, EventArgs e)
        {
            if (this.WYP4zW81e3.SelectedItems.Count == 0)
            {
                return;
            }
            string id = (string) this.WYP4zW81e3.SelectedItems[0].SubItems[0].Text;
            FrmLine line = new FrmLine();
            line.ModelID = id;
            if (line.ShowDialog() == DialogResult.OK)
            {
                this.FillGridLine();
            }
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lvElectDegree_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditBusyElectDegree_Click(null, null);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lvTransformer_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditMeticTransformModel_Click(null, null);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lvLine_DoubleClick(object sender, EventArgs e)
        {
            this.btnEditWireModel_Click(null, null);
        }
    }
}
