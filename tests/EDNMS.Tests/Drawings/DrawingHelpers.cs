using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace EDNMS.Tests
{
    /// <summary>Drawings: a main window of its own, the drawing manager, and a drawing made from the seeded default template.</summary>
    internal static class DrawingHelpers
    {
        /// <summary>The seeded default template (named, as other tests may add a default of their own for a while).</summary>
        internal const string Template = "5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01";

        /// <summary>Runs a job on a main window of its own: a GlobalControl with the admin signed in and a working
        /// folder of its own, its new drawing saved so no handler asks to save it. The previous one is restored after.</summary>
        internal static void OnMainWindow(Action<MainForm> job)
        {
            // The current GlobalControl is kept so the finally block can put it back for the tests
            // that share Portal.gc.
            GlobalControl previous = Portal.gc;
            string root = TempFolder();
            // All three paths point into a fresh folder, so the template and stencils this window
            // downloads never land where another test works.
            Portal.gc = new GlobalControl { gUserTempRootPath = root, gStencileFileBasePath = root, gVisioTemplateFilePath = Path.Combine(root, "Drawing.vsd") };
            Portal.gc.SignIn(new LoginBLL().Login("admin", "admin"));
            try
            {
                Portal.gc.MainDialog = new MainForm();
                // The new drawing is marked saved at once, so replacing or closing it raises no
                // save prompt that would block the job.
                Portal.gc.MainDialog.VisDocument.Saved = true;
                job(Portal.gc.MainDialog);
            }
            finally
            {
                // MainDialog is still null if the MainForm constructor threw, so it is only
                // disposed when it was set.
                if (Portal.gc.MainDialog != null) Portal.gc.MainDialog.Dispose();
                Portal.gc = previous;
            }
        }

        /// <summary>The drawing manager with its tree loaded and a node (station, or a drawing under it) selected.</summary>
        internal static FrmImageManage Manager(string stationId, string visioId = null)
        {
            FrmImageManage frm = new FrmImageManage();
            frm.RefreshTreeView();
            TreeView tree = UiTest.Field<TreeView>(frm, "tv_Main");
            // Nodes are keyed by station ID, and a drawing's nodes by VisioID under its station.
            // An unknown station throws here when a drawing is asked for.
            tree.SelectedNode = visioId == null ? tree.Nodes[stationId] : tree.Nodes[stationId].Nodes[visioId];
            return frm;
        }

        internal static string NewStation()
        {
            // The GUID suffix keeps the name unique, so Single below finds exactly one station
            // even with stations left by earlier runs.
            string name = "变电站" + Guid.NewGuid().ToString("N");
            new SubstationBLL().CreateSubstation(name);
            return new SubstationBLL().GetAllSubstations().Single(s => s.StationName == name).StationID;
        }

        internal static string TempFolder()
        {
            // Every call gets a folder of its own, and nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "EDNMS8-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static object Scalar(string format, params object[] args)
        {
            return VisioImageDALTests.Scalar(string.Format(format, args));
        }

        /// <summary>The device table of a seeded master's type.</summary>
        internal static string Table(string deviceType)
        {
            return new DeviceTableDAL().GetTableName(deviceType);
        }

        /// <summary>A new drawing from the default template (as CreateNewDocument downloads it), opened in an
        /// application with its stencils (as RefreshVisioMembers opens them).</summary>
        internal static VisioImage NewDrawing(out Document doc, out string folder)
        {
            folder = TempFolder();
            VisioImage image = new VisioImageBLL().DownloadNewDocument(Template, Path.Combine(folder, "Drawing.vsd"), folder, true);
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            // The file just downloaded is opened in a new Visio instance of its own, and this
            // method does not quit it.
            doc = app.Documents.Open(Path.Combine(folder, "Drawing.vsd"));
            foreach (string fileName in image.StencilsFileNames)
            {
                new StencilBLL().OpenStencileDocumentRead(app, folder, fileName);
            }
            return image;
        }

        internal static Shape Drop(Document doc, string stencil, string master, double x, string prop, string value)
        {
            // The shape is dropped at y = 5 on the first page. The stencil must already be open in
            // the document's application, as NewDrawing opens it.
            Shape shape = doc.Pages[1].Drop(doc.Application.Documents[stencil].Masters[master], x, 5);
            VisioUtility.SetShapeProperty(shape, prop, value);
            return shape;
        }

        /// <summary>A drawing with a transformer and a line saved under a name and a station.</summary>
        internal static VisioImage SavedDrawing(string stationId, string name, out Document doc)
        {
            string folder;
            VisioImage image = NewDrawing(out doc, out folder);
            Drop(doc, "配网设备.vss", "变压器", 2, "Name", "1#主变");
            Drop(doc, "线路杆塔.vss", "导线", 4, "Length", "120");
            image.VisioName = name;
            image.Substation.StationID = stationId;
            Save(image, doc);
            return image;
        }

        internal static bool Save(VisioImage image, Document doc)
        {
            VisioImageBLL bll = new VisioImageBLL();
            // The save path is the Drawing.vsd beside the open document, the same file NewDrawing
            // opened, and the save runs as admin.
            return bll.SaveDrawing(image, doc, doc.Application.ActiveWindow, Path.Combine(Path.GetDirectoryName(doc.FullName), "Drawing.vsd"),
                bll.GetVisioPageProperties(doc), new List<string> { "导线" }, new Dictionary<string, ShapeTypeLogInfo>(),
                new LoginUser { LoginName = "admin", UserName = "管理员" }, ApproveType.未知);
        }
    }
}
