/*
 * Keeps a single splash window open while the program loads and forwards status text to it. Show
 * creates and displays the form, the Status setter passes text on through ISplashForm, and Close
 * disposes of the window and clears both fields so Show can run again.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI.SplashScreen;

namespace MELNEMEX.EDNMS.UI.UIHelper
{
    /// <summary>
    /// 启动画面: 程序加载期间显示, 并显示加载状态
    /// </summary>
    public class Splasher
    {
        private static Form m_SplashForm = null;
        private static ISplashForm m_SplashInterface = null;

        /// <summary>
        /// 显示启动画面
        /// </summary>
        /// <param name="splashFormType">启动画面窗体的类型(实现ISplashForm)</param>
        public static void Show(Type splashFormType)
        {
            // A second Show while a splash is open does nothing, even when a different type is
            // passed.
            if (m_SplashForm != null)
            {
                return;
            }
            // The type needs a public parameterless constructor and must derive from Form, or this
            // line throws.
            m_SplashForm = (Form)Activator.CreateInstance(splashFormType);
            // If the form does not implement ISplashForm, this is null and later Status values are
            // silently dropped.
            m_SplashInterface = m_SplashForm as ISplashForm;
            m_SplashForm.Show();
            // Lets the window paint before the caller's loading code takes over the same thread.
            Application.DoEvents();
        }

        /// <summary>
        /// 加载状态(显示在启动画面上)
        /// </summary>
        public static string Status
        {
            set
            {
                if (m_SplashInterface != null)
                {
                    m_SplashInterface.SetStatusInfo(value);
                }
            }
        }

        /// <summary>
        /// 关闭启动画面
        /// </summary>
        public static void Close()
        {
            if (m_SplashForm == null)
            {
                return;
            }
            m_SplashForm.Close();
            m_SplashForm = null;
            m_SplashInterface = null;
        }
    }
}
