/*
 * Checks ApproveBLL's rules on fresh drawings. CheckApprove returns an empty string when a step is
 * allowed, and a message ending in CRLF when it is refused. Approve records the step and moves the
 * image's status on.
 */
using System;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class ApproveBLLTests
    {
        private readonly ApproveBLL bll = new ApproveBLL();

        private static ApproveProcessInfo Step(string visioId, ApproveType type)
        {
            // Every step passes and is taken by admin; only the drawing and the step type vary.
            return new ApproveProcessInfo { VisioID = visioId, ApproveType = type, IsPass = true, Approver = "admin" };
        }

        [Fact]
        public void ASubmittedDrawingIsProofreadAndItsStatusFollows()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            VisioImage image = new VisioImage(drawing);

            Assert.Equal("", bll.CheckApprove(Step(drawing.VisioID, ApproveType.提交)));
            Assert.True(bll.Approve(Step(drawing.VisioID, ApproveType.提交), image));
            Assert.Equal(StatusConfig.Submit, image.ApproveStatus);

            Assert.Equal("", bll.CheckApprove(Step(drawing.VisioID, ApproveType.校对)));
            Assert.True(bll.Approve(Step(drawing.VisioID, ApproveType.校对), image));
            // A passed proofreading leaves the drawing waiting for review, yet release is expected
            // to be allowed at this point.
            Assert.Equal(StatusConfig.AgreeProofWaitReview, image.ApproveStatus);
            Assert.Equal("", bll.CheckApprove(Step(drawing.VisioID, ApproveType.发布)));
            Assert.Equal(2, bll.GetApproveInfos(drawing.VisioID).Count);
        }

        [Fact]
        public void StepsTheRulesForbidAreRefused()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            Assert.Equal("该图纸未提交，不能校对。\r\n", bll.CheckApprove(Step(drawing.VisioID, ApproveType.校对)));
            Assert.Equal("该图纸未提交，不能复核。\r\n", bll.CheckApprove(Step(drawing.VisioID, ApproveType.复核)));
            Assert.Equal("该图纸不能发布。\r\n", bll.CheckApprove(Step(drawing.VisioID, ApproveType.发布)));
            // An unknown VisioID is refused; the test checks only how the message starts, so any
            // further text does not matter.
            Assert.StartsWith("该图纸不存在。", bll.CheckApprove(Step(Guid.NewGuid().ToString(), ApproveType.提交)));
        }
    }
}
