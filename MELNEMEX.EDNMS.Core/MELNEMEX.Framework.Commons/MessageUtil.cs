/*
 * Shows modal message boxes that all share a caption taken from the AppMsgboxTitle setting, and
 * returns the button the user pressed.
 */
using System.Windows.Forms;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 提示框, 标题取配置项AppMsgboxTitle
    /// </summary>
    public static class MessageUtil
    {
        /// <summary>
        /// A new AppConfig is created on each access, so every dialog reads the configuration file
        /// again and an edited title appears on the next box. A missing setting gives an empty
        /// caption.
        /// </summary>
        private static string Title
        {
            get { return new AppConfig().AppMsgboxTitle; }
        }

        /// <summary>
        /// 显示一般的提示信息
        /// </summary>
        public static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示警告信息
        /// </summary>
        public static DialogResult ShowWarning(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示询问用户信息(是/否), 并显示提示标志
        /// </summary>
        public static DialogResult ShowYesNoAndTips(string message)
        {
            // Callers tell the answer apart by comparing the result with DialogResult.Yes or
            // DialogResult.No.
            return MessageBox.Show(message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示询问用户信息(是/否), 并显示警告标志
        /// </summary>
        public static DialogResult ShowYesNoAndWarning(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示询问用户信息(是/否/取消), 并显示提示标志
        /// </summary>
        public static DialogResult ShowYesNoCancelAndTips(string message)
        {
            // With YesNoCancel the result can also be DialogResult.Cancel, which callers must
            // handle separately from No.
            return MessageBox.Show(message, Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
        }
    }
}
