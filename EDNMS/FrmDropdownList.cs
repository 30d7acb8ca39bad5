/*
 * Lets the user maintain dropdown option values per device type and property. Loading fills the
 * combo box with device types; choosing one lists its properties in lvItems, and selecting a
 * property makes FillValues list its stored values in lvSelected. Adding and deleting go through
 * the business object, set IsModified on success and reload the values.
 */
namespace MELNEMEX.EDNMS.UI
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using MELNEMEX.EDNMS.Business;
  using MELNEMEX.EDNMS.Entity;
  using MELNEMEX.Framework.Commons;

  public class FrmDropdownList : BaseForm
  {
    private IContainer components;
    private Button copyButton;
    private Button cancelButton;
    private Button moveToEndButton;
    private GroupBox groupSelected;
    private ListView lvSelected;
    private ListView lvItems;
    private Button moveToFrontButton;
    private GroupBox groupItems;
    private ComboBox comboBox;
    private Button btnCancel;
    private Button btnOK;
    private TextBox txtValue;
    private DropdownListBLL bll;
    /// <summary>
    /// Set by any successful add or delete and never reset while the form lives.
    /// </summary>
    private bool isModified;

    public FrmDropdownList()
    {
      InitializeComponent();
      bll = new DropdownListBLL();
    }

    /// <summary>
    /// 下拉列表值是否有增删(图纸中形状的下拉选项需要刷新)
    /// </summary>
    public bool IsModified
    {
      get { return isModified; }
    }

    //设备类型
    private void FrmDropdownList_Load(object sender, EventArgs e)
    {
      comboBox.Items.Clear();
      foreach (string deviceType in bll.GetDeviceNames())
      {
        comboBox.Items.Add(deviceType);
      }
      if (comboBox.Items.Count > 0)
      {
        // Setting index 0 raises comboBox_SelectedIndexChanged, so the first type's properties
        // load at once.
        comboBox.SelectedIndex = 0;
      }
    }

    //设备类型的下拉列表属性
    private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      lvItems.Items.Clear();
      lvSelected.Items.Clear();
      foreach (string fieldName in bll.GetDrpFieldName(comboBox.Text))
      {
        lvItems.Items.Add(fieldName);
      }
      if (lvItems.Items.Count > 0)
      {
        // Selecting the first property raises lvItems_SelectedIndexChanged, which fills its
        // values.
        lvItems.Items[0].Selected = true;
      }
    }

    //属性的下拉列表值
    private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
    {
      FillValues();
    }

    private string FieldName
    {
      // lvItems has MultiSelect off, so at most one item is selected; empty means none.
      get { return lvItems.SelectedItems.Count > 0 ? lvItems.SelectedItems[0].Text : string.Empty; }
    }

    private void FillValues()
    {
      lvSelected.Items.Clear();
      // With no property selected there is nothing to query, so the value list stays empty.
      if (FieldName.Length == 0)
      {
        return;
      }
      foreach (DropdownValueInfo info in bll.GetDrpFieldValue(comboBox.Text, FieldName))
      {
        ListViewItem item = lvSelected.Items.Add(info.FieldValue);
        // The value's id is kept in Tag so deletion works by id rather than display text.
        item.Tag = info.FieldValueId;
      }
    }

    //添加下拉列表值
    private void copyButton_Click(object sender, EventArgs e)
    {
      // On a false result one tip asks for both a property and a value, and the typed text is kept
      // for correction.
      if (!bll.AddFieldValue(comboBox.Text, FieldName, txtValue.Text.Trim()))
      {
        MessageUtil.ShowTips("请选择属性并输入下拉列表值！");
        txtValue.Focus();
        return;
      }
      isModified = true;
      txtValue.Clear();
      FillValues();
    }

    //删除选中的下拉列表值
    private void cancelButton_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem item in lvSelected.SelectedItems)
      {
        // Rows are deleted one by one; a single success marks the form modified, and failures are
        // silent.
        if (bll.DeleteFieldValue((string)item.Tag))
        {
          isModified = true;
        }
      }
      FillValues();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDropdownList));
      this.copyButton = new Button();
      this.cancelButton = new Button();
      this.moveToEndButton = new Button();
      this.groupSelected = new GroupBox();
      this.lvSelected = new ListView();
      this.lvItems = new ListView();
      this.moveToFrontButton = new Button();
      this.groupItems = new GroupBox();
      this.comboBox = new ComboBox();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.txtValue = new TextBox();
      this.groupSelected.SuspendLayout();
      this.groupItems.SuspendLayout();
      this.SuspendLayout();

      this.copyButton.Location = new Point(217, 189);
      this.copyButton.Name = "copyButton";
      this.copyButton.Size = new Size(61, 23);
      this.copyButton.TabIndex = 7;
      this.copyButton.Text = StringTable.GetText(26544);
      this.copyButton.Click += new EventHandler(this.copyButton_Click);

      this.cancelButton.Location = new Point(217, 151);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(61, 23);
      this.cancelButton.TabIndex = 6;
      this.cancelButton.Text = StringTable.GetText(26578);
      this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

      this.moveToEndButton.Location = new Point(217, 112);
      this.moveToEndButton.Name = "moveToEndButton";
      this.moveToEndButton.Size = new Size(61, 23);
      this.moveToEndButton.TabIndex = 8;
      this.moveToEndButton.Text = StringTable.GetText(26608);
      this.moveToEndButton.Visible = false;

      this.groupSelected.Controls.Add(this.lvSelected);
      this.groupSelected.Location = new Point(284, 34);
      this.groupSelected.Name = StringTable.GetText(26616);
      this.groupSelected.Size = new Size(198, 349);
      this.groupSelected.TabIndex = 4;
      this.groupSelected.TabStop = false;
      this.groupSelected.Text = StringTable.GetText(26638);

      this.lvSelected.Location = new Point(7, 21);
      this.lvSelected.Name = StringTable.GetText(26662);
      this.lvSelected.Size = new Size(185, 322);
      this.lvSelected.TabIndex = 0;
      this.lvSelected.UseCompatibleStateImageBehavior = false;
      this.lvSelected.View = System.Windows.Forms.View.List;

      this.lvItems.Location = new Point(7, 21);
      this.lvItems.Name = StringTable.GetText(26688);
      this.lvItems.Size = new Size(185, 322);
      this.lvItems.TabIndex = 0;
      this.lvItems.UseCompatibleStateImageBehavior = false;
      this.lvItems.View = System.Windows.Forms.View.List;
      this.lvItems.MultiSelect = false;
      this.lvItems.HideSelection = false;
      this.lvItems.SelectedIndexChanged += new EventHandler(this.lvItems_SelectedIndexChanged);

      this.moveToFrontButton.Location = new Point(217, 74);
      this.moveToFrontButton.Name = "moveToFrontButton";
      this.moveToFrontButton.Size = new Size(61, 23);
      this.moveToFrontButton.TabIndex = 9;
      this.moveToFrontButton.Text = StringTable.GetText(26726);
      this.moveToFrontButton.Visible = false;

      this.groupItems.Controls.Add(this.lvItems);
      this.groupItems.Location = new Point(12, 34);
      this.groupItems.Name = StringTable.GetText(26732);
      this.groupItems.Size = new Size(198, 349);
      this.groupItems.TabIndex = 5;
      this.groupItems.TabStop = false;
      this.groupItems.Text = "项目";

      this.comboBox.FormattingEnabled = true;
      this.comboBox.Location = new Point(12, 8);
      this.comboBox.Name = StringTable.GetText(26770);
      this.comboBox.Size = new Size(198, 20);
      this.comboBox.TabIndex = 3;
      this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);

      this.txtValue.Location = new Point(12, 395);
      this.txtValue.Name = "txtValue";
      this.txtValue.Size = new Size(198, 21);
      this.txtValue.TabIndex = 11;

      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(406, 394);
      this.btnCancel.Name = StringTable.GetText(26788);
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 10;
      this.btnCancel.Text = "取消";

      this.btnOK.DialogResult = DialogResult.OK;
      this.btnOK.Location = new Point(314, 394);
      this.btnOK.Name = StringTable.GetText(26818);
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 10;
      this.btnOK.Text = "确定";

      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(499, 429);
      this.Controls.Add(this.txtValue);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.copyButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.moveToEndButton);
      this.Controls.Add(this.groupSelected);
      this.Controls.Add(this.moveToFrontButton);
      this.Controls.Add(this.groupItems);
      this.Controls.Add(this.comboBox);
      this.Icon = ((Icon) resources.GetObject("$this.Icon"));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.GetText(26864);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = StringTable.GetText(26898);
      this.Load += new EventHandler(this.FrmDropdownList_Load);
      this.groupSelected.ResumeLayout(false);
      this.groupItems.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
