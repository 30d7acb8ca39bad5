/*
 * Links Visio shapes to a data-access store of dropdown options, which are kept per device type
 * and field name. The constructor builds one property reader and one data-access object, and every
 * method shares them. UpdateDropdownListValue reads a shape's properties and writes stored option
 * text into the Format cell of its list-type ones. The other methods resolve a field's id from
 * device type and field name before reading or adding values, and return an empty list or false
 * when the id or input is missing.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.VOL;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Entity;
using VisioLibrary;

namespace MELNEMEX.EDNMS.Business
{
    public class DropdownListBLL
    {
        PropertyVOL propertyVOL;
        DAL.DropdownList dropdownListDAL;
        #region 构造函数
        public DropdownListBLL()
        {
            this.propertyVOL = new PropertyVOL();
            this.dropdownListDAL = new DAL.DropdownList();
        }
        #endregion

        #region 修改形状
        /// <summary>
        /// 读取设备相应属性域的下拉选项，在右侧属性域中显示出来；
        /// </summary>
        /// <param name="targetShape"></param>
        public void UpdateDropdownListValue(Shape targetShape)
        {
            string defaultValue;
            // Each returned item carries the device name and property name used as the lookup key
            // below.
            List<StencilPropertyInfo> shapePropInfoList = propertyVOL.GetPropertyCollection(targetShape);
            foreach (StencilPropertyInfo item in shapePropInfoList)
            {
                defaultValue = string.Empty;
                // Only variable-list properties receive options; other property types are left
                // untouched.
                if (item.PropType == PropType.visPropTypeListVar)
                {
                    defaultValue = dropdownListDAL.GetDrpFieldVlaue(item.DeviceName, item.Name);
                    // An empty lookup result leaves the shape's existing Format cell unchanged.
                    if (!string.IsNullOrEmpty(defaultValue))
                    {
                        VisioUtility.SetShapeCellValue(targetShape, VisioUtility.ShapeField.Format,
                                        item.Name, defaultValue);
                    }
                }
            }
        }
        #endregion

        #region 下拉列表值业务
        public List<string> GetDeviceNames()
        {
            return dropdownListDAL.GetDeviceNames();
        }

        public List<string> GetDrpFieldName(string deviceType)
        {
            return dropdownListDAL.GetDrpFieldName(deviceType);
        }

        public List<DropdownValueInfo> GetDrpFieldValue(string deviceType, string fieldName)
        {
            List<DropdownValueInfo> drpFieldValueList = new List<DropdownValueInfo>();
            // If no id is found, the empty list created above is returned, so callers never get
            // null from this method.
            string DrpFieldID = dropdownListDAL.GetDrpFieldId(deviceType, fieldName);
            if (!string.IsNullOrEmpty(DrpFieldID))
            {
                drpFieldValueList = dropdownListDAL.GetFieldVlaueById(DrpFieldID);
            }
            return drpFieldValueList;
        }

        /// <summary>
        /// 添加下拉列表值
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public bool AddFieldValue(string deviceType, string fieldName, string fieldValue)
        {
            bool retRes;
            string drpFieldId = dropdownListDAL.GetDrpFieldId(deviceType, fieldName);
            // Unknown fields and empty values are refused without calling the store; a
            // whitespace-only value still passes this check.
            if (string.IsNullOrEmpty(drpFieldId) || string.IsNullOrEmpty(fieldValue))
            {
                retRes = false;
            }
            else
            {
                retRes = dropdownListDAL.AddFieldValue(drpFieldId, fieldValue);
            }
            return retRes;
        }

        /// <summary>
        /// 删除Drp 改值
        /// </summary>
        /// <param name="fieldValueID"></param>
        /// <returns></returns>
        public bool DeleteFieldValue(string fieldValueID)
        {
            bool retRes=false;
            // A null or empty id returns false without reaching the data layer.
            if (!string.IsNullOrEmpty(fieldValueID))
            {
                retRes= dropdownListDAL.DeleteFieldValue(fieldValueID);
            }
            return retRes;
        }
        #endregion
    }
}
