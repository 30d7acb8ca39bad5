/*
 * ChangeSumConfig replaces the whole stored node list rather than appending to it: two names, then
 * one, then none, each read back in the same order by GetSumConfig.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;
using Xunit;

namespace EDNMS.Tests
{
    public class AssetsConfigDALTests
    {
        private readonly AssetsConfigDAL dal = new AssetsConfigDAL();

        [Fact]
        public void ChangeSumConfigReplacesTheNodes()
        {
            string a = "节点" + Guid.NewGuid().ToString("N"), b = "节点" + Guid.NewGuid().ToString("N");
            Assert.True(dal.ChangeSumConfig(new List<string> { a, b }));
            Assert.Equal(new[] { a, b }, dal.GetSumConfig().ToArray());

            Assert.True(dal.ChangeSumConfig(new List<string> { b }));
            Assert.Equal(new[] { b }, dal.GetSumConfig().ToArray());

            // An empty list still returns true and clears every node.
            Assert.True(dal.ChangeSumConfig(new List<string>()));
            Assert.Empty(dal.GetSumConfig());
        }
    }
}
