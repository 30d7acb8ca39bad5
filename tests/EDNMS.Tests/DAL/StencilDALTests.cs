/*
 * Tests stencil storage. A file is uploaded under a display name, and a second upload under the
 * same name replaces the record but keeps its TemplateId. A download then writes the stored bytes
 * into a folder. The test works in its own temporary folder and deletes the records and the folder
 * in finally.
 */
using System;
using System.IO;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class StencilDALTests
    {
        private readonly StencilDAL dal = new StencilDAL();

        [Fact]
        public void UploadInsertsThenReplacesAndDownloadWritesTheFiles()
        {
            string templateID = Guid.NewGuid().ToString();
            string displayName = "设备-" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string source = Path.Combine(folder, displayName + ".vss");
            try
            {
                File.WriteAllBytes(source, new byte[] { 1, 2, 3 });
                // The stored StencilsName is the uploaded file name with its .vss extension, while
                // the display name has no extension.
                dal.UploadStencils(displayName, source);
                StencilInfo inserted = dal.SelectByDisplayName(displayName);
                Assert.Equal(displayName + ".vss", inserted.StencilsName);
                // The template id is set directly so the test can check that the replacement keeps
                // it.
                Sql("UPDATE TD_Stencils SET TemplateId='" + templateID + "' WHERE StencilsGuid='" + inserted.StencilsGuid + "'");

                File.WriteAllBytes(source, new byte[] { 4, 5, 6, 7 });
                dal.UploadStencils(displayName, source);
                StencilInfo replaced = dal.SelectByDisplayName(displayName);
                // The replacement gets a new StencilsGuid but carries the TemplateId over.
                Assert.NotEqual(inserted.StencilsGuid, replaced.StencilsGuid);
                Assert.Equal(templateID, replaced.TemplateID);
                // SelectAll is given a 20-character slice of the template id and still finds
                // exactly this stencil.
                Assert.Single(dal.SelectAll(templateID.Substring(4, 20)));
                Assert.Equal(displayName, dal.SelectByID(templateID).DisplayName);

                string target = Path.Combine(folder, "download");
                Directory.CreateDirectory(target);
                // The download writes one file, and its content is the bytes of the latest upload,
                // not the first.
                Assert.Single(dal.DownloadStencils(templateID, target, true));
                Assert.Equal(new byte[] { 4, 5, 6, 7 }, File.ReadAllBytes(Path.Combine(target, displayName + ".vss")));
            }
            finally
            {
                Sql("DELETE FROM TD_Stencils WHERE DISPLAYNAME='" + displayName + "'");
                Directory.Delete(folder, true);
            }
        }

        private static void Sql(string text)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(text));
        }
    }
}
