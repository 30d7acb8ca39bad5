/*
 * Builds the main window around a Visio drawing control hosted in docked child forms, and reaches
 * Visio's application, active window and active document through that control. The constructor
 * creates the child forms and business objects, docks the forms, and loads a first drawing while a
 * splash screen shows progress. Load copies settings into the shared Portal.gc object, runs the UI
 * setup calls and then attaches the selection and double-click handlers. The selection handler
 * uses modeName, which the search menu items set, to decide whether a selection is saved as a
 * search result. It also sets the action-menu text of shapes typed Type01 to Type10.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using WeifenLuo.WinFormsUI.Docking;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI.UIHelper;
using MELNEMEX.Framework.Commons;
using AxMicrosoft.Office.Interop.VisOcx;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// MainForm is the MDI parent.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Variables
        /// <summary>
        /// 访问Visio的应用实例，包含多种访问Visio的方法
        /// </summary>
        [System.CLSCompliant(false)]
        public Microsoft.Office.Interop.Visio.Application VisApplication
        {
            get
            {
                // The Application is reached through the control's loaded Document, so this and
                // the properties below need visioForm.ctrlDrawing to hold a document.
                return this.visioForm.ctrlDrawing.Document.Application;
            }
        }

        /// <summary>
        /// 访问当前打开的drawing文件的活动窗口
        /// </summary>
        [System.CLSCompliant(false)]
        public Microsoft.Office.Interop.Visio.Window VisWindow
        {
            // Uses the application's active window; the selection handlers below read their
            // selection from it.
            get { return this.visioForm.ctrlDrawing.Document.Application.ActiveWindow; }
        }

        /// <summary>

        /// 访问当前打开的drawing对象

        /// </summary>
        [System.CLSCompliant(false)]
        public Microsoft.Office.Interop.Visio.Document VisDocument
        {
            get
            {
                return this.visioForm.ctrlDrawing.Document.Application.ActiveDocument;
            }
        }
        /// <summary>
        /// 当前正在编辑的控件对象
        /// </summary>
        [System.CLSCompliant(false)]
        public AxDrawingControl CtrlDrawing
        {
            get { return this.visioForm.ctrlDrawing; }
        }
        #endregion
        #region constructor
        public MainForm()
        {
            // A fixed list of asset name strings kept in the assetNames field.
            this.assetNames = new List<string>(new string[]
            {
                "门",
                "窗",
                "椅",
                "桌",
                "凳",
                "柜",
                "架",
                "床垫",
                "底盘",
                "窗帘布",
                "铲车",
                "叉车",
                "平板车",
                "起重机",
                "发电机",
                "蓄电池",
                "充电器",
                "放电器",
                "烽火通信设备",
                "JHDC-7",
                "电力载波机",
                "变压器",
                "电抗器",
                "接地变",
                "资料柜",
                "维护工具柜",
                "材料柜",
                "五金柜",
                "仪器柜",
                "电用具柜",
                "保护柜",
                "馈线柜",
                "保护元件柜",
                "集控柜",
                "配线柜",
                "总机柜"
            });
            this.components = null;
            // Child forms and business objects are created before InitializeComponent, but they
            // can only be docked once dockPanel exists.
            this.visioForm = new VisioForm();
            this.frmImageManage = new FrmImageManage();
            this.frmSubstation = new FrmSubstation();
            visioImageBLL = new VisioImageBLL();
            stencilBLL = new StencilBLL();
            substationBLL = new SubstationBLL();
            assetsConfigBLL = new AssetsConfigBLL();
            approveBLL = new ApproveBLL();
            powerCutBLL = new PowerCutBLL();
            lineLossBLL = new LineLossBLL();
            powerUserBLL = new PowerUserBLL();
            dropdownListBLL = new DropdownListBLL();
            emendLogBLL = new EmendLogBLL();
            appConfig = new MELNEMEX.Framework.Commons.AppConfig();
            unusedText = string.Empty;
            modeName = string.Empty;
            this.PrintDocument = new PrintDocument();

            InitializeComponent();
            // dockPanel is created by InitializeComponent, so the Show calls must come after it.
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            // visioForm is shown before CreateNewDocument, which reaches Visio through
            // visioForm.ctrlDrawing.
            this.visioForm.Show(this.dockPanel);
            this.frmSubstation.Show(this.dockPanel);
            this.frmImageManage.Show(this.dockPanel);

            Splasher.Status = "Loading document...";
            // Each status update is followed by a 100 ms pause on the constructor's thread before
            // the next step.
            System.Threading.Thread.Sleep(100);
            // An empty template ID is passed for the startup drawing.
            CreateNewDocument(string.Empty);
            Splasher.Status = "Loading completed.";
            System.Threading.Thread.Sleep(100);
            Splasher.Close();
        }

        #endregion
        #region Method

        private void MainForm_Load(object sender, EventArgs e)
        {
            MELNEMEX.Framework.Commons.AppConfig config = new MELNEMEX.Framework.Commons.AppConfig();
            Portal.gc.gAppMsgboxTitle = config.AppMsgboxTitle;
            Portal.gc.gAppUnit = config.AppUnit;

            // Message box title, unit and shape configuration are stored on Portal.gc before the
            // setup calls below run.
            Portal.gc.gShapes = assetsConfigBLL.GetSumConfig();

            InitCheckButtons();
            ApplyPermissions();
            CreateNewTemplateItem();
            RefreshViewButtons();
            InitPrintSetup();
            UpdateMasterMenuItems();
            Portal.gc.MainDialog.CtrlDrawing.Focus();

            // The handlers are attached here, after the constructor has already loaded a drawing,
            // so that first load raises none of them.
            this.CtrlDrawing.SelectionChanged += new AxMicrosoft.Office.Interop.VisOcx.EVisOcx_SelectionChangedEventHandler(this.ctrlDrawing_SelectionChanged);
            // 双击图元: 图元的信息窗体(visCommonV_CustomInfoEvent)
            this.CtrlDrawing.DoubleClick += delegate (object control, EventArgs args) {
                // Visio selections are 1-based, so [1] is the single selected shape; a
                // double-click with zero or several shapes selected does nothing.
                if (VisWindow.Selection.Count == 1) {
                    visCommonV_CustomInfoEvent(VisWindow.Selection[1], args);
                }
            };
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Yes lets the form close; No and Cancel both cancel the close.
            bool cancelExit = !(MessageUtil.ShowYesNoCancelAndTips("是否退出系统？") == DialogResult.Yes);

            if (cancelExit)
            {
                e.Cancel = true;
            }
            else
            {
                // The drawing is closed before the form goes away.
                CloseDrawing(false);
            }
        }

        private void ctrlDrawing_SelectionChanged(object sender, AxMicrosoft.Office.Interop.VisOcx.EVisOcx_SelectionChangedEvent e) {
            RefreshSelectionButtons();
            string customName = this.modeName;
            bool p_noShape;
            // modeName comes from the search menu text and is not cleared here, so every later
            // selection repeats the search while that mode stays set.
            if (customName == Portal.gc.gBlackLineLabName || customName == Portal.gc.gBlackFrameLabName) {
                p_noShape = VisWindow.Selection.Count <= 0;
                if (!p_noShape) {
                    // The search result is stored under the login IP, read from the active
                    // window's selection.
                    this.visioImageBLL.SaveSearchResult(Portal.gc.gLoginUser.LoginIP, VisWindow);
                    // Passes whether modeName equals the switch label name.
                    ResetApproveMenu(this.modeName == Portal.gc.gBlack_SwitchLabName);
                    FrmSearchResult frm = new FrmSearchResult();
                    frm.ShowDialog();
                }
            }

            p_noShape = VisWindow.Selection.Count <= 0;
            if (p_noShape) {
                return;
            }

            // Only the first selected shape is handled when several are selected.
            Microsoft.Office.Interop.Visio.Shape shape = VisWindow.Selection[1];
            dropdownListBLL.UpdateDropdownListValue(shape);

            // customName is reused to hold the shape's Prop.Label.Prompt value.
            customName = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "Prop.Label.Prompt");

            switch (customName) {
                case "Type01":
                case "Type02":
                case "Type03":
                case "Type04":
                case "Type05":
                case "Type06":
                case "Type07":
                case "Type08":
                case "Type09":
                case "Type10":
                    string labelVoltage = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "Prop.LabelVoltage");
                    // For example, LabelVoltage "0" gives "StateB", and any other value, including
                    // empty, gives "StateA". The result then becomes a formula string literal for
                    // "MenuStateB" or "MenuStateA".
                    string menuText = labelVoltage == "0" ? "StateB" : "StateA";
                    menuText = VisioLibrary.VisioUtility.StringToFormulaForString("Menu" + menuText);
                    // Writes the Menu cell of row 0 in the shape's Action section, which is the
                    // text of the first action-menu entry.
                    shape.get_CellsSRC((short)VisSectionIndices.visSectionAction, 0, (short)VisCellIndices.visActionMenu).FormulaU = menuText;
                    break;
            }
        }

        /// <summary>
        /// 黑线/黑框搜索: 下一次选中的图元存为本客户端的搜索结果(ctrlDrawing_SelectionChanged)
        /// </summary>
        private void SearchModeMenuItem_Click(object sender, EventArgs e) {
            // sender must be a ToolStripItem, or the cast throws.
            this.modeName = ((System.Windows.Forms.ToolStripItem)sender).Text;
        }

        public void CreateNewDocument(string templateID) {
            // Stencil documents are closed before the new drawing is downloaded.
            this.stencilBLL.CloseAllStencileDocument(this.VisApplication);
            // The previous image is unlocked only when the global lock flag is off and an image ID
            // exists; at startup the ID is empty, so the unlock is skipped.
            bool keepCurrent = Portal.gc.gIsLocked || string.IsNullOrEmpty(Portal.gc.gVisioImage.VisioID);
            if (!keepCurrent) {
                visioImageBLL.UnLockImage(Portal.gc.gVisioImage.VisioID);
            }
            // Replaces the shared gVisioImage with the downloaded one, using the configured
            // template path, stencil base path and overwrite flag.
            Portal.gc.gVisioImage = visioImageBLL.DownloadNewDocument(templateID, Portal.gc.gVisioTemplateFilePath, Portal.gc.gStencileFileBasePath, Portal.gc.gOverwriteStencilFile);
            // The new image is marked as locked by the current login name.
            Portal.gc.gVisioImage.LockPerson = Portal.gc.gLoginUser.LoginName;
            this.RefreshVisioMembers();
        }

        #endregion
    }
}
