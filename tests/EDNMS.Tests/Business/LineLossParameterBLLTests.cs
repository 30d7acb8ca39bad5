/*
 * Tests the inputs to line-loss calculation in LineLossParameterBLL. These are the hourly active
 * and reactive readings of a drawing, the RMS and average currents worked out from them, the
 * parameters of line and transformer models, and the single row of other parameters each drawing
 * has. Rows are keyed by a fresh GUID or a unique model name. The finally blocks delete them
 * through the DALs or the BLL's own delete methods.
 */
using System;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class LineLossParameterBLLTests
    {
        private readonly LineLossParameterBLL bll = new LineLossParameterBLL();

        [Fact]
        public void IrmsIsTheRootMeanSquareCurrentOfTheTwentyFourHours()
        {
            string visioID = Guid.NewGuid().ToString();
            try
            {
                // Hours 1 to 23 get 30 active and 40 reactive; hour 24 is held back to test the
                // incomplete case.
                for (int hour = 1; hour <= 23; hour++)
                {
                    Assert.True(bll.SaveHourDegree(hour, visioID, 30m, 40m));
                }
                // With hour 24 missing, GetIrms throws instead of computing from 23 hours.
                Assert.Throws<Exception>(() => bll.GetIrms(0.4m, visioID));
                Assert.True(bll.SaveHourDegree(24, visioID, 0m, 0m));
                // saving an hour again changes it
                for (int hour = 13; hour <= 23; hour++)
                {
                    Assert.True(bll.SaveHourDegree(hour, visioID, 0m, 0m));
                }
                // Saving hours 13 to 23 again leaves 24 rows, not 35, so a repeated hour replaces
                // its row.
                Assert.Equal(24, bll.GetElectDegree(visioID).Count);
                // Hour 13 now reads 0, while hour 12 keeps its first values, so only hours 1 to 12
                // still carry load.
                Assert.Equal(0m, bll.GetHourElectDegree(visioID, 13).ElectDegree);
                Assert.Equal(40m, bll.GetHourElectDegree(visioID, 12).NoElectDegree);

                // 12 hours of 30 kWh and 40 kvarh at 0.4 kV: Irms = sqrt(12 * 50^2 / (3 * 24 * 0.4^2)) = 50 / sqrt(0.96)
                Assert.Equal(51.0310, (double)bll.GetIrms(0.4m, visioID), 4);
            }
            finally
            {
                // The drawing id is used as the key to remove the hour rows written above.
                new DegreeParameterDAL().DeleteByID(visioID);
            }
        }

        [Fact]
        public void IavIsTheDailyApparentEnergyOverTwentyFourHoursOfThreePhases()
        {
            // sqrt(2400^2 + 1800^2) / (24 * sqrt(3) * 10) = 3000 / 415.6922
            Assert.Equal(7.2169, (double)bll.GetIav(10m, 2400m, 1800m), 4);
            // With zero energy the result is exactly 0, not an error.
            Assert.Equal(0m, bll.GetIav(10m, 0m, 0m));
        }

        [Fact]
        public void LineAndTransformerParametersAreInsertedThenUpdated()
        {
            // The model names are made unique so the save, update and delete steps only touch this
            // test's rows.
            string line = "LGJ-" + Guid.NewGuid().ToString("N"), former = "S11-" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(bll.SaveLine(line, 0.27m));
                // A second save of the same model updates it, so the resistance read back is 0.45
                // rather than 0.27.
                Assert.True(bll.SaveLine(line, 0.45m));
                Assert.Equal(0.45m, bll.GetLine(line).Resistance);
                Assert.Contains(bll.GetAllLine(), l => l.Model == line);

                Assert.True(bll.SaveTransformer(former, 0.24m, 2.6m));
                Assert.True(bll.SaveTransformer(former, 0.34m, 3.1m));
                TransformerInfo saved = bll.GetTransfomer(former);
                Assert.Equal(0.34m, saved.TieLoss);
                Assert.Equal(3.1m, saved.TongLoss);
                Assert.Contains(bll.GetAllFormer(), t => t.Model == former);

                // After both deletes the getters return null. The same deletes in finally then run
                // on rows that are already gone.
                Assert.True(bll.DeleteLine(line));
                Assert.True(bll.DeleteTransformer(former));
                Assert.Null(bll.GetLine(line));
                Assert.Null(bll.GetTransfomer(former));
            }
            finally
            {
                bll.DeleteLine(line);
                bll.DeleteTransformer(former);
            }
        }

        [Fact]
        public void TheOtherParametersOfADrawingAreOneRowKeptCurrent()
        {
            string visioID = Guid.NewGuid().ToString();
            VarParameterDAL dal = new VarParameterDAL();
            try
            {
                // The JGF save writes the voltage and the two daily energies; the row's ID is kept
                // to show that the next save reuses it.
                Assert.True(bll.SaveJGFOtherParameters(visioID, 10.5m, 2400m, 1800m));
                string id = bll.GetVarParameter(visioID).ID;

                // Imax comes before Imin here
                Assert.True(bll.SavePJOtherParameters(visioID, 10m, 2500m, 1900m, 120m, 30m, 75m));
                VarParameterInfo saved = bll.GetVarParameter(visioID);
                // The PJ save updates the existing row, keeping its ID, and exactly one row exists
                // for the drawing.
                Assert.Equal(id, saved.ID);
                Assert.Equal(10m, saved.AverageVoltage);
                Assert.Equal(2500m, saved.DailyElectDegree);
                Assert.Equal(1900m, saved.DailyNoElectDegree);
                Assert.Equal(120m, saved.MaxCurrentValue);
                Assert.Equal(30m, saved.MinCurrentValue);
                Assert.Equal(75m, saved.AverageCurrentValue);
                Assert.Single(dal.FindByCondition("VisioID='" + visioID + "'"));

                string other = Guid.NewGuid().ToString();
                // A PJ save for a drawing with no row creates one.
                Assert.True(bll.SavePJOtherParameters(other, 10m, 1m, 1m, 3m, 1m, 2m));
                Assert.Equal(3m, bll.GetVarParameter(other).MaxCurrentValue);
                dal.DeleteByID(bll.GetVarParameter(other).ID);
            }
            finally
            {
                // Cleanup looks the row up by drawing id and skips the delete if none is left.
                VarParameterInfo left = dal.GetParametersByVisioID(visioID);
                if (left != null)
                {
                    dal.DeleteByID(left.ID);
                }
            }
        }
    }
}
