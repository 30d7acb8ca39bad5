/*
 * Tests that LossHistoryBLL inserts line-loss history rows, lists them by drawing, reads one by ID
 * and deletes one by ID. Insert puts the new row's ID on the object passed in, and the test later
 * uses first.ID and second.ID. A fresh drawing id keeps the count limited to this test's rows.
 */
using System;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class LossHistoryBLLTests
    {
        private readonly LossHistoryBLL bll = new LossHistoryBLL();

        [Fact]
        public void TheHistoryOfADrawingIsListedReadAndDeleted()
        {
            string visioId = Guid.NewGuid().ToString();
            LossHistoryInfo first = new LossHistoryInfo { VisioID = visioId, LineLoss = 12.5, LossRate = "3.2%", Operator = "admin", CalculateType = "JFG" };
            LossHistoryInfo second = new LossHistoryInfo { VisioID = visioId, LineLoss = 8, LossRate = "2.1%", Operator = "admin", CalculateType = "PJDL" };
            Assert.True(bll.Insert(first));
            Assert.True(bll.Insert(second));
            // A row for another drawing must not be counted in this drawing's list.
            bll.Insert(new LossHistoryInfo { VisioID = Guid.NewGuid().ToString(), LineLoss = 1 });

            Assert.Equal(2, bll.GetAllByVisio(visioId).Count);
            Assert.Equal("PJDL", bll.GetLossHistory(second.ID).CalculateType);
            Assert.Equal(12.5, bll.GetLossHistory(first.ID).LineLoss);

            Assert.True(bll.DeleteByID(first.ID));
            Assert.Equal(second.ID, Assert.Single(bll.GetAllByVisio(visioId)).ID);
        }
    }
}
