using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.VOL
{
    /// <summary>
    /// 模具文档处理类
    /// </summary>
    public class StencilVOL
    {
        /// <summary>
        /// 关闭指定的已经打开的模具文档
        /// </summary>
        /// <param name="visApp">Visio应用程序对象</param>
        /// <param name="fileNames">要关闭的模具文档名称列表</param>
        /// <returns>成功返回true</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CloseStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, List<string> fileNames)
        {
            Microsoft.Office.Interop.Visio.Document currentMasterDoc;
            foreach (string item in fileNames)
            {
                try
                {
                    currentMasterDoc = visApp.Documents[item];
                    if (currentMasterDoc != null)
                    {
                        
                        currentMasterDoc.Close();
                    }
                }
                catch (Exception er)
                {
                    MELNEMEX.Framework.Commons.LogTextHelper.Error(er);
                }
            }

            return true;
        }

        /// <summary>
        /// 通过图层组查找相应的模块名
        /// </summary>
        /// <param name="stencilList">模具文档列表</param>
        /// <param name="stencilGroupName">图层组名</param>
        /// <returns>模块名</returns>
        public string GetFileNameByGroupName(List<Entity.StencilInfo> stencilList, string stencilGroupName)
        {
            string FileName = string.Empty;

            foreach (Entity.StencilInfo item in stencilList)
            {
                if (item.DisplayName.Equals(stencilGroupName, StringComparison.OrdinalIgnoreCase))
                {
                    FileName = item.StencilsName + ".vss";
                    break;
                }
            }

            return FileName;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public StencilVOL()
        {
        }
       
    }
}
