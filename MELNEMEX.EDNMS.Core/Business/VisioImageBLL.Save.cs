/*
 * Saves the open drawing in two phases. In the Visio phase it updates page title areas and the
 * summary legend, gives device shapes a GUID where they have none, saves the file locally and
 * reads its bytes. In the database phase, inside one transaction, it stores the drawing record,
 * rebuilds this drawing's device rows from the shapes, writes an edit-log entry for each logged
 * shape change, and removes same-tower relations and power-user links of deleted shapes. The Visio
 * steps must finish first, because the stored bytes and the device rows both come from the saved
 * document.
 */
using System;
using System.Collections.Generic;

using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;

using System.Data.Common;

using Microsoft.Office.Interop.Visio;
using VisioLibrary;
namespace MELNEMEX.EDNMS.Business
{
    public partial class VisioImageBLL
    {
        #region 保存
        /// <summary>
        /// 保存图纸：更新图纸各页的标题区、签名和汇总图例，存为本地文件后写入数据库(新图纸插入，已有图纸更新)，
        /// 并在同一事务中把设备图元写入其设备表(先删去本图纸原有的设备行)，记下图元的修改日志，删除已删除图元的同杆关系和产权用户联系
        /// </summary>
        /// <param name="visioImage">当前图纸</param>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="visWindow">当前Visio窗口</param>
        /// <param name="strLocalPath">图纸的本地文件</param>
        /// <param name="visiopageInfo">图纸页面属性</param>
        /// <param name="sumDeviceTypes">需要汇总(SUM)的设备类型</param>
        /// <param name="shapeTypeCollection">图元操作日志</param>
        /// <param name="loginUser">当前用户</param>
        /// <param name="approveType">审核类型，未知为普通保存</param>
        /// <returns>是否成功</returns>
        public bool SaveDrawing(VisioImage visioImage, Document visDocument, Window visWindow, string strLocalPath,
            VisioPageInfo visiopageInfo, List<string> sumDeviceTypes, Dictionary<string, ShapeTypeLogInfo> shapeTypeCollection,
            LoginUser loginUser, ApproveType approveType)
        {
            // A null visiopageInfo is replaced by an empty VisioPageInfo, so pages are still
            // updated with the user name.
            m_VisioVol.SetVisioPages(visDocument, visioImage, visiopageInfo ?? new VisioPageInfo(), loginUser.UserName);
            m_VisioVol.SetShapeAmount(visDocument, GetShapeAmount(visDocument, sumDeviceTypes));
            // GUIDs must be written before SaveAs, so the stored file and the device rows built
            // later carry the same IDs.
            SetDeviceGuid(visDocument);
            visDocument.SaveAs(strLocalPath);

            VisioImageInfo info = ConversionVOL(visioImage);
            // The database stores the bytes of the file just written, so SaveAs must come before
            // this line.
            info.VisioImage = System.IO.File.ReadAllBytes(strLocalPath);

            //数据库事务
            DbTransaction transaction = DBHelper.CreateTransaction();
            DbConnection cnn = transaction.Connection;

            bool isSuccess = false;
            try
            {
                // A new drawing is inserted. An existing one is updated, without touching approval
                // status when approveType is 未知 and with approval status otherwise.
                if (visioImage.VisioStatus == VisioStatus.New)
                {
                    m_VisioDal.Insert(info, transaction);
                }
                else if (approveType == ApproveType.未知)
                {
                    m_VisioDal.UpdateNoApproveStatus(info, transaction);
                }
                else
                {
                    m_VisioDal.UpdateHasApproveStatus(info, transaction);
                }

                //设备表中本图纸的设备
                m_EquipmentDal.RemoveAllDevice(visioImage.VisioID, transaction);
                // Once this drawing's old device rows are removed, one INSERT per registered
                // device shape leaves the device tables matching the saved drawing.
                m_EquipmentDal.ExecuteAddSql(GetAddDeviceScript(visWindow, m_DeviceTableDal.GetDeviceTables(), info), transaction);

                // Every logged shape gets an edit-log entry. Deleted shapes also lose their
                // same-tower relations and power-user links by shape GUID, all in the same
                // transaction.
                foreach (ShapeTypeLogInfo shapeType in shapeTypeCollection.Values)
                {
                    foreach (ShapeLogInfo shapeLog in shapeType.ShapeColloction.Values)
                    {
                        m_EmendLogBll.ModifyEmendLog(GetEmendLog(visioImage, shapeType, shapeLog, loginUser), transaction);

                        if (shapeLog.ShapeStatus == ShapeStatus.DeleteShape)
                        {
                            m_SameTowerBll.RemoveSameTowerRelation(shapeLog.ShapeGuid, transaction);
                            m_PowerUserBll.DeleteAttachmentWithCheck(shapeLog.ShapeGuid, transaction);
                        }
                    }
                }

                transaction.Commit();

                // The status changes to Open only after commit, so a failed first save leaves the
                // drawing marked New and the next save inserts again.
                visioImage.VisioStatus = VisioStatus.Open;
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // After rollback the error is logged and rethrown, so the method either returns
                // true or throws. The local file stays saved even when the database work fails.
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

        /// <summary>
        /// 设备图元(有Prop.Type)写入设备表前：还没有设备GUID(Prop.EquipGuid为空)的取图元的唯一ID作设备表的ID
        /// </summary>
        private void SetDeviceGuid(Document visDocument)
        {
            foreach (Page page in visDocument.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    // Needs a non-empty Prop.Type, an existing Prop.EquipGuid cell and an empty
                    // value in it, so a shape that already has a GUID keeps it.
                    if (!string.IsNullOrEmpty(VisioUtility.GetShapeCellValue(shape, "Prop.Type"))
                        && shape.get_CellExistsU("Prop.EquipGuid", 0) != 0 && VisioUtility.GetShapeCellValue(shape, "Prop.EquipGuid").Length == 0)
                    {
                        // visGetOrMakeGUID returns the shape's GUID, creating one if needed, in
                        // braces. The braces are trimmed before it is written as a string formula.
                        shape.get_CellsU("Prop.EquipGuid").FormulaU = VisioUtility.StringToFormulaForString(shape.get_UniqueID((short)VisUniqueIDArgs.visGetOrMakeGUID).Trim('{', '}'));
                    }
                }
            }
        }

        /// <summary>
        /// 图元操作日志转为修改日志
        /// </summary>
        private EmendLogInfo GetEmendLog(VisioImage visioImage, ShapeTypeLogInfo shapeType, ShapeLogInfo shapeLog, LoginUser loginUser)
        {
            EmendLogInfo logInfo = new EmendLogInfo();
            logInfo.GUID = shapeLog.ShapeGuid;
            logInfo.ShapeName = shapeLog.ShapeName;
            // Any other status leaves OperationType unset.
            switch (shapeLog.ShapeStatus)
            {
                case ShapeStatus.NewShape:
                    logInfo.OperationType = "新增";
                    break;
                case ShapeStatus.DirtyShape:
                    logInfo.OperationType = "修改";
                    break;
                case ShapeStatus.DeleteShape:
                    logInfo.OperationType = "删除";
                    break;
            }
            logInfo.Operator = loginUser.UserName;
            logInfo.LogDate = DateTime.Now;
            logInfo.VisioID = visioImage.VisioID;
            logInfo.TableName = shapeType.ShapeTableName;
            logInfo.EquipmentType = shapeType.ShapeType;
            return logInfo;
        }

        /// <summary>
        /// 汇总图纸中各类设备的数量、长度(Prop.Length)和容量(Prop.Capacity)
        /// </summary>
        private List<SearchResultInfo> GetShapeAmount(Document visDocument, List<string> sumDeviceTypes)
        {
            // Produces one entry per requested type, in the order of sumDeviceTypes, and scans
            // every shape once per type. For example, types ["A","B"] with two shapes of type A
            // give A with Amount 2 and B with Amount 0.
            List<SearchResultInfo> amountList = new List<SearchResultInfo>();
            foreach (string deviceType in sumDeviceTypes)
            {
                SearchResultInfo amount = new SearchResultInfo();
                amount.DeviceType = deviceType;
                foreach (Page page in visDocument.Pages)
                {
                    foreach (Shape shape in page.Shapes)
                    {
                        if (VisioUtility.GetShapeCellValue(shape, "Prop.Type") == deviceType)
                        {
                            amount.Amount++;
                            amount.Length += ConternFloat(VisioUtility.GetShapeCellValue(shape, "Prop.Length"));
                            amount.Capacity += ConternFloat(VisioUtility.GetShapeCellValue(shape, "Prop.Capacity"));
                        }
                    }
                }
                amountList.Add(amount);
            }
            return amountList;
        }
        #endregion

        #region 签入、释放
        /// <summary>
        /// 图纸中设备图元(Prop.Type为已登记的设备类型)写入其设备表的INSERT语句
        /// </summary>
        /// <param name="visWindow">当前Visio窗口</param>
        /// <param name="deviceTables">已登记的设备表</param>
        /// <param name="visioInfo">图纸(设备行的VisioID、VisioName)</param>
        /// <returns>INSERT语句</returns>
        private List<string> GetAddDeviceScript(Window visWindow, List<DeviceTableInfo> deviceTables, VisioImageInfo visioInfo)
        {
            List<string> script = new List<string>();
            string deviceType;
            DeviceTableInfo deviceTable;

            // Pages are read through the window's document, not through a Document parameter.
            foreach (Page page in visWindow.Document.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    deviceType = VisioUtility.GetShapeCellValue(shape, "Prop.Type");
                    if (string.IsNullOrEmpty(deviceType))
                    {
                        continue;
                    }

                    deviceTable = m_DeviceTableDal.GetTableNameByDevice(deviceTables, deviceType);
                    // Types missing from deviceTables come back as null and get no INSERT, so only
                    // registered device types reach the device tables.
                    if (deviceTable != null)
                    {
                        script.Add(m_EquipmentVol.GetAddDeviceSql(shape, deviceTable.TableName, GetDevicesInfoStructure(deviceType), visioInfo.VisioID, visioInfo.VisioName));
                    }
                }
            }
            return script;
        }
        #endregion
    }
}
