/*
 * Reads, adds and changes the custom properties of Visio stencil masters, always working on a
 * master's first shape through PropertyVOL. A successful add or change then saves the stencil
 * file, passes the change to DeviceTableDAL, closes the file, uploads it through StencilDAL under
 * its group and reopens it docked. RefreshProperty copies a stencil master's properties onto the
 * matching masters and shapes of the active drawing. The add and modify methods return a status
 * message instead of throwing.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.Business
{
    public class PropertyBLL
    {
        /// <summary>
        /// Helpers created once in the constructor and shared by every method; vol does the
        /// shape-level property work.
        /// </summary>
        private PropertyVOL vol = null;
        private DeviceTableDAL deviceTable = null;
        private StencilDAL groupDAL = null;
        private StencilVOL stencilVOL = null;

        public PropertyBLL()
        {
            vol = new PropertyVOL();
            deviceTable = new DeviceTableDAL();
            groupDAL = new StencilDAL();
            stencilVOL = new StencilVOL();
        }

        /// <summary>
        /// GetPropertyFieldTypes
        /// </summary>
        /// <returns></returns>
        public List<string> GetPropertyFieldTypes()
        {
            // A new list is built on each call, holding five fixed names in this order.
            List<string> types = new List<string>();
            types.AddRange(new string[] { 
                "String", 
                "Fixed List", 
                "Number", 
                "Boolean", 
                "Variable List" });
            return types;
        }

        /// <summary>
        /// 获取模具属性列表
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public List<StencilPropertyInfo> GetPropertyCollection(Shape shape)
        {
            return vol.GetPropertyCollection(shape);
        }

        public StencilPropertyInfo GetProperty(Shape shape, string propertyName)
        {
            return vol.GetProperty(shape, propertyName);
        }

        /// <summary>
        /// 新增模具属性
        /// </summary>
        /// <param name="stencilDisplayName"></param>
        /// <param name="propertyInfo"></param>
        public string AddProperty(Microsoft.Office.Interop.Visio.Application visApp, string stencilDisplayName, string groupName, string stencilFileName, StencilPropertyInfo propertyInfo, string stencileFilePath)
        {
            string ret = string.Empty;
            try
            {
                // Visio collections are 1-based, so Shapes[1] is the master's first shape. A
                // missing document or master name raises an error that the catch below turns into
                // the returned message.
                Shape stencilShape = visApp.Documents[stencilFileName].Masters[stencilDisplayName].Shapes[1];
                // Read before the insert, so the list handed to deviceTable below holds the
                // properties as they were before this change.
                List<StencilPropertyInfo> properyCollection = vol.GetPropertyCollection(stencilShape);//获取模板属性列表

                bool result = false;

                result = vol.Insert(stencilShape, propertyInfo);

                if (!result)
                {
                    ret = stencilDisplayName + "：新增属性失败";
                    LogTextHelper.Info(ret);
                }
                else
                {
                    // The order matters: the stencil is saved, then closed, and only then uploaded
                    // and reopened docked with read-write access.
                    visApp.Documents[stencilFileName].Save();
                    deviceTable.AddProperties(stencilDisplayName, properyCollection, propertyInfo);
                    visApp.Documents[stencilFileName].Close();

                    groupDAL.UploadStencils(groupName, stencileFilePath);
                    visApp.Documents.OpenEx(stencileFilePath, (short)(VisOpenSaveArgs.visOpenDocked | VisOpenSaveArgs.visOpenRW));
                    ret = stencilDisplayName + "：新增属性成功";
                }
            }
            catch (Exception ex)
            {
                // Errors from Visio or the data layers are not rethrown, so callers must check the
                // returned text to tell success from failure.
                ret = "添加属性发生错误，具体错误是：" + ex.Message;
                LogTextHelper.Error(ret, ex);
            }
            return ret;
        }
        /// <summary>
        /// 修改模具属性
        /// </summary>
        /// <param name="stencilDisplayName"></param>
        /// <param name="propertyInfo"></param>
        public string ModifyProperty(Microsoft.Office.Interop.Visio.Application visApp, string stencilDisplayName, string groupName, string stencilFileName, StencilPropertyInfo propertyInfo, string stencileFilePath)
        {
            string ret = string.Empty;
            try
            {
                Shape stencilShape = visApp.Documents[stencilFileName].Masters[stencilDisplayName].Shapes[1];
                // As in AddProperty, this list is captured before Update, so deviceTable receives
                // the pre-change properties.
                List<StencilPropertyInfo> properyCollection = vol.GetPropertyCollection(stencilShape);//获取模板属性列表

                bool result = false;

                result = vol.Update(stencilShape, propertyInfo);

                if (!result)
                {
                    ret = stencilDisplayName + "：修改属性失败";
                    LogTextHelper.Info(ret);
                }
                else
                {
                    visApp.Documents[stencilFileName].Save();
                    deviceTable.UpdatePropeties(stencilDisplayName, properyCollection, propertyInfo);
                    visApp.Documents[stencilFileName].Close();

                    groupDAL.UploadStencils(groupName, stencileFilePath);
                    visApp.Documents.OpenEx(stencileFilePath, (short)(VisOpenSaveArgs.visOpenDocked | VisOpenSaveArgs.visOpenRW));
                    ret = stencilDisplayName + "：修改属性成功";
                }
            }
            catch (Exception ex)
            {
                ret = "修改属性发生错误，具体错误是：" + ex.Message;
                LogTextHelper.Error(ret, ex);
            }
            return ret;
        }
        /// <summary>
        /// 刷新图纸中形状的属性：把模具组中指定模具的属性行同步到当前图纸中这些模具的形状(及图纸中的模具副本)
        /// </summary>
        /// <param name="visApp"></param>
        /// <param name="groupName">模具组名称</param>
        /// <param name="stencils">当前图纸的模具集</param>
        /// <param name="masterNames">模具名称列表</param>
        /// <returns>刷新的形状个数</returns>
        public int RefreshProperty(Microsoft.Office.Interop.Visio.Application visApp, string groupName, List<StencilInfo> stencils, List<string> masterNames)
        {
            int count = 0;
            // The stencil document is looked up by the file name that stencilVOL finds for
            // groupName in stencils.
            Document stencilDoc = visApp.Documents[stencilVOL.GetFileNameByGroupName(stencils, groupName)];
            Document drawing = visApp.ActiveDocument;
            foreach (string masterName in masterNames)
            {
                Shape stencilShape = stencilDoc.Masters[masterName].Shapes[1];
                // The drawing's own master copies are updated too, but they do not add to the
                // returned count.
                foreach (Master master in drawing.Masters)
                {
                    // NameU is compared ignoring case, so "Pump" matches "PUMP".
                    if (string.Equals(master.NameU, masterName, StringComparison.OrdinalIgnoreCase))
                    {
                        vol.SubConductProperties(stencilShape, master.Shapes[1], false);
                    }
                }
                foreach (Page page in drawing.Pages)
                {
                    // Only shapes directly in page.Shapes are checked, and shapes without a master
                    // are skipped.
                    foreach (Shape shape in page.Shapes)
                    {
                        if (shape.Master != null && string.Equals(shape.Master.NameU, masterName, StringComparison.OrdinalIgnoreCase))
                        {
                            vol.SubConductProperties(stencilShape, shape, false);
                            // Incremented once per matching page shape per master name; two names,
                            // each used by three shapes, give 6.
                            count++;
                        }
                    }
                }
            }
            return count;
        }
    }
}
