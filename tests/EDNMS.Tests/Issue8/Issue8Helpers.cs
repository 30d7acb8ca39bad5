using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace EDNMS.Tests
{
    /// <summary>Issue 8: forms' handlers, message boxes, and a drawing made from the seeded default template.</summary>
    internal static class Issue8
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        /// <summary>Calls a form's handler and returns the texts of the message boxes it shows (each one closed).</summary>
        internal static List<string> Call(object form, string handler)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                try
                {
                    form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                catch (TargetInvocationException ex)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            return texts;
        }

        internal static string NewStation()
        {
            string name = "变电站" + Guid.NewGuid().ToString("N");
            new SubstationBLL().CreateSubstation(name);
            return new SubstationBLL().GetAllSubstations().Single(s => s.StationName == name).StationID;
        }

        internal static string TempFolder()
        {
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

        /// <summary>A new drawing from the default template (as CreateNewDocument("") downloads it), opened in an
        /// application with its stencils (as RefreshVisioMembers opens them).</summary>
        internal static VisioImage NewDrawing(out Document doc, out string folder)
        {
            folder = TempFolder();
            VisioImage image = new VisioImageBLL().DownloadNewDocument("", Path.Combine(folder, "Drawing.vsd"), folder, true);
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            doc = app.Documents.Open(Path.Combine(folder, "Drawing.vsd"));
            foreach (string fileName in image.StencilsFileNames)
            {
                new StencilBLL().OpenStencileDocumentRead(app, folder, fileName);
            }
            return image;
        }

        internal static Shape Drop(Document doc, string stencil, string master, double x, string prop, string value)
        {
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
            return bll.SaveDrawing(image, doc, doc.Application.ActiveWindow, Path.Combine(Path.GetDirectoryName(doc.FullName), "Drawing.vsd"),
                bll.GetVisioPageProperties(doc), new List<string> { "导线" }, new Dictionary<string, ShapeTypeLogInfo>(),
                new LoginUser { LoginName = "admin", UserName = "管理员" }, ApproveType.未知);
        }
    }
}
