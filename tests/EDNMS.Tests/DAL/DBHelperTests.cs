/*
 * TestConnection is true for the configured SDEConnection string and for the default, and a row
 * inserted inside a rolled-back transaction is gone afterwards.
 */
using System;
using System.Configuration;
using System.Data.Common;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class DBHelperTests
    {
        [Fact]
        public void TestConnectionOpensTheConfiguredDatabase()
        {
            Assert.True(DBHelper.TestConnection(ConfigurationManager.ConnectionStrings["SDEConnection"].ConnectionString));
            Assert.True(DBHelper.TestConnection());
            // a database that is not there: false, not an exception
            Assert.False(DBHelper.TestConnection(ConfigurationManager.ConnectionStrings["SDEConnection"].ConnectionString.Replace("Database=dbo", "Database=nodb")));
        }

        [Fact]
        public void ARolledBackTransactionLeavesNoRow()
        {
            VisioImageInfo info = new VisioImageInfo();
            info.VisioID = Guid.NewGuid().ToString();
            info.VisioName = "事务";
            info.VisioImage = new byte[] { 1 };
            DbTransaction tx = DBHelper.CreateTransaction();
            new VisioImageDAL().Insert(info, tx);
            tx.Rollback();
            // The existence check runs after the rollback in a separate call, so false shows the
            // insert used the given transaction rather than committing on its own.
            tx.Connection?.Dispose();
            Assert.False(new VisioImageDAL().ExistByID(info.VisioID));
        }
    }
}
