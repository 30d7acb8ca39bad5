/*
 * Static helpers that take loosely typed object arguments, cast each to a concrete type (login,
 * approval, Visio image, correction log, power-cut, line-loss, configuration and Office
 * command-bar types) and then read or set one member or forward to one method. No helper keeps
 * state, so the calls can be made in any order. Each cast is a direct cast: an argument of the
 * wrong runtime type throws InvalidCastException, and a null receiver throws
 * NullReferenceException when its member is used. The ApproveProcessInfo setters and the two
 * approve calls share that entity type, so a caller can fill one instance and pass it on.
 */
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.Security.UI;
using WeifenLuo.WinFormsUI.Docking;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The user name comes back typed as object, so callers must cast it again to use it as a
        /// string.
        /// </summary>
        internal static object GetLoginUserName(object loginUser)
        {
            return ((LoginUser)loginUser).UserName;
        }

        /// <summary>
        /// Casting null to string succeeds, so a null approver is stored as null; a non-string
        /// value throws rather than being converted.
        /// </summary>
        internal static void SetApprover(object processInfo, object approver)
        {
            ((ApproveProcessInfo)processInfo).Approver = (string)approver;
        }

        internal static void SetApproveType(object processInfo, ApproveType approveType)
        {
            ((ApproveProcessInfo)processInfo).ApproveType = approveType;
        }

        internal static void SetIsPass(object processInfo, bool isPass)
        {
            ((ApproveProcessInfo)processInfo).IsPass = isPass;
        }

        /// <summary>
        /// As with the approver, null notes are stored unchanged and a non-string value throws.
        /// </summary>
        internal static void SetNotes(object processInfo, object notes)
        {
            ((ApproveProcessInfo)processInfo).Notes = (string)notes;
        }

        /// <summary>
        /// Whatever CheckApprove returns is handed back as object without inspection.
        /// </summary>
        internal static object CallCheckApprove(object approveBll, object processInfo)
        {
            return ((ApproveBLL)approveBll).CheckApprove((ApproveProcessInfo)processInfo);
        }

        internal static void CallSignVisioImage(object visioImageBll, ApproveType approveType, object document, object signer)
        {
            ((VisioImageBLL)visioImageBll).SignVisioImage(approveType, (Microsoft.Office.Interop.Visio.Document)document, (string)signer);
        }

        /// <summary>
        /// Needs three different runtime types: a Visio Document, a Visio Window and an
        /// ApproveProcessInfo; the bool from ReleaseVisioImage is returned unchanged.
        /// </summary>
        internal static bool CallReleaseVisioImage(object visioImageBll, object document, object window, object processInfo)
        {
            return ((VisioImageBLL)visioImageBll).ReleaseVisioImage((Microsoft.Office.Interop.Visio.Document)document, (Microsoft.Office.Interop.Visio.Window)window, (ApproveProcessInfo)processInfo);
        }

        internal static void SetIsPublished(object visioImage, bool isPublished)
        {
            ((VisioImage)visioImage).IsPublished = isPublished;
        }

        internal static bool CallApprove(object approveBll, object processInfo, object visioImage)
        {
            return ((ApproveBLL)approveBll).Approve((ApproveProcessInfo)processInfo, (VisioImage)visioImage);
        }

        internal static bool GetIsPublished(object visioImage)
        {
            return ((VisioImage)visioImage).IsPublished;
        }

        /// <summary>
        /// The key must be a string or null; the looked-up value is returned as object.
        /// </summary>
        internal static object CallAppConfigGet(object appConfig, object key)
        {
            return ((AppConfig)appConfig).AppConfigGet((string)key);
        }

        /// <summary>
        /// The color reaches DisplayEmendColor as a string, so the caller supplies it in whatever
        /// text form that method expects.
        /// </summary>
        internal static void CallDisplayEmendColor(object emendLogBll, object imageId, object visioApp, object color)
        {
            ((EmendLogBLL)emendLogBll).DisplayEmendColor((string)imageId, (Microsoft.Office.Interop.Visio.Application)visioApp, (string)color);
        }

        internal static bool CallCheckDeleteEmendLogExist(object emendLogBll, object imageId)
        {
            return ((EmendLogBLL)emendLogBll).CheckDeleteEmendLogExist((string)imageId);
        }

        internal static void CallHideEmendColor(object emendLogBll, object imageId, object visioApp)
        {
            ((EmendLogBLL)emendLogBll).HideEmendColor((string)imageId, (Microsoft.Office.Interop.Visio.Application)visioApp);
        }

        /// <summary>
        /// The application is read through the IVApplication interface here, while the correction
        /// and line-loss helpers cast to Application.
        /// </summary>
        internal static object GetCommandBars(object visioApp)
        {
            return ((IVApplication)visioApp).CommandBars;
        }

        /// <summary>
        /// The index is passed as object because the CommandBars indexer accepts either a position
        /// or a bar name.
        /// </summary>
        internal static object GetCommandBar(object commandBars, object index)
        {
            return ((_CommandBars)commandBars)[index];
        }

        internal static object GetCommandBarControls(object commandBar)
        {
            return ((CommandBar)commandBar).Controls;
        }

        /// <summary>
        /// The enumerator is non-generic, so each item must be cast, e.g. to _CommandBarButton
        /// before ExecuteButton or GetButtonCaption; a control that is not a button throws on that
        /// cast.
        /// </summary>
        internal static object GetControlsEnumerator(object controls)
        {
            return ((CommandBarControls)controls).GetEnumerator();
        }

        internal static void ExecuteButton(object button)
        {
            ((_CommandBarButton)button).Execute();
        }

        internal static object GetCommandBarsEnumerator(object commandBars)
        {
            return ((_CommandBars)commandBars).GetEnumerator();
        }

        internal static object GetCommandBarName(object commandBar)
        {
            return ((CommandBar)commandBar).Name;
        }

        /// <summary>
        /// Returns the same builder so appends can be chained; a null text appends nothing.
        /// </summary>
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        internal static object GetButtonCaption(object button)
        {
            return ((_CommandBarButton)button).Caption;
        }

        internal static void CallClearPowerCutPlanData(object powerCutBll)
        {
            ((PowerCutBLL)powerCutBll).ClearPowerCutPlanData();
        }

        internal static void CallSavePowerCutEquipment(object powerCutBll)
        {
            ((PowerCutBLL)powerCutBll).SavePowerCutEquipment();
        }

        /// <summary>
        /// Needs no instance, unlike the other Call helpers, because StartLogin is static on
        /// Portal.
        /// </summary>
        internal static void CallStartLogin()
        {
            Portal.StartLogin();
        }

        /// <summary>
        /// Returns AnalyzeLineLoss's bool result unchanged, with the Visio application passed as
        /// its only argument.
        /// </summary>
        internal static bool CallAnalyzeLineLoss(object lineLossBll, object visioApp)
        {
            return ((LineLossBLL)lineLossBll).AnalyzeLineLoss((Microsoft.Office.Interop.Visio.Application)visioApp);
        }

        internal static void CallShowRegDlg(object globalControl)
        {
            ((GlobalControl)globalControl).ShowRegDlg();
        }
    }
}
