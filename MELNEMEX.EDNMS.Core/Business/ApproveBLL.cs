/*
 * Checks whether an approval step may be taken on a drawing and records approvals inside a
 * database transaction. CheckApprove returns an empty string when the step is allowed and an error
 * message otherwise. Approve writes the record through ApproveDAL and copies the resulting status
 * onto the given VisioImage.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.Business
{
    public class ApproveBLL
    {
        private ApproveDAL member_DAL;
        private VisioImageDAL visioImageDAL;

        public ApproveBLL()
        {
            member_DAL = new ApproveDAL();
            visioImageDAL = new VisioImageDAL();
        }

        public List<ApproveProcessInfo> GetApproveInfos(string visioId)
        {
            return member_DAL.GetApproveInfos(visioId);
        }

        public bool DeleteApproveInfoByID(int id)
        {
            return member_DAL.DeleteApproveInfoByID(id);
        }

        public string CheckApprove(ApproveProcessInfo approveInfo)
        {
            string message = "";

            string strVisioID = approveInfo.VisioID;

            // A missing drawing ends the check at once, before any rule for the step; because
            // message is still empty here, the result is the text plus a line break.
            bool result = visioImageDAL.ExistByID(strVisioID);
            if (!result)
            {
                message = string.Format("该图纸不存在。\r\n{0}", message);
                return message;
            }

            switch (approveInfo.ApproveType)
            {
                // ApproveType.提交 needs only an existing drawing. Any type without a case here also
                // leaves the message empty, so that step passes.
                case ApproveType.提交:
                    break;
                case ApproveType.校对:
                case ApproveType.复核:
                    result = member_DAL.IsSubmitted(strVisioID);
                    if (!result)
                    {
                        string approveName = (ApproveType.校对 == approveInfo.ApproveType) ? "校对" : "复核";
                        message = string.Format("该图纸未提交，不能{0}。\r\n", approveName);
                    }
                    break;
                case ApproveType.发布:
                    result = member_DAL.IfCanRelease(strVisioID);
                    if (!result)
                    {
                        message = message + "该图纸不能发布。\r\n";
                    }
                    break;
            }

            return message;
        }

       public void ApproveImage(Document visDocument, Window visWindow, ApproveType approveType, string strFileName)
        {
          
        }
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="approveInfo">审核记录</param>
        /// <param name="visioImage">图纸图像记录</param>
        /// <returns>审核是否成功</returns>
        public bool Approve(ApproveProcessInfo approveInfo, VisioImage visioImage)
        {
            bool blnResult = false;
            // The connection is kept in its own variable so that finally can close it whether the
            // commit succeeds or not.
            DbTransaction transaction = DBHelper.CreateTransaction();
            DbConnection cnn = transaction.Connection;
            try
            {
                string strStatus = member_DAL.Approve(approveInfo, transaction);

                transaction.Commit();
                blnResult = true;

                // The status is set only after the commit, so the image never shows a status that
                // was rolled back.
                visioImage.ApproveStatus = strStatus;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                LogTextHelper.Error(ex);
                // Errors are rethrown after rollback and logging, so this method either returns
                // true or throws.
                throw;
            }
            finally
            {
                cnn.Close();
            }
            return blnResult;
        }
    }
}
