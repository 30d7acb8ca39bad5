/*
 * Builds SQL INSERT statements that record the power-cut form of selected Visio equipment shapes
 * and the shapes connected to them. SaveConnectionShape walks the window selection and hands each
 * shape to SavePowerCutFormShape. That method reads the shape's data cells and gathers the IDs of
 * connected shapes whose type code is in the list built by the constructor. It resolves the form
 * through GetPowerCutForm. A shape that is skipped yields an empty string and is dropped, and the
 * statements are returned to the caller, not executed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.VOL
{
    public class PowerCutVOL
    {
        /// <summary>
        /// Type codes are matched by exact, case-sensitive string comparison against the
        /// Prop.EquipTypeCode cell, so any difference in letter case or braces makes a shape count
        /// as not listed.
        /// </summary>
        List<string> equipTypeGuidList;
        public PowerCutVOL()
        {
            #region 切改形式：电源机房/出线柜/高压用户

            // The list is filled once per instance here and only read afterwards, so every method
            // on the same instance sees the same set.
            this.equipTypeGuidList = new List<string>(new string[] {
                 "{8667684A-17C7-4f97-BE64-DB4FFC975294}"//110kV线路开关
                ,"{953320A8-893B-44b0-9479-5724CEC7E350}"//35kV线路开关
                ,"{282509D4-BA15-4623-87EA-98B311D59510}"//20kV线路开关
                ,"{08383A28-5B2A-40fb-9FA4-6DD3DF23D152}"//10kV线路开关
                ,"{E05DFA46-EC17-4cb5-8457-88DF52C01285}"//6Kv线路开关
                ,"{E71E24B7-0B25-496c-99B0-46C60372C938}"//110kV母线
                ,"{D44222B2-A361-4d8c-80BF-AE4E451D8F95}"//35kV母线
                ,"{8C3EAD00-049E-4af7-8169-4BB70E6D3BFC}"//20kV母线
                ,"{F93068F8-456F-484b-96E4-FC2556A20691}"//10kV母线
                ,"{A707B8A0-120C-4ed9-9654-C610336A5F3A}"//6kV母线
                ,"{2CD0FBA8-AC63-4bfa-B172-C1EFC8D7A87A}"//车载式发电机
                ,"{CC1E0BB4-157D-4053-AA52-DDC4A10135EA}"//自投自复开关
                ,"{0F8E1C43-7DD0-476d-8D0A-36F533BC961F}"//自投手合开关
                ,"{9D26EC96-A031-4805-917B-1BC96E787B96}"//互投自复开关
                ,"{terminalBox}"                         //接线箱
            });

            #endregion
        }

        #region 台账信息

        /// <summary>
        /// 判断当前设备类型是否属于给定类型
        /// </summary>
        /// <param name="shape">可视化中的图元对象</param>
        /// <returns>属于给定类型返回true,反之返回false</returns>
        public bool IsSpecialEquipTypeInShape(Shape shape)
        {
            // Only Prop.EquipGuid is checked for existence by the callers; Prop.EquipTypeCode is
            // read directly.
            string equipTypeGuid = shape.get_CellsU("Prop.EquipTypeCode").ResultStr[VisUnitCodes.visUnitsString];
            return equipTypeGuidList.Contains(equipTypeGuid);
        }

        /// <summary>
        /// 获取与当前图元相连的给定类型设备图元编号
        /// </summary>
        /// <param name="shape">当前图元</param>
        /// <param name="connectedShape">相连的图元</param>
        /// <returns>相连图元的编号，不满足条件时返回空字符串</returns>
        private string GetConnectedShapeId(Shape shape, Shape connectedShape)
        {
            string strResult = string.Empty;
            // The conditions short-circuit in order, so the shape is tested for null before any
            // cell lookup; visExistsAnywhere also counts cells inherited from the master.
            bool hasEquipGuid = connectedShape != null && connectedShape.get_CellExistsU("Prop.EquipGuid", (short)VisExistsFlags.visExistsAnywhere) != 0;
            bool isSpecialEquipType = hasEquipGuid && IsSpecialEquipTypeInShape(connectedShape);
            if (connectedShape == null || !hasEquipGuid || !isSpecialEquipType)
            {
                return strResult;
            }

            // A Connect object names both of its ends, so one end is usually the shape being
            // saved; that end is filtered out here.
            if (shape.ID == connectedShape.ID)
            {
                return strResult;
            }

            // Each hit adds a trailing comma, e.g. IDs 12 and 15 give "SH12,SH15,". A neighbour
            // glued at two points appears twice.
            strResult += string.Format("SH{0},", connectedShape.ID);
            return strResult;
        }

        /// <summary>
        /// 获取图元的停电切改形式
        /// </summary>
        /// <param name="shape">设备类型Shape</param>
        /// <returns>切改形式，无法确定时返回空字符串</returns>
        private string GetPowerCutForm(Shape shape)
        {
            string powerCutForm = string.Empty;
            string formName = Convert.ToString(shape.get_CellsU("Prop.PowerCutForm").ResultStr[VisUnitCodes.visUnitsString]);

            switch (formName)
            {
                case "电源机房":
                case "出线柜":
                case "高压用户":
                    powerCutForm = formName;
                    break;
                case "开关站":
                    // A switching station becomes "出线柜" only when IsOutgoingLine is exactly "1";
                    // otherwise "开关站" is kept as is.
                    powerCutForm = Convert.ToString(shape.get_CellsU("Prop.IsOutgoingLine").ResultStr[VisUnitCodes.visUnitsString]) == "1"
                        ? "出线柜" : formName;
                    break;
                case "配电室":
                case "箱式变电站":
                    powerCutForm = "高压用户";
                    break;
                // Any other name, including an empty cell, gets a form only for a listed type,
                // chosen by IsPowerSource. An unlisted type returns empty, and its shape is then
                // skipped when saving.
                default:
                    if (IsSpecialEquipTypeInShape(shape))
                    {
                        powerCutForm = Convert.ToString(shape.get_CellsU("Prop.IsPowerSource").ResultStr[VisUnitCodes.visUnitsString]) == "1"
                            ? "电源机房" : "出线柜";
                    }
                    break;
            }

            return powerCutForm;
        }

        #endregion

        #region 可视化保存接口

        /// <summary>
        /// 保存可视化中的连接对象
        /// </summary>
        public List<string> SaveConnectionShape(Microsoft.Office.Interop.Visio.Window visWindow, string loginIP)
        {
            List<string> sqlList = new List<string>();
            string strSql = string.Empty;  
            // Statements come out in selection order, one at most per shape.
            foreach (Shape shape in visWindow.Selection)
            {
                strSql = SavePowerCutFormShape(shape, loginIP);
                if (!string.IsNullOrEmpty(strSql))
                {
                    sqlList.Add(strSql);
                }
            }
            return sqlList;
        }

        /// <summary>
        /// 保存某个停电形式Shape
        /// </summary>
        /// <param name="shape">设备类型Shape</param>
        /// <returns></returns>
        private string SavePowerCutFormShape(Shape shape, string loginIP)
        {
            string strSql = String.Empty;
            string connectShapes;
            string powerCutForm;
            string equipGuid, fromName, toName, fromPowerChangePointName;

            // A shape without an EquipGuid cell is skipped before any other cell is read.
            if (shape.get_CellExistsU("Prop.EquipGuid", (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                return strSql;
            }

            connectShapes = string.Empty;
            bool isSpecialEquipType = IsSpecialEquipTypeInShape(shape);
            // Only listed types collect neighbours. An unlisted shape therefore always has an
            // empty connectShapes and survives only as a power source with a form from its own
            // cell.
            if (isSpecialEquipType)
            {
                // Connects holds glues made from this shape, and FromConnects holds glues made
                // onto it. Both ends of each are passed through the filter.
                foreach (Connect c in shape.Connects)
                {
                    connectShapes += GetConnectedShapeId(shape, c.ToSheet);
                    connectShapes += GetConnectedShapeId(shape, c.FromSheet);
                }

                foreach (Connect c in shape.FromConnects)
                {
                    connectShapes += GetConnectedShapeId(shape, c.ToSheet);
                    connectShapes += GetConnectedShapeId(shape, c.FromSheet);
                }
            }

            #region 初始变量

            powerCutForm = GetPowerCutForm(shape);
            equipGuid = Convert.ToString(shape.get_CellsU("Prop.EquipGuid").ResultStr[VisUnitCodes.visUnitsString]);
            fromName = Convert.ToString(shape.get_CellsU("Prop.FromNodeName").ResultStr[VisUnitCodes.visUnitsString]);
            // The two names are joined with no separator.
            toName = Convert.ToString(shape.get_CellsU("Prop.ToNodeName").ResultStr[VisUnitCodes.visUnitsString])
                + Convert.ToString(shape.get_CellsU("Prop.ToPowerChangePointName").ResultStr[VisUnitCodes.visUnitsString]);
            fromPowerChangePointName = Convert.ToString(shape.get_CellsU("Prop.FromPowerChangePointName").ResultStr[VisUnitCodes.visUnitsString]);
            #endregion

            if (powerCutForm == string.Empty)
            {
                return strSql;
            }

            // For example, a listed switch with IsPowerSource "0" and no listed neighbours returns
            // empty here.
            if (Convert.ToString(shape.get_CellsU("Prop.IsPowerSource").ResultStr[VisUnitCodes.visUnitsString]) != "1"
                && connectShapes == string.Empty)
            {
                return strSql;
            }

            // A fresh GUID per call means saving the same shape twice produces two rows with
            // different SYS_ID values.
            Guid guid = Guid.NewGuid();

            #region 新增

            // CREATE_DATE comes from the database clock via NOW(), and IS_TEMP is always '0'. Text
            // values pass through EscapeSqlValue before being placed between quotes.
            strSql = string.Format(@"INSERT INTO D_0002(SYS_ID,SHAPE_ID,CONNECT_SHAPES,LOGIN_IP,POWER_CUT_FORM,FROM_NODE_NAME,TO_NODE_NAME,CREATE_DATE,IS_TEMP,FROM_POWER_CHANGE_POINT_NAME,EQUIP_GUID)
    VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}',NOW(),'0','{7}','{8}')"
                , guid.ToString()
                , shape.ID
                , connectShapes
                , EscapeSqlValue(loginIP)
                , EscapeSqlValue(powerCutForm)
                , EscapeSqlValue(fromName)
                , EscapeSqlValue(toName)
                , EscapeSqlValue(fromPowerChangePointName)
                , EscapeSqlValue(equipGuid)
                );

            #endregion

            return strSql;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Each single quote is doubled, so a'b becomes a''b. A null value stays null, which
            // string.Format writes as an empty string between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
