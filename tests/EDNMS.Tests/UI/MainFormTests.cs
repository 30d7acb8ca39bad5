/*
 * Checks how MainForm is put together and how it reacts to its view handlers and to being closed.
 * Each test runs on a Portal.gc replaced by a fresh GlobalControl, with the admin signed in and a
 * temporary folder of its own. The constructor also builds a two-shape Visio drawing, saves it and
 * inserts it into TemplateInfo as the default template; each test then calls ShowMainForm, so the
 * window is built after that row exists. Private helpers reach MainForm's non-public fields,
 * handlers and nested toolbar items by reflection, and Answer replies to the message boxes that an
 * action raises. Dispose disposes the form if it is still open, deletes the template row and the
 * folder, and restores Portal.gc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using Visio = Microsoft.Office.Interop.Visio;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]   // uses Portal.gc and the program's windows: runs apart from the parallel tests
    public class MainFormTests : IDisposable
    {
        private readonly GlobalControl previous = Portal.gc;
        /// <summary>
        /// Identifies the template row the constructor inserts, so Dispose deletes that row and no
        /// other.
        /// </summary>
        private readonly string templateId = Guid.NewGuid().ToString();
        private readonly string root = Path.Combine(Path.GetTempPath(), "EDNMS-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by ShowMainForm, and null when a test has not shown the window, a case Dispose
        /// allows for.
        /// </summary>
        private MainForm form;

        /// <summary>
        /// The admin signed in (as Portal.StartLogin leaves it), a working folder of the test's own and a default
        /// template of two shapes, which the main window opens as its new drawing.
        /// </summary>
        public MainFormTests()
        {
            Portal.gc = new GlobalControl();
            Portal.gc.gUserTempRootPath = root;
            Portal.gc.gStencileFileBasePath = Path.Combine(root, "Stencils");
            Portal.gc.gVisioTemplateFilePath = Path.Combine(root, "Drawing.vsd");
            Directory.CreateDirectory(Portal.gc.gStencileFileBasePath);
            Portal.gc.SignIn(new LoginBLL().Login("admin", "admin"));

            // A blank drawing in a separate Visio application gets two labelled rectangles and
            // becomes the default template's content.
            Visio.Document template = new Visio.Application().Documents.Add("");
            template.Pages[1].DrawRectangle(1, 1, 3, 2).Text = "1#变压器";
            template.Pages[1].DrawRectangle(4, 1, 6, 2).Text = "出线开关";
            string file = Path.Combine(root, "template.vsd");
            template.SaveAs(file);
            Database db = DatabaseFactory.CreateDatabase();
            var insert = db.GetSqlStringCommand("INSERT INTO TemplateInfo (TemplateID, TemplateName, IsDefault, TemplateContent) VALUES (@ID, @Name, 1, @Content)");
            db.AddInParameter(insert, "ID", System.Data.DbType.String, templateId);
            db.AddInParameter(insert, "Name", System.Data.DbType.String, "测试模板");
            // The saved file's bytes are stored as TemplateContent, with IsDefault set to 1.
            db.AddInParameter(insert, "Content", System.Data.DbType.Binary, File.ReadAllBytes(file));
            db.ExecuteNonQuery(insert);
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed)
            {
                form.Dispose();
            }
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand("DELETE FROM TemplateInfo WHERE TemplateID = '" + templateId + "'"));
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            Portal.gc = previous;
        }

        [Fact]
        public void MainFormIsBuiltBehindSignInWithItsPanesDockedAndMenusByPermission()
        {
            ShowMainForm();

            // Each pane must be docked in this form's own DockPanel; a pane in any other panel
            // maps to Unknown and fails the comparison.
            DockPanel panel = (DockPanel)form.Controls.Find("dockPanel", false).Single();
            DockContent drawing = Field<DockContent>("visioForm"), manager = Field<DockContent>("frmImageManage"), substations = Field<DockContent>("frmSubstation");
            Assert.Equal(new[] { DockState.Document, DockState.DockRight, DockState.DockLeft },
                new[] { drawing, manager, substations }.Select(pane => pane.DockPanel == panel ? pane.DockState : DockState.Unknown).ToArray());

            // the new drawing is the default template, downloaded to the working folder and opened in the control
            Assert.Equal(Path.GetFullPath(Portal.gc.gVisioTemplateFilePath), form.VisDocument.FullName);
            Assert.True(form.VisDocument.Saved);
            Assert.True(form.VisDocument.Pages[1].Shapes.Count > 0);
            // The substation pane lists one item for each substation the BLL returns.
            Assert.Equal(new SubstationBLL().GetAllSubstations().Count, ((ListView)substations.Controls.Find("lv_Substation", true).Single()).Items.Count);

            // the admin holds every function; a user who holds none gets the same items disabled
            string[] rightItems = Enumerable.Range(1, 14).Select(i => "rightItem" + i).ToArray();
            // rightItem1 to rightItem14; each assertion carries the item's name, so a failure
            // names the item.
            Assert.All(rightItems, name => Assert.True(Item(name).Enabled, name));
            // Signing in a bare LoginUser and rerunning ApplyPermissions turns all fourteen items
            // off.
            Portal.gc.SignIn(new LoginUser { LoginName = "nobody" });
            Invoke("ApplyPermissions");
            Assert.All(rightItems, name => Assert.False(Item(name).Enabled, name));

            // selection-dependent items follow the selection
            Assert.False(Item("selectionItem1").Enabled);
            // Selecting everything and rerunning RefreshSelectionButtons enables selectionItem1.
            form.VisWindow.SelectAll();
            Invoke("RefreshSelectionButtons");
            Assert.True(Item("selectionItem1").Enabled);
        }

        [Fact]
        public void AViewToggleAndTheZoomReachTheHostThroughTheirHandlers()
        {
            ShowMainForm();
            Visio.Window window = form.VisWindow;

            // The starting state is read first, so the check holds whichever way page breaks
            // start; the handler flips the window, the menu item and the toolbar button together.
            bool pageBreaks = window.ShowPageBreaks != 0;
            Invoke("ViewPageBreaks_Click", null, EventArgs.Empty);
            Assert.Equal(!pageBreaks, window.ShowPageBreaks != 0);
            Assert.Equal(!pageBreaks, ((ToolStripMenuItem)Item("tsmPageBreaks")).Checked);
            Assert.Equal(!pageBreaks, ((ToolStripButton)Item("tsbPageBreaks")).Checked);

            ToolStripComboBox scale = (ToolStripComboBox)Item("cmbScale");
            scale.Text = "200%";
            // Enter in the scale box applies its text, so 200% sets Zoom to 2.
            Invoke("cmbScale_KeyDown", scale, new KeyEventArgs(Keys.Return));
            Assert.Equal(2, window.Zoom);

            // The 50% menu item sets Zoom to 0.5, checks itself and leaves tsmZoom200 unchecked.
            Invoke("ScaleMenuItem_Click", Item("tsmZoom50"), EventArgs.Empty);
            Assert.Equal(0.5, window.Zoom);
            Assert.True(((ToolStripMenuItem)Item("tsmZoom50")).Checked);
            Assert.False(((ToolStripMenuItem)Item("tsmZoom200")).Checked);

            // A bare 80 is taken as a percentage: Zoom becomes 0.8, compared to six decimals, and
            // the box text is rewritten as 80%.
            scale.Text = "80";
            Invoke("cmbScale_KeyDown", scale, new KeyEventArgs(Keys.Return));
            Assert.Equal(0.8, window.Zoom, 6);
            Assert.Equal("80%", scale.Text);
        }

        [Fact]
        public void ClosingWithAnUnsavedDrawingAsksToExitAndToSaveThenReleasesTheHostAndTheWorkingFolder()
        {
            ShowMainForm();
            Visio.Application host = form.VisApplication;
            // The drawn rectangle leaves the document unsaved, so closing also asks about saving.
            form.VisDocument.Pages[1].DrawRectangle(1, 4, 2, 5);
            Assert.False(form.VisDocument.Saved);

            // Cancel on the exit question keeps both the form and the working folder.
            Assert.Equal(new[] { "是否退出系统？" }, Answer(form.Close, DialogResult.Cancel));
            Assert.False(form.IsDisposed);
            Assert.True(Directory.Exists(root));

            // exit: yes; save the changes: no
            Assert.Equal(new[] { "是否退出系统？", "是否保存对当前图纸的修改？" }, Answer(form.Close, DialogResult.Yes, DialogResult.No));
            // After the close the Visio host holds no document and the working folder is gone.
            Assert.True(form.IsDisposed);
            Assert.Equal(0, host.Documents.Count);
            Assert.False(Directory.Exists(root));
        }

        private void ShowMainForm()
        {
            // Portal.gc.MainDialog is set before Show, and DoEvents runs the queued messages so
            // the window is up before the assertions.
            form = new MainForm();
            Portal.gc.MainDialog = form;
            form.Show();
            Application.DoEvents();
        }

        private T Field<T>(string name)
        {
            // Reads a private instance field of MainForm, cast to T.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Invoke(string method, params object[] args)
        {
            // An empty argument list is passed as null, for methods without parameters.
            typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args.Length == 0 ? null : args);
        }

        /// <summary>
        /// A menu or toolbar item of the main window by its name.
        /// </summary>
        private ToolStripItem Item(string name)
        {
            // Searches every ToolStrip among all nested controls, and every item down through the
            // drop-downs; Single fails unless exactly one item has the name.
            return Controls(form).OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).Single(item => item.Name == name);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Each item is followed by the items of its drop-down, recursively.
            return items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(
                item is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)item).DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// Runs an action that shows message boxes and answers them in turn; returns their texts
        /// (Mono's MessageBoxForm keeps its text in msgbox_text).
        /// </summary>
        private static List<string> Answer(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            // The timer keeps ticking every 50 ms while action blocks in a message box's modal
            // loop, so the answers are given from inside that loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Only a visible box that has no result yet is taken, so a box already
                    // answered but still closing is not read twice.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None);
                    // Once the answers run out, any further boxes are left unanswered.
                    if (box != null && texts.Count < answers.Length)
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        // Setting DialogResult closes the modal box and lets action go on to its
                        // next prompt.
                        box.DialogResult = answers[texts.Count - 1];
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
