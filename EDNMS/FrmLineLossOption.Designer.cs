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
            this.ofH4knMZSx = new System.Windows.Forms.TabControl();
            this.z8x4Lg6bRN = new System.Windows.Forms.TabPage();
            this.lblUav = new System.Windows.Forms.Label();
            this.H0m4g7cEHv = new System.Windows.Forms.NumEdit();
            this.lblAp = new System.Windows.Forms.Label();
            this.mny4KXNWeV = new System.Windows.Forms.NumEdit();
            this.lblAr = new System.Windows.Forms.Label();
            this.Vea4ncLSFE = new System.Windows.Forms.NumEdit();
            this.btnCalc = new System.Windows.Forms.Button();
            this.lblIav = new System.Windows.Forms.Label();
            this.QQ94FvkbBZ = new System.Windows.Forms.NumEdit();
            this.lblImax = new System.Windows.Forms.Label();
            this.qWn4miKaUl = new System.Windows.Forms.NumEdit();
            this.lblImin = new System.Windows.Forms.Label();
            this.Iel4volffA = new System.Windows.Forms.NumEdit();
            this.Llg47IPuXB = new System.Windows.Forms.TabPage();
            this.lblJfgUav = new System.Windows.Forms.Label();
            this.B6Q4iShmYY = new System.Windows.Forms.NumEdit();
            this.lblJfgAp = new System.Windows.Forms.Label();
            this.d8C4ME691L = new System.Windows.Forms.NumEdit();
            this.lblJfgAr = new System.Windows.Forms.Label();
            this.AhJ4aYeiU9 = new System.Windows.Forms.NumEdit();
            this.y6J4N8sIOL = new System.Windows.Forms.ListView();
            this.colHour = new System.Windows.Forms.ColumnHeader();
            this.colElectDegree = new System.Windows.Forms.ColumnHeader();
            this.colNoElectDegree = new System.Windows.Forms.ColumnHeader();
            this.btnEditBusyElectDegree = new System.Windows.Forms.Button();
            this.tabPageTransformer = new System.Windows.Forms.TabPage();
            this.yJn4Z8eXc6 = new System.Windows.Forms.ListView();
            this.colTransformerModel = new System.Windows.Forms.ColumnHeader();
            this.colTieLoss = new System.Windows.Forms.ColumnHeader();
            this.colTongLoss = new System.Windows.Forms.ColumnHeader();
            this.btnEditMeticTransformModel = new System.Windows.Forms.Button();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.WYP4zW81e3 = new System.Windows.Forms.ListView();
            this.colLineModel = new System.Windows.Forms.ColumnHeader();
            this.colResistance = new System.Windows.Forms.ColumnHeader();
            this.btnEditWireModel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.lblHistoryVisio = new System.Windows.Forms.Label();
            this.hpB3YWXokN = new System.Windows.Forms.Label();
            this.xd63TG7Vcl = new System.Windows.Forms.ListView();
            this.colAddTime = new System.Windows.Forms.ColumnHeader();
            this.colLineLoss = new System.Windows.Forms.ColumnHeader();
            this.colLossRate = new System.Windows.Forms.ColumnHeader();
            this.colCalculateType = new System.Windows.Forms.ColumnHeader();
            this.colOperator = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.oy033XxPQW = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.aTr3jSNCMb = new System.Windows.Forms.ProgressBar();
            this.btnUpdateData = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.ofH4knMZSx.SuspendLayout();
            this.z8x4Lg6bRN.SuspendLayout();
            this.Llg47IPuXB.SuspendLayout();
            this.tabPageTransformer.SuspendLayout();
            this.tabPageLine.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofH4knMZSx
            // 
            this.ofH4knMZSx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ofH4knMZSx.Controls.Add(this.tabPageTransformer);
            this.ofH4knMZSx.Controls.Add(this.tabPageLine);
            this.ofH4knMZSx.Controls.Add(this.z8x4Lg6bRN);
            this.ofH4knMZSx.Controls.Add(this.Llg47IPuXB);
            this.ofH4knMZSx.Controls.Add(this.tabPageHistory);
            this.ofH4knMZSx.Location = new System.Drawing.Point(8, 8);
            this.ofH4knMZSx.Name = "ofH4knMZSx";
            this.ofH4knMZSx.SelectedIndex = 0;
            this.ofH4knMZSx.Size = new System.Drawing.Size(584, 400);
            this.ofH4knMZSx.TabIndex = 0;
            // 
            // z8x4Lg6bRN
            // 
            this.z8x4Lg6bRN.Controls.Add(this.lblUav);
            this.z8x4Lg6bRN.Controls.Add(this.H0m4g7cEHv);
            this.z8x4Lg6bRN.Controls.Add(this.lblAp);
            this.z8x4Lg6bRN.Controls.Add(this.mny4KXNWeV);
            this.z8x4Lg6bRN.Controls.Add(this.lblAr);
            this.z8x4Lg6bRN.Controls.Add(this.Vea4ncLSFE);
            this.z8x4Lg6bRN.Controls.Add(this.btnCalc);
            this.z8x4Lg6bRN.Controls.Add(this.lblIav);
            this.z8x4Lg6bRN.Controls.Add(this.QQ94FvkbBZ);
            this.z8x4Lg6bRN.Controls.Add(this.lblImax);
            this.z8x4Lg6bRN.Controls.Add(this.qWn4miKaUl);
            this.z8x4Lg6bRN.Controls.Add(this.lblImin);
            this.z8x4Lg6bRN.Controls.Add(this.Iel4volffA);
            this.z8x4Lg6bRN.Location = new System.Drawing.Point(4, 22);
            this.z8x4Lg6bRN.Name = "z8x4Lg6bRN";
            this.z8x4Lg6bRN.Size = new System.Drawing.Size(576, 374);
            this.z8x4Lg6bRN.TabIndex = 2;
            this.z8x4Lg6bRN.Text = "平均电流法参数";
            // 
            // lblUav
            // 
            this.lblUav.AutoSize = true;
            this.lblUav.Location = new System.Drawing.Point(20, 24);
            this.lblUav.Name = "lblUav";
            this.lblUav.Text = "平均电压Uav(kV):";
            // 
            // H0m4g7cEHv
            // 
            this.H0m4g7cEHv.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.H0m4g7cEHv.Location = new System.Drawing.Point(170, 20);
            this.H0m4g7cEHv.Name = "H0m4g7cEHv";
            this.H0m4g7cEHv.Size = new System.Drawing.Size(150, 21);
            this.H0m4g7cEHv.TabIndex = 0;
            // 
            // lblAp
            // 
            this.lblAp.AutoSize = true;
            this.lblAp.Location = new System.Drawing.Point(20, 56);
            this.lblAp.Name = "lblAp";
            this.lblAp.Text = "日有功电量Ap(kWh):";
            // 
            // mny4KXNWeV
            // 
            this.mny4KXNWeV.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.mny4KXNWeV.Location = new System.Drawing.Point(170, 52);
            this.mny4KXNWeV.Name = "mny4KXNWeV";
            this.mny4KXNWeV.Size = new System.Drawing.Size(150, 21);
            this.mny4KXNWeV.TabIndex = 1;
            // 
            // lblAr
            // 
            this.lblAr.AutoSize = true;
            this.lblAr.Location = new System.Drawing.Point(20, 88);
            this.lblAr.Name = "lblAr";
            this.lblAr.Text = "日无功电量Ar(kvarh):";
            // 
            // Vea4ncLSFE
            // 
            this.Vea4ncLSFE.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.Vea4ncLSFE.Location = new System.Drawing.Point(170, 84);
            this.Vea4ncLSFE.Name = "Vea4ncLSFE";
            this.Vea4ncLSFE.Size = new System.Drawing.Size(150, 21);
            this.Vea4ncLSFE.TabIndex = 2;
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
            // QQ94FvkbBZ
            // 
            this.QQ94FvkbBZ.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.QQ94FvkbBZ.Location = new System.Drawing.Point(170, 116);
            this.QQ94FvkbBZ.Name = "QQ94FvkbBZ";
            this.QQ94FvkbBZ.Size = new System.Drawing.Size(150, 21);
            this.QQ94FvkbBZ.TabIndex = 4;
            // 
            // lblImax
            // 
            this.lblImax.AutoSize = true;
            this.lblImax.Location = new System.Drawing.Point(20, 152);
            this.lblImax.Name = "lblImax";
            this.lblImax.Text = "最大负荷电流Imax(A):";
            // 
            // qWn4miKaUl
            // 
            this.qWn4miKaUl.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.qWn4miKaUl.Location = new System.Drawing.Point(170, 148);
            this.qWn4miKaUl.Name = "qWn4miKaUl";
            this.qWn4miKaUl.Size = new System.Drawing.Size(150, 21);
            this.qWn4miKaUl.TabIndex = 5;
            // 
            // lblImin
            // 
            this.lblImin.AutoSize = true;
            this.lblImin.Location = new System.Drawing.Point(20, 184);
            this.lblImin.Name = "lblImin";
            this.lblImin.Text = "最小负荷电流Imin(A):";
            // 
            // Iel4volffA
            // 
            this.Iel4volffA.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.Iel4volffA.Location = new System.Drawing.Point(170, 180);
            this.Iel4volffA.Name = "Iel4volffA";
            this.Iel4volffA.Size = new System.Drawing.Size(150, 21);
            this.Iel4volffA.TabIndex = 6;
            // 
            // Llg47IPuXB
            // 
            this.Llg47IPuXB.Controls.Add(this.lblJfgUav);
            this.Llg47IPuXB.Controls.Add(this.B6Q4iShmYY);
            this.Llg47IPuXB.Controls.Add(this.lblJfgAp);
            this.Llg47IPuXB.Controls.Add(this.d8C4ME691L);
            this.Llg47IPuXB.Controls.Add(this.lblJfgAr);
            this.Llg47IPuXB.Controls.Add(this.AhJ4aYeiU9);
            this.Llg47IPuXB.Controls.Add(this.y6J4N8sIOL);
            this.Llg47IPuXB.Controls.Add(this.btnEditBusyElectDegree);
            this.Llg47IPuXB.Location = new System.Drawing.Point(4, 22);
            this.Llg47IPuXB.Name = "Llg47IPuXB";
            this.Llg47IPuXB.Size = new System.Drawing.Size(576, 374);
            this.Llg47IPuXB.TabIndex = 3;
            this.Llg47IPuXB.Text = "均方根电流法参数";
            // 
            // lblJfgUav
            // 
            this.lblJfgUav.AutoSize = true;
            this.lblJfgUav.Location = new System.Drawing.Point(20, 16);
            this.lblJfgUav.Name = "lblJfgUav";
            this.lblJfgUav.Text = "平均电压Uav(kV):";
            // 
            // B6Q4iShmYY
            // 
            this.B6Q4iShmYY.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.B6Q4iShmYY.Location = new System.Drawing.Point(170, 12);
            this.B6Q4iShmYY.Name = "B6Q4iShmYY";
            this.B6Q4iShmYY.Size = new System.Drawing.Size(150, 21);
            this.B6Q4iShmYY.TabIndex = 0;
            // 
            // lblJfgAp
            // 
            this.lblJfgAp.AutoSize = true;
            this.lblJfgAp.Location = new System.Drawing.Point(20, 44);
            this.lblJfgAp.Name = "lblJfgAp";
            this.lblJfgAp.Text = "日有功电量Ap(kWh):";
            // 
            // d8C4ME691L
            // 
            this.d8C4ME691L.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.d8C4ME691L.Location = new System.Drawing.Point(170, 40);
            this.d8C4ME691L.Name = "d8C4ME691L";
            this.d8C4ME691L.Size = new System.Drawing.Size(150, 21);
            this.d8C4ME691L.TabIndex = 1;
            // 
            // lblJfgAr
            // 
            this.lblJfgAr.AutoSize = true;
            this.lblJfgAr.Location = new System.Drawing.Point(20, 72);
            this.lblJfgAr.Name = "lblJfgAr";
            this.lblJfgAr.Text = "日无功电量Ar(kvarh):";
            // 
            // AhJ4aYeiU9
            // 
            this.AhJ4aYeiU9.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.AhJ4aYeiU9.Location = new System.Drawing.Point(170, 68);
            this.AhJ4aYeiU9.Name = "AhJ4aYeiU9";
            this.AhJ4aYeiU9.Size = new System.Drawing.Size(150, 21);
            this.AhJ4aYeiU9.TabIndex = 2;
            // 
            // y6J4N8sIOL
            // 
            this.y6J4N8sIOL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.y6J4N8sIOL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHour,
            this.colElectDegree,
            this.colNoElectDegree});
            this.y6J4N8sIOL.FullRowSelect = true;
            this.y6J4N8sIOL.GridLines = true;
            this.y6J4N8sIOL.HideSelection = false;
            this.y6J4N8sIOL.Location = new System.Drawing.Point(20, 100);
            this.y6J4N8sIOL.MultiSelect = false;
            this.y6J4N8sIOL.Name = "y6J4N8sIOL";
            this.y6J4N8sIOL.Size = new System.Drawing.Size(440, 264);
            this.y6J4N8sIOL.TabIndex = 3;
            this.y6J4N8sIOL.UseCompatibleStateImageBehavior = false;
            this.y6J4N8sIOL.View = System.Windows.Forms.View.Details;
            this.y6J4N8sIOL.DoubleClick += new System.EventHandler(this.lvElectDegree_DoubleClick);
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
            this.tabPageTransformer.Controls.Add(this.yJn4Z8eXc6);
            this.tabPageTransformer.Controls.Add(this.btnEditMeticTransformModel);
            this.tabPageTransformer.Location = new System.Drawing.Point(4, 22);
            this.tabPageTransformer.Name = "tabPageTransformer";
            this.tabPageTransformer.Size = new System.Drawing.Size(576, 374);
            this.tabPageTransformer.TabIndex = 0;
            this.tabPageTransformer.Text = "变压器";
            // 
            // yJn4Z8eXc6
            // 
            this.yJn4Z8eXc6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.yJn4Z8eXc6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTransformerModel,
            this.colTieLoss,
            this.colTongLoss});
            this.yJn4Z8eXc6.FullRowSelect = true;
            this.yJn4Z8eXc6.GridLines = true;
            this.yJn4Z8eXc6.HideSelection = false;
            this.yJn4Z8eXc6.Location = new System.Drawing.Point(8, 8);
            this.yJn4Z8eXc6.MultiSelect = false;
            this.yJn4Z8eXc6.Name = "yJn4Z8eXc6";
            this.yJn4Z8eXc6.Size = new System.Drawing.Size(452, 356);
            this.yJn4Z8eXc6.TabIndex = 0;
            this.yJn4Z8eXc6.UseCompatibleStateImageBehavior = false;
            this.yJn4Z8eXc6.View = System.Windows.Forms.View.Details;
            this.yJn4Z8eXc6.DoubleClick += new System.EventHandler(this.lvTransformer_DoubleClick);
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
            this.tabPageLine.Controls.Add(this.WYP4zW81e3);
            this.tabPageLine.Controls.Add(this.btnEditWireModel);
            this.tabPageLine.Controls.Add(this.btnSet);
            this.tabPageLine.Location = new System.Drawing.Point(4, 22);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.Size = new System.Drawing.Size(576, 374);
            this.tabPageLine.TabIndex = 1;
            this.tabPageLine.Text = "导线";
            // 
            // WYP4zW81e3
            // 
            this.WYP4zW81e3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.WYP4zW81e3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLineModel,
            this.colResistance});
            this.WYP4zW81e3.FullRowSelect = true;
            this.WYP4zW81e3.GridLines = true;
            this.WYP4zW81e3.HideSelection = false;
            this.WYP4zW81e3.Location = new System.Drawing.Point(8, 8);
            this.WYP4zW81e3.MultiSelect = false;
            this.WYP4zW81e3.Name = "WYP4zW81e3";
            this.WYP4zW81e3.Size = new System.Drawing.Size(452, 356);
            this.WYP4zW81e3.TabIndex = 0;
            this.WYP4zW81e3.UseCompatibleStateImageBehavior = false;
            this.WYP4zW81e3.View = System.Windows.Forms.View.Details;
            this.WYP4zW81e3.DoubleClick += new System.EventHandler(this.lvLine_DoubleClick);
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
            this.tabPageHistory.Controls.Add(this.hpB3YWXokN);
            this.tabPageHistory.Controls.Add(this.xd63TG7Vcl);
            this.tabPageHistory.Controls.Add(this.btnRefresh);
            this.tabPageHistory.Controls.Add(this.btnDelete);
            this.tabPageHistory.Controls.Add(this.oy033XxPQW);
            this.tabPageHistory.Controls.Add(this.btnHistory);
            this.tabPageHistory.Controls.Add(this.aTr3jSNCMb);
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
            // hpB3YWXokN
            // 
            this.hpB3YWXokN.AutoSize = true;
            this.hpB3YWXokN.Location = new System.Drawing.Point(56, 12);
            this.hpB3YWXokN.Name = "hpB3YWXokN";
            // 
            // xd63TG7Vcl
            // 
            this.xd63TG7Vcl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.xd63TG7Vcl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddTime,
            this.colLineLoss,
            this.colLossRate,
            this.colCalculateType,
            this.colOperator});
            this.xd63TG7Vcl.FullRowSelect = true;
            this.xd63TG7Vcl.GridLines = true;
            this.xd63TG7Vcl.HideSelection = false;
            this.xd63TG7Vcl.Location = new System.Drawing.Point(8, 36);
            this.xd63TG7Vcl.Name = "xd63TG7Vcl";
            this.xd63TG7Vcl.Size = new System.Drawing.Size(452, 328);
            this.xd63TG7Vcl.TabIndex = 0;
            this.xd63TG7Vcl.UseCompatibleStateImageBehavior = false;
            this.xd63TG7Vcl.View = System.Windows.Forms.View.Details;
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
            this.btnDelete.Click += new System.EventHandler(this.BindEvent);
            // 
            // oy033XxPQW
            // 
            this.oy033XxPQW.Location = new System.Drawing.Point(470, 100);
            this.oy033XxPQW.Name = "oy033XxPQW";
            this.oy033XxPQW.Size = new System.Drawing.Size(96, 23);
            this.oy033XxPQW.TabIndex = 3;
            this.oy033XxPQW.Text = "导出到Excel";
            this.oy033XxPQW.UseVisualStyleBackColor = true;
            this.oy033XxPQW.Click += new System.EventHandler(this.btnExport_Click);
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
            // aTr3jSNCMb
            // 
            this.aTr3jSNCMb.Location = new System.Drawing.Point(470, 168);
            this.aTr3jSNCMb.Name = "aTr3jSNCMb";
            this.aTr3jSNCMb.Size = new System.Drawing.Size(96, 16);
            this.aTr3jSNCMb.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.aTr3jSNCMb.TabIndex = 5;
            this.aTr3jSNCMb.Visible = false;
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
            this.Controls.Add(this.ofH4knMZSx);
            this.Controls.Add(this.btnUpdateData);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnExit);
            this.MinimumSize = new System.Drawing.Size(616, 494);
            this.Name = "FrmLineLossOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "线损参数配置";
            this.Load += new System.EventHandler(this.FrmLineLossOption_Load);
            this.ofH4knMZSx.ResumeLayout(false);
            this.z8x4Lg6bRN.ResumeLayout(false);
            this.z8x4Lg6bRN.PerformLayout();
            this.Llg47IPuXB.ResumeLayout(false);
            this.Llg47IPuXB.PerformLayout();
            this.tabPageTransformer.ResumeLayout(false);
            this.tabPageLine.ResumeLayout(false);
            this.tabPageHistory.ResumeLayout(false);
            this.tabPageHistory.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl ofH4knMZSx;
        private System.Windows.Forms.TabPage z8x4Lg6bRN;
        private System.Windows.Forms.Label lblUav;
        private System.Windows.Forms.NumEdit H0m4g7cEHv;
        private System.Windows.Forms.Label lblAp;
        private System.Windows.Forms.NumEdit mny4KXNWeV;
        private System.Windows.Forms.Label lblAr;
        private System.Windows.Forms.NumEdit Vea4ncLSFE;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Label lblIav;
        private System.Windows.Forms.NumEdit QQ94FvkbBZ;
        private System.Windows.Forms.Label lblImax;
        private System.Windows.Forms.NumEdit qWn4miKaUl;
        private System.Windows.Forms.Label lblImin;
        private System.Windows.Forms.NumEdit Iel4volffA;
        private System.Windows.Forms.TabPage Llg47IPuXB;
        private System.Windows.Forms.Label lblJfgUav;
        private System.Windows.Forms.NumEdit B6Q4iShmYY;
        private System.Windows.Forms.Label lblJfgAp;
        private System.Windows.Forms.NumEdit d8C4ME691L;
        private System.Windows.Forms.Label lblJfgAr;
        private System.Windows.Forms.NumEdit AhJ4aYeiU9;
        private System.Windows.Forms.ListView y6J4N8sIOL;
        private System.Windows.Forms.ColumnHeader colHour;
        private System.Windows.Forms.ColumnHeader colElectDegree;
        private System.Windows.Forms.ColumnHeader colNoElectDegree;
        private System.Windows.Forms.Button btnEditBusyElectDegree;
        private System.Windows.Forms.TabPage tabPageTransformer;
        private System.Windows.Forms.ListView yJn4Z8eXc6;
        private System.Windows.Forms.ColumnHeader colTransformerModel;
        private System.Windows.Forms.ColumnHeader colTieLoss;
        private System.Windows.Forms.ColumnHeader colTongLoss;
        private System.Windows.Forms.Button btnEditMeticTransformModel;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.ListView WYP4zW81e3;
        private System.Windows.Forms.ColumnHeader colLineModel;
        private System.Windows.Forms.ColumnHeader colResistance;
        private System.Windows.Forms.Button btnEditWireModel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.Label lblHistoryVisio;
        private System.Windows.Forms.Label hpB3YWXokN;
        private System.Windows.Forms.ListView xd63TG7Vcl;
        private System.Windows.Forms.ColumnHeader colAddTime;
        private System.Windows.Forms.ColumnHeader colLineLoss;
        private System.Windows.Forms.ColumnHeader colLossRate;
        private System.Windows.Forms.ColumnHeader colCalculateType;
        private System.Windows.Forms.ColumnHeader colOperator;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button oy033XxPQW;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.ProgressBar aTr3jSNCMb;
        private System.Windows.Forms.Button btnUpdateData;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnExit;
    }
}
