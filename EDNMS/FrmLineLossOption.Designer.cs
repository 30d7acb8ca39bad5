namespace MELNEMEX.EDNMS.UI
{
    partial class FrmLineLossOption
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePJDL = new System.Windows.Forms.TabPage();
            this.lblUav = new System.Windows.Forms.Label();
            this.txtAverageVoltage = new System.Windows.Forms.NumEdit();
            this.lblAp = new System.Windows.Forms.Label();
            this.txtDailyElectDegree = new System.Windows.Forms.NumEdit();
            this.lblAr = new System.Windows.Forms.Label();
            this.txtDailyNoElectDegree = new System.Windows.Forms.NumEdit();
            this.btnCalc = new System.Windows.Forms.Button();
            this.lblIav = new System.Windows.Forms.Label();
            this.txtAverageCurrent = new System.Windows.Forms.NumEdit();
            this.lblImax = new System.Windows.Forms.Label();
            this.txtMaxCurrent = new System.Windows.Forms.NumEdit();
            this.lblImin = new System.Windows.Forms.Label();
            this.txtMinCurrent = new System.Windows.Forms.NumEdit();
            this.tabPageJFG = new System.Windows.Forms.TabPage();
            this.lblJfgUav = new System.Windows.Forms.Label();
            this.txtJfgAverageVoltage = new System.Windows.Forms.NumEdit();
            this.lblJfgAp = new System.Windows.Forms.Label();
            this.txtJfgDailyElectDegree = new System.Windows.Forms.NumEdit();
            this.lblJfgAr = new System.Windows.Forms.Label();
            this.txtJfgDailyNoElectDegree = new System.Windows.Forms.NumEdit();
            this.lvElectDegree = new System.Windows.Forms.ListView();
            this.colHour = new System.Windows.Forms.ColumnHeader();
            this.colElectDegree = new System.Windows.Forms.ColumnHeader();
            this.colNoElectDegree = new System.Windows.Forms.ColumnHeader();
            this.btnEditBusyElectDegree = new System.Windows.Forms.Button();
            this.tabPageTransformer = new System.Windows.Forms.TabPage();
            this.lvTransformer = new System.Windows.Forms.ListView();
            this.colTransformerModel = new System.Windows.Forms.ColumnHeader();
            this.colTieLoss = new System.Windows.Forms.ColumnHeader();
            this.colTongLoss = new System.Windows.Forms.ColumnHeader();
            this.btnEditMeticTransformModel = new System.Windows.Forms.Button();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.lvLine = new System.Windows.Forms.ListView();
            this.colLineModel = new System.Windows.Forms.ColumnHeader();
            this.colResistance = new System.Windows.Forms.ColumnHeader();
            this.btnEditWireModel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.lblHistoryVisio = new System.Windows.Forms.Label();
            this.lblVisioName = new System.Windows.Forms.Label();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.colAddTime = new System.Windows.Forms.ColumnHeader();
            this.colLineLoss = new System.Windows.Forms.ColumnHeader();
            this.colLossRate = new System.Windows.Forms.ColumnHeader();
            this.colCalculateType = new System.Windows.Forms.ColumnHeader();
            this.colOperator = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.progressExport = new System.Windows.Forms.ProgressBar();
            this.btnUpdateData = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPagePJDL.SuspendLayout();
            this.tabPageJFG.SuspendLayout();
            this.tabPageTransformer.SuspendLayout();
            this.tabPageLine.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageTransformer);
            this.tabControl.Controls.Add(this.tabPageLine);
            this.tabControl.Controls.Add(this.tabPagePJDL);
            this.tabControl.Controls.Add(this.tabPageJFG);
            this.tabControl.Controls.Add(this.tabPageHistory);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(584, 400);
            this.tabControl.TabIndex = 0;
            // 
            // tabPagePJDL
            // 
            this.tabPagePJDL.Controls.Add(this.lblUav);
            this.tabPagePJDL.Controls.Add(this.txtAverageVoltage);
            this.tabPagePJDL.Controls.Add(this.lblAp);
            this.tabPagePJDL.Controls.Add(this.txtDailyElectDegree);
            this.tabPagePJDL.Controls.Add(this.lblAr);
            this.tabPagePJDL.Controls.Add(this.txtDailyNoElectDegree);
            this.tabPagePJDL.Controls.Add(this.btnCalc);
            this.tabPagePJDL.Controls.Add(this.lblIav);
            this.tabPagePJDL.Controls.Add(this.txtAverageCurrent);
            this.tabPagePJDL.Controls.Add(this.lblImax);
            this.tabPagePJDL.Controls.Add(this.txtMaxCurrent);
            this.tabPagePJDL.Controls.Add(this.lblImin);
            this.tabPagePJDL.Controls.Add(this.txtMinCurrent);
            this.tabPagePJDL.Location = new System.Drawing.Point(4, 22);
            this.tabPagePJDL.Name = "tabPagePJDL";
            this.tabPagePJDL.Size = new System.Drawing.Size(576, 374);
            this.tabPagePJDL.TabIndex = 2;
            this.tabPagePJDL.Text = "平均电流法参数";
            // 
            // lblUav
            // 
            this.lblUav.AutoSize = true;
            this.lblUav.Location = new System.Drawing.Point(20, 24);
            this.lblUav.Name = "lblUav";
            this.lblUav.Text = "平均电压Uav(kV):";
            // 
            // txtAverageVoltage
            // 
            this.txtAverageVoltage.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtAverageVoltage.Location = new System.Drawing.Point(170, 20);
            this.txtAverageVoltage.Name = "txtAverageVoltage";
            this.txtAverageVoltage.Size = new System.Drawing.Size(150, 21);
            this.txtAverageVoltage.TabIndex = 0;
            // 
            // lblAp
            // 
            this.lblAp.AutoSize = true;
            this.lblAp.Location = new System.Drawing.Point(20, 56);
            this.lblAp.Name = "lblAp";
            this.lblAp.Text = "日有功电量Ap(kWh):";
            // 
            // txtDailyElectDegree
            // 
            this.txtDailyElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtDailyElectDegree.Location = new System.Drawing.Point(170, 52);
            this.txtDailyElectDegree.Name = "txtDailyElectDegree";
            this.txtDailyElectDegree.Size = new System.Drawing.Size(150, 21);
            this.txtDailyElectDegree.TabIndex = 1;
            // 
            // lblAr
            // 
            this.lblAr.AutoSize = true;
            this.lblAr.Location = new System.Drawing.Point(20, 88);
            this.lblAr.Name = "lblAr";
            this.lblAr.Text = "日无功电量Ar(kvarh):";
            // 
            // txtDailyNoElectDegree
            // 
            this.txtDailyNoElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtDailyNoElectDegree.Location = new System.Drawing.Point(170, 84);
            this.txtDailyNoElectDegree.Name = "txtDailyNoElectDegree";
            this.txtDailyNoElectDegree.Size = new System.Drawing.Size(150, 21);
            this.txtDailyNoElectDegree.TabIndex = 2;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(340, 83);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(100, 23);
            this.btnCalc.TabIndex = 3;
            this.btnCalc.Text = "计算平均电流";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // lblIav
            // 
            this.lblIav.AutoSize = true;
            this.lblIav.Location = new System.Drawing.Point(20, 120);
            this.lblIav.Name = "lblIav";
            this.lblIav.Text = "平均电流Iav(A):";
            // 
            // txtAverageCurrent
            // 
            this.txtAverageCurrent.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtAverageCurrent.Location = new System.Drawing.Point(170, 116);
            this.txtAverageCurrent.Name = "txtAverageCurrent";
            this.txtAverageCurrent.Size = new System.Drawing.Size(150, 21);
            this.txtAverageCurrent.TabIndex = 4;
            // 
            // lblImax
            // 
            this.lblImax.AutoSize = true;
            this.lblImax.Location = new System.Drawing.Point(20, 152);
            this.lblImax.Name = "lblImax";
            this.lblImax.Text = "最大负荷电流Imax(A):";
            // 
            // txtMaxCurrent
            // 
            this.txtMaxCurrent.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtMaxCurrent.Location = new System.Drawing.Point(170, 148);
            this.txtMaxCurrent.Name = "txtMaxCurrent";
            this.txtMaxCurrent.Size = new System.Drawing.Size(150, 21);
            this.txtMaxCurrent.TabIndex = 5;
            // 
            // lblImin
            // 
            this.lblImin.AutoSize = true;
            this.lblImin.Location = new System.Drawing.Point(20, 184);
            this.lblImin.Name = "lblImin";
            this.lblImin.Text = "最小负荷电流Imin(A):";
            // 
            // txtMinCurrent
            // 
            this.txtMinCurrent.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtMinCurrent.Location = new System.Drawing.Point(170, 180);
            this.txtMinCurrent.Name = "txtMinCurrent";
            this.txtMinCurrent.Size = new System.Drawing.Size(150, 21);
            this.txtMinCurrent.TabIndex = 6;
            // 
            // tabPageJFG
            // 
            this.tabPageJFG.Controls.Add(this.lblJfgUav);
            this.tabPageJFG.Controls.Add(this.txtJfgAverageVoltage);
            this.tabPageJFG.Controls.Add(this.lblJfgAp);
            this.tabPageJFG.Controls.Add(this.txtJfgDailyElectDegree);
            this.tabPageJFG.Controls.Add(this.lblJfgAr);
            this.tabPageJFG.Controls.Add(this.txtJfgDailyNoElectDegree);
            this.tabPageJFG.Controls.Add(this.lvElectDegree);
            this.tabPageJFG.Controls.Add(this.btnEditBusyElectDegree);
            this.tabPageJFG.Location = new System.Drawing.Point(4, 22);
            this.tabPageJFG.Name = "tabPageJFG";
            this.tabPageJFG.Size = new System.Drawing.Size(576, 374);
            this.tabPageJFG.TabIndex = 3;
            this.tabPageJFG.Text = "均方根电流法参数";
            // 
            // lblJfgUav
            // 
            this.lblJfgUav.AutoSize = true;
            this.lblJfgUav.Location = new System.Drawing.Point(20, 16);
            this.lblJfgUav.Name = "lblJfgUav";
            this.lblJfgUav.Text = "平均电压Uav(kV):";
            // 
            // txtJfgAverageVoltage
            // 
            this.txtJfgAverageVoltage.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtJfgAverageVoltage.Location = new System.Drawing.Point(170, 12);
            this.txtJfgAverageVoltage.Name = "txtJfgAverageVoltage";
            this.txtJfgAverageVoltage.Size = new System.Drawing.Size(150, 21);
            this.txtJfgAverageVoltage.TabIndex = 0;
            // 
            // lblJfgAp
            // 
            this.lblJfgAp.AutoSize = true;
            this.lblJfgAp.Location = new System.Drawing.Point(20, 44);
            this.lblJfgAp.Name = "lblJfgAp";
            this.lblJfgAp.Text = "日有功电量Ap(kWh):";
            // 
            // txtJfgDailyElectDegree
            // 
            this.txtJfgDailyElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtJfgDailyElectDegree.Location = new System.Drawing.Point(170, 40);
            this.txtJfgDailyElectDegree.Name = "txtJfgDailyElectDegree";
            this.txtJfgDailyElectDegree.Size = new System.Drawing.Size(150, 21);
            this.txtJfgDailyElectDegree.TabIndex = 1;
            // 
            // lblJfgAr
            // 
            this.lblJfgAr.AutoSize = true;
            this.lblJfgAr.Location = new System.Drawing.Point(20, 72);
            this.lblJfgAr.Name = "lblJfgAr";
            this.lblJfgAr.Text = "日无功电量Ar(kvarh):";
            // 
            // txtJfgDailyNoElectDegree
            // 
            this.txtJfgDailyNoElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtJfgDailyNoElectDegree.Location = new System.Drawing.Point(170, 68);
            this.txtJfgDailyNoElectDegree.Name = "txtJfgDailyNoElectDegree";
            this.txtJfgDailyNoElectDegree.Size = new System.Drawing.Size(150, 21);
            this.txtJfgDailyNoElectDegree.TabIndex = 2;
            // 
            // lvElectDegree
            // 
            this.lvElectDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvElectDegree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHour,
            this.colElectDegree,
            this.colNoElectDegree});
            this.lvElectDegree.FullRowSelect = true;
            this.lvElectDegree.GridLines = true;
            this.lvElectDegree.HideSelection = false;
            this.lvElectDegree.Location = new System.Drawing.Point(20, 100);
            this.lvElectDegree.MultiSelect = false;
            this.lvElectDegree.Name = "lvElectDegree";
            this.lvElectDegree.Size = new System.Drawing.Size(440, 264);
            this.lvElectDegree.TabIndex = 3;
            this.lvElectDegree.UseCompatibleStateImageBehavior = false;
            this.lvElectDegree.View = System.Windows.Forms.View.Details;
            this.lvElectDegree.DoubleClick += new System.EventHandler(this.lvElectDegree_DoubleClick);
            // 
            // colHour
            // 
            this.colHour.Text = "时段(h)";
            this.colHour.Width = 70;
            // 
            // colElectDegree
            // 
            this.colElectDegree.Text = "有功电量(kWh)";
            this.colElectDegree.Width = 150;
            // 
            // colNoElectDegree
            // 
            this.colNoElectDegree.Text = "无功电量(kvarh)";
            this.colNoElectDegree.Width = 150;
            // 
            // btnEditBusyElectDegree
            // 
            this.btnEditBusyElectDegree.Location = new System.Drawing.Point(470, 100);
            this.btnEditBusyElectDegree.Name = "btnEditBusyElectDegree";
            this.btnEditBusyElectDegree.Size = new System.Drawing.Size(96, 23);
            this.btnEditBusyElectDegree.TabIndex = 4;
            this.btnEditBusyElectDegree.Text = "修改电量";
            this.btnEditBusyElectDegree.UseVisualStyleBackColor = true;
            this.btnEditBusyElectDegree.Click += new System.EventHandler(this.btnEditBusyElectDegree_Click);
            // 
            // tabPageTransformer
            // 
            this.tabPageTransformer.Controls.Add(this.lvTransformer);
            this.tabPageTransformer.Controls.Add(this.btnEditMeticTransformModel);
            this.tabPageTransformer.Location = new System.Drawing.Point(4, 22);
            this.tabPageTransformer.Name = "tabPageTransformer";
            this.tabPageTransformer.Size = new System.Drawing.Size(576, 374);
            this.tabPageTransformer.TabIndex = 0;
            this.tabPageTransformer.Text = "变压器";
            // 
            // lvTransformer
            // 
            this.lvTransformer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvTransformer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTransformerModel,
            this.colTieLoss,
            this.colTongLoss});
            this.lvTransformer.FullRowSelect = true;
            this.lvTransformer.GridLines = true;
            this.lvTransformer.HideSelection = false;
            this.lvTransformer.Location = new System.Drawing.Point(8, 8);
            this.lvTransformer.MultiSelect = false;
            this.lvTransformer.Name = "lvTransformer";
            this.lvTransformer.Size = new System.Drawing.Size(452, 356);
            this.lvTransformer.TabIndex = 0;
            this.lvTransformer.UseCompatibleStateImageBehavior = false;
            this.lvTransformer.View = System.Windows.Forms.View.Details;
            this.lvTransformer.DoubleClick += new System.EventHandler(this.lvTransformer_DoubleClick);
            // 
            // colTransformerModel
            // 
            this.colTransformerModel.Text = "变压器型号";
            this.colTransformerModel.Width = 180;
            // 
            // colTieLoss
            // 
            this.colTieLoss.Text = "铁损(kW)";
            this.colTieLoss.Width = 120;
            // 
            // colTongLoss
            // 
            this.colTongLoss.Text = "铜损(kW)";
            this.colTongLoss.Width = 120;
            // 
            // btnEditMeticTransformModel
            // 
            this.btnEditMeticTransformModel.Location = new System.Drawing.Point(470, 8);
            this.btnEditMeticTransformModel.Name = "btnEditMeticTransformModel";
            this.btnEditMeticTransformModel.Size = new System.Drawing.Size(96, 23);
            this.btnEditMeticTransformModel.TabIndex = 1;
            this.btnEditMeticTransformModel.Text = "修改变压器";
            this.btnEditMeticTransformModel.UseVisualStyleBackColor = true;
            this.btnEditMeticTransformModel.Click += new System.EventHandler(this.btnEditMeticTransformModel_Click);
            // 
            // tabPageLine
            // 
            this.tabPageLine.Controls.Add(this.lvLine);
            this.tabPageLine.Controls.Add(this.btnEditWireModel);
            this.tabPageLine.Controls.Add(this.btnSet);
            this.tabPageLine.Location = new System.Drawing.Point(4, 22);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.Size = new System.Drawing.Size(576, 374);
            this.tabPageLine.TabIndex = 1;
            this.tabPageLine.Text = "导线";
            // 
            // lvLine
            // 
            this.lvLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvLine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLineModel,
            this.colResistance});
            this.lvLine.FullRowSelect = true;
            this.lvLine.GridLines = true;
            this.lvLine.HideSelection = false;
            this.lvLine.Location = new System.Drawing.Point(8, 8);
            this.lvLine.MultiSelect = false;
            this.lvLine.Name = "lvLine";
            this.lvLine.Size = new System.Drawing.Size(452, 356);
            this.lvLine.TabIndex = 0;
            this.lvLine.UseCompatibleStateImageBehavior = false;
            this.lvLine.View = System.Windows.Forms.View.Details;
            this.lvLine.DoubleClick += new System.EventHandler(this.lvLine_DoubleClick);
            // 
            // colLineModel
            // 
            this.colLineModel.Text = "导线型号";
            this.colLineModel.Width = 180;
            // 
            // colResistance
            // 
            this.colResistance.Text = "电阻(Ω/km)";
            this.colResistance.Width = 120;
            // 
            // btnEditWireModel
            // 
            this.btnEditWireModel.Location = new System.Drawing.Point(470, 8);
            this.btnEditWireModel.Name = "btnEditWireModel";
            this.btnEditWireModel.Size = new System.Drawing.Size(96, 23);
            this.btnEditWireModel.TabIndex = 1;
            this.btnEditWireModel.Text = "修改导线";
            this.btnEditWireModel.UseVisualStyleBackColor = true;
            this.btnEditWireModel.Click += new System.EventHandler(this.btnEditWireModel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(470, 40);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(96, 23);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "刷新";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.lblHistoryVisio);
            this.tabPageHistory.Controls.Add(this.lblVisioName);
            this.tabPageHistory.Controls.Add(this.lvHistory);
            this.tabPageHistory.Controls.Add(this.btnRefresh);
            this.tabPageHistory.Controls.Add(this.btnDelete);
            this.tabPageHistory.Controls.Add(this.btnExport);
            this.tabPageHistory.Controls.Add(this.btnHistory);
            this.tabPageHistory.Controls.Add(this.progressExport);
            this.tabPageHistory.Location = new System.Drawing.Point(4, 22);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Size = new System.Drawing.Size(576, 374);
            this.tabPageHistory.TabIndex = 4;
            this.tabPageHistory.Text = "线损历史";
            // 
            // lblHistoryVisio
            // 
            this.lblHistoryVisio.AutoSize = true;
            this.lblHistoryVisio.Location = new System.Drawing.Point(8, 12);
            this.lblHistoryVisio.Name = "lblHistoryVisio";
            this.lblHistoryVisio.Text = "图纸:";
            // 
            // lblVisioName
            // 
            this.lblVisioName.AutoSize = true;
            this.lblVisioName.Location = new System.Drawing.Point(56, 12);
            this.lblVisioName.Name = "lblVisioName";
            // 
            // lvHistory
            // 
            this.lvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddTime,
            this.colLineLoss,
            this.colLossRate,
            this.colCalculateType,
            this.colOperator});
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.GridLines = true;
            this.lvHistory.HideSelection = false;
            this.lvHistory.Location = new System.Drawing.Point(8, 36);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(452, 328);
            this.lvHistory.TabIndex = 0;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            // 
            // colAddTime
            // 
            this.colAddTime.Text = "计算时间";
            this.colAddTime.Width = 130;
            // 
            // colLineLoss
            // 
            this.colLineLoss.Text = "线损(kWh)";
            this.colLineLoss.Width = 80;
            // 
            // colLossRate
            // 
            this.colLossRate.Text = "线损率(%)";
            this.colLossRate.Width = 70;
            // 
            // colCalculateType
            // 
            this.colCalculateType.Text = "计算方法";
            this.colCalculateType.Width = 90;
            // 
            // colOperator
            // 
            this.colOperator.Text = "操作员";
            this.colOperator.Width = 70;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(470, 36);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(96, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(470, 68);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(470, 100);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(96, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出到Excel";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(470, 132);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(96, 23);
            this.btnHistory.TabIndex = 4;
            this.btnHistory.Text = "全部历史";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // progressExport
            // 
            this.progressExport.Location = new System.Drawing.Point(470, 168);
            this.progressExport.Name = "progressExport";
            this.progressExport.Size = new System.Drawing.Size(96, 16);
            this.progressExport.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressExport.TabIndex = 5;
            this.progressExport.Visible = false;
            // 
            // btnUpdateData
            // 
            this.btnUpdateData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateData.Location = new System.Drawing.Point(12, 420);
            this.btnUpdateData.Name = "btnUpdateData";
            this.btnUpdateData.Size = new System.Drawing.Size(90, 25);
            this.btnUpdateData.TabIndex = 1;
            this.btnUpdateData.Text = "更新数据";
            this.btnUpdateData.UseVisualStyleBackColor = true;
            this.btnUpdateData.Click += new System.EventHandler(this.btnUpdateData_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalculate.Location = new System.Drawing.Point(402, 420);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(90, 25);
            this.btnCalculate.TabIndex = 2;
            this.btnCalculate.Text = "计算线损";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(502, 420);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 25);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmLineLossOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 456);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnUpdateData);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnExit);
            this.MinimumSize = new System.Drawing.Size(616, 494);
            this.Name = "FrmLineLossOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "线损参数配置";
            this.Load += new System.EventHandler(this.FrmLineLossOption_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPagePJDL.ResumeLayout(false);
            this.tabPagePJDL.PerformLayout();
            this.tabPageJFG.ResumeLayout(false);
            this.tabPageJFG.PerformLayout();
            this.tabPageTransformer.ResumeLayout(false);
            this.tabPageLine.ResumeLayout(false);
            this.tabPageHistory.ResumeLayout(false);
            this.tabPageHistory.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePJDL;
        private System.Windows.Forms.Label lblUav;
        private System.Windows.Forms.NumEdit txtAverageVoltage;
        private System.Windows.Forms.Label lblAp;
        private System.Windows.Forms.NumEdit txtDailyElectDegree;
        private System.Windows.Forms.Label lblAr;
        private System.Windows.Forms.NumEdit txtDailyNoElectDegree;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Label lblIav;
        private System.Windows.Forms.NumEdit txtAverageCurrent;
        private System.Windows.Forms.Label lblImax;
        private System.Windows.Forms.NumEdit txtMaxCurrent;
        private System.Windows.Forms.Label lblImin;
        private System.Windows.Forms.NumEdit txtMinCurrent;
        private System.Windows.Forms.TabPage tabPageJFG;
        private System.Windows.Forms.Label lblJfgUav;
        private System.Windows.Forms.NumEdit txtJfgAverageVoltage;
        private System.Windows.Forms.Label lblJfgAp;
        private System.Windows.Forms.NumEdit txtJfgDailyElectDegree;
        private System.Windows.Forms.Label lblJfgAr;
        private System.Windows.Forms.NumEdit txtJfgDailyNoElectDegree;
        private System.Windows.Forms.ListView lvElectDegree;
        private System.Windows.Forms.ColumnHeader colHour;
        private System.Windows.Forms.ColumnHeader colElectDegree;
        private System.Windows.Forms.ColumnHeader colNoElectDegree;
        private System.Windows.Forms.Button btnEditBusyElectDegree;
        private System.Windows.Forms.TabPage tabPageTransformer;
        private System.Windows.Forms.ListView lvTransformer;
        private System.Windows.Forms.ColumnHeader colTransformerModel;
        private System.Windows.Forms.ColumnHeader colTieLoss;
        private System.Windows.Forms.ColumnHeader colTongLoss;
        private System.Windows.Forms.Button btnEditMeticTransformModel;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.ListView lvLine;
        private System.Windows.Forms.ColumnHeader colLineModel;
        private System.Windows.Forms.ColumnHeader colResistance;
        private System.Windows.Forms.Button btnEditWireModel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.Label lblHistoryVisio;
        private System.Windows.Forms.Label lblVisioName;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader colAddTime;
        private System.Windows.Forms.ColumnHeader colLineLoss;
        private System.Windows.Forms.ColumnHeader colLossRate;
        private System.Windows.Forms.ColumnHeader colCalculateType;
        private System.Windows.Forms.ColumnHeader colOperator;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.ProgressBar progressExport;
        private System.Windows.Forms.Button btnUpdateData;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnExit;
    }
}
