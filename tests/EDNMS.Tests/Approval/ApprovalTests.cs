/*
 * Takes a drawing through the approval workflow in the order MainForm.Approve uses. Step fills
 * FrmApprove through reflection, then calls the business layer in turn: check, sign, save, and
 * then either release or record the step. Call and Field look up instance members by name whether
 * public or not, and the forms tests reuse them. Signed reads a signer's text back from the
 * sign-off page. The class shares the DeviceTables collection because it creates and drops device
 * tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DialogResult = System.Windows.Forms.DialogResult;
using RadioButton = System.Windows.Forms.RadioButton;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>The approval steps as MainForm.Approve takes them, and the sign mark.</summary>
    [Collection("DeviceTables")]
    public class ApprovalTests
    {
        /// <summary>
        /// The User.Type values of the four signer shapes on the sign-off page, in workflow order:
        /// submit, proofread, review, publish.
        /// </summary>
        private static readonly string[] Signers = { "SubmitUserName", "ProofreadUserName", "ReviewUserName", "PublishUserName" };
        private readonly VisioImageBLL bll = new VisioImageBLL();
        private readonly ApproveBLL approveBll = new ApproveBLL();

        internal static object Call(object target, string method, params object[] args)
        {
            // A missing name makes GetMethod return null and Invoke throw NullReferenceException;
            // an exception inside the method arrives wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            // GetField with these flags does not find private fields declared on a base class, and
            // a wrong T throws InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>One step of MainForm.Approve: FrmApprove's choice, the check, the sign flag, the save, then the
        /// release (发布) or the recorded step; returns the refusal, or "".</summary>
        private string Step(ApproveType type, bool pass, VisioImage image, Document doc, string local, LoginUser user)
        {
            FrmApprove frm = new FrmApprove();
            frm.ApproveType = type;
            frm.txtNote.Text = type + "意见";
            // The checked radio button stands for the user's choice to pass or refuse.
            Field<RadioButton>(frm, pass ? "rbPass" : "rbNoPass").Checked = true;
            Call(frm, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // DoType is expected to hold the step's enum name, for example 校对 for ApproveType.校对.
            Assert.Equal(type.ToString(), frm.DoType);

            // The record copies the form's values, so the notes read as the type followed by 意见
            // and IsPass follows the radio button.
            ApproveProcessInfo info = new ApproveProcessInfo { ApproveDate = DateTime.Now, ApproveType = frm.ApproveType, Notes = frm.txtNote.Text,
                IsPass = frm.IsPass, VisioID = image.VisioID, Approver = user.UserName };
            string refusal = approveBll.CheckApprove(info);
            // A refusal returns before anything is signed or saved; the first release attempt
            // relies on this to leave the drawing untouched.
            if (refusal != string.Empty) return refusal;
            // Signing comes before the save, so the saved file holds the new signature.
            bll.SignVisioImage(type, doc, user.UserName);
            // The empty shape-name list and log dictionary mean this save logs no edited shapes.
            Assert.True(bll.SaveDrawing(image, doc, doc.Application.ActiveWindow, local, bll.GetVisioPageProperties(doc), new List<string>(),
                new Dictionary<string, ShapeTypeLogInfo>(), user, type));
            // Release stores its result in IsPublished; every other step is recorded through
            // Approve, which the test expects to update the image's status.
            if (type == ApproveType.发布)
                image.IsPublished = bll.ReleaseVisioImage(doc, doc.Application.ActiveWindow, info);
            else
                Assert.True(approveBll.Approve(info, image));
            return string.Empty;
        }

        private static string Signed(Document doc, string signer)
        {
            // Single throws unless exactly one shape on the page has that User.Type, so a
            // duplicated signer shape fails the test.
            return doc.Pages["VisioImage_TempPage"].Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == signer).Text;
        }

        [Fact]
        public void ADrawingIsTakenThroughItsStepsAndReleasedTwice()
        {
            // The GUID suffix gives this test its own device type and table; GetTempFileName
            // creates the local file that each save writes to.
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), guid = Guid.NewGuid().ToString(), local = Path.GetTempFileName();
            DeviceTableDAL tables = new DeviceTableDAL();
            try
            {
                // Creates the device table with tower properties, which release is expected to
                // fill with one row per device shape.
                tables.Synchronize(deviceType, DeviceTableDALTests.TowerProperties());
                string tableName = tables.GetTableName(deviceType);
                VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
                // The image needs the Open status and the drawing's template and station IDs
                // before it can be saved.
                VisioImage image = new VisioImage(drawing) { VisioStatus = VisioStatus.Open };
                image.Template.TemplateID = drawing.TemplateID;
                image.Substation.StationID = drawing.StationID;
                LoginUser user = new LoginUser { LoginName = "admin", UserName = "管理员" };

                Document doc = new Application().Documents.Add("");
                // One named device shape; its guid is the ID its release row is later looked up
                // by.
                VisioImageBLLTests.SetCell(VisioImageBLLTests.Device(doc.Pages[1], deviceType, guid, "1#杆"), "Prop.name", "\"1#杆\"");
                Page signPage = doc.Pages.Add();
                signPage.Name = "VisioImage_TempPage";
                // Four 1x1 rectangles, each tagged with its signer key turned into a quoted string
                // formula.
                foreach (string signer in Signers)
                    VisioImageBLLTests.SetCell(signPage.DrawRectangle(0, 0, 1, 1), "User.Type", VisioUtility.StringToFormulaForString(signer));

                // refused: nothing signed, saved or recorded
                Assert.Equal("该图纸不能发布。\r\n", Step(ApproveType.发布, true, image, doc, local, user));
                Assert.Equal("", Signed(doc, "PublishUserName"));
                Assert.Equal("已创建", bll.SelectVisioById(image.VisioID).ApproveStatus);

                Assert.Equal("", Step(ApproveType.提交, true, image, doc, local, user));
                Assert.Equal("已提交", bll.SelectVisioById(image.VisioID).ApproveStatus);
                // Proofreading is refused here, yet review is still expected to pass next.
                Assert.Equal("", Step(ApproveType.校对, false, image, doc, local, user));
                Assert.Equal(StatusConfig.RepulseProof, image.ApproveStatus);
                Assert.Equal("", Step(ApproveType.复核, true, image, doc, local, user));
                Assert.Equal(StatusConfig.AgreeReview, image.ApproveStatus);
                // After a passed review, release is now allowed, unlike the first attempt.
                Assert.Equal("", Step(ApproveType.发布, true, image, doc, local, user));
                Assert.True(image.IsPublished);
                Assert.Equal(StatusConfig.Release, bll.SelectVisioById(image.VisioID).ApproveStatus);
                // Every signer shape holds the user's name, since each step signed with the same
                // user.
                Assert.All(Signers, signer => Assert.Equal("管理员", Signed(doc, signer)));
                // the saved file holds the signatures
                Assert.Equal("管理员", Signed(new Application().Documents.Open(local), "PublishUserName"));

                List<ApproveProcessInfo> history = approveBll.GetApproveInfos(image.VisioID);
                // Newest first, four records; the refused first release left no record.
                Assert.Equal(new[] { ApproveType.发布, ApproveType.复核, ApproveType.校对, ApproveType.提交 }, history.Select(h => h.ApproveType).ToArray());
                // history[2] is the proofreading step, the one taken with pass unchecked.
                Assert.False(history[2].IsPass);
                Assert.Equal("校对意见", history[2].Notes);

                // the device rows belong to the drawing, so a second release replaces them
                Assert.Equal("", Step(ApproveType.发布, true, image, doc, local, user));
                string where = string.Format(" FROM {0} WHERE ID='{1}' AND VisioID='{2}' AND VisioName='{3}'", tableName, guid, image.VisioID, image.VisioName);
                // The row must match the guid, VisioID and VisioName together, and exactly one
                // such row must remain after the second release.
                Assert.Equal(1, Convert.ToInt32(VisioImageDALTests.Scalar("SELECT COUNT(*)" + where)));
                // Deleting the document is expected to remove its device rows as well, leaving the
                // table empty.
                Assert.True(bll.DeleteDocument(image.VisioID));
                Assert.Equal(0, Convert.ToInt32(VisioImageDALTests.Scalar("SELECT COUNT(*) FROM " + tableName)));
            }
            finally
            {
                // Drops the test's device table even when an assertion failed.
                DeviceTableDALTests.DropDeviceType(deviceType);
                File.Delete(local);
            }
        }

        [Fact]
        public void TheSignMarkIsSetOnceAndClearedOnTheNamedPage()
        {
            Document doc = new Application().Documents.Add("");
            // Clearing the mark on a document without that page creates no page.
            bll.SetVisioQSY(doc, true, "签审标识");
            Assert.Null(VisioUtility.GetPage(doc, "签审标识"));

            bll.SetVisioQSY(doc, false, "签审标识");
            // Setting the mark twice must not duplicate it: the named page ends up with one shape.
            bll.SetVisioQSY(doc, false, "签审标识");
            Page page = VisioUtility.GetPage(doc, "签审标识");
            Shape mark = Assert.Single(page.Shapes.Cast<Shape>());
            Assert.Equal("QSY", VisioUtility.GetShapeCellValue(mark, "User.Type"));
            Assert.StartsWith("已签审", mark.Text);
            // The mark goes on its own page, so the first page stays empty.
            Assert.Equal(0, doc.Pages[1].Shapes.Count);

            // Clearing removes the mark from the named page, as the page object read earlier
            // shows.
            bll.SetVisioQSY(doc, true, "签审标识");
            Assert.Equal(0, page.Shapes.Count);
        }
    }
}
