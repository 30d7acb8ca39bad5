/*
 * Runs a power-outage analysis on a Visio drawing and keeps its results. The shapes selected when
 * analysis starts are the break points. PowerCutVOL turns every shape's connections on the page
 * into SQL, and the break points are added to that SQL. PowerCutDAL runs the SQL, works out the
 * downstream outage, and later saves or returns the affected equipment. Affected users are looked
 * up through PowerUserDAL by equipment GUID. The client IP is read once in the constructor and
 * tags both the connection rows and the break-point rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELNEMEX.EDNMS.VOL;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// 停电联调业务逻辑类
    /// </summary>
    public class PowerCutBLL
    {
        /// <summary>
        /// 停电联调处理对象
        /// </summary>
        private PowerCutVOL powerCutVOL;
        /// <summary>
        /// 停电联调数据库操作对象
        /// </summary>
        private PowerCutDAL powerCutDAL;
        /// <summary>
        /// 采集用户数据库访问对象
        /// </summary>
        private PowerUserDAL powerUserDAL;
        /// <summary>
        /// 当前客户端IP
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PowerCutBLL()
        {
            powerCutVOL = new PowerCutVOL();

            // The same IP is passed to PowerCutDAL and written into every connection and
            // break-point row, so rows from one client carry one tag.
            ipAddress = NetworkUtil.GetLocalIP();

            // 创建数据库访问对象
            powerCutDAL = new PowerCutDAL(ipAddress);

            powerUserDAL = new PowerUserDAL();
        }

        /// <summary>
        /// 保存停电影响的设备数据
        /// </summary>
        public void SavePowerCutEquipment()
        {
            // 调用业务对象插入数据
           powerCutDAL.SavePowerCutEquipment();
           
        }
        
        /// <summary>
        /// 获得停电影响的设备数据
        /// </summary>
        public List<EquipmentStaticInfo> GetPowerCutAffectEquipment()
        {
            return powerCutDAL.GetPowerCutAffectEquipment();
        }

        /// <summary>
        /// 获得停电影响的用户数据
        /// </summary>
        public List<PowerUserInfo> GetPowerCutAffectUser()
        {
            // 获得停电影响的设备GUID(用户依附在设备GUID上)
            List<string> deviceIDList = powerCutDAL.GetPowerCutAffectEquipment().Select(e => e.GUID).Where(g => !string.IsNullOrEmpty(g)).Distinct().ToList();

            // 获得影响用户(依附在几个停电设备上的用户只列一次)
            return powerUserDAL.GetAttachUserByDeviceIDs(deviceIDList).GroupBy(u => u.UserID).Select(g => g.First()).ToList();
        }
       
        /// <summary>
        /// 停电分析: 当前选中的图元为断开点, 以页面上所有图元的连接关系为模型, 找出断开点下游停电的设备
        /// </summary>
        /// <param name="visApp">Visio应用</param>
        /// <returns>分析完成返回true; 停电设备中又有断开点时返回false</returns>
        public bool PowerCutAnalyzing(Microsoft.Office.Interop.Visio.Application visApp)
        {
            bool result = false;
            Window visWindow = visApp.ActiveWindow;
            // The break points are captured before SelectAll replaces the window's selection, so
            // they can be added as break points and restored at the end.
            Selection breakPoints = visWindow.Selection;

            // The previous connection model is cleared before new rows are written for this run.
            powerCutDAL.ClearConnectionModel();
            // Selecting everything lets SaveConnectionShape see every shape on the page, not just
            // the break points.
            visWindow.SelectAll();

            List<string> connectionSql = powerCutVOL.SaveConnectionShape(visWindow, ipAddress);
            foreach (Shape shape in breakPoints)
            {
                // Each originally selected shape becomes a break-point row keyed by its shape ID
                // and the client IP.
                connectionSql.Add(string.Format(Commons.PPSql.AddBreakPoint, shape.ID, ipAddress));
            }

            try
            {
                powerCutDAL.ExecuteConnectionSql(connectionSql);
                result = powerCutDAL.PowerCutAnalyzing();
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                // The error is logged and then rethrown with its original stack trace.
                throw;
            }
            finally
            {
                // The user's original selection is put back whether analysis succeeded or threw.
                visWindow.Selection = breakPoints;
            }

            return result;
        }

        /// <summary>
        /// 停电计划的一步: 以图元(为null时以当前选中的图元)为断开点做停电分析, 分析完成则保存停电的设备
        /// </summary>
        /// <param name="visApp">Visio应用</param>
        /// <param name="shape">断开点图元</param>
        /// <returns>分析完成返回true</returns>
        public bool IsProcessCompleted(Microsoft.Office.Interop.Visio.Application visApp, Shape shape)
        {
            // When a shape is given, the selection becomes that shape alone, so it is the only
            // break point; with null, the current selection is used unchanged.
            if (shape != null)
            {
                visApp.ActiveWindow.DeselectAll();
                visApp.ActiveWindow.Select(shape, (short)VisSelectArgs.visSelect);
            }
            bool result = PowerCutAnalyzing(visApp);
            if (result)
            {
                // Equipment is saved only after a completed analysis.
                SavePowerCutEquipment();
            }
            return result;
        }

        /// <summary>
        ///清除停电设备数据
        /// </summary>
        public void ClearPowerCutPlanData()
        {
            powerCutDAL.ClearPowerCutPlanData();
           
        }
    }

    
}
