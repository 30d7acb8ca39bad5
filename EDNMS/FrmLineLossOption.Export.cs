/*
 * Exports the rows shown in lvHistory to a spreadsheet file without blocking the form. The click
 * handler asks for a path, copies the list view into exportViews, and checks the extension before
 * it disables the button and starts a BackgroundWorker. OnExport writes the first view's table and
 * returns error text as its result. OnExportComplete restores the controls, then shows the error
 * or offers to open exportFileName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MELNEMEX.Framework.ControlUtil;

namespace MELNEMEX.EDNMS.UI

{
    /// <summary>
    /// 线损结果显示界面 
    /// </summary>
    public partial class FrmLineLossOption : BaseForm
    {
        #region 数据导出Excel

        private void btnExport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveXls = new System.Windows.Forms.SaveFileDialog();
            saveXls.Filter = StringTable.GetText(52538);
            System.IO.FileInfo targetXls;
            if (saveXls.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (string.IsNullOrEmpty(saveXls.FileName))
                {
                    MessageBox.Show(StringTable.GetText(52610));
                    return;
                }
                exportFileName = saveXls.FileName;
                exportViews = new List<DataView>();
                exportViews.Add(Helper.GetDataViewByListView(lvHistory));
                targetXls = new System.IO.FileInfo(saveXls.FileName);
                // The string comparison is case-sensitive, so an extension differing only in case
                // is rejected.
                if (targetXls.Extension != StringTable.GetText(52580))
                {
                    MessageBox.Show(StringTable.GetText(52592));
                    return;
                }
                // Keeping the button disabled stops a second export from replacing exportViews and
                // exportFileName while the worker still reads them.
                btnExport.Enabled = false;
                progressExport.Visible = true;
                BackgroundWorker _exportWorker = new BackgroundWorker();
                _exportWorker.DoWork += new DoWorkEventHandler(OnExport);
                _exportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnExportComplete);
                _exportWorker.RunWorkerAsync(saveXls.FileName);
            }
        }

        private void OnExport(object sender, DoWorkEventArgs e)
        {
            // DataView.Table is the whole underlying table, so any filter or sort on the view is
            // not applied.
            DataTable dt = exportViews[0].Table;
            string strError = "";
            AsposeExcelTools.DataTableToExcel2(dt, (string)e.Argument, out strError);
            e.Result = strError;
        }

        private void OnExportComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            btnExport.Enabled = true;
            progressExport.Visible = false;
            // The || checks e.Error first, so e.Result is never read after the worker threw, since
            // reading it then would raise an exception.
            if (e.Error != null || !string.IsNullOrEmpty((string)e.Result))
            {
                MessageBox.Show(e.Error != null ? e.Error.Message : (string)e.Result);
                return;
            }
            if (MessageBox.Show(StringTable.GetText(52640), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(exportFileName);
            }
        }
        #endregion
    }
}
