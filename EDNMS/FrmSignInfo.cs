/*
 * Lists who signed the active Visio drawing, read from shapes on its signature page. BindData runs
 * on load. With no active document or no such page, it shows the warning label and leaves the list
 * empty. Otherwise it adds one row per matching shape, grouped in the order of the SignTypes table
 * rather than in shape order.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 签名信息：当前图纸签名页(VisioImage_TempPage)上的制图、提交、校对、复核、发布人
    /// </summary>
    public partial class FrmSignInfo : BaseForm
    {
        /// <summary>
        /// 签名页
        /// </summary>
        private const string SignPageName = "VisioImage_TempPage";

        /// <summary>
        /// 签名图形的User.Type及其签署环节
        /// </summary>
        private static readonly string[,] SignTypes = new string[,] {
            { "ManufacturerUserName", "制图" },
            { "SubmitUserName", "提交" },
            { "ProofreadUserName", "校对" },
            { "ReviewUserName", "复核" },
            { "PublishUserName", "发布" } };

        public FrmSignInfo()
        {
            InitializeComponent();
        }

        private void FrmSignInfo_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 按签署环节列出签名页上的签名
        /// </summary>
        private void BindData()
        {
            this.lvwSign.Items.Clear();
            Document visDocument = VisApplication.ActiveDocument;
            Page page = visDocument == null ? null : VisioUtility.GetPage(visDocument, SignPageName);
            this.lblInfo.Visible = (page == null);
            if (page == null)
            {
                return;
            }

            // A role with several matching shapes gets several rows, and a role with none gets no
            // row.
            for (int i = 0; i < SignTypes.GetLength(0); i++)
            {
                foreach (Shape shape in page.Shapes)
                {
                    // Shapes whose User.Type matches no table entry are not listed.
                    if (VisioUtility.GetShapeCellValue(shape, "User.Type") == SignTypes[i, 0])
                    {
                        ListViewItem item = new ListViewItem(SignTypes[i, 1]);
                        // The text is trimmed so padding inside the shape does not show in the
                        // list.
                        item.SubItems.Add(shape.Text.Trim());
                        this.lvwSign.Items.Add(item);
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
