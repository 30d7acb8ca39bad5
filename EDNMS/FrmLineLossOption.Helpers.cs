/*
 * Static helpers for the line-loss form that accept loosely typed object arguments, cast each one
 * to a concrete type and make a single call or property access. The types include LossHistoryInfo
 * records, ListView selections, tab pages, file dialogs, a BackgroundWorker and the
 * LineLossParameterBLL and LossHistoryBLL classes. Type checking happens only at runtime, so a
 * wrong argument type raises InvalidCastException inside the helper instead of failing at compile
 * time. Some helpers have to be used in sequence: the enumerator helpers need MoveNext before
 * GetCurrent, and the worker handlers need to be attached before RunWorkerAsync.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using log4net;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

#endregion

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 线损优化 窗体
    /// </summary>
    public partial class FrmLineLossOption : BaseForm
    {
        /// <summary>
        /// Casting a null info gives a null reference, so reading AddTime then throws
        /// NullReferenceException; the other record getters below behave the same way.
        /// </summary>
        internal static DateTime GetAddTime(object info) => ((LossHistoryInfo)info).AddTime;

        internal static object GetHistoryId(object info) => ((LossHistoryInfo)info).ID;

        internal static void SetItemTag(object item, object tag) => ((ListViewItem)item).Tag = tag;

        internal static double GetLineLoss(object info) => ((LossHistoryInfo)info).LineLoss;

        /// <summary>
        /// Math.Round uses midpoint-to-even by default, and binary doubles may not hold the
        /// midpoint exactly, so results near .5 can differ from schoolbook rounding.
        /// </summary>
        internal static double RoundDouble(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static object GetLossRate(object info) => ((LossHistoryInfo)info).LossRate;

        internal static object GetCalculateType(object info) => ((LossHistoryInfo)info).CalculateType;

        internal static object GetOperator(object info) => ((LossHistoryInfo)info).Operator;

        /// <summary>
        /// string.Concat treats a null string as empty, so ConcatText(null, "kW") gives "kW"; a
        /// non-string argument fails the cast.
        /// </summary>
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetTabPages(object tabControl) => ((TabControl)tabControl).TabPages;

        internal static void RemoveTabPage(object pages, object page) => ((TabControl.TabPageCollection)pages).Remove((TabPage)page);

        internal static DialogResult ShowTips(object message)
        {
            return MessageUtil.ShowTips((string)message);
        }

        /// <summary>
        /// Convert.ToDecimal returns 0 for a null string, throws FormatException for text it cannot
        /// parse, and reads the text using the current culture.
        /// </summary>
        internal static decimal ToDecimal(object text)
        {
            return Convert.ToDecimal((string)text);
        }

        internal static decimal GetIav(object bll, decimal first, decimal second, decimal third) => ((LineLossParameterBLL)bll).GetIav(first, second, third);

        internal static object GetSelectedItems(object listView) => ((ListView)listView).SelectedItems;

        internal static int GetSelectedCount(object items) => ((ListView.SelectedListViewItemCollection)items).Count;

        /// <summary>
        /// An index outside 0 to GetSelectedCount minus 1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSelectedItem(object items, int index) => ((ListView.SelectedListViewItemCollection)items)[index];

        internal static object GetSubItem(object subItems, int index) => ((ListViewItem.ListViewSubItemCollection)subItems)[index];

        internal static object GetSubItemText(object subItem) => ((ListViewItem.ListViewSubItem)subItem).Text;

        /// <summary>
        /// As with ToDecimal, null gives 0; out-of-range text such as "3000000000" throws
        /// OverflowException.
        /// </summary>
        internal static int ToInt32(object text)
        {
            return Convert.ToInt32((string)text);
        }

        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static void SetTransformerModelId(object form, object modelId) => ((FrmTransformer)form).ModelID = (string)modelId;

        internal static void SetLineModelId(object form, object modelId) => ((FrmLine)form).ModelID = (string)modelId;

        internal static bool SavePJOtherParameters(object bll, object modelId, decimal p1, decimal p2, decimal p3, decimal p4, decimal p5, decimal p6) => ((LineLossParameterBLL)bll).SavePJOtherParameters((string)modelId, p1, p2, p3, p4, p5, p6);

        /// <summary>
        /// This binds to the single-object overload, so an object[] passed as arg counts as one
        /// value; use FormatMany when each array element should fill its own placeholder.
        /// </summary>
        internal static object FormatOne(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object FormatMany(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static void LogDebug(object message)
        {
            LogHelper.Debug((string)message);
        }

        internal static bool IsGreater(decimal left, decimal right)
        {
            return left > right;
        }

        internal static DialogResult ShowWarning(object message)
        {
            return MessageUtil.ShowWarning((string)message);
        }

        /// <summary>
        /// Decimal division throws DivideByZeroException when divisor is 0 and does not return
        /// infinity.
        /// </summary>
        internal static decimal Divide(decimal dividend, decimal divisor)
        {
            return dividend / divisor;
        }

        /// <summary>
        /// Midpoint-to-even rounding: RoundDecimal(2.125m, 2) gives 2.12, while
        /// RoundDecimal(2.135m, 2) gives 2.14.
        /// </summary>
        internal static decimal RoundDecimal(decimal value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static decimal GetIrms(object bll, decimal value, object type) => ((LineLossParameterBLL)bll).GetIrms(value, (string)type);

        internal static bool SaveJGFOtherParameters(object bll, object modelId, decimal p1, decimal p2, decimal p3) => ((LineLossParameterBLL)bll).SaveJGFOtherParameters((string)modelId, p1, p2, p3);

        internal static void CloseForm(object form) => ((Form)form).Close();

        internal static DialogResult ShowYesNoAndTips(object message)
        {
            return MessageUtil.ShowYesNoAndTips((string)message);
        }

        /// <summary>
        /// The returned enumerator starts before the first item, so call MoveNext and check that it
        /// returned true before reading GetCurrent.
        /// </summary>
        internal static object GetSelectedEnumerator(object items) => ((ListView.SelectedListViewItemCollection)items).GetEnumerator();

        internal static object GetCurrent(object enumerator) => ((IEnumerator)enumerator).Current;

        internal static object GetItemTag(object item) => ((ListViewItem)item).Tag;

        internal static bool DeleteHistoryById(object bll, object id) => ((LossHistoryBLL)bll).DeleteByID((string)id);

        internal static bool MoveNext(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        internal static void SetDialogFilter(object dialog, object filter) => ((FileDialog)dialog).Filter = (string)filter;

        internal static DialogResult ShowCommonDialog(object dialog) => ((CommonDialog)dialog).ShowDialog();

        internal static object GetDialogFileName(object dialog) => ((FileDialog)dialog).FileName;

        internal static object GetDataViewByListView(object listView)
        {
            return Helper.GetDataViewByListView((ListView)listView);
        }

        /// <summary>
        /// Extension includes the leading dot, for example ".xls", and is empty when the name has
        /// no extension, so comparisons must include the dot.
        /// </summary>
        internal static object GetExtension(object fileInfo) => ((FileSystemInfo)fileInfo).Extension;

        /// <summary>
        /// string.Equals(string) is ordinal and case-sensitive, so ".XLS" does not equal ".xls"; a
        /// null left argument throws NullReferenceException.
        /// </summary>
        internal static bool TextEquals(object left, object right) => ((string)left).Equals((string)right);

        internal static void SetEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        /// <summary>
        /// Each call adds the handler again, so calling it twice runs the handler twice for each
        /// RunWorkerAsync.
        /// </summary>
        internal static void AddDoWork(object worker, object handler) => ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;

        internal static void AddRunWorkerCompleted(object worker, object handler) => ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;

        /// <summary>
        /// The argument reaches the DoWork handler as DoWorkEventArgs.Argument and is read back
        /// through GetWorkArgument; calling this while the worker is busy throws
        /// InvalidOperationException.
        /// </summary>
        internal static void RunWorkerAsync(object worker, object argument) => ((BackgroundWorker)worker).RunWorkerAsync(argument);

        internal static DialogResult ShowMessage(object message)
        {
            return MessageBox.Show((string)message);
        }

        /// <summary>
        /// ToTable copies only the rows visible through the view's filter, in the view's sort
        /// order, into a new DataTable.
        /// </summary>
        internal static object ViewToTable(object view) => ((DataView)view).ToTable();

        internal static object GetWorkArgument(object args) => ((DoWorkEventArgs)args).Argument;

        /// <summary>
        /// Process.Start can return null when no new process is started, so callers should not
        /// assume the result is a Process.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }
    }
}
