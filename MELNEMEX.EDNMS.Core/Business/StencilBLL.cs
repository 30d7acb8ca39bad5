/*
 * Exposes stencil operations as a thin layer. Lookups of the exclusion list and of a template's
 * stencil list are passed to a StencilDAL instance. Resolving file names and opening or closing
 * stencil documents in a Visio application are passed to a StencilVOL instance. Both helpers are
 * created once in the constructor and kept for the object's lifetime. The single-file open and
 * close overloads wrap the name in a one-element list and call the list overloads, so both kinds
 * of caller reach the same StencilVOL code. Every public method returns its helper's result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// 业务逻辑层 - 模具
    /// </summary>
    public class StencilBLL
    {
        /// <summary>
        /// Answers the data-side queries, that is the exclusion check and the per-template stencil
        /// list; it is set in the constructor and never replaced.
        /// </summary>
        private MELNEMEX.EDNMS.DAL.StencilDAL stencilDAL;
        /// <summary>
        /// Does the Visio-side work: resolving a group's file name and opening or closing stencil
        /// documents.
        /// </summary>
        private MELNEMEX.EDNMS.VOL.StencilVOL stencilVOL;
        public StencilBLL() {
            this.stencilDAL = new MELNEMEX.EDNMS.DAL.StencilDAL();
            this.stencilVOL = new MELNEMEX.EDNMS.VOL.StencilVOL();
        }

        /// <summary>
        /// 是在需要过滤的模具列表中
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public bool IsExcludeItem(string itemName)
        {
            return this.stencilDAL.IsExcludeItem(itemName);
        }
        /// <summary>
        /// 获取指定模版的模具列表
        /// </summary>
        /// <param name="templateID"></param>
        /// <returns></returns>
        public List<StencilInfo> GetStencilGroups(string templateID)
        {
            return this.stencilDAL.SelectAll(templateID);
        }
        /// <summary>
        /// 根据模具组名称获取文件名称
        /// </summary>
        /// <param name="stencilList"></param>
        /// <param name="stencilGroupName"></param>
        /// <returns></returns>
        public string GetFileNameByGroupName(List<StencilInfo> stencilList,string stencilGroupName)
        {
            // The lookup runs entirely in StencilVOL over the list the caller passes in, so no
            // query is made here.
            return this.stencilVOL.GetFileNameByGroupName(stencilList, stencilGroupName);
        }
        /// <summary>
        /// 将文件列表转化为完整文件列表
        /// </summary>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="fileNameList"></param>
        /// <returns></returns>
        private List<string> GetFullFileNameList(string gStencileFileBasePath, List<string> fileNameList) {
            List<string> fullFileNameList = new List<string>();
            foreach (string fileName in fileNameList)
            {
                // Null or empty names are skipped and each remaining name is joined to the base
                // path; for base C:\s and names a.vss, "" and null, the result holds only
                // C:\s\a.vss. Path.Combine returns an already rooted name as it stands.
                if (!String.IsNullOrEmpty(fileName))
                {
                    fullFileNameList.Add(Path.Combine(gStencileFileBasePath, fileName));
                }
            }
            return fullFileNameList;
        }
        /// <summary>
        /// 读取文档列表
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="fileName"></param>
        public bool OpenStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, string fileName)
        {
            List<string> fileNames = null;
            fileNames = new List<string>();
            // Wraps the single name so it shares the list overload's behaviour; the name is passed
            // on as is, with no empty-name check.
            fileNames.Add(fileName);
            return this.OpenStencileDocument(visApp, gStencileFileBasePath, fileNames);
        }
        /// <summary>
        /// 只读打开文档列表
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="fileName"></param>
        public bool OpenStencileDocumentRead(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, string fileName)
        {
            List<string> fileNames = null;
            fileNames = new List<string>();
            // Same wrapping as above, but for the read-only open path.
            fileNames.Add(fileName);
            return this.OpenStencileDocumentRead(visApp, gStencileFileBasePath, fileNames);
        }
        
        /// <summary>
        /// 关闭模板中的文件
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="fileNames"></param>
        public bool CloseStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, List<string> fileNames)
        {
            return this.stencilVOL.CloseStencileDocument(visApp, fileNames);
        }
        /// <summary>
        /// 关闭模板中的文件
        /// </summary>
        /// <param name="visApp"></param>
        public bool CloseAllStencileDocument(Microsoft.Office.Interop.Visio.Application visApp)
        {
            // Called on the StencilVOL type itself rather than through the stencilVOL field, and
            // it takes no file list.
            return MELNEMEX.EDNMS.VOL.StencilVOL.CloseAllStencileDocument(visApp);
        }
        /// <summary>
        /// 关闭模板中的文件
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="fileName"></param>
        public bool CloseStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, string fileName)
        {
            List<string> fileNames = null;
            fileNames = new List<string>();
            // The single-name close reuses the list overload, which in turn forwards to
            // stencilVOL.
            fileNames.Add(fileName);
            return this.CloseStencileDocument(visApp, fileNames);
        }
       
        /// <summary>
        /// 读取文档列表
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="fileNames"></param>
        public bool OpenStencileDocument(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, List<string> fileNames)
        {
            // The base path and the raw names go to StencilVOL together, so joining them into full
            // paths is left to it.
            return this.stencilVOL.OpenStencileDocument(visApp, gStencileFileBasePath, fileNames);
        }
        /// <summary>
        /// 只读打开文档列表
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="fileNames"></param>
        public bool OpenStencileDocumentRead(Microsoft.Office.Interop.Visio.Application visApp, string gStencileFileBasePath, List<string> fileNames)
        {
            return this.stencilVOL.OpenStencileDocumentRead(visApp, gStencileFileBasePath, fileNames);
        }
    }
}
