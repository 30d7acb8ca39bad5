/*
 * Round-trip tests for TransformerDAL against a live database. Each test makes its own unique
 * model keys, writes through the DAL, reads back through other DAL calls and removes its rows at
 * the end. The second test also writes search results through SearchResultDAL and checks how
 * GetAffectedFormer matches them with stored transformers.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class TransformerDALTests
    {
        private readonly TransformerDAL dal = new TransformerDAL();

        private static string NewModel()
        {
            // A fresh GUID suffix on each call keeps models unique, so runs against a shared
            // database do not collide on the key.
            return "S11-" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            string model = NewModel();
            Assert.False(dal.ExistByID(model));
            dal.Insert(new TransformerInfo { Model = model, TieLoss = 0.57m, TongLoss = 3.9m });
            Assert.True(dal.ExistByID(model));
            Assert.Equal(3.9m, dal.SelectByID(model).TongLoss);
            Assert.Contains(dal.SelectAll(), t => t.Model == model);

            dal.Update(new TransformerInfo { Model = model, TieLoss = 0.6m, TongLoss = 4.1m });
            // FindByCondition takes a raw WHERE fragment, and Single shows the update changed the
            // one row rather than adding another.
            List<TransformerInfo> found = dal.FindByCondition("Model='" + model + "'");
            Assert.Single(found);
            Assert.Equal(0.6m, found[0].TieLoss);
            Assert.Equal(4.1m, found[0].TongLoss);

            dal.DeleteByID(model);
            Assert.False(dal.ExistByID(model));
            // An empty condition deletes nothing and reports false.
            Assert.False(dal.DeleteByCondition(""));
        }

        [Fact]
        public void AffectedTransformersAreTheTransformerModelsOfTheClientsSearchResults()
        {
            // Fifteen hex characters of a GUID serve as the login key, so only this test's search
            // results are matched.
            string loginIP = Guid.NewGuid().ToString("N").Substring(0, 15);
            string known = NewModel(), unknown = NewModel();
            dal.Insert(new TransformerInfo { Model = known, TieLoss = 0.5m, TongLoss = 2m });
            SearchResultDAL search = new SearchResultDAL();
            search.AddSearchResult(new SearchResultInfo { DeviceType = "变压器", Specification = known, Amount = 1, Capacity = 400f, LoginIP = loginIP });
            search.AddSearchResult(new SearchResultInfo { DeviceType = "变压器", Specification = unknown, Amount = 1, Capacity = 200f, LoginIP = loginIP });
            // A line entry under the same key must not count as a transformer, which the count of
            // 2 below checks.
            search.AddSearchResult(new SearchResultInfo { DeviceType = "导线", Specification = "LGJ-" + loginIP, Amount = 1, Length = 30f, LoginIP = loginIP });

            List<TransformerInfo> formers = dal.GetAffectedFormer(loginIP);
            Assert.Equal(2, formers.Count);
            Assert.Equal(2m, formers.Find(t => t.Model == known).TongLoss);
            // A transformer model with no stored row still comes back, with zero losses, instead
            // of being dropped.
            Assert.Equal(0m, formers.Find(t => t.Model == unknown).TieLoss);

            search.ClearSearchResult(loginIP);
            // True here shows a condition delete reports a removed row, unlike the empty condition
            // above.
            Assert.True(dal.DeleteByCondition("Model='" + known + "'"));
        }
    }
}
