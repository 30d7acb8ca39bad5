using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.Data.Common;
using MELNEMEX.EDNMS.Model;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Dao;
using DotNet.Utilities;
using System.Net.Sockets;
using MELNEMEX.EDNMS.Common;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;
using ED.Business;
using Microsoft.Office.Interop.Visio;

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
            InitializeComponent();
            InitLanguage();
            this.lineLossParameterBLL = new LineLossParameterBLL();
            this.lineLossBLL = new LineLossBLL();
            this.lossHistoryBLL = new LossHistoryBLL();
        }

        private void InitLanguage()
        {
            this.Text = LanguageHandle.GetWord("XiSunCanShuPeiZhi");

            this.tabPageShortCircuit.Text = LanguageHandle.GetWord("XianLuDuanDianLiu");
            this.tabPageTransformerLoad.Text = LanguageHandle.GetWord("BianYaQiFuHeYuanFen");
            this.tabPageVoltageLimit.Text = LanguageHandle.GetWord("DianYaJiShangXianZhi");
            this.tabPageLineLocation.Text = LanguageHandle.GetWord("XianLuDiDian");
            this.btnCancel.Text = LanguageHandle.GetWord("AnNiu_Qu Xiao");
            this.btnSave.Text = LanguageHandle.GetWord("AnNiu_BaoCun");

            this.lblShortCircuit.Text = LanguageHandle.GetWord("XianLuDuanDianLiu");
            this.lblSegment.Text = LanguageHandle.GetWord("XianDuan");
            this.lblUpperLimit.Text = LanguageHandle.GetWord("ShangXian");
            this.lblLowerLimit.Text = LanguageHandle.GetWord("XiaXian");
            this.lblLiaoXian.Text = LanguageHandle.GetWord("LiaoXian");
            this.lblLongLine.Text = LanguageHandle.GetWord("ChangXian");

            this.grpTransformerLoad.Text = LanguageHandle.GetWord("BianYaQiFuHeYuanFen");
            this.lblTransformerId.Text = LanguageHandle.GetWord("BianYaQiId");
            this.lblComponentControl.Text = LanguageHandle.GetWord("YuanFenZuKongZhi");
            this.lblThreeThreeConnection.Text = LanguageHandle.GetWord("SanSanJieXian");
            this.lblPrice.Text = LanguageHandle.GetWord("PiaoJia");
            this.lblLoad.Text = LanguageHandle.GetWord("FuHe");

            this.lblLimit.Text = LanguageHandle.GetWord("XianZhi");
            this.lblVoltageUpper.Text = LanguageHandle.GetWord("DianYaShangXian");
            this.lblTransformerComponentTotal.Text = LanguageHandle.GetWord("BianYaQiYuanFenZongShu");
            this.lblMainTransformerCount.Text = LanguageHandle.GetWord("ZhuBianShu");
            this.lblSubTransformerCount.Text = LanguageHandle.GetWord("FenBianShu");
                
            this.lblMinLimit.Text = "Min<" + LanguageHandle.GetWord("XianZhi") + "MinCan";

            this.btnVoltageCorrection.Text = LanguageHandle.GetWord("DianYaJiaoZheng");
            this.lblVoltageCorrection.Text = LanguageHandle.GetWord("DianYaJiaoZheng");
            this.lblTransformerNo.Text = LanguageHandle.GetWord("BianYaQiBianHao");
            this.lblInspectionDate.Text = LanguageHandle.GetWord("BianYaQiXunJianRiQi");
            this.grpTransformerNo.Text = LanguageHandle.GetWord("BianYaQiBianHao");
            this.colLower.Text = LanguageHandle.GetWord("XiaXian");
            this.colLiaoXian.Text = LanguageHandle.GetWord("LiaoXian");
            this.colUpper.Text = LanguageHandle.GetWord("ShangXian");
            this.colOriginalDc.Text = LanguageHandle.GetWord("YuanZhiLiu");
            this.colBreakpointUpper.Text = LanguageHandle.GetWord("DuanDianShangXian");
            this.colMilliseconds.Text = LanguageHandle.GetWord("HaoMiao");

            this.colImportance.Text = LanguageHandle.GetWord("ZhongYaoCheng");
            this.colBody.Text = LanguageHandle.GetWord("HeTi");
            this.colDc.Text = LanguageHandle.GetWord("ZhiLiu");
            this.colFirst.Text = LanguageHandle.GetWord("DiYi");

            this.colBoundTransformer.Text = LanguageHandle.GetWord("BangHuan") + LanguageHandle.GetWord("BianYaQi");

            this.menuAdd.Text = LanguageHandle.GetWord("ZengJia");
            this.menuDelete.Text = LanguageHandle.GetWord("ShanChu");
            this.menuAddLower.Text = LanguageHandle.GetWord("ZengJia");
            this.menuAddUpper.Text = LanguageHandle.GetWord("ZengJia");
            this.menuAddTime.Text = LanguageHandle.GetWord("ZengJia");
            this.menuViewComponentBalance.Text = LanguageHandle.GetWord("ChaKanYuanFenPingHeng");
            this.menuViewTransformerLoad.Text = LanguageHandle.GetWord("ChaKanBianYaQiChengHao");
            this.menuDeleteTransformer.Text = LanguageHandle.GetWord("ShanChuBianYaQi");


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
        #endregion

        #region 设计器变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageShortCircuit;
        private System.Windows.Forms.TabPage tabPageTransformerLoad;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabPageVoltageLimit;
        private System.Windows.Forms.TabPage tabPageLineLocation;
        private System.Windows.Forms.TextBox txtShortCircuit1;
        private System.Windows.Forms.Label lblShortCircuit;
        private System.Windows.Forms.TextBox txtShortCircuit2;
        private System.Windows.Forms.TextBox txtShortCircuit3;
        private System.Windows.Forms.Label lblLiaoXian;
        private System.Windows.Forms.Label lblLongLine;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.GroupBox grpTransformerLoad;
        private System.Windows.Forms.Button btnVoltageCorrection;
        private System.Windows.Forms.TextBox txtLimit1;
        private System.Windows.Forms.TextBox txtLimit2;
        private System.Windows.Forms.TextBox txtLimit3;
        private System.Windows.Forms.Label lblMinLimit;
        private System.Windows.Forms.Label lblSubTransformerCount;
        private System.Windows.Forms.Label lblMainTransformerCount;
        private System.Windows.Forms.Label lblTransformerComponentTotal;
        private System.Windows.Forms.Label lblVoltageUpper;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.TextBox txtVoltageCorrection1;
        private System.Windows.Forms.TextBox txtVoltageCorrection2;
        private System.Windows.Forms.Label lblVoltageCorrection;
        private System.Windows.Forms.TextBox txtLoad;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblThreeThreeConnection;
        private System.Windows.Forms.Label lblComponentControl;
        private System.Windows.Forms.Label lblTransformerId;
        private System.Windows.Forms.GroupBox grpCurrentLists;
        private System.Windows.Forms.ListView lvLower;
        private System.Windows.Forms.ColumnHeader colLowerKey;
        private System.Windows.Forms.ColumnHeader colLower;
        private System.Windows.Forms.ColumnHeader colLiaoXian;
        private System.Windows.Forms.ListView lvUpper;
        private System.Windows.Forms.ColumnHeader colUpper;
        private System.Windows.Forms.ColumnHeader colOriginalDc;
        private System.Windows.Forms.ColumnHeader colBreakpointUpper;
        private System.Windows.Forms.ListView lvTime;
        private System.Windows.Forms.ColumnHeader colTimeKey;
        private System.Windows.Forms.ColumnHeader colMilliseconds;
        private System.Windows.Forms.TabPage tabPageTransformer;
        private System.Windows.Forms.Label lblTransformerNo;
        private System.Windows.Forms.Label lblInspectionDate;
        private System.Windows.Forms.GroupBox grpTransformerNo;
        private System.Windows.Forms.ListView lvTransformer;
        private System.Windows.Forms.ColumnHeader colBoundTransformer;
        private System.Windows.Forms.ColumnHeader colImportance;
        private System.Windows.Forms.ColumnHeader colBody;
        private System.Windows.Forms.ColumnHeader colDc;
        private System.Windows.Forms.ColumnHeader colFirst;
        private System.Windows.Forms.ContextMenuStrip cmsTransformer;
        private System.Windows.Forms.ToolStripMenuItem menuAdd;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ContextMenuStrip cmsLower;
        private System.Windows.Forms.ToolStripMenuItem menuAddLower;
        private System.Windows.Forms.ContextMenuStrip cmsUpper;
        private System.Windows.Forms.ToolStripMenuItem menuAddUpper;
        private System.Windows.Forms.ContextMenuStrip cmsTime;
        private System.Windows.Forms.ToolStripMenuItem menuAddTime;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripMenuItem menuViewComponentBalance;
        private System.Windows.Forms.ToolStripMenuItem menuViewTransformerLoad;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteTransformer;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
