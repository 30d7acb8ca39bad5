using System.Collections.Generic;
using System.Drawing.Printing;
using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    partial class MainForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolBarPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this.默认模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.导出图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出固定格式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出图纸副本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.页面设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重做ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查找ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRulers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGuides = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConnections = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPageBreaks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.显示比例ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom150 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoomLast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoomWholePage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoomPageWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShapesWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPanZoomWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomPropertiesWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSizePositionWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.工具栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStandardToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTextFormatToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmToolsToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShapeToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPowerCutToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.图纸管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.变电站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.格式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.小型大写字母ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.减少段落间距ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加段落间距ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.项目符号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.减少缩进ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加缩进ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.形状ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.对齐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.multiSelectionItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.下移一层ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMode3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMode4 = new System.Windows.Forms.ToolStripMenuItem();
            this.扩展选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.黑线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.黑框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.选择类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.设计资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.复位工具栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.rightItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStencils = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEnterApprove = new System.Windows.Forms.ToolStripMenuItem();
            this.审核页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消审核与文档保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置签审标记ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.签审消息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.修改审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清场审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启封审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.锁定审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEmendLog = new System.Windows.Forms.ToolStripMenuItem();
            this.设置编辑颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.停电ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.rightItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助主题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardToolStrip = new System.Windows.Forms.ToolStrip();
            this.新建ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.保存ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.打印ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.剪切ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.复制ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.粘贴ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.格式刷ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.撤销ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.重做ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.图纸管理ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.变电站ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbScale = new System.Windows.Forms.ToolStripComboBox();
            this.退出系统ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.viewToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbRulers = new System.Windows.Forms.ToolStripButton();
            this.tsbGrid = new System.Windows.Forms.ToolStripButton();
            this.tsbGuides = new System.Windows.Forms.ToolStripButton();
            this.tsbConnections = new System.Windows.Forms.ToolStripButton();
            this.tsbPageBreaks = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbShapesWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbPanZoomWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbCustomPropertiesWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbSizePositionWindow = new System.Windows.Forms.ToolStripButton();
            this.textFormatToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbCheckButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckButton2 = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckButton4 = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckButton5 = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.左对齐ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.居中ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.右对齐ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbMode4 = new System.Windows.Forms.ToolStripButton();
            this.tsbMode3 = new System.Windows.Forms.ToolStripButton();
            this.tsbMode1 = new System.Windows.Forms.ToolStripButton();
            this.tsbMode2 = new System.Windows.Forms.ToolStripButton();
            this.shapeToolStrip = new System.Windows.Forms.ToolStrip();
            this.置于顶层ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.置于底层ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.水平翻转ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.垂直翻转ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.向右旋转ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.powerCutToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbPowerCut = new System.Windows.Forms.ToolStripButton();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.shapeActionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.用电用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.计划步骤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停电分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图元状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.同杆塔ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorShapeAction = new System.Windows.Forms.ToolStripSeparator();
            this.操作日志ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.standardToolStrip.SuspendLayout();
            this.viewToolStrip.SuspendLayout();
            this.textFormatToolStrip.SuspendLayout();
            this.toolsToolStrip.SuspendLayout();
            this.shapeToolStrip.SuspendLayout();
            this.powerCutToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.shapeActionMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.视图ToolStripMenuItem,
            this.格式ToolStripMenuItem,
            this.形状ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.tsmStencils,
            this.rightItem2,
            this.rightItem3,
            this.帮助ToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip.Text = "menuStrip";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew,
            this.rightItem1,
            this.保存ToolStripMenuItem,
            this.toolStripSeparator1,
            this.导出图片ToolStripMenuItem,
            this.导出固定格式ToolStripMenuItem,
            this.导出图纸副本ToolStripMenuItem,
            this.toolStripSeparator2,
            this.页面设置ToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.批量打印ToolStripMenuItem,
            this.toolStripSeparator3,
            this.修改密码ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            this.文件ToolStripMenuItem.Click += new System.EventHandler(this.NoAction1_Click);
            // 
            // tsmNew
            // 
            this.tsmNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.默认模板ToolStripMenuItem});
            this.tsmNew.Name = "tsmNew";
            this.tsmNew.Text = "新建(&N)";
            // 
            // 默认模板ToolStripMenuItem
            // 
            this.默认模板ToolStripMenuItem.Name = "默认模板ToolStripMenuItem";
            this.默认模板ToolStripMenuItem.Text = "默认模板";
            this.默认模板ToolStripMenuItem.Click += new System.EventHandler(this.New_Click);
            // 
            // rightItem1
            // 
            this.rightItem1.Name = "rightItem1";
            this.rightItem1.Text = "新建变电站";
            this.rightItem1.Click += new System.EventHandler(this.OnCreateSubstation);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Text = "保存(&S)";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.SaveImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // 导出图片ToolStripMenuItem
            // 
            this.导出图片ToolStripMenuItem.Name = "导出图片ToolStripMenuItem";
            this.导出图片ToolStripMenuItem.Text = "导出图片(.tif)...";
            this.导出图片ToolStripMenuItem.Click += new System.EventHandler(this.ExportImage_Click);
            // 
            // 导出固定格式ToolStripMenuItem
            // 
            this.导出固定格式ToolStripMenuItem.Name = "导出固定格式ToolStripMenuItem";
            this.导出固定格式ToolStripMenuItem.Text = "导出固定格式...";
            this.导出固定格式ToolStripMenuItem.Click += new System.EventHandler(this.ExportFixedFormat_Click);
            // 
            // 导出图纸副本ToolStripMenuItem
            // 
            this.导出图纸副本ToolStripMenuItem.Name = "导出图纸副本ToolStripMenuItem";
            this.导出图纸副本ToolStripMenuItem.Text = "导出图纸副本(.vsd)...";
            this.导出图纸副本ToolStripMenuItem.Click += new System.EventHandler(this.InputLayerDataMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // 页面设置ToolStripMenuItem
            // 
            this.页面设置ToolStripMenuItem.Name = "页面设置ToolStripMenuItem";
            this.页面设置ToolStripMenuItem.Text = "页面设置(&U)...";
            this.页面设置ToolStripMenuItem.Click += new System.EventHandler(this.PageSetup_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Text = "打印(&P)...";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.Print_Click);
            // 
            // 批量打印ToolStripMenuItem
            // 
            this.批量打印ToolStripMenuItem.Name = "批量打印ToolStripMenuItem";
            this.批量打印ToolStripMenuItem.Text = "批量打印...";
            this.批量打印ToolStripMenuItem.Click += new System.EventHandler(this.PrintAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Text = "修改密码...";
            this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.ChangePassword_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出(&X)";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.Exit_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.撤销ToolStripMenuItem,
            this.重做ToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectionItem1,
            this.selectionItem2,
            this.粘贴ToolStripMenuItem,
            this.selectionItem3,
            this.toolStripSeparator5,
            this.全选ToolStripMenuItem,
            this.查找ToolStripMenuItem,
            this.替换ToolStripMenuItem,
            this.toolStripSeparator6,
            this.selectionItem4});
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Text = "编辑(&E)";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.NoAction2_Click);
            // 
            // 撤销ToolStripMenuItem
            // 
            this.撤销ToolStripMenuItem.Name = "撤销ToolStripMenuItem";
            this.撤销ToolStripMenuItem.Text = "撤销(&U)";
            this.撤销ToolStripMenuItem.Click += new System.EventHandler(this.Command1017_Click);
            // 
            // 重做ToolStripMenuItem
            // 
            this.重做ToolStripMenuItem.Name = "重做ToolStripMenuItem";
            this.重做ToolStripMenuItem.Text = "重做(&R)";
            this.重做ToolStripMenuItem.Click += new System.EventHandler(this.Command1018_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // selectionItem1
            // 
            this.selectionItem1.Name = "selectionItem1";
            this.selectionItem1.Text = "剪切(&T)";
            this.selectionItem1.Click += new System.EventHandler(this.Command1020_Click);
            // 
            // selectionItem2
            // 
            this.selectionItem2.Name = "selectionItem2";
            this.selectionItem2.Text = "复制(&C)";
            this.selectionItem2.Click += new System.EventHandler(this.Command1021_Click);
            // 
            // 粘贴ToolStripMenuItem
            // 
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Text = "粘贴(&P)";
            this.粘贴ToolStripMenuItem.Click += new System.EventHandler(this.Command1022_Click);
            // 
            // selectionItem3
            // 
            this.selectionItem3.Name = "selectionItem3";
            this.selectionItem3.Text = "删除(&D)";
            this.selectionItem3.Click += new System.EventHandler(this.Command1023_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.Text = "全选(&L)";
            this.全选ToolStripMenuItem.Click += new System.EventHandler(this.Command1025_Click);
            // 
            // 查找ToolStripMenuItem
            // 
            this.查找ToolStripMenuItem.Name = "查找ToolStripMenuItem";
            this.查找ToolStripMenuItem.Text = "查找(&F)...";
            this.查找ToolStripMenuItem.Click += new System.EventHandler(this.Command1043_Click);
            // 
            // 替换ToolStripMenuItem
            // 
            this.替换ToolStripMenuItem.Name = "替换ToolStripMenuItem";
            this.替换ToolStripMenuItem.Text = "替换(&E)...";
            this.替换ToolStripMenuItem.Click += new System.EventHandler(this.Command1179_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // selectionItem4
            // 
            this.selectionItem4.Name = "selectionItem4";
            this.selectionItem4.Text = "格式刷";
            this.selectionItem4.Click += new System.EventHandler(this.Command1271_Click);
            // 
            // 视图ToolStripMenuItem
            // 
            this.视图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRulers,
            this.tsmGrid,
            this.tsmGuides,
            this.tsmConnections,
            this.tsmPageBreaks,
            this.toolStripSeparator7,
            this.显示比例ToolStripMenuItem,
            this.toolStripSeparator8,
            this.tsmShapesWindow,
            this.tsmPanZoomWindow,
            this.tsmCustomPropertiesWindow,
            this.tsmSizePositionWindow,
            this.toolStripSeparator9,
            this.工具栏ToolStripMenuItem,
            this.图纸管理ToolStripMenuItem,
            this.变电站ToolStripMenuItem});
            this.视图ToolStripMenuItem.Name = "视图ToolStripMenuItem";
            this.视图ToolStripMenuItem.Text = "视图(&V)";
            this.视图ToolStripMenuItem.Click += new System.EventHandler(this.NoAction3_Click);
            // 
            // tsmRulers
            // 
            this.tsmRulers.Name = "tsmRulers";
            this.tsmRulers.Text = "标尺(&R)";
            this.tsmRulers.Click += new System.EventHandler(this.RulersButton_Click);
            // 
            // tsmGrid
            // 
            this.tsmGrid.Name = "tsmGrid";
            this.tsmGrid.Text = "网格(&G)";
            this.tsmGrid.Click += new System.EventHandler(this.GridButton_Click);
            // 
            // tsmGuides
            // 
            this.tsmGuides.Name = "tsmGuides";
            this.tsmGuides.Text = "参考线(&U)";
            this.tsmGuides.Click += new System.EventHandler(this.ViewGuides_Click);
            // 
            // tsmConnections
            // 
            this.tsmConnections.Name = "tsmConnections";
            this.tsmConnections.Text = "连接点(&N)";
            this.tsmConnections.Click += new System.EventHandler(this.ViewConnections_Click);
            // 
            // tsmPageBreaks
            // 
            this.tsmPageBreaks.Name = "tsmPageBreaks";
            this.tsmPageBreaks.Text = "分页符(&B)";
            this.tsmPageBreaks.Click += new System.EventHandler(this.ViewPageBreaks_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // 显示比例ToolStripMenuItem
            // 
            this.显示比例ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmZoom400,
            this.tsmZoom200,
            this.tsmZoom150,
            this.tsmZoom100,
            this.tsmZoom75,
            this.tsmZoom50,
            this.tsmZoomLast,
            this.tsmZoomWholePage,
            this.tsmZoomPageWidth,
            this.其他ToolStripMenuItem});
            this.显示比例ToolStripMenuItem.Name = "显示比例ToolStripMenuItem";
            this.显示比例ToolStripMenuItem.Text = "显示比例(&Z)";
            // 
            // tsmZoom400
            // 
            this.tsmZoom400.Name = "tsmZoom400";
            this.tsmZoom400.Text = "400%";
            this.tsmZoom400.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoom200
            // 
            this.tsmZoom200.Name = "tsmZoom200";
            this.tsmZoom200.Text = "200%";
            this.tsmZoom200.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoom150
            // 
            this.tsmZoom150.Name = "tsmZoom150";
            this.tsmZoom150.Text = "150%";
            this.tsmZoom150.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoom100
            // 
            this.tsmZoom100.Name = "tsmZoom100";
            this.tsmZoom100.Text = "100%";
            this.tsmZoom100.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoom75
            // 
            this.tsmZoom75.Name = "tsmZoom75";
            this.tsmZoom75.Text = "75%";
            this.tsmZoom75.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoom50
            // 
            this.tsmZoom50.Name = "tsmZoom50";
            this.tsmZoom50.Text = "50%";
            this.tsmZoom50.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoomLast
            // 
            this.tsmZoomLast.Name = "tsmZoomLast";
            this.tsmZoomLast.Text = "上次";
            this.tsmZoomLast.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoomWholePage
            // 
            this.tsmZoomWholePage.Name = "tsmZoomWholePage";
            this.tsmZoomWholePage.Text = "整页";
            this.tsmZoomWholePage.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // tsmZoomPageWidth
            // 
            this.tsmZoomPageWidth.Name = "tsmZoomPageWidth";
            this.tsmZoomPageWidth.Text = "页宽";
            this.tsmZoomPageWidth.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // 其他ToolStripMenuItem
            // 
            this.其他ToolStripMenuItem.Name = "其他ToolStripMenuItem";
            this.其他ToolStripMenuItem.Text = "其他...";
            this.其他ToolStripMenuItem.Click += new System.EventHandler(this.ScaleMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tsmShapesWindow
            // 
            this.tsmShapesWindow.Name = "tsmShapesWindow";
            this.tsmShapesWindow.Text = "形状窗口";
            this.tsmShapesWindow.Click += new System.EventHandler(this.ToggleCommand1669_Click);
            // 
            // tsmPanZoomWindow
            // 
            this.tsmPanZoomWindow.Name = "tsmPanZoomWindow";
            this.tsmPanZoomWindow.Text = "扫视和缩放窗口";
            this.tsmPanZoomWindow.Click += new System.EventHandler(this.ToggleCommand1653_Click);
            // 
            // tsmCustomPropertiesWindow
            // 
            this.tsmCustomPropertiesWindow.Name = "tsmCustomPropertiesWindow";
            this.tsmCustomPropertiesWindow.Text = "自定义属性窗口";
            this.tsmCustomPropertiesWindow.Click += new System.EventHandler(this.ToggleCommand1658_Click);
            // 
            // tsmSizePositionWindow
            // 
            this.tsmSizePositionWindow.Name = "tsmSizePositionWindow";
            this.tsmSizePositionWindow.Text = "大小和位置窗口";
            this.tsmSizePositionWindow.Click += new System.EventHandler(this.ToggleCommand1670_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // 工具栏ToolStripMenuItem
            // 
            this.工具栏ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStandardToolbar,
            this.tsmViewToolbar,
            this.tsmTextFormatToolbar,
            this.tsmToolsToolbar,
            this.tsmShapeToolbar,
            this.tsmPowerCutToolbar});
            this.工具栏ToolStripMenuItem.Name = "工具栏ToolStripMenuItem";
            this.工具栏ToolStripMenuItem.Text = "工具栏(&T)";
            // 
            // tsmStandardToolbar
            // 
            this.tsmStandardToolbar.Checked = true;
            this.tsmStandardToolbar.Name = "tsmStandardToolbar";
            this.tsmStandardToolbar.Text = "常用";
            this.tsmStandardToolbar.Click += new System.EventHandler(this.ToggleToolStrip1_Click);
            // 
            // tsmViewToolbar
            // 
            this.tsmViewToolbar.Checked = true;
            this.tsmViewToolbar.Name = "tsmViewToolbar";
            this.tsmViewToolbar.Text = "视图";
            this.tsmViewToolbar.Click += new System.EventHandler(this.ToggleToolStrip2_Click);
            // 
            // tsmTextFormatToolbar
            // 
            this.tsmTextFormatToolbar.Checked = true;
            this.tsmTextFormatToolbar.Name = "tsmTextFormatToolbar";
            this.tsmTextFormatToolbar.Text = "文本格式";
            this.tsmTextFormatToolbar.Click += new System.EventHandler(this.ToggleToolStrip3_Click);
            // 
            // tsmToolsToolbar
            // 
            this.tsmToolsToolbar.Checked = true;
            this.tsmToolsToolbar.Name = "tsmToolsToolbar";
            this.tsmToolsToolbar.Text = "工具";
            this.tsmToolsToolbar.Click += new System.EventHandler(this.ToggleToolStrip4_Click);
            // 
            // tsmShapeToolbar
            // 
            this.tsmShapeToolbar.Checked = true;
            this.tsmShapeToolbar.Name = "tsmShapeToolbar";
            this.tsmShapeToolbar.Text = "形状";
            this.tsmShapeToolbar.Click += new System.EventHandler(this.ToggleToolStrip5_Click);
            // 
            // tsmPowerCutToolbar
            // 
            this.tsmPowerCutToolbar.Checked = true;
            this.tsmPowerCutToolbar.Name = "tsmPowerCutToolbar";
            this.tsmPowerCutToolbar.Text = "停电与线损";
            this.tsmPowerCutToolbar.Click += new System.EventHandler(this.ToggleToolStrip6_Click);
            // 
            // 图纸管理ToolStripMenuItem
            // 
            this.图纸管理ToolStripMenuItem.Name = "图纸管理ToolStripMenuItem";
            this.图纸管理ToolStripMenuItem.Text = "图纸管理";
            this.图纸管理ToolStripMenuItem.Click += new System.EventHandler(this.menuImageManage_Click);
            // 
            // 变电站ToolStripMenuItem
            // 
            this.变电站ToolStripMenuItem.Name = "变电站ToolStripMenuItem";
            this.变电站ToolStripMenuItem.Text = "变电站";
            this.变电站ToolStripMenuItem.Click += new System.EventHandler(this.menuSubstation_Click);
            // 
            // 格式ToolStripMenuItem
            // 
            this.格式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheckItem1,
            this.tsmCheckItem2,
            this.tsmCheckItem3,
            this.tsmCheckItem4,
            this.tsmCheckItem5,
            this.tsmCheckItem6,
            this.小型大写字母ToolStripMenuItem,
            this.selectionItem5,
            this.selectionItem6,
            this.toolStripSeparator10,
            this.selectionItem7,
            this.selectionItem8,
            this.selectionItem9,
            this.selectionItem10,
            this.selectionItem11,
            this.selectionItem12,
            this.减少段落间距ToolStripMenuItem,
            this.增加段落间距ToolStripMenuItem,
            this.项目符号ToolStripMenuItem,
            this.减少缩进ToolStripMenuItem,
            this.增加缩进ToolStripMenuItem,
            this.toolStripSeparator11,
            this.selectionItem13,
            this.selectionItem14,
            this.selectionItem15,
            this.selectionItem16});
            this.格式ToolStripMenuItem.Name = "格式ToolStripMenuItem";
            this.格式ToolStripMenuItem.Text = "格式(&O)";
            // 
            // tsmCheckItem1
            // 
            this.tsmCheckItem1.Name = "tsmCheckItem1";
            this.tsmCheckItem1.Text = "加粗";
            this.tsmCheckItem1.Click += new System.EventHandler(this.Command1131_Click);
            // 
            // tsmCheckItem2
            // 
            this.tsmCheckItem2.Name = "tsmCheckItem2";
            this.tsmCheckItem2.Text = "倾斜";
            this.tsmCheckItem2.Click += new System.EventHandler(this.Command1132_Click);
            // 
            // tsmCheckItem3
            // 
            this.tsmCheckItem3.Name = "tsmCheckItem3";
            this.tsmCheckItem3.Text = "下划线";
            this.tsmCheckItem3.Click += new System.EventHandler(this.Command1136_Click);
            // 
            // tsmCheckItem4
            // 
            this.tsmCheckItem4.Name = "tsmCheckItem4";
            this.tsmCheckItem4.Text = "删除线";
            this.tsmCheckItem4.Click += new System.EventHandler(this.Command1741_Click);
            // 
            // tsmCheckItem5
            // 
            this.tsmCheckItem5.Name = "tsmCheckItem5";
            this.tsmCheckItem5.Text = "上标";
            this.tsmCheckItem5.Click += new System.EventHandler(this.Command1134_Click);
            // 
            // tsmCheckItem6
            // 
            this.tsmCheckItem6.Name = "tsmCheckItem6";
            this.tsmCheckItem6.Text = "下标";
            this.tsmCheckItem6.Click += new System.EventHandler(this.Command1135_Click);
            // 
            // 小型大写字母ToolStripMenuItem
            // 
            this.小型大写字母ToolStripMenuItem.Name = "小型大写字母ToolStripMenuItem";
            this.小型大写字母ToolStripMenuItem.Text = "小型大写字母";
            this.小型大写字母ToolStripMenuItem.Click += new System.EventHandler(this.Command1133_Click);
            // 
            // selectionItem5
            // 
            this.selectionItem5.Name = "selectionItem5";
            this.selectionItem5.Text = "增大字号";
            this.selectionItem5.Click += new System.EventHandler(this.Command1405_Click);
            // 
            // selectionItem6
            // 
            this.selectionItem6.Name = "selectionItem6";
            this.selectionItem6.Text = "减小字号";
            this.selectionItem6.Click += new System.EventHandler(this.Command1406_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // selectionItem7
            // 
            this.selectionItem7.Name = "selectionItem7";
            this.selectionItem7.Text = "左对齐";
            this.selectionItem7.Click += new System.EventHandler(this.Command1407_Click);
            // 
            // selectionItem8
            // 
            this.selectionItem8.Name = "selectionItem8";
            this.selectionItem8.Text = "居中";
            this.selectionItem8.Click += new System.EventHandler(this.Command1408_Click);
            // 
            // selectionItem9
            // 
            this.selectionItem9.Name = "selectionItem9";
            this.selectionItem9.Text = "右对齐";
            this.selectionItem9.Click += new System.EventHandler(this.Command1409_Click);
            // 
            // selectionItem10
            // 
            this.selectionItem10.Name = "selectionItem10";
            this.selectionItem10.Text = "顶端对齐";
            this.selectionItem10.Click += new System.EventHandler(this.Command1413_Click);
            // 
            // selectionItem11
            // 
            this.selectionItem11.Name = "selectionItem11";
            this.selectionItem11.Text = "中部对齐";
            this.selectionItem11.Click += new System.EventHandler(this.Command1414_Click);
            // 
            // selectionItem12
            // 
            this.selectionItem12.Name = "selectionItem12";
            this.selectionItem12.Text = "底端对齐";
            this.selectionItem12.Click += new System.EventHandler(this.Command1422_Click);
            // 
            // 减少段落间距ToolStripMenuItem
            // 
            this.减少段落间距ToolStripMenuItem.Name = "减少段落间距ToolStripMenuItem";
            this.减少段落间距ToolStripMenuItem.Text = "减少段落间距";
            this.减少段落间距ToolStripMenuItem.Click += new System.EventHandler(this.Command1095_Click);
            // 
            // 增加段落间距ToolStripMenuItem
            // 
            this.增加段落间距ToolStripMenuItem.Name = "增加段落间距ToolStripMenuItem";
            this.增加段落间距ToolStripMenuItem.Text = "增加段落间距";
            this.增加段落间距ToolStripMenuItem.Click += new System.EventHandler(this.Command1096_Click);
            // 
            // 项目符号ToolStripMenuItem
            // 
            this.项目符号ToolStripMenuItem.Name = "项目符号ToolStripMenuItem";
            this.项目符号ToolStripMenuItem.Text = "项目符号";
            this.项目符号ToolStripMenuItem.Click += new System.EventHandler(this.Command1633_Click);
            // 
            // 减少缩进ToolStripMenuItem
            // 
            this.减少缩进ToolStripMenuItem.Name = "减少缩进ToolStripMenuItem";
            this.减少缩进ToolStripMenuItem.Text = "减少缩进";
            this.减少缩进ToolStripMenuItem.Click += new System.EventHandler(this.Command1093_Click);
            // 
            // 增加缩进ToolStripMenuItem
            // 
            this.增加缩进ToolStripMenuItem.Name = "增加缩进ToolStripMenuItem";
            this.增加缩进ToolStripMenuItem.Text = "增加缩进";
            this.增加缩进ToolStripMenuItem.Click += new System.EventHandler(this.Command1094_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // selectionItem13
            // 
            this.selectionItem13.Name = "selectionItem13";
            this.selectionItem13.Text = "样式(&S)...";
            this.selectionItem13.Click += new System.EventHandler(this.Command1128_Click);
            // 
            // selectionItem14
            // 
            this.selectionItem14.Name = "selectionItem14";
            this.selectionItem14.Text = "文本(&T)...";
            this.selectionItem14.Click += new System.EventHandler(this.Command1067_Click);
            // 
            // selectionItem15
            // 
            this.selectionItem15.Name = "selectionItem15";
            this.selectionItem15.Text = "线条(&L)...";
            this.selectionItem15.Click += new System.EventHandler(this.Command1065_Click);
            // 
            // selectionItem16
            // 
            this.selectionItem16.Name = "selectionItem16";
            this.selectionItem16.Text = "填充(&F)...";
            this.selectionItem16.Click += new System.EventHandler(this.Command1066_Click);
            // 
            // 形状ToolStripMenuItem
            // 
            this.形状ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.对齐ToolStripMenuItem,
            this.multiSelectionItem7,
            this.toolStripSeparator12,
            this.selectionItem17,
            this.selectionItem18,
            this.selectionItem19,
            this.selectionItem20,
            this.selectionItem21,
            this.toolStripSeparator13,
            this.selectionItem22,
            this.selectionItem23,
            this.selectionItem24,
            this.下移一层ToolStripMenuItem});
            this.形状ToolStripMenuItem.Name = "形状ToolStripMenuItem";
            this.形状ToolStripMenuItem.Text = "形状(&P)";
            // 
            // 对齐ToolStripMenuItem
            // 
            this.对齐ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiSelectionItem1,
            this.multiSelectionItem2,
            this.multiSelectionItem3,
            this.multiSelectionItem4,
            this.multiSelectionItem5,
            this.multiSelectionItem6});
            this.对齐ToolStripMenuItem.Name = "对齐ToolStripMenuItem";
            this.对齐ToolStripMenuItem.Text = "对齐";
            // 
            // multiSelectionItem1
            // 
            this.multiSelectionItem1.Name = "multiSelectionItem1";
            this.multiSelectionItem1.Text = "左对齐";
            this.multiSelectionItem1.Click += new System.EventHandler(this.Command1196_Click);
            // 
            // multiSelectionItem2
            // 
            this.multiSelectionItem2.Name = "multiSelectionItem2";
            this.multiSelectionItem2.Text = "水平居中";
            this.multiSelectionItem2.Click += new System.EventHandler(this.Command1197_Click);
            // 
            // multiSelectionItem3
            // 
            this.multiSelectionItem3.Name = "multiSelectionItem3";
            this.multiSelectionItem3.Text = "右对齐";
            this.multiSelectionItem3.Click += new System.EventHandler(this.Command1198_Click);
            // 
            // multiSelectionItem4
            // 
            this.multiSelectionItem4.Name = "multiSelectionItem4";
            this.multiSelectionItem4.Text = "顶端对齐";
            this.multiSelectionItem4.Click += new System.EventHandler(this.Command1199_Click);
            // 
            // multiSelectionItem5
            // 
            this.multiSelectionItem5.Name = "multiSelectionItem5";
            this.multiSelectionItem5.Text = "垂直居中";
            this.multiSelectionItem5.Click += new System.EventHandler(this.Command1200_Click);
            // 
            // multiSelectionItem6
            // 
            this.multiSelectionItem6.Name = "multiSelectionItem6";
            this.multiSelectionItem6.Text = "底端对齐";
            this.multiSelectionItem6.Click += new System.EventHandler(this.Command1201_Click);
            // 
            // multiSelectionItem7
            // 
            this.multiSelectionItem7.Name = "multiSelectionItem7";
            this.multiSelectionItem7.Text = "对齐形状(&A)...";
            this.multiSelectionItem7.Click += new System.EventHandler(this.Command1049_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // selectionItem17
            // 
            this.selectionItem17.Name = "selectionItem17";
            this.selectionItem17.Text = "水平翻转";
            this.selectionItem17.Click += new System.EventHandler(this.Command1058_Click);
            // 
            // selectionItem18
            // 
            this.selectionItem18.Name = "selectionItem18";
            this.selectionItem18.Text = "垂直翻转";
            this.selectionItem18.Click += new System.EventHandler(this.Command1057_Click);
            // 
            // selectionItem19
            // 
            this.selectionItem19.Name = "selectionItem19";
            this.selectionItem19.Text = "向右旋转";
            this.selectionItem19.Click += new System.EventHandler(this.Command1494_Click);
            // 
            // selectionItem20
            // 
            this.selectionItem20.Name = "selectionItem20";
            this.selectionItem20.Text = "向左旋转";
            this.selectionItem20.Click += new System.EventHandler(this.Command1056_Click);
            // 
            // selectionItem21
            // 
            this.selectionItem21.Name = "selectionItem21";
            this.selectionItem21.Text = "旋转文本";
            this.selectionItem21.Click += new System.EventHandler(this.Command1098_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // selectionItem22
            // 
            this.selectionItem22.Name = "selectionItem22";
            this.selectionItem22.Text = "置于顶层";
            this.selectionItem22.Click += new System.EventHandler(this.Command1046_Click);
            // 
            // selectionItem23
            // 
            this.selectionItem23.Name = "selectionItem23";
            this.selectionItem23.Text = "置于底层";
            this.selectionItem23.Click += new System.EventHandler(this.Command1048_Click);
            // 
            // selectionItem24
            // 
            this.selectionItem24.Name = "selectionItem24";
            this.selectionItem24.Text = "上移一层";
            this.selectionItem24.Click += new System.EventHandler(this.Command1045_Click);
            // 
            // 下移一层ToolStripMenuItem
            // 
            this.下移一层ToolStripMenuItem.Name = "下移一层ToolStripMenuItem";
            this.下移一层ToolStripMenuItem.Text = "下移一层";
            this.下移一层ToolStripMenuItem.Click += new System.EventHandler(this.Command1047_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMode1,
            this.tsmMode2,
            this.tsmMode3,
            this.tsmMode4,
            this.扩展选择ToolStripMenuItem,
            this.黑线ToolStripMenuItem,
            this.黑框ToolStripMenuItem,
            this.toolStripSeparator14,
            this.选择类型ToolStripMenuItem,
            this.rightItem11,
            this.rightItem12,
            this.rightItem13,
            this.rightItem9,
            this.rightItem10,
            this.toolStripSeparator15,
            this.设计资源ToolStripMenuItem,
            this.复位工具栏ToolStripMenuItem,
            this.toolStripSeparator16,
            this.rightItem14});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Text = "工具(&T)";
            // 
            // tsmMode1
            // 
            this.tsmMode1.Name = "tsmMode1";
            this.tsmMode1.Text = "文本工具";
            this.tsmMode1.Click += new System.EventHandler(this.Command1227Menu_Click);
            // 
            // tsmMode2
            // 
            this.tsmMode2.Name = "tsmMode2";
            this.tsmMode2.Text = "文本块工具";
            this.tsmMode2.Click += new System.EventHandler(this.Command1451_Click);
            // 
            // tsmMode3
            // 
            this.tsmMode3.Name = "tsmMode3";
            this.tsmMode3.Text = "套索选择";
            this.tsmMode3.Click += new System.EventHandler(this.Command1908_Click);
            // 
            // tsmMode4
            // 
            this.tsmMode4.Name = "tsmMode4";
            this.tsmMode4.Text = "区域选择";
            this.tsmMode4.Click += new System.EventHandler(this.Command1907Menu_Click);
            // 
            // 扩展选择ToolStripMenuItem
            // 
            this.扩展选择ToolStripMenuItem.Name = "扩展选择ToolStripMenuItem";
            this.扩展选择ToolStripMenuItem.Text = "扩展选择";
            this.扩展选择ToolStripMenuItem.Click += new System.EventHandler(this.Command1909_Click);
            // 
            // 黑线ToolStripMenuItem
            // 
            this.黑线ToolStripMenuItem.Name = "黑线ToolStripMenuItem";
            this.黑线ToolStripMenuItem.Text = "黑线";
            this.黑线ToolStripMenuItem.Click += new System.EventHandler(this.SearchModeMenuItem_Click);
            // 
            // 黑框ToolStripMenuItem
            // 
            this.黑框ToolStripMenuItem.Name = "黑框ToolStripMenuItem";
            this.黑框ToolStripMenuItem.Text = "黑框";
            this.黑框ToolStripMenuItem.Click += new System.EventHandler(this.SearchModeMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // 选择类型ToolStripMenuItem
            // 
            this.选择类型ToolStripMenuItem.Name = "选择类型ToolStripMenuItem";
            this.选择类型ToolStripMenuItem.Text = "选择类型...";
            this.选择类型ToolStripMenuItem.Click += new System.EventHandler(this.OnSelectType);
            // 
            // rightItem11
            // 
            this.rightItem11.Name = "rightItem11";
            this.rightItem11.Text = "属性刷新...";
            this.rightItem11.Click += new System.EventHandler(this.onRefreshPropertyMenuClick);
            // 
            // rightItem12
            // 
            this.rightItem12.Name = "rightItem12";
            this.rightItem12.Text = "编辑属性...";
            this.rightItem12.Click += new System.EventHandler(this.编辑属性ToolStripMenuItem_Click);
            // 
            // rightItem13
            // 
            this.rightItem13.Name = "rightItem13";
            this.rightItem13.Text = "添加属性...";
            this.rightItem13.Click += new System.EventHandler(this.添加属性ToolStripMenuItem_Click);
            // 
            // rightItem9
            // 
            this.rightItem9.Name = "rightItem9";
            this.rightItem9.Text = "数据源管理...";
            this.rightItem9.Click += new System.EventHandler(this.onManageDropdownList);
            // 
            // rightItem10
            // 
            this.rightItem10.Name = "rightItem10";
            this.rightItem10.Text = "资产配置...";
            this.rightItem10.Click += new System.EventHandler(this.OnManageAssetsConfig);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // 设计资源ToolStripMenuItem
            // 
            this.设计资源ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editItem1,
            this.editItem2,
            this.editItem3,
            this.editItem4,
            this.editItem5});
            this.设计资源ToolStripMenuItem.Name = "设计资源ToolStripMenuItem";
            this.设计资源ToolStripMenuItem.Text = "设计资源";
            // 
            // editItem1
            // 
            this.editItem1.Name = "editItem1";
            this.editItem1.Text = "正常操作";
            this.editItem1.Click += new System.EventHandler(this.OnNormalOperate);
            // 
            // editItem2
            // 
            this.editItem2.Name = "editItem2";
            this.editItem2.Text = "安装数据";
            this.editItem2.Click += new System.EventHandler(this.InstallSharpData);
            // 
            // editItem3
            // 
            this.editItem3.Name = "editItem3";
            this.editItem3.Text = "刷新设计资源";
            this.editItem3.Click += new System.EventHandler(this.OnRefreshAllMashUC);
            // 
            // editItem4
            // 
            this.editItem4.Name = "editItem4";
            this.editItem4.Text = "刷新遥信";
            this.editItem4.Click += new System.EventHandler(this.OnRefreshMonitor);
            // 
            // editItem5
            // 
            this.editItem5.Name = "editItem5";
            this.editItem5.Text = "签名信息...";
            this.editItem5.Click += new System.EventHandler(this.OnSignInfo);
            // 
            // 复位工具栏ToolStripMenuItem
            // 
            this.复位工具栏ToolStripMenuItem.Name = "复位工具栏ToolStripMenuItem";
            this.复位工具栏ToolStripMenuItem.Text = "复位标准工具栏";
            this.复位工具栏ToolStripMenuItem.Click += new System.EventHandler(this.SelectShape_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // rightItem14
            // 
            this.rightItem14.Name = "rightItem14";
            this.rightItem14.Text = "设置库...";
            this.rightItem14.Click += new System.EventHandler(this.设置库ToolStripMenuItem_Click);
            // 
            // tsmStencils
            // 
            this.tsmStencils.Name = "tsmStencils";
            this.tsmStencils.Text = "模具(&M)";
            // 
            // rightItem2
            // 
            this.rightItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEnterApprove,
            this.审核页ToolStripMenuItem,
            this.toolStripSeparator17,
            this.审核ToolStripMenuItem,
            this.取消审核与文档保存ToolStripMenuItem,
            this.设置签审标记ToolStripMenuItem,
            this.签审消息ToolStripMenuItem,
            this.toolStripSeparator18,
            this.修改审核ToolStripMenuItem,
            this.清场审核ToolStripMenuItem,
            this.启封审核ToolStripMenuItem,
            this.锁定审核ToolStripMenuItem,
            this.toolStripSeparator19,
            this.tsmEmendLog,
            this.设置编辑颜色ToolStripMenuItem});
            this.rightItem2.Name = "rightItem2";
            this.rightItem2.Text = "审核(&A)";
            // 
            // tsmEnterApprove
            // 
            this.tsmEnterApprove.Name = "tsmEnterApprove";
            this.tsmEnterApprove.Text = "进入审核";
            this.tsmEnterApprove.Click += new System.EventHandler(this.归档与文档保存ToolStripMenuItem_Click);
            // 
            // 审核页ToolStripMenuItem
            // 
            this.审核页ToolStripMenuItem.Name = "审核页ToolStripMenuItem";
            this.审核页ToolStripMenuItem.Text = "审核页";
            this.审核页ToolStripMenuItem.Click += new System.EventHandler(this.审核页ToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Text = "设置签审标识";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 取消审核与文档保存ToolStripMenuItem
            // 
            this.取消审核与文档保存ToolStripMenuItem.Name = "取消审核与文档保存ToolStripMenuItem";
            this.取消审核与文档保存ToolStripMenuItem.Text = "取消签审标识";
            this.取消审核与文档保存ToolStripMenuItem.Click += new System.EventHandler(this.取消审核与文档保存ToolStripMenuItem_Click);
            // 
            // 设置签审标记ToolStripMenuItem
            // 
            this.设置签审标记ToolStripMenuItem.Name = "设置签审标记ToolStripMenuItem";
            this.设置签审标记ToolStripMenuItem.Text = "查找设备...";
            this.设置签审标记ToolStripMenuItem.Click += new System.EventHandler(this.设置签审标记ToolStripMenuItem_Click);
            // 
            // 签审消息ToolStripMenuItem
            // 
            this.签审消息ToolStripMenuItem.Name = "签审消息ToolStripMenuItem";
            this.签审消息ToolStripMenuItem.Text = "签审消息...";
            this.签审消息ToolStripMenuItem.Click += new System.EventHandler(this.签审消息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // 修改审核ToolStripMenuItem
            // 
            this.修改审核ToolStripMenuItem.Name = "修改审核ToolStripMenuItem";
            this.修改审核ToolStripMenuItem.Text = "提交";
            this.修改审核ToolStripMenuItem.Click += new System.EventHandler(this.修改审核ToolStripMenuItem_Click);
            // 
            // 清场审核ToolStripMenuItem
            // 
            this.清场审核ToolStripMenuItem.Name = "清场审核ToolStripMenuItem";
            this.清场审核ToolStripMenuItem.Text = "校对";
            this.清场审核ToolStripMenuItem.Click += new System.EventHandler(this.清场审核ToolStripMenuItem_Click);
            // 
            // 启封审核ToolStripMenuItem
            // 
            this.启封审核ToolStripMenuItem.Name = "启封审核ToolStripMenuItem";
            this.启封审核ToolStripMenuItem.Text = "复核";
            this.启封审核ToolStripMenuItem.Click += new System.EventHandler(this.启封审核ToolStripMenuItem_Click);
            // 
            // 锁定审核ToolStripMenuItem
            // 
            this.锁定审核ToolStripMenuItem.Name = "锁定审核ToolStripMenuItem";
            this.锁定审核ToolStripMenuItem.Text = "发布";
            this.锁定审核ToolStripMenuItem.Click += new System.EventHandler(this.锁定审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // tsmEmendLog
            // 
            this.tsmEmendLog.Name = "tsmEmendLog";
            this.tsmEmendLog.Text = "显示编辑日志";
            this.tsmEmendLog.Click += new System.EventHandler(this.编辑日志ToolStripMenuItem_Click);
            // 
            // 设置编辑颜色ToolStripMenuItem
            // 
            this.设置编辑颜色ToolStripMenuItem.Name = "设置编辑颜色ToolStripMenuItem";
            this.设置编辑颜色ToolStripMenuItem.Text = "设置编辑颜色...";
            this.设置编辑颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置编辑颜色ToolStripMenuItem_Click);
            // 
            // rightItem3
            // 
            this.rightItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.停电ToolStripMenuItem,
            this.toolStripSeparator20,
            this.rightItem4,
            this.rightItem5,
            this.rightItem6,
            this.rightItem7,
            this.rightItem8});
            this.rightItem3.Name = "rightItem3";
            this.rightItem3.Text = "停电与线损(&L)";
            // 
            // 停电ToolStripMenuItem
            // 
            this.停电ToolStripMenuItem.Name = "停电ToolStripMenuItem";
            this.停电ToolStripMenuItem.Text = "停电/送电";
            this.停电ToolStripMenuItem.Click += new System.EventHandler(this.Btn_Switch);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // rightItem4
            // 
            this.rightItem4.Name = "rightItem4";
            this.rightItem4.Text = "线损计算...";
            this.rightItem4.Click += new System.EventHandler(this.LineLossManage_Click);
            // 
            // rightItem5
            // 
            this.rightItem5.Name = "rightItem5";
            this.rightItem5.Text = "同期线损计算...";
            this.rightItem5.Click += new System.EventHandler(this.同期线损计算ToolStripMenuItem_Click);
            // 
            // rightItem6
            // 
            this.rightItem6.Name = "rightItem6";
            this.rightItem6.Text = "线路管理...";
            this.rightItem6.Click += new System.EventHandler(this.LineManage_Click);
            // 
            // rightItem7
            // 
            this.rightItem7.Name = "rightItem7";
            this.rightItem7.Text = "变压器管理...";
            this.rightItem7.Click += new System.EventHandler(this.FormerManage_Click);
            // 
            // rightItem8
            // 
            this.rightItem8.Name = "rightItem8";
            this.rightItem8.Text = "线损历史...";
            this.rightItem8.Click += new System.EventHandler(this.LineLossHistory_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助主题ToolStripMenuItem,
            this.注册ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 帮助主题ToolStripMenuItem
            // 
            this.帮助主题ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.帮助主题ToolStripMenuItem.Name = "帮助主题ToolStripMenuItem";
            this.帮助主题ToolStripMenuItem.Text = "帮助主题(&H)";
            this.帮助主题ToolStripMenuItem.Click += new System.EventHandler(this.PortalAction2_Click);
            // 
            // 注册ToolStripMenuItem
            // 
            this.注册ToolStripMenuItem.Name = "注册ToolStripMenuItem";
            this.注册ToolStripMenuItem.Text = "系统注册...";
            this.注册ToolStripMenuItem.Click += new System.EventHandler(this.btnLineLossAnalysisFever_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于(&A)...";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.PortalAction3_Click);
            // 
            // standardToolStrip
            // 
            this.standardToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.standardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建ToolStripButton,
            this.保存ToolStripButton,
            this.打印ToolStripButton,
            this.toolStripSeparator21,
            this.剪切ToolStripButton,
            this.复制ToolStripButton,
            this.粘贴ToolStripButton,
            this.格式刷ToolStripButton,
            this.撤销ToolStripButton,
            this.重做ToolStripButton,
            this.toolStripSeparator22,
            this.图纸管理ToolStripButton,
            this.变电站ToolStripButton,
            this.toolStripSeparator23,
            this.cmbScale,
            this.退出系统ToolStripButton});
            this.standardToolStrip.Name = "standardToolStrip";
            this.standardToolStrip.Text = "常用";
            // 
            // 新建ToolStripButton
            // 
            this.新建ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.新建ToolStripButton.Name = "新建ToolStripButton";
            this.新建ToolStripButton.Text = "新建";
            this.新建ToolStripButton.Click += new System.EventHandler(this.New_Click);
            // 
            // 保存ToolStripButton
            // 
            this.保存ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存ToolStripButton.Name = "保存ToolStripButton";
            this.保存ToolStripButton.Text = "保存";
            this.保存ToolStripButton.Click += new System.EventHandler(this.SaveImage_Click);
            // 
            // 打印ToolStripButton
            // 
            this.打印ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.打印ToolStripButton.Name = "打印ToolStripButton";
            this.打印ToolStripButton.Text = "打印";
            this.打印ToolStripButton.Click += new System.EventHandler(this.Print_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // 剪切ToolStripButton
            // 
            this.剪切ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.剪切ToolStripButton.Name = "剪切ToolStripButton";
            this.剪切ToolStripButton.Text = "剪切";
            this.剪切ToolStripButton.Click += new System.EventHandler(this.Command1020_Click);
            // 
            // 复制ToolStripButton
            // 
            this.复制ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.复制ToolStripButton.Name = "复制ToolStripButton";
            this.复制ToolStripButton.Text = "复制";
            this.复制ToolStripButton.Click += new System.EventHandler(this.Command1021_Click);
            // 
            // 粘贴ToolStripButton
            // 
            this.粘贴ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.粘贴ToolStripButton.Name = "粘贴ToolStripButton";
            this.粘贴ToolStripButton.Text = "粘贴";
            this.粘贴ToolStripButton.Click += new System.EventHandler(this.Command1022_Click);
            // 
            // 格式刷ToolStripButton
            // 
            this.格式刷ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.格式刷ToolStripButton.Name = "格式刷ToolStripButton";
            this.格式刷ToolStripButton.Text = "格式刷";
            this.格式刷ToolStripButton.Click += new System.EventHandler(this.Command1271_Click);
            // 
            // 撤销ToolStripButton
            // 
            this.撤销ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.撤销ToolStripButton.Name = "撤销ToolStripButton";
            this.撤销ToolStripButton.Text = "撤销";
            this.撤销ToolStripButton.Click += new System.EventHandler(this.Command1017_Click);
            // 
            // 重做ToolStripButton
            // 
            this.重做ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.重做ToolStripButton.Name = "重做ToolStripButton";
            this.重做ToolStripButton.Text = "重做";
            this.重做ToolStripButton.Click += new System.EventHandler(this.Command1018_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // 图纸管理ToolStripButton
            // 
            this.图纸管理ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.图纸管理ToolStripButton.Name = "图纸管理ToolStripButton";
            this.图纸管理ToolStripButton.Text = "图纸管理";
            this.图纸管理ToolStripButton.Click += new System.EventHandler(this.btnImageManage_Click);
            // 
            // 变电站ToolStripButton
            // 
            this.变电站ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.变电站ToolStripButton.Name = "变电站ToolStripButton";
            this.变电站ToolStripButton.Text = "变电站";
            this.变电站ToolStripButton.Click += new System.EventHandler(this.btnSubstation_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // cmbScale
            // 
            this.cmbScale.Items.AddRange(new object[] {
            "400%",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "上次",
            "整页",
            "页宽",
            "其他..."});
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(80, 25);
            this.cmbScale.Text = "整页";
            this.cmbScale.SelectedIndexChanged += new System.EventHandler(this.cmbScale_SelectedIndexChanged);
            this.cmbScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScale_KeyDown);
            // 
            // 退出系统ToolStripButton
            // 
            this.退出系统ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.退出系统ToolStripButton.Name = "退出系统ToolStripButton";
            this.退出系统ToolStripButton.Text = "退出";
            this.退出系统ToolStripButton.Click += new System.EventHandler(this.PortalAction1_Click);
            // 
            // viewToolStrip
            // 
            this.viewToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.viewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRulers,
            this.tsbGrid,
            this.tsbGuides,
            this.tsbConnections,
            this.tsbPageBreaks,
            this.toolStripSeparator24,
            this.tsbShapesWindow,
            this.tsbPanZoomWindow,
            this.tsbCustomPropertiesWindow,
            this.tsbSizePositionWindow});
            this.viewToolStrip.Name = "viewToolStrip";
            this.viewToolStrip.Text = "视图";
            // 
            // tsbRulers
            // 
            this.tsbRulers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRulers.Name = "tsbRulers";
            this.tsbRulers.Text = "标尺";
            this.tsbRulers.Click += new System.EventHandler(this.RulersButton_Click);
            // 
            // tsbGrid
            // 
            this.tsbGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGrid.Name = "tsbGrid";
            this.tsbGrid.Text = "网格";
            this.tsbGrid.Click += new System.EventHandler(this.GridButton_Click);
            // 
            // tsbGuides
            // 
            this.tsbGuides.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGuides.Name = "tsbGuides";
            this.tsbGuides.Text = "参考线";
            this.tsbGuides.Click += new System.EventHandler(this.ViewGuides_Click);
            // 
            // tsbConnections
            // 
            this.tsbConnections.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConnections.Name = "tsbConnections";
            this.tsbConnections.Text = "连接点";
            this.tsbConnections.Click += new System.EventHandler(this.ViewConnections_Click);
            // 
            // tsbPageBreaks
            // 
            this.tsbPageBreaks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPageBreaks.Name = "tsbPageBreaks";
            this.tsbPageBreaks.Text = "分页符";
            this.tsbPageBreaks.Click += new System.EventHandler(this.ViewPageBreaks_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            // 
            // tsbShapesWindow
            // 
            this.tsbShapesWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbShapesWindow.Name = "tsbShapesWindow";
            this.tsbShapesWindow.Text = "形状";
            this.tsbShapesWindow.Click += new System.EventHandler(this.ToggleCommand1669_Click);
            // 
            // tsbPanZoomWindow
            // 
            this.tsbPanZoomWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPanZoomWindow.Name = "tsbPanZoomWindow";
            this.tsbPanZoomWindow.Text = "扫视";
            this.tsbPanZoomWindow.Click += new System.EventHandler(this.ToggleCommand1653_Click);
            // 
            // tsbCustomPropertiesWindow
            // 
            this.tsbCustomPropertiesWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCustomPropertiesWindow.Name = "tsbCustomPropertiesWindow";
            this.tsbCustomPropertiesWindow.Text = "属性";
            this.tsbCustomPropertiesWindow.Click += new System.EventHandler(this.ToggleCommand1658_Click);
            // 
            // tsbSizePositionWindow
            // 
            this.tsbSizePositionWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSizePositionWindow.Name = "tsbSizePositionWindow";
            this.tsbSizePositionWindow.Text = "大小位置";
            this.tsbSizePositionWindow.Click += new System.EventHandler(this.ToggleCommand1670_Click);
            // 
            // textFormatToolStrip
            // 
            this.textFormatToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.textFormatToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCheckButton1,
            this.tsbCheckButton2,
            this.tsbCheckButton3,
            this.tsbCheckButton4,
            this.tsbCheckButton5,
            this.tsbCheckButton6,
            this.toolStripSeparator25,
            this.左对齐ToolStripButton,
            this.居中ToolStripButton,
            this.右对齐ToolStripButton});
            this.textFormatToolStrip.Name = "textFormatToolStrip";
            this.textFormatToolStrip.Text = "文本格式";
            // 
            // tsbCheckButton1
            // 
            this.tsbCheckButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton1.Name = "tsbCheckButton1";
            this.tsbCheckButton1.Text = "B";
            this.tsbCheckButton1.Click += new System.EventHandler(this.Command1131_Click);
            // 
            // tsbCheckButton2
            // 
            this.tsbCheckButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton2.Name = "tsbCheckButton2";
            this.tsbCheckButton2.Text = "I";
            this.tsbCheckButton2.Click += new System.EventHandler(this.Command1132_Click);
            // 
            // tsbCheckButton3
            // 
            this.tsbCheckButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton3.Name = "tsbCheckButton3";
            this.tsbCheckButton3.Text = "U";
            this.tsbCheckButton3.Click += new System.EventHandler(this.Command1136_Click);
            // 
            // tsbCheckButton4
            // 
            this.tsbCheckButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton4.Name = "tsbCheckButton4";
            this.tsbCheckButton4.Text = "S";
            this.tsbCheckButton4.Click += new System.EventHandler(this.Command1741_Click);
            // 
            // tsbCheckButton5
            // 
            this.tsbCheckButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton5.Name = "tsbCheckButton5";
            this.tsbCheckButton5.Text = "上标";
            this.tsbCheckButton5.Click += new System.EventHandler(this.Command1134_Click);
            // 
            // tsbCheckButton6
            // 
            this.tsbCheckButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckButton6.Name = "tsbCheckButton6";
            this.tsbCheckButton6.Text = "下标";
            this.tsbCheckButton6.Click += new System.EventHandler(this.Command1135_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            // 
            // 左对齐ToolStripButton
            // 
            this.左对齐ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.左对齐ToolStripButton.Name = "左对齐ToolStripButton";
            this.左对齐ToolStripButton.Text = "左";
            this.左对齐ToolStripButton.Click += new System.EventHandler(this.Command1407_Click);
            // 
            // 居中ToolStripButton
            // 
            this.居中ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.居中ToolStripButton.Name = "居中ToolStripButton";
            this.居中ToolStripButton.Text = "中";
            this.居中ToolStripButton.Click += new System.EventHandler(this.Command1408_Click);
            // 
            // 右对齐ToolStripButton
            // 
            this.右对齐ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.右对齐ToolStripButton.Name = "右对齐ToolStripButton";
            this.右对齐ToolStripButton.Text = "右";
            this.右对齐ToolStripButton.Click += new System.EventHandler(this.Command1409_Click);
            // 
            // toolsToolStrip
            // 
            this.toolsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMode4,
            this.tsbMode3,
            this.tsbMode1,
            this.tsbMode2});
            this.toolsToolStrip.Name = "toolsToolStrip";
            this.toolsToolStrip.Text = "工具";
            // 
            // tsbMode4
            // 
            this.tsbMode4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMode4.Name = "tsbMode4";
            this.tsbMode4.Text = "区域选择";
            this.tsbMode4.Click += new System.EventHandler(this.Command1907_Click);
            // 
            // tsbMode3
            // 
            this.tsbMode3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMode3.Name = "tsbMode3";
            this.tsbMode3.Text = "套索";
            this.tsbMode3.Click += new System.EventHandler(this.Command1908_Click);
            // 
            // tsbMode1
            // 
            this.tsbMode1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMode1.Name = "tsbMode1";
            this.tsbMode1.Text = "文本";
            this.tsbMode1.Click += new System.EventHandler(this.Command1227_Click);
            // 
            // tsbMode2
            // 
            this.tsbMode2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMode2.Name = "tsbMode2";
            this.tsbMode2.Text = "文本块";
            this.tsbMode2.Click += new System.EventHandler(this.Command1451_Click);
            // 
            // shapeToolStrip
            // 
            this.shapeToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.shapeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.置于顶层ToolStripButton,
            this.置于底层ToolStripButton,
            this.水平翻转ToolStripButton,
            this.垂直翻转ToolStripButton,
            this.向右旋转ToolStripButton});
            this.shapeToolStrip.Name = "shapeToolStrip";
            this.shapeToolStrip.Text = "形状";
            // 
            // 置于顶层ToolStripButton
            // 
            this.置于顶层ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.置于顶层ToolStripButton.Name = "置于顶层ToolStripButton";
            this.置于顶层ToolStripButton.Text = "置顶";
            this.置于顶层ToolStripButton.Click += new System.EventHandler(this.Command1046_Click);
            // 
            // 置于底层ToolStripButton
            // 
            this.置于底层ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.置于底层ToolStripButton.Name = "置于底层ToolStripButton";
            this.置于底层ToolStripButton.Text = "置底";
            this.置于底层ToolStripButton.Click += new System.EventHandler(this.Command1048_Click);
            // 
            // 水平翻转ToolStripButton
            // 
            this.水平翻转ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.水平翻转ToolStripButton.Name = "水平翻转ToolStripButton";
            this.水平翻转ToolStripButton.Text = "水平翻转";
            this.水平翻转ToolStripButton.Click += new System.EventHandler(this.Command1058_Click);
            // 
            // 垂直翻转ToolStripButton
            // 
            this.垂直翻转ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.垂直翻转ToolStripButton.Name = "垂直翻转ToolStripButton";
            this.垂直翻转ToolStripButton.Text = "垂直翻转";
            this.垂直翻转ToolStripButton.Click += new System.EventHandler(this.Command1057_Click);
            // 
            // 向右旋转ToolStripButton
            // 
            this.向右旋转ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.向右旋转ToolStripButton.Name = "向右旋转ToolStripButton";
            this.向右旋转ToolStripButton.Text = "旋转";
            this.向右旋转ToolStripButton.Click += new System.EventHandler(this.Command1494_Click);
            // 
            // powerCutToolStrip
            // 
            this.powerCutToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.powerCutToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPowerCut});
            this.powerCutToolStrip.Name = "powerCutToolStrip";
            this.powerCutToolStrip.Text = "停电与线损";
            // 
            // tsbPowerCut
            // 
            this.tsbPowerCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPowerCut.Name = "tsbPowerCut";
            this.tsbPowerCut.Text = "停电";
            this.tsbPowerCut.Click += new System.EventHandler(this.Btn_Switch);
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolBarPanel
            // 
            this.toolBarPanel.AutoSize = true;
            this.toolBarPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.standardToolStrip,
            this.shapeToolStrip,
            this.powerCutToolStrip,
            this.viewToolStrip,
            this.textFormatToolStrip,
            this.toolsToolStrip});
            this.toolBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarPanel.Name = "toolBarPanel";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip.AutoSize = false;
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.Text = "statusStrip";
            // 
            // shapeActionMenu
            // 
            this.shapeActionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用电用户ToolStripMenuItem,
            this.计划步骤ToolStripMenuItem,
            this.停电分析ToolStripMenuItem,
            this.操作列表ToolStripMenuItem,
            this.图元状态ToolStripMenuItem,
            this.同杆塔ToolStripMenuItem,
            this.toolStripSeparatorShapeAction,
            this.操作日志ToolStripMenuItem});
            this.shapeActionMenu.Name = "shapeActionMenu";
            this.shapeActionMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ShapeActionMenu_Opening);
            // 
            // 用电用户ToolStripMenuItem
            // 
            this.用电用户ToolStripMenuItem.Name = "用电用户ToolStripMenuItem";
            this.用电用户ToolStripMenuItem.Tag = "PowerUser";
            this.用电用户ToolStripMenuItem.Text = "用电用户...";
            this.用电用户ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // 计划步骤ToolStripMenuItem
            // 
            this.计划步骤ToolStripMenuItem.Name = "计划步骤ToolStripMenuItem";
            this.计划步骤ToolStripMenuItem.Tag = "PlanStep";
            this.计划步骤ToolStripMenuItem.Text = "计划步骤";
            this.计划步骤ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // 停电分析ToolStripMenuItem
            // 
            this.停电分析ToolStripMenuItem.Name = "停电分析ToolStripMenuItem";
            this.停电分析ToolStripMenuItem.Tag = "PowerCut";
            this.停电分析ToolStripMenuItem.Text = "停电分析";
            this.停电分析ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // 操作列表ToolStripMenuItem
            // 
            this.操作列表ToolStripMenuItem.Name = "操作列表ToolStripMenuItem";
            this.操作列表ToolStripMenuItem.Tag = "OperationList";
            this.操作列表ToolStripMenuItem.Text = "操作列表";
            this.操作列表ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // 图元状态ToolStripMenuItem
            // 
            this.图元状态ToolStripMenuItem.Name = "图元状态ToolStripMenuItem";
            this.图元状态ToolStripMenuItem.Tag = "ShapeStatus";
            this.图元状态ToolStripMenuItem.Text = "图元状态";
            this.图元状态ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // 同杆塔ToolStripMenuItem
            // 
            this.同杆塔ToolStripMenuItem.Name = "同杆塔ToolStripMenuItem";
            this.同杆塔ToolStripMenuItem.Tag = "SameTower";
            this.同杆塔ToolStripMenuItem.Text = "同杆塔...";
            this.同杆塔ToolStripMenuItem.Click += new System.EventHandler(this.ShapeActionMenuItem_Click);
            // 
            // toolStripSeparatorShapeAction
            // 
            this.toolStripSeparatorShapeAction.Name = "toolStripSeparatorShapeAction";
            // 
            // 操作日志ToolStripMenuItem
            // 
            this.操作日志ToolStripMenuItem.Name = "操作日志ToolStripMenuItem";
            this.操作日志ToolStripMenuItem.Text = "记录操作日志";
            this.操作日志ToolStripMenuItem.Click += new System.EventHandler(this.ShapeOperationLogMenuItem_Click);
            this.visioForm.ctrlDrawing.ContextMenuStrip = this.shapeActionMenu;
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Name = "dockPanel";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.toolBarPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "配电网络图管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.standardToolStrip.ResumeLayout(false);
            this.standardToolStrip.PerformLayout();
            this.viewToolStrip.ResumeLayout(false);
            this.viewToolStrip.PerformLayout();
            this.textFormatToolStrip.ResumeLayout(false);
            this.textFormatToolStrip.PerformLayout();
            this.toolsToolStrip.ResumeLayout(false);
            this.toolsToolStrip.PerformLayout();
            this.shapeToolStrip.ResumeLayout(false);
            this.shapeToolStrip.PerformLayout();
            this.powerCutToolStrip.ResumeLayout(false);
            this.powerCutToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.shapeActionMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.FlowLayoutPanel toolBarPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmNew;
        private System.Windows.Forms.ToolStripMenuItem 默认模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightItem1;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 导出图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出固定格式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出图纸副本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 页面设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重做ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem selectionItem1;
        private System.Windows.Forms.ToolStripMenuItem selectionItem2;
        private System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectionItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查找ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 替换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem selectionItem4;
        private System.Windows.Forms.ToolStripMenuItem 视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmRulers;
        private System.Windows.Forms.ToolStripMenuItem tsmGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmGuides;
        private System.Windows.Forms.ToolStripMenuItem tsmConnections;
        private System.Windows.Forms.ToolStripMenuItem tsmPageBreaks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 显示比例ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom400;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom200;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom150;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom100;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom75;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom50;
        private System.Windows.Forms.ToolStripMenuItem tsmZoomLast;
        private System.Windows.Forms.ToolStripMenuItem tsmZoomWholePage;
        private System.Windows.Forms.ToolStripMenuItem tsmZoomPageWidth;
        private System.Windows.Forms.ToolStripMenuItem 其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsmShapesWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmPanZoomWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomPropertiesWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmSizePositionWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem 工具栏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmStandardToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmViewToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmTextFormatToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmToolsToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmShapeToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmPowerCutToolbar;
        private System.Windows.Forms.ToolStripMenuItem 图纸管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 变电站ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 格式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckItem6;
        private System.Windows.Forms.ToolStripMenuItem 小型大写字母ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectionItem5;
        private System.Windows.Forms.ToolStripMenuItem selectionItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem selectionItem7;
        private System.Windows.Forms.ToolStripMenuItem selectionItem8;
        private System.Windows.Forms.ToolStripMenuItem selectionItem9;
        private System.Windows.Forms.ToolStripMenuItem selectionItem10;
        private System.Windows.Forms.ToolStripMenuItem selectionItem11;
        private System.Windows.Forms.ToolStripMenuItem selectionItem12;
        private System.Windows.Forms.ToolStripMenuItem 减少段落间距ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加段落间距ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 项目符号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 减少缩进ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加缩进ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem selectionItem13;
        private System.Windows.Forms.ToolStripMenuItem selectionItem14;
        private System.Windows.Forms.ToolStripMenuItem selectionItem15;
        private System.Windows.Forms.ToolStripMenuItem selectionItem16;
        private System.Windows.Forms.ToolStripMenuItem 形状ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 对齐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem1;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem2;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem3;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem4;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem5;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem6;
        private System.Windows.Forms.ToolStripMenuItem multiSelectionItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem selectionItem17;
        private System.Windows.Forms.ToolStripMenuItem selectionItem18;
        private System.Windows.Forms.ToolStripMenuItem selectionItem19;
        private System.Windows.Forms.ToolStripMenuItem selectionItem20;
        private System.Windows.Forms.ToolStripMenuItem selectionItem21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem selectionItem22;
        private System.Windows.Forms.ToolStripMenuItem selectionItem23;
        private System.Windows.Forms.ToolStripMenuItem selectionItem24;
        private System.Windows.Forms.ToolStripMenuItem 下移一层ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMode1;
        private System.Windows.Forms.ToolStripMenuItem tsmMode2;
        private System.Windows.Forms.ToolStripMenuItem tsmMode3;
        private System.Windows.Forms.ToolStripMenuItem tsmMode4;
        private System.Windows.Forms.ToolStripMenuItem 扩展选择ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 黑线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 黑框ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 选择类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightItem11;
        private System.Windows.Forms.ToolStripMenuItem rightItem12;
        private System.Windows.Forms.ToolStripMenuItem rightItem13;
        private System.Windows.Forms.ToolStripMenuItem rightItem9;
        private System.Windows.Forms.ToolStripMenuItem rightItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 设计资源ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editItem1;
        private System.Windows.Forms.ToolStripMenuItem editItem2;
        private System.Windows.Forms.ToolStripMenuItem editItem3;
        private System.Windows.Forms.ToolStripMenuItem editItem4;
        private System.Windows.Forms.ToolStripMenuItem editItem5;
        private System.Windows.Forms.ToolStripMenuItem 复位工具栏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem rightItem14;
        private System.Windows.Forms.ToolStripMenuItem tsmStencils;
        private System.Windows.Forms.ToolStripMenuItem rightItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmEnterApprove;
        private System.Windows.Forms.ToolStripMenuItem 审核页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消审核与文档保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置签审标记ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 签审消息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem 修改审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清场审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 启封审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 锁定审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem tsmEmendLog;
        private System.Windows.Forms.ToolStripMenuItem 设置编辑颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightItem3;
        private System.Windows.Forms.ToolStripMenuItem 停电ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem rightItem4;
        private System.Windows.Forms.ToolStripMenuItem rightItem5;
        private System.Windows.Forms.ToolStripMenuItem rightItem6;
        private System.Windows.Forms.ToolStripMenuItem rightItem7;
        private System.Windows.Forms.ToolStripMenuItem rightItem8;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助主题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 注册ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip standardToolStrip;
        private System.Windows.Forms.ToolStripButton 新建ToolStripButton;
        private System.Windows.Forms.ToolStripButton 保存ToolStripButton;
        private System.Windows.Forms.ToolStripButton 打印ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton 剪切ToolStripButton;
        private System.Windows.Forms.ToolStripButton 复制ToolStripButton;
        private System.Windows.Forms.ToolStripButton 粘贴ToolStripButton;
        private System.Windows.Forms.ToolStripButton 格式刷ToolStripButton;
        private System.Windows.Forms.ToolStripButton 撤销ToolStripButton;
        private System.Windows.Forms.ToolStripButton 重做ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton 图纸管理ToolStripButton;
        private System.Windows.Forms.ToolStripButton 变电站ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripComboBox cmbScale;
        private System.Windows.Forms.ToolStripButton 退出系统ToolStripButton;
        private System.Windows.Forms.ToolStrip viewToolStrip;
        private System.Windows.Forms.ToolStripButton tsbRulers;
        private System.Windows.Forms.ToolStripButton tsbGrid;
        private System.Windows.Forms.ToolStripButton tsbGuides;
        private System.Windows.Forms.ToolStripButton tsbConnections;
        private System.Windows.Forms.ToolStripButton tsbPageBreaks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton tsbShapesWindow;
        private System.Windows.Forms.ToolStripButton tsbPanZoomWindow;
        private System.Windows.Forms.ToolStripButton tsbCustomPropertiesWindow;
        private System.Windows.Forms.ToolStripButton tsbSizePositionWindow;
        private System.Windows.Forms.ToolStrip textFormatToolStrip;
        private System.Windows.Forms.ToolStripButton tsbCheckButton1;
        private System.Windows.Forms.ToolStripButton tsbCheckButton2;
        private System.Windows.Forms.ToolStripButton tsbCheckButton3;
        private System.Windows.Forms.ToolStripButton tsbCheckButton4;
        private System.Windows.Forms.ToolStripButton tsbCheckButton5;
        private System.Windows.Forms.ToolStripButton tsbCheckButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton 左对齐ToolStripButton;
        private System.Windows.Forms.ToolStripButton 居中ToolStripButton;
        private System.Windows.Forms.ToolStripButton 右对齐ToolStripButton;
        private System.Windows.Forms.ToolStrip toolsToolStrip;
        private System.Windows.Forms.ToolStripButton tsbMode4;
        private System.Windows.Forms.ToolStripButton tsbMode3;
        private System.Windows.Forms.ToolStripButton tsbMode1;
        private System.Windows.Forms.ToolStripButton tsbMode2;
        private System.Windows.Forms.ToolStrip shapeToolStrip;
        private System.Windows.Forms.ToolStripButton 置于顶层ToolStripButton;
        private System.Windows.Forms.ToolStripButton 置于底层ToolStripButton;
        private System.Windows.Forms.ToolStripButton 水平翻转ToolStripButton;
        private System.Windows.Forms.ToolStripButton 垂直翻转ToolStripButton;
        private System.Windows.Forms.ToolStripButton 向右旋转ToolStripButton;
        private System.Windows.Forms.ToolStrip powerCutToolStrip;
        private System.Windows.Forms.ToolStripButton tsbPowerCut;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ContextMenuStrip shapeActionMenu;
        private System.Windows.Forms.ToolStripMenuItem 用电用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 计划步骤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停电分析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图元状态ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 同杆塔ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorShapeAction;
        private System.Windows.Forms.ToolStripMenuItem 操作日志ToolStripMenuItem;

        private List<string> assetNames;
        private VisioForm visioForm;
        private FrmImageManage frmImageManage;
        internal FrmSubstation frmSubstation;
        private VisioImageBLL visioImageBLL;
        private StencilBLL stencilBLL;
        private SubstationBLL substationBLL;
        private AssetsConfigBLL assetsConfigBLL;
        private ApproveBLL approveBLL;
        private PowerCutBLL powerCutBLL;
        private LineLossBLL lineLossBLL;
        private PowerUserBLL powerUserBLL;
        private DropdownListBLL dropdownListBLL;
        private EmendLogBLL emendLogBLL;
        private MELNEMEX.Framework.Commons.AppConfig appConfig;
        private string unusedText;
        private string modeName;
        private VisioManager visioManager = new VisioManager();

        /// <summary>
        /// 打印设置(页面设置和打印窗体共用)
        /// </summary>
        public PrintDocument PrintDocument;
    }
}
