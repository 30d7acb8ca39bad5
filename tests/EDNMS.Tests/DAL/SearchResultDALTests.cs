/*
 * Tests the per-client search results. Rows are stored under a LoginIP, and GetSearchSummary adds
 * them up per device type and specification for one client. ClearSearchResult removes only that
 * client's rows, and GetVisioImageSummary totals the paint rows of the drawings recorded for the
 * client. NewLoginIP gives each client a 15-character GUID slice so runs stay apart.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class SearchResultDALTests
    {
        private readonly SearchResultDAL dal = new SearchResultDAL();

        private static string NewLoginIP()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 15);
        }

        [Fact]
        public void SearchSummaryTotalsPerTypeAndSpecification()
        {
            string loginIP = NewLoginIP(), otherIP = NewLoginIP();
            dal.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = "LGJ-120", Amount = 1, Length = 100.5f, LoginIP = loginIP });
            dal.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = "LGJ-120", Amount = 2, Length = 50.25f, LoginIP = loginIP });
            dal.AddSearchResult(new SearchResultInfo { DeviceType = "变压器", Specification = "S11-400", Amount = 1, Capacity = 400f, LoginIP = loginIP });
            // This row belongs to another client with the same type and specification, and it must
            // stay out of the first client's totals.
            dal.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = "LGJ-120", Amount = 7, Length = 1f, LoginIP = otherIP });

            List<SearchResultInfo> summary = dal.GetSearchSummary(loginIP);
            Assert.Equal(2, summary.Count);
            SearchResultInfo line = summary.Find(s => s.DeviceType == "导线");
            // The two LGJ-120 rows give Amount 1 + 2 = 3 and Length 100.5 + 50.25 = 150.75. All
            // three lengths are exact in binary, so float equality holds.
            Assert.Equal(3, line.Amount);
            Assert.Equal(150.75f, line.Length);
            Assert.Equal(400f, summary.Find(s => s.DeviceType == "变压器").Capacity);

            dal.ClearSearchResult(loginIP);
            Assert.Empty(dal.GetSearchSummary(loginIP));
            // Clearing one client leaves the other client's single summary row.
            Assert.Single(dal.GetSearchSummary(otherIP));
            dal.ClearSearchResult(otherIP);
        }

        [Fact]
        public void VisioImageSummaryTotalsPerPaintedDrawing()
        {
            string loginIP = NewLoginIP();
            string visio = "D:\\Visio\\" + loginIP + ".vsd";
            // T_PaintInfo ties a drawing path to the client, and T_Paint2 rows refer to that path
            // through VisioName.
            Sql("INSERT INTO T_PaintInfo(VisioPath,LoginIP) VALUES('" + visio + "','" + loginIP + "')");
            Sql("INSERT INTO T_Paint2(PaintName,Amount,Length,Capacity,VisioName) VALUES('P1',2,10.5,100,'" + visio + "'),('P1',3,4.5,50,'" + visio + "')");

            // The two P1 rows fold into one result: Amount 2 + 3 = 5, Length 10.5 + 4.5 = 15 and
            // Capacity 100 + 50 = 150. The paint name comes back as DeviceType and the client as
            // LoginIP.
            SearchResultInfo total = Assert.Single(dal.GetVisioImageSummary(loginIP));
            Assert.Equal("P1", total.DeviceType);
            Assert.Equal(5, total.Amount);
            Assert.Equal(15f, total.Length);
            Assert.Equal(150f, total.Capacity);
            Assert.Equal(loginIP, total.LoginIP);

            Sql("DELETE FROM T_Paint2 WHERE VisioName='" + visio + "'");
            Sql("DELETE FROM T_PaintInfo WHERE LoginIP='" + loginIP + "'");
        }

        /// <summary>
        /// Runs raw SQL through a new Enterprise Library Database from the default configuration.
        /// </summary>
        private static void Sql(string text)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(text));
        }
    }
}
