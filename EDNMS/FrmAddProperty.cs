/*
 * Lets the user pick a stencil group, move that stencil's masters into a "Selected" list, describe
 * one property, and add it to every selected master. On load the stencil documents are closed and
 * reopened with OpenStencileDocument. On closing they are closed again and reopened with
 * OpenStencileDocumentRead. Choosing a group fills the left list from that document's masters, and
 * the arrow buttons and double clicks move names between the two lists. Btn_AddProperty checks the
 * input, builds one StencilPropertyInfo, calls AddProperty once per selected master, refreshes
 * shapes when the active window has any, and shows the collected results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    public partial class FrmAddProperty : BaseForm
    {
        private StencilBLL BllStencil = new StencilBLL();
        private PropertyBLL BLLProperty = new PropertyBLL();

        public FrmAddProperty()
        {
            InitializeComponent();
        }

        private void FrmAddProperty_Load(object sender, EventArgs e)
        {
            // Every stencil document is closed before the configured files are reopened from the
            // base path; the lookup by file name in cmbStencil_SelectedIndexChanged depends on
            // these documents being open.
            BllStencil.CloseAllStencileDocument(this.VisApplication);
            BllStencil.OpenStencileDocument(this.VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);
            FillStencilCombo();
        }

        /// <summary>
        /// load stencils from toolbox
        /// </summary>
        private void FillStencilCombo()
        {
            cmbStencil.Items.Clear();
            foreach (string item in Portal.gc.gVisioImage.StencilsGroupNames)
            {
                cmbStencil.Items.Add(item);
            }
            // The placeholder goes in front of the group names. Selecting it raises
            // cmbStencil_SelectedIndexChanged, which clears both lists and stops at the
            // placeholder text.
            cmbStencil.Items.Insert(0, "Please select");
            cmbStencil.SelectedIndex = 0;

            cbx_ClassType.Items.Clear();

            //load field types property
            List<string> fieldTypes = BLLProperty.GetPropertyFieldTypes();
            // Order matters: GetPropertyInfo casts the selected index straight to PropType, so the
            // entry at position n becomes PropType value n.
            cbx_ClassType.Items.AddRange(fieldTypes.ToArray());
            if (cbx_ClassType.Items.Count > 0)
            {
                cbx_ClassType.SelectedIndex = 0;
            }
        }

        private void cmbStencil_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fileName = string.Empty;

            // Both lists are cleared on every change of group, so masters already chosen are
            // dropped when another stencil is picked.
            lstProperty.Items.Clear();
            lstModel.Items.Clear();

            if (cmbStencil.Text == "Please select")
            {
                return;
            }

            string group = this.cmbStencil.Text;

            fileName = BllStencil.GetFileNameByGroupName(Portal.gc.gVisioImage.Stencils, group);
            Document doc = this.VisApplication.Documents[fileName];

            // Only masters that IsExcludeItem does not reject are listed, in the order the
            // document returns them.
            foreach (Master master in doc.Masters)
            {
                if (BllStencil.IsExcludeItem(master.Name))
                {
                    continue;
                }
                lstProperty.Items.Add(master.Name);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A selected name moves only if the other list has no entry that matches it ignoring
            // case; otherwise it stays where it is.
            foreach (ListViewItem item in lstProperty.SelectedItems)
            {
                if (!QuickFind(lstModel, item.Text))
                {
                    lstModel.Items.Add(item.Text);
                    lstProperty.Items.Remove(item);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstModel.SelectedItems)
            {
                if (!QuickFind(lstProperty, item.Text))
                {
                    lstProperty.Items.Add(item.Text);
                    lstModel.Items.Remove(item);
                }
            }
        }

        private void lstProperty_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the button handler; the nulls are harmless because that handler never reads
            // its arguments.
            btnAdd_Click(null, null);
        }

        private void lstModel_DoubleClick(object sender, EventArgs e)
        {
            btnRemove_Click(null, null);
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Every name is copied unless a case-insensitive match already exists, and then the
            // whole source list is cleared. For example, with "Pump" on the left and "pump" on the
            // right, the left list loses "Pump" and the right keeps only "pump".
            foreach (ListViewItem item in lstProperty.Items)
            {
                if (!QuickFind(lstModel, item.Text))
                {
                    lstModel.Items.Add(item.Text);
                }
            }
            lstProperty.Items.Clear();
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstModel.Items)
            {
                if (!QuickFind(lstProperty, item.Text))
                {
                    lstProperty.Items.Add(item.Text);
                }
            }
            lstModel.Items.Clear();
        }

        /// <summary>
        /// Returns true when any item's text equals the given text ignoring case; an empty list
        /// gives false.
        /// </summary>
        private bool QuickFind(ListView lsv, string text)
        {
            bool flag = false;

            if (lsv.Items.Cast<ListViewItem>().Any(item => string.Equals(item.Text, text, StringComparison.OrdinalIgnoreCase)))
            {
                flag = true;
            }

            return flag;
        }

        private void ClearInput()
        {
            // An index of -1 leaves no type selected.
            cbx_ClassType.SelectedIndex = -1;
            TxtFormat.Text = "";
            txt_Name.Text = "";
            txt_SortKey.Text = "";
            TxtPrompt.Text = "";
            txt_Value.Text = "";
        }

        private StencilPropertyInfo GetPropertyInfo()
        {
            StencilPropertyInfo info = new StencilPropertyInfo();
            info.Name = txt_Name.Text;
            info.Prompt = TxtPrompt.Text;
            info.Format = TxtFormat.Text;
            // With no type selected the index is -1, which is cast as it stands.
            info.PropType = (PropType)cbx_ClassType.SelectedIndex;
            // The sort key is parsed and padded to three digits, so "7" becomes "007" and "42"
            // becomes "042"; IsRightPropertyInput has already limited the text to two characters.
            info.SortKey = Convert.ToInt32(txt_SortKey.Text).ToString("000");
            info.Value = txt_Value.Text;
            // InVisible is true exactly when the "Hide" radio button is checked.
            info.InVisible = RadGroupVisible.Checked;

            return info;
        }

        private void Btn_AddProperty(object sender, EventArgs e)
        {
            StencilPropertyInfo info = null;
            string fileName = null;
            string path = null;
            string msg = string.Empty;

            // Nothing is added while the placeholder is selected.
            if (cmbStencil.Text == "Please select") return;

            if (!IsRightPropertyInput()) return;

            info = GetPropertyInfo();

            fileName = BllStencil.GetFileNameByGroupName(Portal.gc.gVisioImage.Stencils, this.cmbStencil.Text);

            // The file path is the stencil base path joined with the file name resolved from the
            // group.
            path = System.IO.Path.Combine(Portal.gc.gStencileFileBasePath, fileName);

            foreach (ListViewItem item in lstModel.Items)
            {
                // The same info object goes to every selected master, and each returned text is
                // put on its own line, giving one line of result per master.
                msg = msg + BLLProperty.AddProperty(this.VisApplication, item.Text, this.cmbStencil.Text, fileName, info, path) + "\r\n";
            }

            //refresh the property of the shapes in the drawing
            if (VisioUtility.HasShapeInWindow(this.VisApplication.ActiveWindow))
            {
                // Refreshes only when the active window already holds shapes; master names are
                // trimmed before they are passed on.
                List<string> modelLs = new List<string>();
                foreach (ListViewItem item in lstModel.Items)
                {
                    modelLs.Add(item.Text.Trim());
                }

                BLLProperty.RefreshProperty(this.VisApplication, this.cmbStencil.Text, Portal.gc.gVisioImage.Stencils, modelLs);
            }

            MessageUtil.ShowTips(msg);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        #region Check
        /// <summary>
        /// Checks run in this order: at least one master, a non-empty name, a name that does not
        /// start with a number, a non-empty type list, a value that fits the type, and a sort key
        /// that is present, an integer and at most two characters long. The first check that fails
        /// shows a tip, focuses its control and returns false.
        /// </summary>
        bool IsRightPropertyInput()
        {
            if (lstModel.Items.Count <= 0)
            {
                MessageUtil.ShowTips("Please select at least one master.");
                lstModel.Focus();
                return false;
            }

            if (txt_Name.Text.Length <= 0)
            {
                MessageUtil.ShowTips("Please input the property name.");
                txt_Name.Focus();
                return false;
            }

            if (Helper.IsNumbericStart(txt_Name.Text))
            {
                MessageUtil.ShowTips("The property name cannot start with a number.");
                txt_Name.Focus();
                return false;
            }

            // Only the count of entries is tested, not whether one is selected.
            if (cbx_ClassType.Items.Count <= 0)
            {
                MessageUtil.ShowTips("Please select the property type.");
                cbx_ClassType.Focus();
                return false;
            }

            // The value is checked by the type's displayed text; any other type accepts any value,
            // including an empty one.
            if (cbx_ClassType.Text == "Number")
            {
                if (!Helper.IsNumeric(txt_Value.Text))
                {
                    MessageUtil.ShowTips("The value must be a number.");
                    txt_Value.Focus();
                    return false;
                }
            }
            else if (cbx_ClassType.Text == "Boolean")
            {
                if (!txt_Value.Text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) && !txt_Value.Text.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    MessageUtil.ShowTips("The value must be TRUE or FALSE.");
                    txt_Value.Focus();
                    return false;
                }
                // The accepted Boolean text is written back in upper case, so GetPropertyInfo
                // reads "TRUE" or "FALSE".
                txt_Value.Text = txt_Value.Text.ToUpper();
            }
            else if (cbx_ClassType.Text == "Date" || cbx_ClassType.Text == "DateTime")
            {
                try
                {
                    // The result is discarded; any exception from Parse counts as an invalid date.
                    DateTime.Parse(txt_Value.Text);
                }
                catch
                {
                    MessageUtil.ShowTips("The value must be a valid date.");
                    txt_Value.Focus();
                    return false;
                }
            }

            if (txt_SortKey.Text.Length <= 0)
            {
                MessageUtil.ShowTips("Please input the sort key.");
                txt_SortKey.Focus();
                return false;
            }

            if (!Helper.IsInt(txt_SortKey.Text))
            {
                MessageUtil.ShowTips("The sort key must be an integer.");
                txt_SortKey.Focus();
                return false;
            }

            // Two characters allow at most "99", which GetPropertyInfo pads to "099".
            if (txt_SortKey.Text.Length > 2)
            {
                MessageUtil.ShowTips("The sort key must have at most two digits.");
                txt_SortKey.Focus();
                return false;
            }

            return true;
        }
        #endregion

        //close visio file
        private void FrmAddProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The documents are closed and then reopened through OpenStencileDocumentRead, so they
            // stay open in Visio after the form is gone.
            BllStencil.CloseAllStencileDocument(this.VisApplication);
            //refresh toolbox
            BllStencil.OpenStencileDocumentRead(this.VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);
        }
    }
}
