/*
 * A singleton registration form fills a read-only box with a code when it loads and accepts
 * registration text from the user. When the register button's check on that text returns true, it
 * saves the text under the current user's registry key and exits the application. When the check
 * fails, the dialog stays open for another try.
 */
namespace MELNEMEX.EDNMS.UI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using MELNEMEX.Framework.Commons;
    using MELNEMEX.Security;

    public class RegDlg : Form
    {
        public Label label1;
        private TextBox txtNum;
        private Label lblInfo;
        private TextBox txtInput;
        private Label lblVer;
        private Button btnRegister;
        private Container components;
        private LinkLabel llCopyInfo;
        private Label label2;
        /// <summary>
        /// Shared instance handed out by Instance; it is replaced once the previous form has been
        /// disposed.
        /// </summary>
        private static RegDlg mInstance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegDlg Instance()
        {
            // A closed form is disposed and cannot be shown again, so a disposed instance is
            // swapped for a new one instead of being reused.
            if (mInstance == null || mInstance.IsDisposed)
            {
                mInstance = new RegDlg();
            }
            return mInstance;
        }

        /// <summary>
        /// Protected so that callers obtain the form through Instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RegDlg()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so it overrides the CenterParent setting made there.
            base.StartPosition = FormStartPosition.CenterScreen;
        }


        #region MethodDirectExecutors
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtNum = new TextBox();
            this.lblInfo = new Label();
            this.txtInput = new TextBox();
            this.lblVer = new Label();
            this.btnRegister = new Button();
            this.llCopyInfo = new LinkLabel();
            this.label2 = new Label();
            base.SuspendLayout();
            this.label1.Font = new Font("宋体", 9f);
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(16, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x160, 0x38);
            this.label1.TabIndex = 0;
            this.label1.Text = "您安装的系统还没有注册。如果贵公司已购买了此产品的注册号，请按照以下说明进行注册。（注册信息可能包括您的验证码和注册码）";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(0x15, 0x131);
            this.label2.Name = "lblCopyright";
            this.label2.Size = new Size(0x48, 0x17);
            this.label2.TabIndex = 4;
            this.label2.Text = "未授权用户不得随意传播使用(C)2020";
            this.txtNum.Location = new Point(0x68, 0x60);
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new Size(0x11e, 0x15);
            this.txtNum.TabIndex = 1;
            this.lblInfo.ImeMode = ImeMode.NoControl;
            this.lblInfo.Location = new Point(8, 0x60);
            this.lblInfo.Name = "label4";
            this.lblInfo.Size = new Size(0x58, 0x17);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "验证码（F8）：";
            this.lblInfo.TextAlign = ContentAlignment.MiddleRight;
            this.txtInput.Location = new Point(0x68, 0x90);
            this.txtInput.MinimumSize = new Size(0x11e, 100);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.ScrollBars = ScrollBars.Vertical;
            this.txtInput.Size = new Size(0x11e, 100);
            this.txtInput.TabIndex = 1;
            this.lblVer.ImeMode = ImeMode.NoControl;
            this.lblVer.Location = new Point(8, 0x90);
            this.lblVer.Name = "label2";
            this.lblVer.Size = new Size(0x58, 0x17);
            this.lblVer.TabIndex = 0;
            this.lblVer.Text = "验证码（F10）：";
            this.lblVer.TextAlign = ContentAlignment.MiddleRight;
            this.btnRegister.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.btnRegister.Location = new Point(0x126, 0x103);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(0x60, 0x17);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "获取验证码";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.llCopyInfo.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.llCopyInfo.ImeMode = ImeMode.NoControl;
            this.llCopyInfo.LinkArea = new LinkArea(0, 0x15);
            this.llCopyInfo.Location = new Point(0x65, 0x12d);
            this.llCopyInfo.Name = "llSale";
            this.llCopyInfo.Size = new Size(240, 0x18);
            this.llCopyInfo.TabIndex = 3;
            this.llCopyInfo.TabStop = true;
            this.llCopyInfo.Text = "示例软件技术有限公司";
            this.llCopyInfo.UseCompatibleTextRendering = true;
            this.llCopyInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llCopyInfo_LinkClicked);
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(0x19b, 350);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.llCopyInfo);
            base.Controls.Add(this.btnRegister);
            base.Controls.Add(this.txtNum);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.txtInput);
            base.Controls.Add(this.lblVer);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x1a3, 0x179);
            base.Name = "RegDlg";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统注册";
            base.Load += new EventHandler(this.RegDlg_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion

        #region MethodIndirectExcutors
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Saving the text and exiting both depend on this call returning true.
            if (Portal.gc.Register(this.txtInput.Text))
            {
                Portal.gc.bRegisted = true;
                this.UpdateRegInfoToLocalMachine(this.txtInput.Text);
                MessageUtil.ShowTips("注册成功，请重新启动系统！");
                base.Close();
                // Exits the whole application after the success message, so the user must start it
                // again.
                Application.Exit();
            }
            else
            {
                MessageUtil.ShowWarning("您输入的注册信息不正确，请检查您输入的数据是否正确或者联系管理人员!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegDlg_Load(object sender, EventArgs e)
        {
            // Set on Load, so each time the form is shown the box holds a fresh value the user can
            // copy.
            this.txtNum.Text = Portal.gc.GetHardNumber();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void llCopyInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from launching the link is reported as a missing browser instead of
            // being rethrown.
            try
            {
                this.SaleLinkLabel();
            }
            catch (Exception)
            {
                MessageBox.Show("没有安装浏览器而无法访问!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaleLinkLabel()
        {
            // Set before the launch, so the link shows as visited even if starting the process
            // throws.
            this.llCopyInfo.LinkVisited = true;
            Process.Start("http://www.company-site.example");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRegInfoToLocalMachine(string szCode)
        {
            string keyName = UIConstants.SoftwareRegistryKey;
            // Opened writable, and created when it does not exist yet.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName, true);
            if (null == key)
            {
                key = Registry.CurrentUser.CreateSubKey(keyName);
            }
            if (null != key)
            {
                // Any existing values with these three names are overwritten.
                key.SetValue("Name", UIConstants.SoftwareProductName);
                key.SetValue("Version", UIConstants.SoftwareVersion);
                key.SetValue("RegisterCode", szCode);
            }
        }
        #endregion


    }
}
