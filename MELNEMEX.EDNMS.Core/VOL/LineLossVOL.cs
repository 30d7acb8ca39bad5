/*
 * Turns the shapes selected in a Visio window into formatted insert strings, one per qualifying
 * shape, and returns them as a list. A fixed list of equipment codes, filled by the constructor,
 * decides which shapes count as special. SaveConnectionShape calls BuildShapeGuidCode for each
 * selected shape. That method gathers the IDs of special neighbours through GetConnectedShapeCode
 * and takes a type code from GetShapeTypeCode, and it returns an empty string when the shape does
 * not qualify.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.VOL
{
    /// <summary>
    /// 连接线用
    /// </summary>
    public partial class LineLossVOL
    {

        #region 构造

        /// <summary>
        /// Filled once by the constructor; IsSpecialEquipTypeInShape uses it for an exact,
        /// case-sensitive Contains match.
        /// </summary>
        List<string> equipTypeList;
        /// <summary>
        /// 构造
        /// </summary>
        public LineLossVOL()
        {
            // Must run before any special-equipment check, otherwise equipTypeList is null and
            // Contains throws.
            RegSpecialEquipCodeList();
        }

        /// <summary>
        /// 注册特殊设备编码到List中
        /// </summary>
        private void RegSpecialEquipCodeList()
        {
            // Adding a code here makes matching shapes count as special in all three places below:
            // as collectors of connections, as valid connection targets, and in the fallback
            // branch of GetShapeTypeCode.
            string[] equipTypeArr = new string[] {
                        "WP535K00F0T0N00H1A0000000000", 
                        "WP535K00F0T0N00H1A0000000002", 
                        "WP535K00F0T0N00H1A0000000102",
                        "WP535K00F0T0N00H1A0000000302",
                        "WP535K00F0T0N00H1A1000000000",
                        "WP535K00F0T0N00D0S0110500000", 
                        "WP535K00F0T0N00D0S0120500000",
                        "WP535K00F0T0N00D0S0100501000",
                        "WP535K00F0T0N00D0S0100510000",
                        "WP535K00F0T0N00D0S5100500000", 
                        "WP535K00F0T0N00D0S1190500000",
                        "WP535K00F0T0N00D0S0900900000", 
                        "WP535K00F0T0N00D0S0310500000",
                        "WP535K00F0T0N00D0S0390500000", 
                        "WP535K00F0T0N00D0S0420900000",
                        "WP535K00F0T0N00D0S0100600000", 
                        "WP535K00F0T0N00D0S0110600000",
                        "WP535K00F0T0N00D0S0120600000", 
                        "WP535K00F0T0N00D0S0190600000",
                        "WP535K00F0T0N00D0S1190600000", 
                        "WP535K00F0T0N00D0S0120700000",
                        "WP535K00F0T0N00D0S0120800000", 
                };

            equipTypeList = new List<string>(equipTypeArr);
        }
        #endregion 构造

        #region 特殊设备 - 功能

        /// <summary>
        /// 判断图元是否为特殊设备类型
        /// </summary>
        public bool IsSpecialEquipTypeInShape(Shape shape)
        {
            // A null cell value converts to null and never matches, but a non-string value makes
            // the cast throw.
            string equipCode = (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.EquipCode);
            return equipTypeList.Contains(equipCode);
        }

        /// <summary>
        /// 保存选中的连接图元,返回各图元的GUID字符串
        /// </summary>
        public List<string> SaveConnectionShape(Window visWindow, string loginIP)
        {
            List<string> guidCodeList = new List<string>();
            string guidCode = string.Empty;
            // Shapes that yield an empty string are dropped, so the list can be shorter than the
            // selection, and an empty selection gives an empty list.
            foreach (Shape shape in visWindow.Selection)
            {
                guidCode = BuildShapeGuidCode(shape, loginIP);
                if (!string.IsNullOrEmpty(guidCode))
                {
                    guidCodeList.Add(guidCode);
                }
            }
            return guidCodeList;
        }

        /// <summary>
        /// 构造传入图元的GUID字符串
        /// </summary>
        private string GetConnectedShapeCode(Shape shape, Shape connectedShape)
        {
            string result = string.Empty;
            bool hasCell = ShapeCellExists(connectedShape, VisioHelper.LineLossModel.EquipGuid);
            bool isSpecial = IsSpecialEquipTypeInShape(connectedShape);
            // A neighbour contributes only if it has the EquipGuid cell, is special and is not the
            // shape itself. For example, shape 5 glued to special shape 12 appends the format
            // applied to 12.
            if (connectedShape != null && hasCell && isSpecial && shape.ID != connectedShape.ID)
            {
                result += string.Format(VisioHelper.LineLossModel.ConnectedShapeFormat, connectedShape.ID);
            }
            return result;
        }

        /// <summary>
        /// 构造图元GUID字符串
        /// </summary>
        private string BuildShapeGuidCode(Shape shape, string loginIP)
        {
            string result = string.Empty;
            if (!ShapeCellExists(shape, VisioHelper.LineLossModel.Position))
            {
                return result;
            }

            string connectCode = "";
            if (IsSpecialEquipTypeInShape(shape))
            {
                // One of ToSheet and FromSheet is the shape itself, and the ID check drops it.
                // Each Connect appends separately, so a neighbour glued at two points is appended
                // twice.
                foreach (Connect connect in shape.Connects)
                {
                    connectCode += GetConnectedShapeCode(shape, connect.ToSheet);
                    connectCode += GetConnectedShapeCode(shape, connect.FromSheet);
                }

                // FromConnects covers glue in the other direction, so neighbours are found
                // whichever side owns the connection.
                foreach (Connect connect in shape.FromConnects)
                {
                    connectCode += GetConnectedShapeCode(shape, connect.ToSheet);
                    connectCode += GetConnectedShapeCode(shape, connect.FromSheet);
                }
            }

            string typeCode = GetShapeTypeCode(shape);
            string equipCategory = (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.EquipCategory);
            string pointCode = (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.UpPoint) +
                               (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.DownPoint);
            string groupCode = (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.GroupCode);

            // An empty type code means the shape does not qualify and produces no row.
            if (typeCode == "")
            {
                return result;
            }

            // Outside a SubStation location, a shape with no special neighbours is skipped, so a
            // non-special shape there always produces an empty result.
            if ((string)GetShapeCellValue(shape, VisioHelper.LineLossModel.LocationName) != VisioHelper.LineLossModel.SubStation &&
                connectCode == "")
            {
                return result;
            }

            // Each call creates a new GUID, so saving the same selection twice gives different
            // keys. The argument order must match placeholders 0 to 7 of InsertConnectionSql.
            result = string.Format(VisioHelper.LineLossModel.InsertConnectionSql, Guid.NewGuid().ToString(), shape.ID, connectCode, loginIP,
                                   typeCode, equipCategory, pointCode, groupCode);
            return result;
        }

        /// <summary>
        /// 根据图元类别获取编码
        /// </summary>
        private string GetShapeTypeCode(Shape shape)
        {
            string code = string.Empty;
            // Despite the variable name, this reads the EquipType cell.
            string equipCategory = (string)GetShapeCellValue(shape, VisioHelper.LineLossModel.EquipType);

            switch (equipCategory)
            {
                // These three types use the cell value itself as the code.
                case VisioHelper.LineLossModel.Cable:
                case VisioHelper.LineLossModel.PoleSwitch:
                case VisioHelper.LineLossModel.ReactiveCompensation:
                    code = equipCategory;
                    return code;
                // A FuHe shape at SubStation gets an empty code, so BuildShapeGuidCode skips it.
                case VisioHelper.LineLossModel.FuHe:
                    if ((string)GetShapeCellValue(shape, VisioHelper.LineLossModel.LocationName) == VisioHelper.LineLossModel.SubStation)
                    {
                        code = string.Empty;
                    }
                    else
                    {
                        code = equipCategory;
                    }
                    return code;
                case VisioHelper.LineLossModel.JieDian:
                case VisioHelper.LineLossModel.Tower:
                    code = VisioHelper.LineLossModel.Branch;
                    return code;
            }

            // Any type not listed above gets a code only when it is special equipment.
            if (!IsSpecialEquipTypeInShape(shape))
            {
                return code;
            }

            // The Position cell, not LocationName, selects PowerSource for SubStation and
            // OutgoingLine for anything else.
            if ((string)GetShapeCellValue(shape, VisioHelper.LineLossModel.Position) == VisioHelper.LineLossModel.SubStation)
            {
                code = VisioHelper.LineLossModel.PowerSource;
            }
            else
            {
                code = VisioHelper.LineLossModel.OutgoingLine;
            }
            return code;
        }
        #endregion 特殊设备 - 功能
    }
}
