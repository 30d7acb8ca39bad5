/*
 * Reads, adds, updates, deletes and mirrors Visio Shape Data rows (the custom property section) on
 * a shape, using the row name as the key and filling StencilPropertyInfo objects for storage.
 * Insert, Update and Delete first find the row with IsPropertyExist, which gives -1 when there is
 * no row. Insert and Update then write the cells through FillProperty and map the Visio type to a
 * database type. Save chooses between Update and Insert. SubConductProperties makes a destination
 * shape's rows match a source shape's rows.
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
        /// Prefix that turns a row name into its cell name; the name "Voltage" is looked up as
        /// "Prop.Voltage".
        /// </summary>
        private const string PROP = "Prop.";
        /// <summary>
        /// 根据schema的类型，设置数据库的类型值
        /// </summary>
        private void SetPropTypeDB(StencilPropertyInfo propertyInfo)
        {
            switch (propertyInfo.PropType)
            {
                case PropType.visPropTypeString:
                case PropType.visPropTypeListFix:
                case PropType.visPropTypeListVar:
                    propertyInfo.PropTypeDBInteger = (int)PropTypeDB.DBString;
                    propertyInfo.PropTypeDBString = PropTypeDB.DBString.ToString();
                    break;
                case PropType.visPropTypeNumber:
                    propertyInfo.PropTypeDBInteger = (int)PropTypeDB.DBNumber;
                    propertyInfo.PropTypeDBString = PropTypeDB.DBNumber.ToString();
                    break;
                case PropType.visPropTypeBool:
                    propertyInfo.PropTypeDBInteger = (int)PropTypeDB.Bool;
                    propertyInfo.PropTypeDBString = PropTypeDB.Bool.ToString();
                    break;
                case PropType.visPropTypeDate:
                case PropType.visPropTypeDuration:
                    propertyInfo.PropTypeDBInteger = (int)PropTypeDB.Date;
                    propertyInfo.PropTypeDBString = PropTypeDB.Date.ToString();
                    break;
                case PropType.visPropTypeCurrency:
                    propertyInfo.PropTypeDBInteger = (int)PropTypeDB.Currency;
                    propertyInfo.PropTypeDBString = PropTypeDB.Currency.ToString();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取制定的属性
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public StencilPropertyInfo GetProperty(Shape shape, string propertyName)
        {
            List<StencilPropertyInfo> list = this.GetPropertyCollection(shape);
            StencilPropertyInfo rst = null;

            foreach (StencilPropertyInfo property in list)
            {
                if (property.Name != propertyName)
                {
                    continue;
                }
                rst = property;
                break;
            }

            return rst;
        }
        /// <summary>
        /// 插入属性
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public bool Insert(Shape shape, StencilPropertyInfo propertyInfo)
        {
            bool ok = false;
            // Looks up the row by its universal name. Any row index of 0 or more means the name is
            // taken, and Insert then returns false without changing the shape.
            short row = this.IsPropertyExist(shape, propertyInfo.Name, false);
            if (row < 0)//根据名字判断，如果不存在
            {
                // The new row is named after propertyInfo.Name, so later lookups of "Prop." plus
                // the name find it.
                row = shape.AddNamedRow((short)Microsoft.Office.Interop.Visio.VisSectionIndices.visSectionProp, propertyInfo.Name, (short)Microsoft.Office.Interop.Visio.VisRowTags.visTagDefault);
                FillProperty(shape, row, propertyInfo);
                // After writing the cells, the caller's object is updated with the row index, the
                // shape's Prop.DeviceName value and the mapped database type.
                propertyInfo.PropRowID = row;
                propertyInfo.DeviceName = VisioUtility.GetShapeCellValue(shape, "Prop.DeviceName");
                SetPropTypeDB(propertyInfo);
                ok = true;
            }
            else
            {
                ok = false;
            }
            return ok;
        }
        /// <summary>
        /// 删除属性
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool Delete(Shape shape, string propertyName)
        {
            bool ok = false;
            // Uses the same universal-name lookup as Insert and Update. An unknown name returns
            // false and does not throw.
            short row = this.IsPropertyExist(shape, propertyName);
            if (row >= 0)//根据名字判断，如果已经存在
            {
                shape.DeleteRow((short)Microsoft.Office.Interop.Visio.VisSectionIndices.visSectionProp, row);
                ok = true;
            }
            else
            {
                ok = false;
            }
            return ok;
        }
        /// <summary>
        /// 更新属性
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public bool Update(Shape shape, StencilPropertyInfo propertyInfo)
        {
            bool ok = false;
            // Unlike Insert and Delete, a missing row throws instead of returning false. When the
            // row exists, every cell FillProperty covers is overwritten, Value included.
            short row = this.IsPropertyExist(shape, propertyInfo.Name, false);
            if (row >= 0)//根据名字判断，如果已经存在
            {
                FillProperty(shape, row, propertyInfo);
                propertyInfo.PropRowID = row;
                ok = true;
                propertyInfo.DeviceName = VisioUtility.GetShapeCellValue(shape, "Prop.DeviceName");
                SetPropTypeDB(propertyInfo);
            }
            else
            {
                throw new Exception("数据库中没有对应的记录");
            }
            return ok;
        }
        /// <summary>
        /// 保存的时候调用
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public bool Save(Shape shape, StencilPropertyInfo propertyInfo)
        {
            bool ok = false;
            // The lookup happens here and again inside Update or Insert. Because Update throws on
            // a missing row, only names found at this step are routed to it.
            short row = this.IsPropertyExist(shape, propertyInfo.Name, false);
            if (row >= 0)
            {
                ok = this.Update(shape, propertyInfo);
            }
            else
            {
                ok = this.Insert(shape, propertyInfo);
            }
            return ok;
        }
        #region " 属性于Visio内部操作"
        //名字必须得透过参数传递
        private short IsPropertyExist(Shape shape, string pPropName, bool priFullName = false)
        {
            short rst;
            rst = -1;
            var name = PROP + pPropName;
            if (priFullName)
            {
                if (shape.get_CellExists(name, (short)VisExistsFlags.visExistsAnywhere) != 0)
                {
                    rst = shape.get_CellsRowIndex(name);
                }
                else
                {
                    rst = -1;
                }
            }
            else
            {
                if (shape.get_CellExistsU(name, (short)VisExistsFlags.visExistsAnywhere) != 0)
                {
                    rst = shape.get_CellsRowIndexU(name);
                }
                else
                {
                    rst = -1;
                }
            }
            return rst;
        }
        private void FillProperty(Shape shape, short pRowId, StencilPropertyInfo info)
        {
            // Label is set from Name, and Type is written as the integer value of PropType.
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Prompt, pRowId, info.Prompt);
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Label, pRowId, info.Name);
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Format, pRowId, info.Format);
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.SortKey, pRowId, info.SortKey);
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Type, pRowId, ((int)(info.PropType)).ToString());
            // InVisible is written as its upper-cased string form.
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Invisible, pRowId, info.InVisible.ToString().ToUpper());
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Value, pRowId, info.Value);
        }
        public void SubConductProperties(Shape srcShape, Shape destShape, bool containFormat)
        {
            // Both dictionaries are keyed so that a property's Name can be checked with
            // ContainsKey.
            var srcDic = this.GetPropertyDictionary(srcShape);
            var desDic = this.GetPropertyDictionary(destShape);
            //删除destshape中不存在于srcshape建立的属性
            foreach (var p in desDic.Values)
            {
                // Deletes the destination rows whose names the source lacks. Only shape rows are
                // removed; desDic itself is not changed inside the loop, so enumerating it stays
                // valid.
                if (!srcDic.ContainsKey(p.Name))
                {
                    this.Delete(destShape, p.Name);
                }
            }
            //插入destShape中不存在的属性
            foreach (var p in srcDic.Values)
            {
                if (!desDic.ContainsKey(p.Name))
                {
                    // Each source entry missing from the destination goes through Save and so
                    // through Insert. Insert writes the destination row index and DeviceName back
                    // into that source StencilPropertyInfo object.
                    this.Save(destShape, p);
                }
            }

            // Re-read because rows were deleted and inserted above, so the earlier dictionary no
            // longer matches the shape.
            desDic = this.GetPropertyDictionary(destShape);
            foreach (var p in srcDic.Keys)
            {
                if (!desDic.ContainsKey(p))
                {
                    continue;
                }
                // Covers every name now on both shapes, including the rows just inserted. Those
                // rows were filled from the same source data, so their compared fields already
                // match and cause no writes.
                SyncProperties(srcDic[p], desDic[p], destShape, containFormat);
            }
        }
        /// <summary>
        /// Writes a cell only when the source and destination values differ, and addresses cells by
        /// row name rather than row index. It compares Prompt, Type, SortKey and Invisible, plus
        /// Format when containFormat is true. Value and Label are not compared here.
        /// </summary>
        private void SyncProperties(StencilPropertyInfo origin, StencilPropertyInfo dest, Shape shape, bool containFormat)
        {
            if (dest.Prompt != origin.Prompt)
            {
                VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Prompt, origin.Name, origin.Prompt);
            }
            if ((int)(dest.PropType) != (int)(origin.PropType))
            {
                // Types are compared as integers, and the source's integer value is what gets
                // written.
                VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Type, origin.Name, ((int)(origin.PropType)).ToString());
            }
            if (containFormat && dest.Format != origin.Format)
            {
                VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Format, origin.Name, origin.Format);
            }
            if (dest.SortKey != origin.SortKey)
            {
                VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.SortKey, origin.Name, origin.SortKey);
            }
            if (dest.InVisible != origin.InVisible)
            {
                VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Invisible, origin.Name, origin.InVisible.ToString().ToUpper());
            }
        }
        #endregion
    }
}
