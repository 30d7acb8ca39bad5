/*
 * Finds shapes in the active Visio document by the value of a shape data (Prop) row and selects
 * them in the active window. On load, the combo is filled with the distinct row names found on the
 * top-level shapes of every page. A search scans the same shapes and lists those that have the
 * chosen row and whose value contains the typed text, ignoring case. Each row keeps its Shape in
 * Tag. Both the search and a double-click on results pass shapes to SelectShapes, which selects on
 * a single page only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 查找设备：按形状数据(Prop)的值查找当前图纸的图元，并在图上选中
    /// </summary>
    public partial class FrmDeviceSearch : BaseForm
    {
        /// <summary>
        /// Cell names in the shape data section carry this prefix; it is cut off so only the row
        /// name is shown, e.g. "Prop.Voltage" becomes "Voltage".
        /// </summary>
        private const string PROP = "Prop.";

        public FrmDeviceSearch()
        {
            InitializeComponent();
        }

        private void FrmDeviceSearch_Load(object sender, EventArgs e)
        {
            FillPropertyCombo();
        }

        /// <summary>
        /// 图纸中图元的形状数据名称
        /// </summary>
        private void FillPropertyCombo()
        {
            // Sorted and case-insensitive, so "Voltage" and "voltage" on different shapes collapse
            // into one entry, and the combo is alphabetical.
            SortedSet<string> names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            Document visDocument = VisApplication.ActiveDocument;
            if (visDocument != null)
            {
                foreach (Page page in visDocument.Pages)
                {
                    foreach (Shape shape in page.Shapes)
                    {
                        // Shapes with no shape data report zero rows, so the inner loop is skipped
                        // for them.
                        short rows = shape.get_RowCount((short)VisSectionIndices.visSectionProp);
                        for (short row = 0; row < rows; row++)
                        {
                            names.Add(shape.get_CellsSRC((short)VisSectionIndices.visSectionProp, row, (short)VisCellIndices.visCustPropsValue).Name.Substring(PROP.Length));
                        }
                    }
                }
            }
            // With no active document, the set stays empty and the combo is left with no entries.
            this.cmbProperty.Items.Clear();
            foreach (string name in names)
            {
                this.cmbProperty.Items.Add(name);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Text is read instead of SelectedItem, so a name typed by hand that is not in the
            // list is still searched.
            string propName = this.cmbProperty.Text.Trim();
            if (propName.Length == 0)
            {
                MessageUtil.ShowTips("请选择要查找的属性！");
                this.cmbProperty.Focus();
                return;
            }

            // An empty value matches every shape that has the property, because IndexOf with an
            // empty string returns 0.
            string value = this.txtValue.Text.Trim();
            // Old results are cleared before the document check, so with no document open the list
            // ends empty.
            this.lvwResult.Items.Clear();
            List<Shape> found = new List<Shape>();
            if (VisApplication.ActiveDocument == null)
            {
                return;
            }
            foreach (Page page in VisApplication.ActiveDocument.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    if (VisioUtility.FindShapeProperty(shape, propName) < 0)
                    {
                        continue;
                    }
                    string propValue = VisioUtility.GetShapeProperty(shape, propName);
                    if (propValue.IndexOf(value, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(page.Name);
                    item.SubItems.Add(shape.Name);
                    item.SubItems.Add(shape.Text);
                    item.SubItems.Add(propValue);
                    // The Shape is kept in Tag so a double-click can select it again without a new
                    // search.
                    item.Tag = shape;
                    this.lvwResult.Items.Add(item);
                    found.Add(shape);
                }
            }
            this.lblCount.Text = string.Format("找到{0}个图元", found.Count);
            SelectShapes(found);
        }

        private void lvwResult_DoubleClick(object sender, EventArgs e)
        {
            List<Shape> shapes = new List<Shape>();
            foreach (ListViewItem item in this.lvwResult.SelectedItems)
            {
                // With no rows selected, the list is empty and SelectShapes only clears the
                // current selection.
                shapes.Add((Shape)item.Tag);
            }
            SelectShapes(shapes);
        }

        /// <summary>
        /// 在窗口中选中图元：窗口当前页上有则选中该页上的，否则转到第一个图元所在页再选中
        /// </summary>
        private void SelectShapes(List<Shape> shapes)
        {
            Window visWindow = VisApplication.ActiveWindow;
            // Clearing first means the new selection never mixes with shapes selected earlier.
            visWindow.DeselectAll();
            if (shapes.Count == 0)
            {
                return;
            }

            Page page = (Page)visWindow.Page;
            // Example: results on pages 2 and 3 with the window on page 3 keep page 3; with the
            // window on page 1, it switches to the page of the first result, page 2.
            if (!shapes.Exists(s => s.ContainingPage == page))
            {
                page = shapes[0].ContainingPage;
                visWindow.Page = page;
            }
            foreach (Shape shape in shapes)
            {
                // Results on other pages stay in the list but are not selected, because Select
                // works only on the page the window shows.
                if (shape.ContainingPage == page)
                {
                    visWindow.Select(shape, (short)VisSelectArgs.visSelect);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
