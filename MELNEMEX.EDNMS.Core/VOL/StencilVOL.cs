/*
 * Opens and closes docked Visio stencil documents and maps a stencil group's display name to its
 * file name. Both public open methods delegate to one private overload and differ only in the
 * read-write or read-only flag combined with the docked flag. Closing by name logs each failure
 * and carries on, while closing all targets every open document whose name ends in ".vss". The
 * name lookup is case-insensitive and returns an empty string when nothing matches.
 */
using System;
using System.Collections.Generic;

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
        public bool CloseStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, List<string> fileNames)
        {
            Microsoft.Office.Interop.Visio.Document currentMasterDoc;
            foreach (string item in fileNames)
            {
                try
                {
                    // A failure in the lookup or in Close is logged and the loop moves on, so one
                    // bad name does not stop the rest.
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

            // The result is true regardless of how many documents actually closed.
            return true;
        }

        /// <summary>
        /// 以读写方式停靠打开模具文档（编辑模具属性时使用）
        /// </summary>
        /// <param name="visApp">Visio应用程序对象</param>
        /// <param name="gStencileFileBasePath">模具文件所在目录</param>
        /// <param name="fileNames">要打开的模具文档名称列表</param>
        /// <returns>全部打开返回true</returns>
        public bool OpenStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, List<string> fileNames)
        {
            // Read-write mode is used so stencil properties can be edited.
            return OpenStencileDocument(visApp, gStencileFileBasePath, fileNames, Microsoft.Office.Interop.Visio.VisOpenSaveArgs.visOpenRW);
        }

        /// <summary>
        /// 以只读方式停靠打开模具文档（工具箱中使用）
        /// </summary>
        /// <param name="visApp">Visio应用程序对象</param>
        /// <param name="gStencileFileBasePath">模具文件所在目录</param>
        /// <param name="fileNames">要打开的模具文档名称列表</param>
        /// <returns>全部打开返回true</returns>
        public bool OpenStencileDocumentRead(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, List<string> fileNames)
        {
            return OpenStencileDocument(visApp, gStencileFileBasePath, fileNames, Microsoft.Office.Interop.Visio.VisOpenSaveArgs.visOpenRO);
        }

        /// <summary>
        /// 关闭所有已经打开的模具文档
        /// </summary>
        /// <param name="visApp">Visio应用程序对象</param>
        /// <returns>成功返回true</returns>
        public static bool CloseAllStencileDocument(Microsoft.Office.Interop.Visio.Application visApp)
        {
            // Matching documents are collected first and closed afterwards, so the Documents
            // collection is not changed while it is being enumerated.
            List<Microsoft.Office.Interop.Visio.Document> stencils = new List<Microsoft.Office.Interop.Visio.Document>();
            foreach (Microsoft.Office.Interop.Visio.Document item in visApp.Documents)
            {
                // "Basic.VSS" matches because case is ignored, but drawings and ".vssx" names do
                // not.
                if (item.Name.EndsWith(".vss", StringComparison.OrdinalIgnoreCase))
                {
                    stencils.Add(item);
                }
            }
            foreach (Microsoft.Office.Interop.Visio.Document item in stencils)
            {
                // There is no catch here, so if one Close throws, the stencils after it stay open.
                item.Close();
            }

            return true;
        }

        /// <summary>
        /// 按指定方式停靠打开模具文档，文件名为空的跳过
        /// </summary>
        private bool OpenStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, List<string> fileNames, Microsoft.Office.Interop.Visio.VisOpenSaveArgs openMode)
        {
            bool result = true;
            foreach (string item in fileNames)
            {
                // Null or empty names are skipped without affecting the result.
                if (String.IsNullOrEmpty(item))
                {
                    continue;
                }
                try
                {
                    // The file path is the base directory combined with the name, and the docked
                    // flag is OR'd with the chosen mode, then cast to short for OpenEx.
                    visApp.Documents.OpenEx(System.IO.Path.Combine(gStencileFileBasePath, item), (short)(Microsoft.Office.Interop.Visio.VisOpenSaveArgs.visOpenDocked | openMode));
                }
                catch (Exception er)
                {
                    MELNEMEX.Framework.Commons.LogTextHelper.Error(er);
                    // The loop keeps going after a failure, so with three names and one failing,
                    // two open and the method returns false.
                    result = false;
                }
            }

            return result;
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
                // The first display name that matches, ignoring case, wins, and the loop stops
                // there.
                if (item.DisplayName.Equals(stencilGroupName, StringComparison.OrdinalIgnoreCase))
                {
                    FileName = item.StencilsName;
                    break;
                }
            }

            // An empty string is returned when the list is empty or no display name matches.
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
