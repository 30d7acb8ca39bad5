/*
 * Checks the approval data layer: each step is written through the caller's transaction and
 * returns the status it also stores on the drawing, the If and Is queries report which stages a
 * drawing has reached, and a rolled-back step leaves neither row nor status behind. PublishVisio
 * leaves a drawing under the original name and none under the temporary one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class ApproveDALTests
    {
        private readonly ApproveDAL dal = new ApproveDAL();
        private readonly VisioImageDAL visioDal = new VisioImageDAL();

        /// <summary>
        /// Every field except the drawing, the stage and the pass flag is fixed, including a set
        /// timestamp and group 2, so the read-back can compare each one.
        /// </summary>
        private static ApproveProcessInfo Step(string visioId, ApproveType type, bool pass)
        {
            ApproveProcessInfo info = new ApproveProcessInfo();
            info.VisioID = visioId;
            info.ApproveType = type;
            info.IsPass = pass;
            info.Approver = "admin";
            info.Notes = "意见";
            info.ApproveDate = new DateTime(2015, 6, 23, 8, 30, 0);
            info.Group = 2;
            return info;
        }

        /// <summary>
        /// Commits before returning so the step and the status are visible to later reads;
        /// disposing tx.Connection frees the connection behind the transaction, and ?. skips that
        /// if the provider no longer exposes one after commit.
        /// </summary>
        private string Approve(ApproveProcessInfo info)
        {
            DbTransaction tx = DBHelper.CreateTransaction();
            string status = dal.Approve(info, tx);
            tx.Commit();
            tx.Connection?.Dispose();
            return status;
        }

        [Fact]
        public void ApproveRecordsTheStepAndSetsTheDrawingStatus()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            Assert.False(dal.IfInProcess(drawing.VisioID));
            Assert.False(dal.IsSubmitted(drawing.VisioID));

            // The returned status is the same value that is written to the drawing's
            // ApproveStatus.
            Assert.Equal(StatusConfig.Submit, Approve(Step(drawing.VisioID, ApproveType.提交, true)));
            Assert.Equal(StatusConfig.Submit, visioDal.SelectByID(drawing.VisioID).ApproveStatus);
            Assert.True(dal.IfInProcess(drawing.VisioID));
            Assert.True(dal.IsSubmitted(drawing.VisioID));

            List<ApproveProcessInfo> steps = dal.GetApproveInfos(drawing.VisioID);
            ApproveProcessInfo step = Assert.Single(steps);
            // A positive ID shows the step's key is read back from the database.
            Assert.True(step.ID > 0);
            Assert.Equal(ApproveType.提交, step.ApproveType);
            Assert.Equal("admin", step.Approver);
            Assert.True(step.IsPass);
            Assert.Equal("意见", step.Notes);
            Assert.Equal(new DateTime(2015, 6, 23, 8, 30, 0), step.ApproveDate);
            Assert.Equal(2, step.Group);
            Assert.Equal(drawing.VisioName, step.VisioName);

            // Each stage has its own status: passing 校对 gives AgreeProofWaitReview, passing 复核
            // gives AgreeReview and failing 发布 gives RepulseRelease, and IfPublished turns true
            // even though that release step failed.
            Assert.Equal(StatusConfig.AgreeProofWaitReview, Approve(Step(drawing.VisioID, ApproveType.校对, true)));
            Assert.True(dal.IfProofed(drawing.VisioID));
            Assert.Equal(StatusConfig.AgreeReview, Approve(Step(drawing.VisioID, ApproveType.复核, true)));
            Assert.True(dal.IfReviewed(drawing.VisioID));
            Assert.Equal(StatusConfig.RepulseRelease, Approve(Step(drawing.VisioID, ApproveType.发布, false)));
            Assert.True(dal.IfPublished(drawing.VisioID));
            Assert.Equal(StatusConfig.RepulseRelease, visioDal.SelectByID(drawing.VisioID).ApproveStatus);
            Assert.Equal(4, dal.GetApproveInfos(drawing.VisioID).Count);

            // One step is removed by its ID, then all remaining steps of the drawing are removed
            // at once without a transaction.
            dal.DeleteApproveInfoByID(dal.GetApproveInfos(drawing.VisioID)[0].ID);
            Assert.Equal(3, dal.GetApproveInfos(drawing.VisioID).Count);
            dal.DeleteApproveInfo(drawing.VisioID, null);
            Assert.Empty(dal.GetApproveInfos(drawing.VisioID));
        }

        [Fact]
        public void RejectedProofAndRolledBackApproval()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            Assert.Equal(StatusConfig.RepulseProof, Approve(Step(drawing.VisioID, ApproveType.校对, false)));
            // A rejected proof makes the drawing's station report a locked drawing.
            Assert.True(visioDal.HasVisioImageLocked(drawing.StationID));

            DbTransaction tx = DBHelper.CreateTransaction();
            dal.Approve(Step(drawing.VisioID, ApproveType.复核, true), tx);
            // The second step is rolled back, so only the first step remains and the status stays
            // RepulseProof.
            tx.Rollback();
            tx.Connection?.Dispose();
            Assert.Single(dal.GetApproveInfos(drawing.VisioID));
            Assert.Equal(StatusConfig.RepulseProof, visioDal.SelectByID(drawing.VisioID).ApproveStatus);
        }

        [Fact]
        public void PublishVisioReplacesTheReleasedCopy()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            visioDal.ReleaseImage(drawing.VisioID, null);
            visioDal.ReNameVisioName(drawing.VisioID, "旧名", null);
            // Release, the rename to "旧名" and the status reset all run without a transaction;
            // after PublishVisio commits, the original name exists and "旧名" does not.
            visioDal.UpdateNoApproveStatus(drawing, null);

            DbTransaction tx = DBHelper.CreateTransaction();
            Assert.True(dal.PublishVisio(drawing.VisioID, tx));
            tx.Commit();
            tx.Connection?.Dispose();
            Assert.True(visioDal.ExistByName(drawing.VisioName));
            Assert.False(visioDal.ExistByName("旧名"));
        }
    }
}
