/*
 * Saves the shape properties of a design-resource page into T_AssetsData under that page's name.
 * PropertyVOL reads each shape's properties, and each property becomes one parameterised INSERT
 * IGNORE. All of these run in one transaction together with the optional delete of existing rows
 * for that name. The method returns the number of rows actually inserted.
 */
using System;
using System.Data;
using System.Data.Common;

using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
namespace MELNEMEX.EDNMS.Business
{
    public partial class VisioImageBLL
    {
        #region 设计资源
        /// <summary>
        /// 保存设计资源数据：设计资源页(如Mashframe、Wmonitor)上每个图元的属性(Prop节)，按数据名称存入T_AssetsData。
        /// 覆盖时先删除该数据名称已有的数据；新增时只加入尚未保存的图元属性，已保存的保持原值
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="modified">true覆盖，false新增</param>
        /// <param name="dataName">数据名称，即设计资源页的名称</param>
        /// <returns>保存的属性条数</returns>
        public int SaveAssetsData(Document visDocument, bool modified, string dataName)
        {
            Page page = VisioUtility.GetPage(visDocument, dataName);
            if (page == null)
            {
                // A missing page throws before any database work starts.
                throw new Exception(string.Format("设计资源页【{0}】不存在！", dataName));
            }

            PropertyVOL propertyVol = new PropertyVOL();
            Database db = DatabaseFactory.CreateDatabase();
            //数据库事务
            DbTransaction transaction = DBHelper.CreateTransaction();
            // The connection is kept so that finally can close it whether the work is committed or
            // rolled back.
            DbConnection cnn = transaction.Connection;
            int count = 0;
            try
            {
                DbCommand dbCommand;
                // Overwriting first deletes every row for this data name inside the same
                // transaction, so a later failure restores them.
                if (modified)
                {
                    dbCommand = db.GetSqlStringCommand("DELETE FROM T_AssetsData WHERE DataName=@DataName");
                    db.AddInParameter(dbCommand, "DataName", DbType.String, dataName);
                    db.ExecuteNonQuery(dbCommand, transaction);
                }

                foreach (Shape shape in page.Shapes)
                {
                    foreach (StencilPropertyInfo info in propertyVol.GetPropertyCollection(shape))
                    {
                        // With MariaDB's INSERT IGNORE, a row that a unique key on the table
                        // rejects is skipped instead of failing the transaction.
                        dbCommand = db.GetSqlStringCommand(@"INSERT IGNORE INTO T_AssetsData(DataName,ShapeName,PropName,PropValue)
VALUES(@DataName,@ShapeName,@PropName,@PropValue)");
                        db.AddInParameter(dbCommand, "DataName", DbType.String, dataName);
                        db.AddInParameter(dbCommand, "ShapeName", DbType.String, shape.Name);
                        db.AddInParameter(dbCommand, "PropName", DbType.String, info.Name);
                        db.AddInParameter(dbCommand, "PropValue", DbType.String, info.Value);
                        // A skipped row reports 0 affected rows. For example, with three
                        // properties of which one is already stored under a unique key, count ends
                        // at 2.
                        count += db.ExecuteNonQuery(dbCommand, transaction);
                    }
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback also undoes the delete from the overwrite path. The error is logged and
                // then rethrown to the caller.
                transaction.Rollback();
                LogTextHelper.Error(ex);
                throw;
            }
            finally
            {
                cnn.Close();
            }
            return count;
        }
        #endregion
    }
}
