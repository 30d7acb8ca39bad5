/*
 * Lets the user pick a substation, list its Visio drawings, gather some of them into a selection
 * list, and print each selected drawing. Choosing a substation in lstSubstation fills lstVisio.
 * The select and remove buttons move CListItem entries into or out of lstSelected, and each
 * entry's Value carries the drawing ID. Printing loads each ID into the hidden ctrlDrawing and
 * hands its first page to PrintDetail. lstSelected is not cleared when the substation changes, so
 * one print run can cover drawings from several substations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
	public class PrintAll : BaseForm
	{
        private MELNEMEX.EDNMS.Business.VisioImageBLL visioImageBLL;
        private MELNEMEX.EDNMS.Business.SubstationBLL substationBLL;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.ToolStripButton btnPageSetup;
		private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ListBox lstSubstation;
		private System.Windows.Forms.GroupBox grpSubstation;
		private System.Windows.Forms.GroupBox grpVisio;
        private System.Windows.Forms.ListBox lstVisio;
		private System.Windows.Forms.GroupBox grpSelected;
        private System.Windows.Forms.ListBox lstSelected;
		private System.Windows.Forms.Button btnSelectOne;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnRemoveOne;
		private System.Windows.Forms.Button btnRemoveAll;
        /// <summary>
        /// Hidden drawing host that btnPrint_Click reloads once per selected drawing.
        /// </summary>
        public AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl ctrlDrawing;

        public PrintAll()
        {
            InitializeComponent();
            this.visioImageBLL = new MELNEMEX.EDNMS.Business.VisioImageBLL();
            this.substationBLL = new MELNEMEX.EDNMS.Business.SubstationBLL();
        }

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// Selecting all needs a chosen substation; with none, lstVisio is empty anyway.
			if (this.lstSubstation.SelectedItem == null)
			{
				MessageUtil.ShowWarning("请选择工况类型!");
				return;
			}
			
			foreach(CListItem i in this.lstVisio.Items)
			{
				// Duplicates are detected by display text, so two drawings with the same shown
				// text are only added once.
				if(this.lstSelected.FindStringExact(i.ToString()) == -1)
				{
					this.lstSelected.Items.Add(i);
				}
			}
		}
        private void btnSelectOne_Click(object sender, System.EventArgs e)
        {
            // lstVisio allows extended multi-selection, so several items can be added in one
            // click.
            foreach (CListItem i in this.lstVisio.SelectedItems)
            {
                if (this.lstSelected.FindStringExact(i.ToString()) == -1)
                {
                    this.lstSelected.Items.Add(i);
                }
            }
        }
		private void btnRemoveOne_Click(object sender, System.EventArgs e)
		{
			// Walking backwards keeps the indexes of items not yet visited valid after each
			// RemoveAt.
			for(int i = this.lstSelected.Items.Count - 1; i >= 0; i--)
			{
				if(this.lstSelected.SelectedItems.Contains(this.lstSelected.Items[i]))
				{
					this.lstSelected.Items.RemoveAt(i);
				}
			}
		}
        private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
            this.lstSelected.Items.Clear();
		}
        private void PrintAll_Load(object sender, System.EventArgs e)
		{
            // At load no substation is selected yet, so InitVisioList only clears lstVisio here.
            this.InitSubstationList();
            this.InitVisioList();
		}
        private void InitSubstationList()
        {
            this.lstSubstation.Items.Clear();
            List<SubstationInfo> SubList = this.substationBLL.GetAllSubstations();

            foreach (SubstationInfo info in SubList)
            {
                this.lstSubstation.Items.Add(new CListItem(info.StationName, info.StationID));
            }
        }
        private void InitVisioList()
        {
            // With no selection the ID is empty, the list stays cleared and no query is made.
            CListItem item = this.lstSubstation.SelectedItem as CListItem;
            string stationID = (item != null) ? item.Value : "";
            this.lstVisio.Items.Clear();

            if (string.IsNullOrEmpty(stationID))
                return;

            List<VisioImageInfo> visioList = visioImageBLL.SelectVisioByStationID(stationID);

            string str = string.Empty;
            foreach (VisioImageInfo info in visioList)
            {
                // A non-blank status is shown before the name, for example status " A " and name
                // "X" give "A | X".
                if (!string.IsNullOrEmpty(info.ApproveStatus.Trim()))
                {
                    str = string.Format("{0} | {1}", info.ApproveStatus.Trim(), info.VisioName);
                }
                else
                {
                    str = info.VisioName;
                }
                // The stored Value is the VisioID that btnPrint_Click passes to OpenDocument.
                this.lstVisio.Items.Add(new CListItem(str, info.VisioID));
            }
        }
        private void lstSubstation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebuilds lstVisio for the newly chosen substation, leaving lstSelected as it is.
            InitVisioList();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void btnPageSetup_Click(object sender, System.EventArgs e)
		{
            System.Windows.Forms.PageSetupDialog psd;
            psd = new PageSetupDialog();
            // The dialog edits a fresh PrintDocument created here.
            psd.Document = new PrintDocument();
            psd.ShowDialog();
		}
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            foreach (CListItem item in this.lstSelected.Items)
            {
            // Every selected drawing is written to the same temp file, which is overwritten on
            // each pass.
            string drawing = System.IO.Path.Combine(Portal.gc.gUserTempRootPath, "PrintAll.vsd");
            visioImageBLL.OpenDocument(drawing, item.Value, Portal.gc.gStencileFileBasePath, false);
            // Clearing Src first makes the next assignment a real change, so the same path is
            // reloaded for each item.
            ctrlDrawing.Src = "";
            ctrlDrawing.Src = drawing;

            // Marks the loaded document as unmodified.
            ctrlDrawing.Document.Saved = true;

            // Visio page collections are one-based, so index 1 is the first page; only that page
            // is printed.
            Microsoft.Office.Interop.Visio.Page pg = ctrlDrawing.Document.Pages[1];

            PrintDetail pd = new PrintDetail(pg);
            pd.PrintFirst();
            }
        }
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Builds the controls; lstVisio and lstSelected use MultiExtended selection, which the
		/// one-item buttons rely on, and ctrlDrawing is kept invisible.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintAll));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.btnPageSetup = new System.Windows.Forms.ToolStripButton();
			this.btnExit = new System.Windows.Forms.ToolStripButton();
			this.lstSubstation = new System.Windows.Forms.ListBox();
			this.grpSubstation = new System.Windows.Forms.GroupBox();
			this.grpVisio = new System.Windows.Forms.GroupBox();
			this.lstVisio = new System.Windows.Forms.ListBox();
			this.grpSelected = new System.Windows.Forms.GroupBox();
			this.lstSelected = new System.Windows.Forms.ListBox();
			this.btnSelectOne = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnRemoveOne = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.ctrlDrawing = new AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl();
			this.toolStrip1.SuspendLayout();
			this.grpSubstation.SuspendLayout();
			this.grpVisio.SuspendLayout();
			this.grpSelected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlDrawing)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPageSetup,
            this.btnExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(905, 35);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnPrint
			// 
			this.btnPrint.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.standard11;
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(81, 32);
			this.btnPrint.Text = "打印预览";
			this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPageSetup
			// 
			this.btnPageSetup.Image = global::MELNEMEX.EDNMS.UI.Properties.Resources.View8;
			this.btnPageSetup.ImageTransparentColor = System.Drawing.Color.Silver;
			this.btnPageSetup.Name = "btnPageSetup";
			this.btnPageSetup.Size = new System.Drawing.Size(69, 32);
			this.btnPageSetup.Text = "打印设置";
			this.btnPageSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
			// 
			// btnExit
			// 
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(57, 32);
			this.btnExit.Text = "退  出";
			this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lstSubstation
			// 
			this.lstSubstation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSubstation.FormattingEnabled = true;
			this.lstSubstation.ItemHeight = 12;
			this.lstSubstation.Location = new System.Drawing.Point(3, 17);
			this.lstSubstation.Name = "lstSubstation";
			this.lstSubstation.ScrollAlwaysVisible = true;
			this.lstSubstation.Size = new System.Drawing.Size(212, 556);
			this.lstSubstation.TabIndex = 1;
			this.lstSubstation.SelectedIndexChanged += new System.EventHandler(this.lstSubstation_SelectedIndexChanged);
			// 
			// grpSubstation
			// 
			this.grpSubstation.Controls.Add(this.lstSubstation);
			this.grpSubstation.Location = new System.Drawing.Point(7, 38);
			this.grpSubstation.Name = "grpSubstation";
			this.grpSubstation.Size = new System.Drawing.Size(218, 582);
			this.grpSubstation.TabIndex = 2;
			this.grpSubstation.TabStop = false;
			this.grpSubstation.Text = "变 电 站";
			// 
			// grpVisio
			// 
			this.grpVisio.Controls.Add(this.lstVisio);
			this.grpVisio.Location = new System.Drawing.Point(251, 38);
			this.grpVisio.Name = "grpVisio";
			this.grpVisio.Size = new System.Drawing.Size(269, 582);
			this.grpVisio.TabIndex = 2;
			this.grpVisio.TabStop = false;
			this.grpVisio.Text = "工    况";
			// 
			// lstVisio
			// 
			this.lstVisio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstVisio.FormattingEnabled = true;
			this.lstVisio.ItemHeight = 12;
			this.lstVisio.Location = new System.Drawing.Point(3, 17);
			this.lstVisio.Name = "lstVisio";
			this.lstVisio.ScrollAlwaysVisible = true;
			this.lstVisio.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstVisio.Size = new System.Drawing.Size(263, 556);
			this.lstVisio.TabIndex = 1;
			// 
			// grpSelected
			// 
			this.grpSelected.Controls.Add(this.lstSelected);
			this.grpSelected.Location = new System.Drawing.Point(628, 38);
			this.grpSelected.Name = "grpSelected";
			this.grpSelected.Size = new System.Drawing.Size(269, 582);
			this.grpSelected.TabIndex = 2;
			this.grpSelected.TabStop = false;
			this.grpSelected.Text = "选择工况";
			// 
			// lstSelected
			// 
			this.lstSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSelected.FormattingEnabled = true;
			this.lstSelected.ItemHeight = 12;
			this.lstSelected.Location = new System.Drawing.Point(3, 17);
			this.lstSelected.Name = "lstSelected";
			this.lstSelected.ScrollAlwaysVisible = true;
			this.lstSelected.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstSelected.Size = new System.Drawing.Size(263, 556);
			this.lstSelected.TabIndex = 1;
			// 
			// btnSelectOne
			// 
			this.btnSelectOne.Location = new System.Drawing.Point(526, 114);
			this.btnSelectOne.Name = "btnSelectOne";
			this.btnSelectOne.Size = new System.Drawing.Size(95, 23);
			this.btnSelectOne.TabIndex = 3;
			this.btnSelectOne.Text = "单次选择 >";
			this.btnSelectOne.UseVisualStyleBackColor = true;
			this.btnSelectOne.Click += new System.EventHandler(this.btnSelectOne_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(526, 178);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(95, 23);
			this.btnSelectAll.TabIndex = 3;
			this.btnSelectAll.Text = "全部选择 >>";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnRemoveOne
			// 
			this.btnRemoveOne.Location = new System.Drawing.Point(527, 255);
			this.btnRemoveOne.Name = "btnRemoveOne";
			this.btnRemoveOne.Size = new System.Drawing.Size(95, 23);
			this.btnRemoveOne.TabIndex = 3;
			this.btnRemoveOne.Text = "单次取消 <";
			this.btnRemoveOne.UseVisualStyleBackColor = true;
			this.btnRemoveOne.Click += new System.EventHandler(this.btnRemoveOne_Click);
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.Location = new System.Drawing.Point(527, 319);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(95, 23);
			this.btnRemoveAll.TabIndex = 3;
			this.btnRemoveAll.Text = "全部取消 <<";
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// ctrlDrawing
			// 
			this.ctrlDrawing.Enabled = true;
			this.ctrlDrawing.Location = new System.Drawing.Point(523, 363);
			this.ctrlDrawing.Name = "ctrlDrawing";
			this.ctrlDrawing.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ctrlDrawing.OcxState")));
			this.ctrlDrawing.Size = new System.Drawing.Size(98, 111);
			this.ctrlDrawing.TabIndex = 5;
			this.ctrlDrawing.Visible = false;
			// 
			// PrintAll
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(905, 632);
			this.Controls.Add(this.ctrlDrawing);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.btnRemoveOne);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnSelectOne);
			this.Controls.Add(this.grpSelected);
			this.Controls.Add(this.grpVisio);
			this.Controls.Add(this.grpSubstation);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(913, 666);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(913, 666);
			this.Name = "PrintAll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "历史数据";
			this.Load += new System.EventHandler(this.PrintAll_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.grpSubstation.ResumeLayout(false);
			this.grpVisio.ResumeLayout(false);
			this.grpSelected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlDrawing)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
