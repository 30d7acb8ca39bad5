using System.Drawing;
namespace MELNEMEX.EDNMS.UI
{
    partial class FrmImageManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tb_OpenImage;
        private System.Windows.Forms.ToolStripButton tb_RenameVisio;
        private System.Windows.Forms.ToolStripButton tbtn_ChangeSubstation;
        private System.Windows.Forms.ToolStripButton tb_DelImage;
        private System.Windows.Forms.ToolStripButton tb_Approve;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorr;
        private System.Windows.Forms.ContextMenuStrip cms_toolStrip;
        private System.Windows.Forms.ToolStripMenuItem tpn_ShowText;
        private System.Windows.Forms.ToolStripMenuItem tpn_ShowImage;
        private System.Windows.Forms.TreeView tv_Main;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cms_TreeView;
        private System.Windows.Forms.ToolStripButton tb_Refresh;
        private System.Windows.Forms.ToolStripMenuItem tsti_New;
        private System.Windows.Forms.ToolStripMenuItem tsti_OpenImage;
        private System.Windows.Forms.ToolStripMenuItem tsti_RenameVisio;
        private System.Windows.Forms.ToolStripMenuItem tsti_MoveImageToSubstation;
        private System.Windows.Forms.ToolStripMenuItem tsti_DelImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsti_Approve;
        private System.Windows.Forms.ToolStripMenuItem tsti_SaveAsTpl;
        private System.Windows.Forms.ToolStripMenuItem tsti_Refresh;
        private System.Windows.Forms.ToolStripMenuItem tsti_NewSubstation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSplitButton tb_NewFromTpl;
        private System.Windows.Forms.ToolStripMenuItem tpn_NewSubstation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("标准变电站、输电线路", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("区域", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("变电站");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("图纸");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImageManage));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.cms_toolStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tpn_ShowText = new System.Windows.Forms.ToolStripMenuItem();
            this.tpn_ShowImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_NewFromTpl = new System.Windows.Forms.ToolStripSplitButton();
            this.tpn_NewSubstation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tb_OpenImage = new System.Windows.Forms.ToolStripButton();
            this.tb_RenameVisio = new System.Windows.Forms.ToolStripButton();
            this.tbtn_ChangeSubstation = new System.Windows.Forms.ToolStripButton();
            this.tb_DelImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tb_Refresh = new System.Windows.Forms.ToolStripButton();
            this.tb_Approve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorr = new System.Windows.Forms.ToolStripSeparator();
            this.tv_Main = new System.Windows.Forms.TreeView();
            this.cms_TreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsti_New = new System.Windows.Forms.ToolStripMenuItem();
            this.tsti_NewSubstation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsti_OpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsti_RenameVisio = new System.Windows.Forms.ToolStripMenuItem();
            this.tsti_MoveImageToSubstation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsti_DelImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsti_Approve = new System.Windows.Forms.ToolStripMenuItem();
            this.tsti_SaveAsTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsti_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip.SuspendLayout();
            this.cms_toolStrip.SuspendLayout();
            this.cms_TreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ContextMenuStrip = this.cms_toolStrip;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tb_NewFromTpl,
            this.tb_OpenImage,
            this.tb_RenameVisio,
            this.tbtn_ChangeSubstation,
            this.tb_DelImage,
            this.toolStripSeparator,
            this.tb_Refresh,
            this.tb_Approve,
            this.toolStripSeparatorr});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(294, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // cms_toolStrip
            // 
            this.cms_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpn_ShowText,
            this.tpn_ShowImage});
            this.cms_toolStrip.Name = "cms_toolStrip";
            this.cms_toolStrip.Size = new System.Drawing.Size(155, 48);
            // 
            // tpn_ShowText
            // 
            this.tpn_ShowText.Name = "tpn_ShowText";
            this.tpn_ShowText.Size = new System.Drawing.Size(154, 22);
            this.tpn_ShowText.Text = "显示文字";
            this.tpn_ShowText.Click += new System.EventHandler(this.ShowImageAndText_Click);
            // 
            // tpn_ShowImage
            // 
            this.tpn_ShowImage.Name = "tpn_ShowImage";
            this.tpn_ShowImage.Size = new System.Drawing.Size(154, 22);
            this.tpn_ShowImage.Text = "只显示图标";
            this.tpn_ShowImage.Click += new System.EventHandler(this.ShowImageOnly_Click);
            // 
            // tb_NewFromTpl
            // 
            this.tb_NewFromTpl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_NewFromTpl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpn_NewSubstation,
            this.toolStripSeparator4});
            this.tb_NewFromTpl.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.NEW;
            this.tb_NewFromTpl.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tb_NewFromTpl.Name = "tb_NewFromTpl";
            this.tb_NewFromTpl.Size = new System.Drawing.Size(32, 22);
            this.tb_NewFromTpl.Text = "新建图纸";
            this.tb_NewFromTpl.ButtonClick += new System.EventHandler(this.NewImage_Click);
            // 
            // tpn_NewSubstation
            // 
            this.tpn_NewSubstation.Name = "tpn_NewSubstation";
            this.tpn_NewSubstation.Size = new System.Drawing.Size(152, 22);
            this.tpn_NewSubstation.Text = "新建变电站";
            this.tpn_NewSubstation.Click += new System.EventHandler(this.NewSubstation_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // tb_OpenImage
            // 
            this.tb_OpenImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_OpenImage.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.OPEN;
            this.tb_OpenImage.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tb_OpenImage.Name = "tb_OpenImage";
            this.tb_OpenImage.Size = new System.Drawing.Size(23, 22);
            this.tb_OpenImage.Text = "打开图纸";
            this.tb_OpenImage.Click += new System.EventHandler(this.OpenImage_Click);
            // 
            // tb_RenameVisio
            // 
            this.tb_RenameVisio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_RenameVisio.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.TEXTBOX;
            this.tb_RenameVisio.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tb_RenameVisio.Name = "tb_RenameVisio";
            this.tb_RenameVisio.Size = new System.Drawing.Size(23, 22);
            this.tb_RenameVisio.Text = "重命名";
            this.tb_RenameVisio.Click += new System.EventHandler(this.RenameVisio_Click);
            // 
            // tbtn_ChangeSubstation
            // 
            this.tbtn_ChangeSubstation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtn_ChangeSubstation.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.DATABASE;
            this.tbtn_ChangeSubstation.ImageTransparentColor = System.Drawing.Color.White;
            this.tbtn_ChangeSubstation.Name = "tbtn_ChangeSubstation";
            this.tbtn_ChangeSubstation.Size = new System.Drawing.Size(23, 22);
            this.tbtn_ChangeSubstation.Text = "图纸换站";
            this.tbtn_ChangeSubstation.Click += new System.EventHandler(this.MoveToSubstation_Click);
            // 
            // tb_DelImage
            // 
            this.tb_DelImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_DelImage.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.DELETE;
            this.tb_DelImage.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tb_DelImage.Name = "tb_DelImage";
            this.tb_DelImage.Size = new System.Drawing.Size(23, 22);
            this.tb_DelImage.Text = "删除";
            this.tb_DelImage.Click += new System.EventHandler(this.Delete_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tb_Refresh
            // 
            this.tb_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_Refresh.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.Refresh;
            this.tb_Refresh.ImageTransparentColor = System.Drawing.Color.White;
            this.tb_Refresh.Name = "tb_Refresh";
            this.tb_Refresh.Size = new System.Drawing.Size(23, 22);
            this.tb_Refresh.Text = "刷新";
            this.tb_Refresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // tb_Approve
            // 
            this.tb_Approve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tb_Approve.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.Approve;
            this.tb_Approve.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tb_Approve.Name = "tb_Approve";
            this.tb_Approve.Size = new System.Drawing.Size(23, 22);
            this.tb_Approve.Text = "审核";
            this.tb_Approve.Visible = false;
            this.tb_Approve.Click += new System.EventHandler(this.Approve_Click);
            // 
            // toolStripSeparatorr
            // 
            this.toolStripSeparatorr.Name = "toolStripSeparatorr";
            this.toolStripSeparatorr.Size = new System.Drawing.Size(6, 25);
            // 
            // tv_Main
            // 
            this.tv_Main.ContextMenuStrip = this.cms_TreeView;
            this.tv_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Main.HideSelection = false;
            this.tv_Main.HotTracking = true;
            this.tv_Main.ImageIndex = 0;
            this.tv_Main.ImageList = this.imageList1;
            this.tv_Main.Location = new System.Drawing.Point(0, 25);
            this.tv_Main.Name = "tv_Main";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "00000000-0000-0000-0000-000000000000";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "标准变电站、输电线路";
            treeNode2.Name = "00000000-0000-0000-0000-000000000000";
            treeNode2.Text = "区域";
            treeNode3.Name = "节点3";
            treeNode3.Text = "变电站";
            treeNode4.Name = "节点4";
            treeNode4.Text = "图纸";
            this.tv_Main.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4});
            this.tv_Main.SelectedImageIndex = 0;
            this.tv_Main.Size = new System.Drawing.Size(294, 600);
            this.tv_Main.TabIndex = 2;
            this.tv_Main.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.tv_Main.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.tv_Main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // cms_TreeView
            // 
            this.cms_TreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsti_New,
            this.tsti_OpenImage,
            this.tsti_RenameVisio,
            this.tsti_MoveImageToSubstation,
            this.tsti_DelImage,
            this.toolStripSeparator2,
            this.tsti_Approve,
            this.tsti_SaveAsTpl,
            this.toolStripSeparator1,
            this.tsti_Refresh});
            this.cms_TreeView.Name = "cms_TreeView";
            this.cms_TreeView.Size = new System.Drawing.Size(155, 192);
            // 
            // tsti_New
            // 
            this.tsti_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsti_NewSubstation,
            this.toolStripSeparator3});
            this.tsti_New.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.NEW;
            this.tsti_New.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsti_New.Name = "tsti_New";
            this.tsti_New.Size = new System.Drawing.Size(154, 22);
            this.tsti_New.Text = "新建";
            // 
            // tsti_NewSubstation
            // 
            this.tsti_NewSubstation.Name = "tsti_NewSubstation";
            this.tsti_NewSubstation.Size = new System.Drawing.Size(106, 22);
            this.tsti_NewSubstation.Text = "新建变电站";
            this.tsti_NewSubstation.Click += new System.EventHandler(this.tsti_NewSubstation_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(103, 6);
            // 
            // tsti_OpenImage
            // 
            this.tsti_OpenImage.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.OPEN;
            this.tsti_OpenImage.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsti_OpenImage.Name = "tsti_OpenImage";
            this.tsti_OpenImage.Size = new System.Drawing.Size(154, 22);
            this.tsti_OpenImage.Text = "打开图纸";
            this.tsti_OpenImage.Click += new System.EventHandler(this.tsti_OpenImage_Click);
            // 
            // tsti_RenameVisio
            // 
            this.tsti_RenameVisio.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.TEXTBOX;
            this.tsti_RenameVisio.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsti_RenameVisio.Name = "tsti_RenameVisio";
            this.tsti_RenameVisio.Size = new System.Drawing.Size(154, 22);
            this.tsti_RenameVisio.Text = "重命名";
            this.tsti_RenameVisio.Click += new System.EventHandler(this.tsti_RenameVisio_Click);
            // 
            // tsti_MoveImageToSubstation
            // 
            this.tsti_MoveImageToSubstation.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.DATABASE;
            this.tsti_MoveImageToSubstation.ImageTransparentColor = System.Drawing.Color.White;
            this.tsti_MoveImageToSubstation.Name = "tsti_MoveImageToSubstation";
            this.tsti_MoveImageToSubstation.Size = new System.Drawing.Size(154, 22);
            this.tsti_MoveImageToSubstation.Text = "图纸换站";
            this.tsti_MoveImageToSubstation.Click += new System.EventHandler(this.tsti_MoveToSubstation_Click);
            // 
            // tsti_DelImage
            // 
            this.tsti_DelImage.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.DELETE;
            this.tsti_DelImage.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsti_DelImage.Name = "tsti_DelImage";
            this.tsti_DelImage.Size = new System.Drawing.Size(154, 22);
            this.tsti_DelImage.Text = "删除";
            this.tsti_DelImage.Click += new System.EventHandler(this.tsti_Delete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // tsti_Approve
            // 
            this.tsti_Approve.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.Approve;
            this.tsti_Approve.Name = "tsti_Approve";
            this.tsti_Approve.Size = new System.Drawing.Size(154, 22);
            this.tsti_Approve.Text = "审核";
            this.tsti_Approve.Visible = false;
            this.tsti_Approve.Click += new System.EventHandler(this.tsti_Approve_Click);
            // 
            // tsti_SaveAsTpl
            // 
            this.tsti_SaveAsTpl.Name = "tsti_SaveAsTpl";
            this.tsti_SaveAsTpl.Size = new System.Drawing.Size(154, 22);
            this.tsti_SaveAsTpl.Text = "另存为新模板";
            this.tsti_SaveAsTpl.Visible = false;
            this.tsti_SaveAsTpl.Click += new System.EventHandler(this.tsti_SaveAsTpl_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // tsti_Refresh
            // 
            this.tsti_Refresh.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.Refresh;
            this.tsti_Refresh.ImageTransparentColor = System.Drawing.Color.White;
            this.tsti_Refresh.Name = "tsti_Refresh";
            this.tsti_Refresh.Size = new System.Drawing.Size(154, 22);
            this.tsti_Refresh.Text = "刷新";
            this.tsti_Refresh.Click += new System.EventHandler(this.tsti_Refresh_Click);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "S2.ico");
            this.imageList1.Images.SetKeyName(1, "S1.ico");
            this.imageList1.Images.SetKeyName(2, "V.bmp");
            // 
            // FrmImageManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 625);
            this.Controls.Add(this.tv_Main);
            this.Controls.Add(this.toolStrip);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImageManage";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide;
            this.TabText = "设备导航";
            this.Text = "设备导航";
            this.Load += new System.EventHandler(this.FrmImageManage_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.cms_toolStrip.ResumeLayout(false);
            this.cms_TreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
