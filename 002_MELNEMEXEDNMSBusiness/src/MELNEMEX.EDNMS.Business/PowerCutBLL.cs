using System.Collections.Generic;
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
            // 获得停电影响的设备ID
            List<string> deviceIDList = powerCutDAL.GetPowerCutAffectEquipmentIDs();

            // 获得影响用户
            return powerUserDAL.GetAttachUserByDeviceIDs(deviceIDList);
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
