/*
 * Dialog that adds or edits one power user record. The caller sets UserId to edit an existing
 * user, leaves it empty to add one, and may set DeviceID. Load fills the fields from PowerUserBLL
 * when UserId is set. Save checks the required fields and builds a PowerUserInfo from the trimmed
 * text. It then saves the record, attaches a new user to the device, and writes the saved ID back
 * to UserId for the caller to read after OK.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 新增或修改电力用户; 新增的用户依附到当前设备
    /// </summary>
    public partial class FrmEditPowerUser : BaseForm
    {
        private PowerUserBLL bll;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditPowerUser()
        {
            InitializeComponent();
            bll = new PowerUserBLL();
        }

        /// <summary>
        /// 设备ID(设备GUID)
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// 修改的用户编号, 为空时新增用户
        /// </summary>
        public string UserId { get; set; }

        private void FrmEditPowerUser_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(UserId))
            {
                this.Text = "新增电力用户";
                return;
            }

            PowerUserInfo user = bll.SelectByID(UserId);
            // If the ID is not found, the fields stay blank and the ID stays editable. UserId is
            // still non-empty, though, so Save treats the dialog as an edit.
            if (user == null)
            {
                return;
            }
            this.Text = "修改电力用户";
            txtUserID.Text = user.UserID;
            // The ID is locked when editing so the saved record keeps the same key.
            txtUserID.ReadOnly = true;
            txtName.Text = user.Name;
            txtCurrentName.Text = user.CurrentName;
            // Text is assigned instead of a list index, so a stored type outside the four designer
            // items still shows.
            cboType.Text = user.Type;
            txtTelephone.Text = user.Telephone;
            txtMobile.Text = user.Mobile;
            txtFax.Text = user.Fax;
            txtEmail.Text = user.Email;
            txtAddress.Text = user.Address;
            txtNote.Text = user.Note;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string userId = txtUserID.Text.Trim();
            if (userId.Length == 0 || txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowWarning("请输入用户编号和姓名！");
                return;
            }
            // New or edit is decided by the UserId property, not by what is in the ID box.
            bool isNew = string.IsNullOrEmpty(UserId);
            // The duplicate check runs only for new users.
            if (isNew && bll.SelectByID(userId) != null)
            {
                MessageUtil.ShowWarning("用户编号已存在，请重新输入！");
                txtUserID.Focus();
                return;
            }

            PowerUserInfo user = new PowerUserInfo();
            user.UserID = userId;
            user.Name = txtName.Text.Trim();
            user.CurrentName = txtCurrentName.Text.Trim();
            user.Type = cboType.Text.Trim();
            user.Telephone = txtTelephone.Text.Trim();
            user.Mobile = txtMobile.Text.Trim();
            user.Fax = txtFax.Text.Trim();
            user.Email = txtEmail.Text.Trim();
            user.Address = txtAddress.Text.Trim();
            user.Note = txtNote.Text.Trim();
            bll.SavePowerUser(user);

            // Attachment happens only for a new user when a device was given; editing never
            // changes attachment here.
            if (isNew && !string.IsNullOrEmpty(DeviceID))
            {
                bll.AttachUser(userId, DeviceID);
            }
            // This lets the caller read the saved key, including a newly entered one, once the
            // dialog returns OK.
            UserId = userId;
            this.DialogResult = DialogResult.OK;
        }
    }
}
