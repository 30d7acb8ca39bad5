/*
 * Reads a Visio shape's custom property section row by row into StencilPropertyInfo objects, and
 * offers the same list as a dictionary keyed by property name. GetPropertyCell addresses each cell
 * by section, row and field index, and GetPropertyCellValue reads a cell's result as text.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.VOL
{
    public partial class PropertyVOL
    {
        /// <summary>
        /// 获取形状的属性列表（Prop节的每一行）
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public List<StencilPropertyInfo> GetPropertyCollection(Shape shape)
        {
            List<StencilPropertyInfo> list = new List<StencilPropertyInfo>();
            // The device name is read once per shape and copied into the info of every row.
            string deviceName = VisioUtility.GetShapeCellValue(shape, "Prop.DeviceName");
            short rowCount = shape.get_RowCount((short)VisSectionIndices.visSectionProp);
            for (short row = 0; row < rowCount; row++)
            {
                StencilPropertyInfo info = new StencilPropertyInfo();
                info.PropRowID = row;
                //行名即属性名（Prop.属性名）
                info.Name = GetPropertyCell(shape, row, VisioUtility.ShapeField.Value).Name.Substring(PROP.Length);
                info.Prompt = GetPropertyCellValue(shape, row, VisioUtility.ShapeField.Prompt);
                info.Format = GetPropertyCellValue(shape, row, VisioUtility.ShapeField.Format);
                info.SortKey = GetPropertyCellValue(shape, row, VisioUtility.ShapeField.SortKey);
                info.Value = GetPropertyCellValue(shape, row, VisioUtility.ShapeField.Value);
                // Type and Invisible are read as numbers: Type is cast to PropType, and any
                // nonzero Invisible counts as hidden.
                info.PropType = (PropType)(int)GetPropertyCell(shape, row, VisioUtility.ShapeField.Type).ResultIU;
                info.InVisible = GetPropertyCell(shape, row, VisioUtility.ShapeField.Invisible).ResultIU != 0;
                info.DeviceName = deviceName;
                SetPropTypeDB(info);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 获取形状的属性列表，以属性名为键
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public Dictionary<string, StencilPropertyInfo> GetPropertyDictionary(Shape shape)
        {
            Dictionary<string, StencilPropertyInfo> dic = new Dictionary<string, StencilPropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (StencilPropertyInfo info in this.GetPropertyCollection(shape))
            {
                // Keys ignore case, and a later row with the same name replaces an earlier one.
                dic[info.Name] = info;
            }
            return dic;
        }

        private Cell GetPropertyCell(Shape shape, short pRowId, VisioUtility.ShapeField field)
        {
            return shape.get_CellsSRC((short)VisSectionIndices.visSectionProp, pRowId, (short)field);
        }

        private string GetPropertyCellValue(Shape shape, short pRowId, VisioUtility.ShapeField field)
        {
            // ResultStr with visUnitsString returns the cell's result as plain text.
            return GetPropertyCell(shape, pRowId, field).ResultStr[VisUnitCodes.visUnitsString];
        }
    }
}
