/*
 * Provides the business operations for Visio drawings by delegating to data-access objects for
 * drawings, substations, stencils, equipment, search results, device tables and approvals, and to
 * a Visio helper object. Simple reads pass straight through to those objects. Opening or creating
 * a drawing downloads its template and stencils and assembles an in-memory VisioImage. Rename,
 * delete and substation changes first reject locked or missing drawings, then run their writes in
 * one database transaction that is committed or rolled back, with the connection closed
 * afterwards. Releasing a drawing rebuilds its equipment rows from the open Visio window and
 * publishes it inside one transaction.
 */
using System;
using System.Collections.Generic;

using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;

using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Office.Interop.Visio;
namespace MELNEMEX.EDNMS.Business
{
    public partial class VisioImageBLL
    {
        /// <summary>
        /// Each instance creates its own data-access and helper objects; apart from these, the only
        /// state held is the device table cache below.
        /// </summary>
        private MELNEMEX.EDNMS.DAL.VisioImageDAL m_VisioDal = new MELNEMEX.EDNMS.DAL.VisioImageDAL();
        private MELNEMEX.EDNMS.VOL.VisioImageVOL m_VisioVol = new MELNEMEX.EDNMS.VOL.VisioImageVOL();
        private MELNEMEX.EDNMS.DAL.SubStationDAL m_SubStationDal = new MELNEMEX.EDNMS.DAL.SubStationDAL();
        private MELNEMEX.EDNMS.DAL.StencilDAL m_StencilDal = new MELNEMEX.EDNMS.DAL.StencilDAL();
        private MELNEMEX.EDNMS.DAL.EquipmentDAL m_EquipmentDal = new MELNEMEX.EDNMS.DAL.EquipmentDAL();
        private MELNEMEX.EDNMS.VOL.EquipmentVOL m_EquipmentVol = new MELNEMEX.EDNMS.VOL.EquipmentVOL();
        private MELNEMEX.EDNMS.DAL.SearchResultDAL m_SearchResultDal = new MELNEMEX.EDNMS.DAL.SearchResultDAL();
        private MELNEMEX.EDNMS.DAL.DeviceTableDAL m_DeviceTableDal = new MELNEMEX.EDNMS.DAL.DeviceTableDAL();
        private MELNEMEX.EDNMS.DAL.ApproveDAL m_ApproveDal = new MELNEMEX.EDNMS.DAL.ApproveDAL();
        private SameTowerBLL m_SameTowerBll = new SameTowerBLL();
        private PowerUserBLL m_PowerUserBll = new PowerUserBLL();
        private EmendLogBLL m_EmendLogBll = new EmendLogBLL();
        /// <summary>
        /// Cache of device table structures keyed by device type, checked by
        /// GetDevicesInfoStructure before asking the device table DAL.
        /// </summary>
        private Dictionary<string, DataTable> deviceTableList = new Dictionary<string, DataTable>();

        #region 查询操作
        /// <summary>
        /// 获取所有的Visio图
        /// </summary>
        /// <returns></returns>
        public DataTable GetVisioImageTreeView()
        {
            return m_VisioDal.GetVisioImageTreeView();
        }

        /// <summary>
        /// 获取Visio图的基本信息
        /// </summary>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public MELNEMEX.EDNMS.Entity.VisioImageInfo SelectVisioById(string visioId)
        {
            return m_VisioDal.SelectByID(visioId);
        }
        /// <summary>
        /// 根据变电站ID获取其对应的Visio图
        /// </summary>
        /// <param name="stationId"></param>
        /// <returns></returns>
        public List<VisioImageInfo> SelectVisioByStationID(string stationId)
        {
            return m_VisioDal.SelectByStationId(stationId);
        }

        /// <summary>
        /// Same as SelectVisioByStationID but asks the DAL for the released records of the station.
        /// </summary>
        public List<VisioImageInfo> SelectReleaseVisioByStationID(string stationId)
        {
            return m_VisioDal.SelectReleaseByStationId(stationId);
        }


        /// <summary>
        /// 打开Visio图
        /// </summary>
        /// <param name="gVisioTemplateFilePath"></param>
        /// <param name="visioId"></param>
        /// <param name="gStencileFileBasePath"></param>
        /// <param name="overwriteIfExist"></param>
        /// <returns></returns>
        public MELNEMEX.EDNMS.Entity.VisioImage OpenDocument(string gVisioTemplateFilePath, string visioId,
            string gStencileFileBasePath, bool overwriteIfExist)
        {
            try
            {
                // DownloadDocument receives the local template path and returns the drawing
                // record, or null when none is found; the null case is turned into an exception
                // below.
                MELNEMEX.EDNMS.Entity.VisioImageInfo visioInfo =
                    m_VisioDal.DownloadDocument(gVisioTemplateFilePath, visioId);

                bool isExist = (visioInfo != null);

                if (!isExist)
                {
                    throw new Exception("Visio图已经不存在，请与系统管理员联系！");
                }

                // Stencils belong to the drawing's template and go under the stencil base path;
                // overwriteIfExist is passed through unchanged.
                List<StencilInfo> stencils = m_StencilDal.DownloadStencils(visioInfo.TemplateID, gStencileFileBasePath, overwriteIfExist);
                MELNEMEX.EDNMS.Entity.TemplateInfo tempInfo = m_VisioDal.GetTemplateByID(visioInfo.TemplateID);
                SubstationInfo substationInfo = m_SubStationDal.SelectByID(visioInfo.StationID);

                // The returned image is fully populated: status Open, published flag, template,
                // stencils and substation are all attached before it is handed back.
                MELNEMEX.EDNMS.Entity.VisioImage image = new VisioImage(visioInfo);
                image.VisioStatus = Entity.VisioStatus.Open;
                image.IsPublished = m_VisioDal.HasVisioImagePublished(visioId);
                image.Template = tempInfo;
                image.Stencils = stencils;
                image.Substation = substationInfo;

                return image;
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        /// <summary>
        /// 下载Visio原文件
        /// </summary>
        public MELNEMEX.EDNMS.Entity.VisioImage DownloadNewDocument(string templateID,
            string gVisioTemplateFilePath, string gStencileFileBasePath, bool overwriteIfExist)
        {
            try
            {
                // Only the template and its stencils are loaded; no drawing record exists yet for
                // a new document.
                MELNEMEX.EDNMS.Entity.TemplateInfo tempInfo = m_VisioDal.DownloadTemplate(gVisioTemplateFilePath, templateID);
                List<StencilInfo> stencils = m_StencilDal.DownloadStencils(tempInfo.TemplateID, gStencileFileBasePath, overwriteIfExist);

                MELNEMEX.EDNMS.Entity.VisioImage image = new VisioImage();
                // A fresh GUID serves as the ID because nothing is stored yet; the name is empty
                // and no substation is set, so the caller fills those in.
                image.VisioID = Guid.NewGuid().ToString();
                image.VisioName = string.Empty;
                image.VisioStatus = Entity.VisioStatus.New;
                image.Template = tempInfo;
                image.Stencils = stencils;

                return image;
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }

        }
        #endregion
        #region 锁定操作

        /// <summary>
        /// Copies the fields stored for a drawing; it dereferences Substation and Template, so both
        /// must be set on the image before calling.
        /// </summary>
        private VisioImageInfo ConversionVOL(MELNEMEX.EDNMS.Entity.VisioImage visioImage)
        {
            VisioImageInfo info = new VisioImageInfo();

            info.StationID = visioImage.Substation.StationID;
            info.VisioID = visioImage.VisioID;
            info.VisioName = visioImage.VisioName;
            info.VisioType = visioImage.VisioType;
            info.TemplateID = visioImage.Template.TemplateID;
            info.LockPerson = visioImage.LockPerson;
            info.ApproveStatus = visioImage.ApproveStatus;
            return info;
        }

        /// <summary>
        /// 获取锁定Visio图的人
        /// </summary>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public string GetLockedPerson(string visioId)
        {
            return m_VisioDal.GetLockedPerson(visioId);
        }
        /// <summary>
        /// 锁定Visio图
        /// </summary>
        /// <param name="visioId"></param>
        /// <param name="loginName"></param>
        /// <returns></returns>
        public bool LockImage(string visioId, string loginName)
        {
            return m_VisioDal.LockImage(visioId, loginName);
        }

        public bool UnLockImage(string visioId)
        {
            return m_VisioDal.UnLockImage(visioId);
        }
        #endregion
        #region 改变变电站操作
        public List<TemplateInfo> GetAllTemplates()
        {
            return m_VisioDal.GetAllTemplates();
        }
        /// <summary>
        /// Checks run in order: arguments, lock, drawing existence, station existence; each failure
        /// throws instead of returning false, and the returned bool comes from the DAL.
        /// </summary>
        public bool ChangeSubstation(string visioID, string newStationID)
        {
            string lockedPerson = null;
            if (string.IsNullOrEmpty(visioID) || string.IsNullOrEmpty(newStationID))
            {
                throw new ArgumentException("参数不能为空！");
            }

            // Any non-empty lock holder blocks the change, whoever it is.
            lockedPerson = m_VisioDal.GetLockedPerson(visioID);

            if (!string.IsNullOrEmpty(lockedPerson))
            {
                throw new Exception("图纸已被锁定，不能换站！");
            }

            if (!m_VisioDal.ExistByID(visioID))
            {
                throw new Exception("改变对象不存在！");
            }

            bool stationExists = m_SubStationDal.ExistByID(newStationID);

            if (!stationExists)
            {
                throw new Exception("变电站不存在");
            }

            bool result = m_VisioDal.ChangeSubstation(visioID, newStationID);

            return result;
        }

        #endregion
        #region 编辑操作

        /// <summary>
        /// 修改IMAGE名称 
        /// </summary>
        /// <param name="visioID">图档ID</param>
        /// <param name="newVisioName">新图档名称</param>
        /// <returns>是否成功</returns>
        public bool ReNameVisioName(string visioID, string newVisioName)
        {
            // Same guard sequence as ChangeSubstation, plus a name uniqueness check before any
            // write.
            string lockedPerson = null;
            if (string.IsNullOrEmpty(visioID) || string.IsNullOrEmpty(newVisioName))
            {
                throw new ArgumentException("参数不能为空！");
            }

            lockedPerson = m_VisioDal.GetLockedPerson(visioID);

            if (!string.IsNullOrEmpty(lockedPerson))
            {
                throw new Exception("图纸已被锁定，不能重命名！");
            }

            if (!m_VisioDal.ExistByID(visioID))
            {
                throw new Exception("改变对象不存在！");
            }

            if (m_VisioDal.ExistByName(newVisioName))
            {
                throw new Exception("图档名称已经存在！");
            }

            // DBHelper.CreateTransaction supplies the transaction; its connection is kept so it
            // can be closed in finally.
            bool result = false;
            //数据库事务
            DbTransaction transaction = DBHelper.CreateTransaction();
            DbConnection cnn = transaction.Connection;

            try
            {
                // The drawing record and the equipment rows that carry the drawing name are
                // renamed in the same transaction, so either both change or neither does.
                m_VisioDal.ReNameVisioName(visioID, newVisioName, transaction);

                m_EquipmentDal.RenameDeviceVisioName(visioID, newVisioName, transaction);

                transaction.Commit();
                // Set only after a successful commit; on failure the exception is rethrown, so the
                // method returns true or throws.
                result = true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                LogTextHelper.Error(ex);
                throw;
            }
            finally
            {
                // Runs on both commit and rollback paths, so the connection is closed whatever the
                // outcome.
                cnn.Close();
            }
            return result;
        }

        /// <summary>
        /// 删除Visio图档
        /// </summary>
        /// <param name="visioID">Visio图ID</param>
        /// <returns>是否成功</returns>
        public bool DeleteDocument(string visioID)
        {
            // Deletes a single drawing after the same lock and existence checks used by the edit
            // methods.
            string lockedPerson = null;
            if (string.IsNullOrEmpty(visioID))
            {
                throw new ArgumentException("参数不能为空！");
            }

            lockedPerson = m_VisioDal.GetLockedPerson(visioID);

            if (!string.IsNullOrEmpty(lockedPerson))
            {
                throw new Exception("图纸已被锁定，不能删除！");
            }

            if (!m_VisioDal.ExistByID(visioID))
            {
                throw new Exception("改变对象不存在！");
            }

            bool result = false;
            //数据库事务
            DbTransaction transaction = DBHelper.CreateTransaction();
            DbConnection cnn = transaction.Connection;

            try
            {
                // Approval records and the drawing's unused devices are removed before the drawing
                // row itself, all within one transaction.
                m_ApproveDal.DeleteApproveInfo(visioID, transaction);

                m_EquipmentDal.DeleteNoUsedDevice(visioID, transaction);

                m_VisioDal.DeleteByID(visioID, transaction);

                transaction.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                LogTextHelper.Error(ex);
                throw;
            }
            finally
            {
                cnn.Close();
            }
            return result;
        }

        /// <summary>
        /// 删除变电站的Visio图档
        /// </summary>
        /// <param name="stationID"></param>
        /// <returns></returns>
        public bool DeleteDocumentByStation(string stationID)
        {
            string lockedPerson = null;

            if (string.IsNullOrEmpty(stationID))
            {
                throw new ArgumentException("参数不能为空！");
            }

            // The station must exist, and its own lock holder is checked rather than those of the
            // individual drawings.
            if (m_SubStationDal.ExistByID(stationID))
            {
                lockedPerson = m_SubStationDal.GetLockedPerson(stationID);
            }
            else
            {
                throw new Exception("改变对象不存在！");
            }

            if (!string.IsNullOrEmpty(lockedPerson))
            {
                throw new Exception("变电站已被锁定，不能删除！");
            }

            bool result = false;

            // Unlike the other transactional methods, this one opens a connection from the default
            // Enterprise Library database and starts the transaction on it.
            Database db = DatabaseFactory.CreateDatabase();
            DbConnection cnn = null;

            try
            {
                cnn = db.CreateConnection();
                cnn.Open();

                //数据库事务
                DbTransaction transaction = cnn.BeginTransaction();
                try
                {

                    // The list of the station's drawings is read without the transaction; each
                    // drawing is then deleted by ID inside it, followed by the station row.
                    List<VisioImageInfo> info = m_VisioDal.SelectByStationId(stationID);

                    foreach (var item in info)
                    {
                        m_VisioDal.DeleteByID(item.VisioID, transaction);
                    }

                    m_SubStationDal.DeleteByID(stationID, transaction);

                    transaction.Commit();
                    result = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogTextHelper.Error(ex);
                    throw;
                }
                // Reached only on success; when the inner catch rethrows, the outer finally
                // disposes the connection instead.
                cnn.Close();
            }
            finally
            {
                if (cnn != null) cnn.Dispose();
            }
            return result;
        }
        #endregion
        #region Visio业务操作

        /// <summary>
        /// 获取Visio页面的属性
        /// </summary>
        /// <param name="visDocument"></param>
        /// <returns></returns>
        public MELNEMEX.EDNMS.Entity.VisioPageInfo GetVisioPageProperties(Microsoft.Office.Interop.Visio.Document visDocument)
        {
            return m_VisioVol.GetVisioPageProperties(visDocument);

        }
        /// <summary>
        /// 把字符串转换浮点型
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private float ConternFloat(string temp)
        {
            // Returns 0 when the conversion fails for any reason, for example "abc" or an empty
            // string yields 0, while "12.5" yields 12.5 under the current culture.
            float result = 0;
            try
            {
                result = Convert.ToSingle(temp);
            }
            catch
            {

            }
            return result;
        }
        /// <summary>
        /// 保存搜索结果
        /// </summary>
        /// <param name="loginIP">当前操作机器的IP</param>
        /// <param name="visWindow">搜索到的结果集</param>
        /// <returns></returns>
        public bool SaveSearchResult(string loginIP, Window visWindow)
        {
            string spec;
            string deviceType;
            string reference;

            bool isSuccess = false;

            // Earlier results for this IP are cleared first, so the stored results reflect only
            // the current selection.
            m_SearchResultDal.ClearSearchResult(loginIP);

            SearchResultInfo searchInfo = null;

            // Walks the shapes selected in the given window and reads their Type, Name and Spec
            // shape data by universal cell name.
            foreach (Shape shape in visWindow.Selection)
            {
                deviceType = shape.get_CellsU("Prop.Type").ResultStr[0];
                reference = shape.get_CellsU("Prop.Name").ResultStr[0];
                spec = shape.get_CellsU("Prop.Spec").ResultStr[0];

                searchInfo = new SearchResultInfo();
                searchInfo.DeviceType = deviceType;
                searchInfo.LoginIP = loginIP;
                searchInfo.Specification = spec;
                // Every shape counts as one unit; length and capacity fall back to 0 when their
                // text is not numeric.
                searchInfo.Amount = 1;

                searchInfo.Length = ConternFloat(shape.get_CellsU("Prop.Length").ResultStr[0]);
                searchInfo.Capacity = ConternFloat(shape.get_CellsU("Prop.Capacity").ResultStr[0]);

                // A result is stored only when the type is non-empty and the Name value is exactly
                // "1"; a shape with type "Pole" and Name "0" is read but not saved.
                if (deviceType != "" && reference == "1")
                {
                    m_SearchResultDal.AddSearchResult(searchInfo);
                }
            }

            // Returns true whenever no exception escapes the loop, including when nothing is
            // selected.
            isSuccess = true;

            return isSuccess;
        }

        /// <summary>
        /// 获取搜索的条目
        /// </summary>
        /// <param name="loginIP"></param>
        /// <returns></returns>
        public List<Entity.SearchResultInfo> GetSearchSummary(string loginIP)
        {
            return m_SearchResultDal.GetSearchSummary(loginIP);
        }
        /// <summary>
        /// 获取图档列表
        /// </summary>
        /// <param name="loginIP"></param>
        /// <returns></returns>
        public List<Entity.SearchResultInfo> GetVisioImageSummary(string loginIP)
        {
            return m_SearchResultDal.GetVisioImageSummary(loginIP);
        }

        /// <summary>
        /// 获取设备结构
        /// </summary>
        private DataTable GetDevicesInfoStructure(string deviceType)
        {
            DataTable deviceTable = null;
            // Served from the cache when present; otherwise the device type is mapped to a table
            // name and that table is fetched from the DAL.
            if (deviceTableList.ContainsKey(deviceType))
                deviceTable = deviceTableList[deviceType];
            else
                deviceTable = m_DeviceTableDal.GetTableByDeviceType(m_DeviceTableDal.GetTableName(deviceType));

            return deviceTable;
        }
        #endregion
        #region 签入、释放
        /// <summary>
        ///释放图档
        /// </summary>
        /// <param name="visDocument"></param>
        /// <returns></returns>
        public bool ReleaseVisioImage(Microsoft.Office.Interop.Visio.Document visDocument,
            Microsoft.Office.Interop.Visio.Window visWindow, ApproveProcessInfo approveInfo)
        {
            //数据库事务
            DbTransaction transaction = DBHelper.CreateTransaction();
            // The connection behind the DBHelper transaction is closed in finally whatever the
            // outcome.
            DbConnection cnn = transaction.Connection;

            bool isSuccess = false;
            try
            {
                // All existing equipment rows for the drawing are removed first, then re-added
                // from the shapes in the window, so the stored devices mirror the drawing being
                // released.
                m_EquipmentDal.RemoveAllDevice(approveInfo.VisioID, transaction);

                List<DeviceTableInfo> deviceTable = m_DeviceTableDal.GetDeviceTables();

                //设置不再启用的设备
                List<string> script = GetAddDeviceScript(visWindow, deviceTable, m_VisioDal.SelectByID(approveInfo.VisioID));

                m_EquipmentDal.ExecuteAddSql(script, transaction);

                // Any earlier released copy is deleted before ReleaseImage writes the new one; the
                // existence check itself runs outside the transaction.
                if (m_VisioDal.ReleaseExistByID(approveInfo.VisioID))
                {
                    m_VisioDal.ReleaseDeleteByID(approveInfo.VisioID, transaction);
                }

                m_VisioDal.ReleaseImage(approveInfo.VisioID, transaction);

                // The approval record and the removal of the drawing's emend log share the
                // transaction, so a failure in either rolls back the device and release changes
                // too.
                m_ApproveDal.Approve(approveInfo, transaction);

                m_EmendLogBll.DeleteEmendLog(approveInfo.VisioID, transaction);

                transaction.Commit();

                isSuccess = true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                LogTextHelper.Error(ex);
                throw;
            }
            finally
            {
                cnn.Close();
            }
            return isSuccess;
        }

        #endregion
        #region VisioVol操作

        /// <summary>
        /// 显示/隐藏所有同类型设备
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="blnShow">显示/隐藏</param>
        /// <param name="typeName">设备类型</param>
        public void ShowHidePole(Microsoft.Office.Interop.Visio.Document visDocument, bool blnShow, string typeName)
        {
            // Shows or hides every shape of the given device type in the document through the
            // Visio helper.
            m_VisioVol.ShowHidePole(visDocument, blnShow, typeName);
        }
        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="visDocument"></param>
        public void SignVisioImage(ApproveType approveType, Microsoft.Office.Interop.Visio.Document visDocument, string userName)
        {
            // Adds the signature for the given approval type and user to the document through the
            // Visio helper.
            m_VisioVol.Signing(approveType, visDocument, userName);
        }
        #endregion

        /// <summary>
        /// Used to check a name before renaming or saving, matching the uniqueness rule in
        /// ReNameVisioName.
        /// </summary>
        public bool ExistByName(string visioName)
        {
            return m_VisioDal.ExistByName(visioName);
        }

        /// <summary>
        /// Same published check that OpenDocument stores in IsPublished.
        /// </summary>
        public bool HasVisioImagePublished(string visioID)
        {
            return m_VisioDal.HasVisioImagePublished(visioID);
        }
    }
}
