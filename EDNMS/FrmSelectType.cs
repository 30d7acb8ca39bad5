/*
 * Lets the user pick Visio master names from stencil groups into a chosen list, then on OK selects
 * every shape in the active window whose Prop.Type value exactly matches one of those names. Load
 * fills the group combo from Portal.gc.gVisioImage, and each combo change refills lstAll from that
 * group's stencil. The add and remove buttons, or double-clicks, move names into or out of
 * lstUsed, which btnOK_Click then reads. m_StencilBLL is created in the constructor, before the
 * combo handler that uses it can run.
 */
using Microsoft.Office.Interop.Visio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VisioLibrary;
using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    partial class FrmSelectType
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSelectType()
        {
            InitializeComponent();
            this.m_StencilBLL = new StencilBLL();
        }

        private void FrmSelectType_Load(object sender, EventArgs e)
        {
            this.cbGroups.Items.Clear();
            foreach (string s in Portal.gc.gVisioImage.StencilsGroupNames)
            {
                this.cbGroups.Items.Add(s);
            }
            // The catch-all entry goes in at index 0, and setting SelectedIndex raises
            // SelectedIndexChanged, which then leaves lstAll empty for that entry.
            this.cbGroups.Items.Insert(0, "所有图层组");
            this.cbGroups.SelectedIndex = 0;
        }

        private void cbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lstAll.Items.Clear();
            // Only a named group loads masters; the catch-all entry is detected by its display
            // text.
            if (this.cbGroups.Text != "所有图层组")
            {
                string stencilPath = this.m_StencilBLL.GetFileNameByGroupName(Portal.gc.gVisioImage.Stencils, this.cbGroups.Text);
                foreach (Master mas in this.VisApplication.Documents[stencilPath].Masters)
                {
                    string masName = mas.Name;
                    // Masters the stencil helper marks as excluded never reach the candidate list.
                    if (!this.m_StencilBLL.IsExcludeItem(masName))
                    {
                        this.lstAll.Items.Add(masName);
                    }
                }
            }
        }

        private void AddSelectedItems_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in this.lstAll.SelectedItems)
            {
                // Names are compared case-insensitively, so "Pump" is skipped when "pump" is
                // already chosen.
                if (!this.CurVisioHasMaster(this.lstUsed, lvi.Text))
                {
                    this.lstUsed.Items.Add(lvi.Text);
                }
            }
        }

        private void RemoveSelectedItems_Click(object sender, EventArgs e)
        {
            ListViewItem lvi;

            // Walks backwards because removing an item shrinks SelectedItems; with [a, b]
            // selected, a forward loop would remove a, then find index 1 out of range.
            for (int i = this.lstUsed.SelectedItems.Count - 1; i >= 0; i--)
            {
                lvi = this.lstUsed.SelectedItems[i];
                this.lstUsed.Items.Remove(lvi);
            }
        }

        private bool CurVisioHasMaster(ListView lv, string masName)
        {
            bool find = false;
            if (lv.Items.Cast<ListViewItem>().Any(item => string.Equals(item.Text, masName, StringComparison.OrdinalIgnoreCase)))
            {
                find = true;
            }
            return find;
        }

        private void lstAll_DoubleClick(object sender, EventArgs e)
        {
            // The shared handler ignores its arguments, so null is passed for both.
            this.AddSelectedItems_Click(null, null);
        }

        private void lstUsed_DoubleClick(object sender, EventArgs e)
        {
            this.RemoveSelectedItems_Click(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty page nothing is selected, but the button's DialogResult still closes
            // the dialog.
            if (!VisioUtility.HasShapeInWindow(this.VisApplication.ActiveWindow))
            {
                return;
            }

            string masName = string.Empty;
            List<Shape> matchedShapes = new List<Shape>();

            // SelectAll makes Selection enumerate every shape on the page.
            this.VisApplication.ActiveWindow.SelectAll();
            foreach (Shape oneShape in this.VisApplication.ActiveWindow.Selection)
            {
                foreach (ListViewItem lviInUsed in this.lstUsed.Items)
                {
                    // This equality is case-sensitive, unlike the duplicate check in
                    // CurVisioHasMaster.
                    masName = VisioUtility.GetShapeCellValue(oneShape, "Prop.Type");
                    if (masName == lviInUsed.Text)
                    {
                        matchedShapes.Add(oneShape);
                        // Stops after the first match so each shape is added once.
                        break;
                    }
                }
            }
            // Clears the select-all, so that only matched shapes end up selected.
            this.VisApplication.ActiveWindow.DeselectAll();
            foreach (Shape shape in matchedShapes)
            {
                this.VisApplication.ActiveWindow.Select(shape, (short)VisSelectArgs.visSelect);
            }
        }

        /// <summary>
        /// The button's DialogResult of Cancel closes the form, and no Visio state has changed by
        /// this point.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
    }
}
