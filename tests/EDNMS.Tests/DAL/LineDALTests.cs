/*
 * Tests the line-model data access, which is keyed by its model string. It covers insert,
 * existence, lookup, update and delete, finding and deleting by a raw condition, and the lines
 * affected by one client's search results. NewModel adds a fresh GUID suffix to each model name so
 * runs do not collide, and each test deletes the line rows it created.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class LineDALTests
    {
        private readonly LineDAL dal = new LineDAL();

        private static string NewModel()
        {
            return "LGJ-" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void InsertFindUpdateDeleteThroughTheProcedures()
        {
            string model = NewModel();
            Assert.False(dal.ExistByID(model));
            dal.Insert(new LineInfo { Model = model, Resistance = 0.27m });
            Assert.True(dal.ExistByID(model));
            // Resistance is a decimal, so 0.27m compares exactly after the round trip.
            Assert.Equal(0.27m, dal.SelectByID(model).Resistance);
            Assert.Contains(dal.SelectAll(), l => l.Model == model);

            dal.Update(new LineInfo { Model = model, Resistance = 0.45m });
            Assert.Equal(0.45m, dal.SelectByID(model).Resistance);

            dal.DeleteByID(model);
            Assert.False(dal.ExistByID(model));
            // SelectByID gives null for a model that is not stored.
            Assert.Null(dal.SelectByID(model));
        }

        [Fact]
        public void FindAndDeleteByConditionKeepTheCondition()
        {
            string kept = NewModel(), deleted = NewModel();
            dal.Insert(new LineInfo { Model = kept, Resistance = 1m });
            dal.Insert(new LineInfo { Model = deleted, Resistance = 2m });

            // The condition is bare SQL text without WHERE, and it matches only the second model.
            List<LineInfo> found = dal.FindByCondition("Model='" + deleted + "'");
            Assert.Single(found);
            Assert.Equal(2m, found[0].Resistance);

            // Only the matching row is deleted. The other model stays and is removed by ID
            // afterwards.
            Assert.True(dal.DeleteByCondition("Model='" + deleted + "'"));
            Assert.False(dal.ExistByID(deleted));
            Assert.True(dal.ExistByID(kept));
            dal.DeleteByID(kept);
        }

        [Fact]
        public void AffectedLinesAreTheLineModelsOfTheClientsSearchResults()
        {
            // A 15-character slice of a GUID gives this run its own LoginIP, so search rows from
            // other runs are not counted.
            string loginIP = Guid.NewGuid().ToString("N").Substring(0, 15);
            string known = NewModel(), unknown = NewModel();
            dal.Insert(new LineInfo { Model = known, Resistance = 0.5m });
            SearchResultDAL search = new SearchResultDAL();
            search.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = known, Amount = 1, Length = 100f, LoginIP = loginIP });
            search.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = known, Amount = 1, Length = 50f, LoginIP = loginIP });
            search.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = unknown, Amount = 1, Length = 20f, LoginIP = loginIP });
            // This row has a different device type and must not appear among the lines.
            search.AddSearchResult(new SearchResultInfo { DeviceType = "变压器", Specification = "S11-" + loginIP, Amount = 1, Capacity = 400f, LoginIP = loginIP });

            // The two search rows for the known model collapse into one line, and the unknown
            // model still appears with resistance 0. That leaves one entry per distinct line
            // specification, 2 in this case.
            List<LineInfo> lines = dal.GetAffectedLine(loginIP);
            Assert.Equal(2, lines.Count);
            Assert.Equal(0.5m, lines.Find(l => l.Model == known).Resistance);
            Assert.Equal(0m, lines.Find(l => l.Model == unknown).Resistance);

            // The search rows are cleared by client and the stored line by model. The unknown
            // model was never stored, so it needs no cleanup.
            search.ClearSearchResult(loginIP);
            dal.DeleteByID(known);
        }
    }
}
