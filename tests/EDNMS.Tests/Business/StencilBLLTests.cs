using System;
using System.IO;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using Microsoft.Office.Interop.Visio;
using Xunit;

namespace EDNMS.Tests
{
    public class StencilBLLTests
    {
        private readonly StencilBLL bll = new StencilBLL();

        private static void WriteStencil(string path, string masterName)
        {
            Application app = new Application();
            Document doc = app.Documents.Add("");
            // One master named after the device type, matching the stencil file name.
            doc.Masters.Drop(doc.Pages[1].DrawRectangle(0, 0, 1, 1), 0, 0).Name = masterName;
            doc.SaveAs(path);
        }

        private static string[] Open(Application app)
        {
            // The names are sorted, so the checks do not depend on the order in which documents
            // were opened.
            return app.Documents.Cast<Document>().Select(d => d.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void StencilsOpenDockedWritableOrReadOnlyAndAllOfThemClose()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                WriteStencil(Path.Combine(folder, "杆塔.vss"), "杆塔");
                WriteStencil(Path.Combine(folder, "开关.vss"), "开关");
                Application app = new Application();
                Document drawing = app.Documents.Add("");

                // opened for editing, a stencil saves; docked, it does not take the drawing window
                Assert.True(bll.OpenStencileDocument(app, folder, "杆塔.vss"));
                Assert.Same(drawing, app.ActiveDocument);
                Document tower = app.Documents["杆塔.vss"];
                Assert.Equal("杆塔", tower.Masters[1].Name);
                Assert.Equal(0, tower.Save());

                // opened for the toolbox, it is read-only
                Assert.True(bll.OpenStencileDocumentRead(app, folder, "开关.vss"));
                Assert.Throws<IOException>(() => app.Documents["开关.vss"].Save());
                // Drawing1 is the name Visio gives the first new drawing of this application.
                Assert.Equal(new[] { "Drawing1", "开关.vss", "杆塔.vss" }, Open(app));

                // all stencils close, the drawing stays
                Assert.True(bll.CloseAllStencileDocument(app));
                Assert.Equal(new[] { "Drawing1" }, Open(app));
                // Closing when no stencil is open still returns true.
                Assert.True(bll.CloseAllStencileDocument(app));

                // a stencil that is not there is not opened; an empty name is skipped
                Assert.False(bll.OpenStencileDocument(app, folder, "无此模具.vss"));
                // An empty name opens nothing and still returns true.
                Assert.True(bll.OpenStencileDocumentRead(app, folder, ""));
                Assert.Equal(new[] { "Drawing1" }, Open(app));

                // one stencil closes by name; closing one that is not open does no harm
                Assert.True(bll.OpenStencileDocumentRead(app, folder, "杆塔.vss"));
                Assert.True(bll.CloseStencileDocument(app, "杆塔.vss"));
                Assert.True(bll.CloseStencileDocument(app, "杆塔.vss"));
                Assert.Equal(new[] { "Drawing1" }, Open(app));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
