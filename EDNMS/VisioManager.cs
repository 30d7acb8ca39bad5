using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 主窗口的Visio实例: 退出时释放
    /// </summary>
    public class VisioManager
    {
        /// <summary>
        /// 释放Visio实例: 关闭它打开的图纸和模具, 不再占用本地的文件
        /// </summary>
        /// <param name="visApplication">Visio实例</param>
        public void Release(Application visApplication)
        {
            // The loop counts down because each Close removes the document from the 1-based
            // collection. Counting up would skip documents.
            for (int i = visApplication.Documents.Count; i >= 1; i--)
            {
                visApplication.Documents[i].Close();
            }
        }
    }
}
