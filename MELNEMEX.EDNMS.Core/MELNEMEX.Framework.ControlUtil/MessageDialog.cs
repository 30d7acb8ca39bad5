/*
 * Error dialogs built on MessageUtil. The exception overload writes the exception to the log
 * first, so it is recorded before the modal box is shown.
 */
using System;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.Framework.ControlUtil
{
    /// <summary>
    /// 错误提示框
    /// </summary>
    public static class MessageDialog
    {
        /// <summary>
        /// 显示错误信息
        /// </summary>
        public static void ShowErrorMessage(string message)
        {
            MessageUtil.ShowError(message);
        }

        /// <summary>
        /// 记录异常日志, 并显示异常信息
        /// </summary>
        public static void ShowErrorMessage(Exception ex)
        {
            LogTextHelper.Error(ex);
            MessageUtil.ShowError(ex.Message);
        }
    }
}
