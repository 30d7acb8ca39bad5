/*
 * Manages substations through SubStationDAL and checks for drawings through VisioImageDAL, both
 * created once per instance. Creation and renaming first query whether the target name is already
 * taken, and throw an Exception carrying that name instead of writing when it is. Otherwise
 * creation assigns a fresh GUID as the station ID and inserts, and renaming updates by ID. Results
 * from the data layer are returned unchanged.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.DAL;

namespace MELNEMEX.EDNMS.Business
{
    public class SubstationBLL
    {
        #region Private Field

        private SubStationDAL _substationDAL;
        private VisioImageDAL _visioImageDAL;
        #endregion

        #region Constructor
        public SubstationBLL()
        {
            _substationDAL = new SubStationDAL();
            _visioImageDAL = new VisioImageDAL();
        }
        #endregion


        public List<SubstationInfo> GetAllSubstations()
        {
            return _substationDAL.SelectAll();
        }

        /// <summary>
        /// 是否已存在此变电站
        /// </summary>
        /// <param name="stationName"></param>
        /// <returns></returns>
        public bool IsExistSubstation(string stationName)
        {
            return _substationDAL.ExistByName(stationName);
        }
        /// <summary>
        /// 建立变电站
        /// </summary>
        /// <param name="stationName"></param>
        public bool CreateSubstation(string stationName)
        {
            bool ret = this._substationDAL.ExistByName(stationName);
            if (ret)
            {
                // Duplicate names are reported by exception, not by a false return; false can only
                // come from the insert.
                throw new Exception(string.Format("err:{0}重复", stationName));
            }
            else
            {
                SubstationInfo info = new SubstationInfo();
                // The ID is generated here, so callers only supply the name.
                info.StationID = Guid.NewGuid().ToString();
                info.StationName = stationName;
                bool result = this._substationDAL.Insert(info);
                return result;
            }
        }

        /// <summary>
        /// 通过变电站ID判断该站是否存在图纸
        /// </summary>
        /// <param name="stationId"></param>
        /// <returns></returns>
        public bool HasVisioImageByStationID(string stationId)
        { 
        return _visioImageDAL.HasVisioImageByStationID(stationId);
        }

        /// <summary>
        /// 变电站重命名
        /// </summary>
        /// <param name="stationId"></param>
        /// <param name="newStationName"></param>
        /// <returns></returns>
        public bool RenameSubstation(string stationId, string newStationName)
        {
            // The check is by name alone, so any station holding newStationName, including the one
            // being renamed, triggers the exception.
            bool isNameExist = _substationDAL.ExistByName(newStationName);
            if (isNameExist)
            {
                throw new Exception(string.Format("err:{0} 重复", newStationName));
            }

            bool result = _substationDAL.RenameSubstation(stationId, newStationName);
            return result;
        }
    }
}
