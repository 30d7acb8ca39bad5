#undef DEBUG

#pragma warning disable 1591

namespace MELNEMEX.EDNMS.UI
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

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
      this.groupSelected.SuspendLayout();
      this.groupItems.SuspendLayout();
      this.SuspendLayout();

      this.copyButton.Location = new Point(217, 189);
      this.copyButton.Name = "copyButton";
      this.copyButton.Size = new Size(61, 23);
      this.copyButton.TabIndex = 7;
      this.copyButton.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26544);

      this.cancelButton.Location = new Point(217, 151);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(61, 23);
      this.cancelButton.TabIndex = 6;
      this.cancelButton.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26578);

      this.moveToEndButton.Location = new Point(217, 112);
      this.moveToEndButton.Name = "moveToEndButton";
      this.moveToEndButton.Size = new Size(61, 23);
      this.moveToEndButton.TabIndex = 8;
      this.moveToEndButton.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26608);

      this.groupSelected.Controls.Add(this.lvSelected);
      this.groupSelected.Location = new Point(284, 34);
      this.groupSelected.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26616);
      this.groupSelected.Size = new Size(198, 349);
      this.groupSelected.TabIndex = 4;
      this.groupSelected.TabStop = false;
      this.groupSelected.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26638);

      this.lvSelected.Location = new Point(7, 21);
      this.lvSelected.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26662);
      this.lvSelected.Size = new Size(185, 322);
      this.lvSelected.TabIndex = 0;
      this.lvSelected.UseCompatibleStateImageBehavior = false;
      this.lvSelected.View = System.Windows.Forms.View.List;

      this.lvItems.Location = new Point(7, 21);
      this.lvItems.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26688);
      this.lvItems.Size = new Size(185, 322);
      this.lvItems.TabIndex = 0;
      this.lvItems.UseCompatibleStateImageBehavior = false;
      this.lvItems.View = System.Windows.Forms.View.List;

      this.moveToFrontButton.Location = new Point(217, 74);
      this.moveToFrontButton.Name = "moveToFrontButton";
      this.moveToFrontButton.Size = new Size(61, 23);
      this.moveToFrontButton.TabIndex = 9;
      this.moveToFrontButton.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26726);

      this.groupItems.Controls.Add(this.lvItems);
      this.groupItems.Location = new Point(12, 34);
      this.groupItems.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26732);
      this.groupItems.Size = new Size(198, 349);
      this.groupItems.TabIndex = 5;
      this.groupItems.TabStop = false;
      this.groupItems.Text = "项目";

      this.comboBox.FormattingEnabled = true;
      this.comboBox.Location = new Point(12, 8);
      this.comboBox.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26770);
      this.comboBox.Size = new Size(198, 20);
      this.comboBox.TabIndex = 3;

      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(406, 394);
      this.btnCancel.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26788);
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 10;
      this.btnCancel.Text = "取消";

      this.btnOK.DialogResult = DialogResult.OK;
      this.btnOK.Location = new Point(314, 394);
      this.btnOK.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26818);
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 10;
      this.btnOK.Text = "确定";

      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(499, 429);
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
      this.Name = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26864);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = QHHRDAOZcYfWlxUGJv.fXkhfEVqs99LPvsL07.ykDKtidCIP(26898);
      this.groupSelected.ResumeLayout(false);
      this.groupItems.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
