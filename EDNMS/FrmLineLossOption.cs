/*
 * Partial WinForms dialog class holding the setup and state of a line loss parameter form. The
 * constructor builds the designer controls, sets a localized window title, then creates three
 * business-logic objects kept in fields. Flags and data-view lists declared here track loading,
 * changes, processing, stopping, input completeness and export data. Dispose releases the designer
 * component container before the base form's cleanup.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Common;

namespace MELNEMEX.EDNMS.UI
{
    ///
    /// 线损参数配置界面
    ///
    public partial class FrmLineLossOption : BaseForm
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmLineLossOption()
        {
            // Must run first so the designer's controls exist before the title or any other part
            // of the form is touched.
            InitializeComponent();
            InitLanguage();
            this.lineLossParameterBLL = new LineLossParameterBLL();
            this.lineLossBLL = new LineLossBLL();
            this.lossHistoryBLL = new LossHistoryBLL();
        }

        private void InitLanguage()
        {
            // The title comes from the language lookup, so it follows the current UI language
            // rather than a fixed string.
            this.Text = LanguageHandle.GetWord("XiSunCanShuPeiZhi");
        }
        #endregion

        #region 全局变量
        /// <summary>
        /// 加载标识
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// 线损参数BLL
        /// </summary>
        private LineLossParameterBLL lineLossParameterBLL;
        private LineLossBLL lineLossBLL;
        private LossHistoryBLL lossHistoryBLL;
        /// <summary>
        /// 存储电流值集合
        /// </summary>
        private List<DataView> currentViews;
        public bool IsPJDL;
        private bool hasChanges = false;
        private bool isProcessing = false;
        private string currentKey;
        private bool isStopped = false;
        /// <summary>
        /// 线损参数输入完整, 导线电阻、变压器损耗、24小时电量已设置
        /// </summary>
        private bool isInputComplete, isLineResistanceSet, isTransformerLossSet, isElectDegreeSet;
        /// <summary>
        /// 导出的文件名及数据
        /// </summary>
        private string exportFileName;
        private List<DataView> exportViews;
        #endregion

        #region 设计器变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container stays null when the designer added no components, and it is released
            // only on managed disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case so the base form frees its own resources.
            base.Dispose(disposing);
        }
    }
}
