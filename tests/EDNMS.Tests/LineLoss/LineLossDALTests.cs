using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;
using Xunit;

namespace EDNMS.Tests
{
    public class LineLossDALTests
    {
        private static string Row(string ip, int shapeID, string connects, string typeCode)
        {
            // The format arguments are, in order: row ID, shape ID, connections, IP, type code,
            // voltage, then two empty values.
            return string.Format(VisioHelper.LineLossModel.InsertConnectionSql, Guid.NewGuid(), shapeID, connects, ip, typeCode, "10kV", "", "");
        }

        [Fact]
        public void LossesOfTheModelsLinesAndTransformersWorkedByHand()
        {
            // A unique IP keeps this run's rows apart from others, and it suffixes the
            // specifications so their names are unique too.
            string ip = "LL" + Guid.NewGuid().ToString("N").Substring(0, 12), lgj70 = "LGJ-70-" + ip, lgj35 = "LGJ-35-" + ip, s100 = "S11-100-" + ip, s200 = "S11-200-" + ip;
            LineLossParameterBLL parameters = new LineLossParameterBLL();
            SearchResultDAL search = new SearchResultDAL();
            LineLossDAL dal = new LineLossDAL(ip);
            try
            {
                // lines: 0.45 Ω/km × (2 + 1) km + 0.85 Ω/km × 1 km = 2.2 Ω; transformers: 2 × S11-100 (P0 0.2, Pk 1.5 kW) + S11-200 (0.3, 2.6), ΣSn = 400 kVA
                parameters.SaveLine(lgj70, 0.45m);
                parameters.SaveLine(lgj35, 0.85m);
                parameters.SaveTransformer(s100, 0.2m, 1.5m);
                parameters.SaveTransformer(s200, 0.3m, 2.6m);
                // Each row holds the specification, a length in km and a capacity in kVA, all with
                // an amount of 1.
                foreach (object[] d in new[] { new object[] { lgj70, 2f, 0f }, new object[] { lgj70, 1f, 0f }, new object[] { lgj35, 1f, 0f },
                                               new object[] { s100, 0f, 100f }, new object[] { s100, 0f, 100f }, new object[] { s200, 0f, 200f } })
                {
                    search.AddSearchResult(new SearchResultInfo { DeviceType = "设备", Specification = (string)d[0], Amount = 1, Length = (float)d[1], Capacity = (float)d[2], LoginIP = ip });
                }

                // source 1 feeds 2 and 3; the cable 4 hangs on nothing and leaves the model; source 5 feeds nothing
                dal.ExecuteConnectionSql(new List<string> { Row(ip, 1, "SH2,", "电源"), Row(ip, 2, "SH1,SH3,", "出线"), Row(ip, 3, "SH2,", "出线"),
                                                            Row(ip, 4, "", "电缆"), Row(ip, 5, "", "电源") });
                Assert.True(dal.GenerateModel());
                // Of the five rows, cable 4 is dropped and four remain.
                Assert.Equal(4L, Convert.ToInt64(VisioImageDALTests.Scalar("SELECT COUNT(*) FROM t_LineLossConnection WHERE LoginIP='" + ip + "'")));

                // JFG, Irms = 10 A at 10 kV: 3·10²·2.2·24/1000 = 15.84; β² = 3·10²·10²/400² = 0.1875: (0.7 + 5.6·0.1875)·24 = 42
                Assert.Equal(new List<decimal> { 57.84m }, dal.GetLineLoss_JFG(10m, 10m));
                // PJDL, Iav 10, Imax 16, Imin 4: α = 0.25, f = 0.625, K² = (0.25 + 0.75²/3) / 0.625² = 1.12: 15.84·1.12 + (0.7 + 5.6·1.12·0.1875)·24
                Assert.Equal(62.7648m, dal.GetLineLoss_PJDL(10m, 2400m, 1800m, 4m, 16m, 10m)[0]);
                // Iav 4, Imax 10, Imin 1: f = 0.4 < 0.5, K² = (0.4·1.1 − 0.1) / 0.16 = 2.125, β² = 0.03: 5.3856 + (0.7 + 5.6·2.125·0.03)·24
                Assert.Equal(30.7536m, dal.GetLineLoss_PJDL(10m, 2400m, 1800m, 1m, 10m, 4m)[0]);
                // no load at all: the iron loss alone, 0.7·24; no rated voltage: nothing is computed
                Assert.Equal(16.8m, dal.GetLineLoss_PJDL(10m, 0m, 0m, 0m, 0m, 0m)[0]);
                // With no rated voltage, the result is still one entry, holding 0, rather than an
                // empty list.
                Assert.Equal(new List<decimal> { 0m }, dal.GetLineLoss_JFG(0m, 10m));

                // a second source feeding the line: one loss per line
                dal.ExecuteConnectionSql(new List<string> { Row(ip, 6, "SH3,", "电源") });
                Assert.Equal(2, dal.GetLineLoss_JFG(10m, 10m).Count);
                dal.ClearConnectionModel();
                // Once the rows are cleared, no model can be built and no losses come back.
                Assert.False(dal.GenerateModel());
                Assert.Empty(dal.GetLineLoss_JFG(10m, 10m));
            }
            finally
            {
                // Everything keyed by this IP or these names is removed, even when an assertion
                // fails.
                dal.ClearConnectionModel();
                search.ClearSearchResult(ip);
                parameters.DeleteLine(lgj70);
                parameters.DeleteLine(lgj35);
                parameters.DeleteTransformer(s100);
                parameters.DeleteTransformer(s200);
            }
        }
    }
}
