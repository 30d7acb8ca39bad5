/*
 * Holds the per-session state shared across the UI. This covers the signed-in user and the
 * function IDs that gate features, local working paths, the current drawing's flags and lists,
 * power-cut data, and the machine's registration number, plus exit, help and about actions. The
 * constructor fixes the working paths and creates the stencil folder before anything else uses
 * them. SignIn must run before HasAuthorized can return true, because the function list starts
 * empty and every check fails until it is loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 全局控制: 登录者及其功能权限、当前图纸的会话状态、本地工作目录、系统注册、退出/帮助/关于
    /// </summary>
    public partial class GlobalControl
    {
        /// <summary>
        /// 登录者拥有的功能编号
        /// </summary>
        private List<string> functionIDs = new List<string>();

        /// <summary>
        /// 建立本地工作目录: 用户临时目录下的EDNMS, 模具放在其下的Stencils
        /// </summary>
        public GlobalControl()
        {
            gUserTempRootPath = Path.Combine(Path.GetTempPath(), "EDNMS");
            gStencileFileBasePath = Path.Combine(gUserTempRootPath, "Stencils");
            gVisioTemplateFilePath = Path.Combine(gUserTempRootPath, "Drawing.vsd");
            // CreateDirectory also creates the parent EDNMS folder and does nothing if both exist.
            // For example, a temp path of <temp>\ yields <temp>\EDNMS\Stencils, with the drawing
            // file at <temp>\EDNMS\Drawing.vsd.
            Directory.CreateDirectory(gStencileFileBasePath);
        }

        #region 登录者和权限
        /// <summary>
        /// 登录者
        /// </summary>
        public LoginUser gLoginUser;

        /// <summary>
        /// 登录: 记下登录者, 从库中读出其功能编号
        /// </summary>
        /// <param name="loginUser">核对过密码的登录者</param>
        public void SignIn(LoginUser loginUser)
        {
            gLoginUser = loginUser;
            // The list is replaced, not merged, so the rights of a previous login are dropped.
            functionIDs = new LoginBLL().GetFunctionIDs(loginUser.LoginName);
        }

        /// <summary>
        /// 登录者是否拥有该功能
        /// </summary>
        /// <param name="functionId">功能编号</param>
        public bool HasAuthorized(string functionId)
        {
            // Matching is exact and case-sensitive, using string equality over the loaded IDs.
            return functionIDs.Contains(functionId);
        }
        #endregion

        #region 本地工作目录
        /// <summary>
        /// 用户的临时工作目录(关闭时删除)
        /// </summary>
        public string gUserTempRootPath;

        /// <summary>
        /// 当前图纸在本地的文件(从库中下载的模板或图纸)
        /// </summary>
        public string gVisioTemplateFilePath;

        /// <summary>
        /// 模具文件的本地目录
        /// </summary>
        public string gStencileFileBasePath;

        /// <summary>
        /// 下载模具时是否覆盖本地已有的模具文件
        /// </summary>
        public bool gOverwriteStencilFile = true;
        #endregion

        #region 当前图纸
        /// <summary>
        /// 当前图纸被他人锁定(只读)
        /// </summary>
        public bool gIsLocked;

        /// <summary>
        /// 当前变电站ID
        /// </summary>
        public string gStationId = string.Empty;

        /// <summary>
        /// 图元操作日志
        /// </summary>
        public ShapeLogBLL gOperationLog = new ShapeLogBLL();

        /// <summary>
        /// 汇总(SUM)的图元
        /// </summary>
        public List<string> gShapes = new List<string>();

        /// <summary>
        /// 是否正在显示修改记录的颜色
        /// </summary>
        public bool gIsShowEmendColor;

        /// <summary>
        /// 修改图元文字时, 是否以文字作为图元的名称
        /// </summary>
        public bool gTextToFillName = true;

        /// <summary>
        /// 黑线框选(选出线路)的操作名称
        /// </summary>
        public string gBlackLineLabName = "黑线";

        /// <summary>
        /// 黑框框选(选出区域内的设备)的操作名称
        /// </summary>
        public string gBlackFrameLabName = "黑框";

        /// <summary>
        /// 黑框框选开关的操作名称
        /// </summary>
        public string gBlack_SwitchLabName = "黑框开关";

        /// <summary>
        /// 提示框的标题
        /// </summary>
        public string gAppMsgboxTitle;

        /// <summary>
        /// 使用单位
        /// </summary>
        public string gAppUnit;
        #endregion

        #region 停电
        /// <summary>
        /// 停电开始时间
        /// </summary>
        public DateTime gStartPowerCutTime;

        /// <summary>
        /// 停电结束(恢复送电)时间
        /// </summary>
        public DateTime gEndPowerCutTime;

        /// <summary>
        /// 各次停电操作的时间
        /// </summary>
        public List<DateTime> gCutDateTime = new List<DateTime>();

        /// <summary>
        /// 倒闸操作步骤
        /// </summary>
        public List<PowerPlanStepInfo> gSwithOperation = new List<PowerPlanStepInfo>();
        #endregion

        #region 系统注册
        /// <summary>
        /// 系统已注册
        /// </summary>
        public bool bRegisted = false;

        /// <summary>
        /// 核对注册码。本系统没有注册码方案, 任何注册码都不能通过
        /// </summary>
        /// <param name="code">注册码</param>
        public bool Register(string code)
        {
            return false;
        }

        /// <summary>
        /// 本机的验证码: 由机器名和网卡地址算出, 同一台机器不变
        /// </summary>
        public string GetHardNumber()
        {
            List<string> addresses = new List<string>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string address = nic.GetPhysicalAddress().ToString();
                // Loopback adapters and adapters without a physical address are skipped.
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Length > 0)
                {
                    addresses.Add(address);
                }
            }
            // Sorting makes the chosen address independent of enumeration order. The first address
            // in sort order is used; with none, the number depends on the machine name alone.
            addresses.Sort();
            // Renaming the machine, or adding an adapter whose address sorts first, changes the
            // resulting number.
            string machine = Environment.MachineName + (addresses.Count > 0 ? addresses[0] : string.Empty);

            using (MD5 md5 = MD5.Create())
            {
                // The hash input is the UTF-8 bytes of the machine name followed directly by the
                // chosen address.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(machine));
                StringBuilder number = new StringBuilder();
                // Only the first 8 of the 16 hash bytes are used, as upper-case hex with a dash
                // before bytes 2, 4 and 6. For example, bytes 0A 1B 2C 3D 4E 5F 60 71 give
                // 0A1B-2C3D-4E5F-6071.
                for (int i = 0; i < 8; i++)
                {
                    if (i > 0 && i % 2 == 0)
                    {
                        number.Append('-');
                    }
                    number.Append(hash[i].ToString("X2"));
                }
                return number.ToString();
            }
        }
        #endregion

        #region 退出、帮助、关于
        /// <summary>
        /// 退出系统: 关闭主窗口(主窗口照常询问是否退出)
        /// </summary>
        public void Quit()
        {
            MainDialog.Close();
        }

        /// <summary>
        /// 打开程序目录下的帮助文件(Help\EDNMS.txt), 在帮助窗口中显示
        /// (Mono下Process.Start不能用关联程序打开文档)
        /// </summary>
        public void Help()
        {
            // The path is resolved from the application's base directory, not the current working
            // directory.
            string helpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "EDNMS.txt");
            if (!File.Exists(helpFile))
            {
                MessageUtil.ShowWarning("没有找到帮助文件：" + helpFile);
                return;
            }
            Form helpForm = new Form();
            TextBox txtHelp = new TextBox();
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.Multiline = true;
            txtHelp.ReadOnly = true;
            txtHelp.ScrollBars = ScrollBars.Vertical;
            txtHelp.TabStop = false;
            // Setting Lines rejoins the file's lines with the platform newline, so the multiline
            // box shows each line separately whatever the file's line endings.
            txtHelp.Lines = File.ReadAllLines(helpFile);
            helpForm.Controls.Add(txtHelp);
            helpForm.ClientSize = new System.Drawing.Size(560, 420);
            helpForm.StartPosition = FormStartPosition.CenterScreen;
            helpForm.Text = "帮助";
            // Show is modeless, so this returns at once and each call opens another help window.
            helpForm.Show();
        }

        /// <summary>
        /// 关于: 产品名称和版本
        /// </summary>
        public void About()
        {
            MessageBox.Show(UIConstants.SoftwareProductName + "\r\n版本：" + UIConstants.SoftwareVersion, "关于",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
