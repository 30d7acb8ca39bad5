/*
 * Line-loss business layer. The two calculations pass their inputs straight to LineLossDAL and
 * return its list of results. AnalyzeLineLoss reads the open Visio drawing: it clears the stored
 * connection model, selects every shape in the active window, turns the selection into SQL through
 * LineLossVOL, runs that SQL and then builds the model.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.VOL;

namespace MELNEMEX.EDNMS.Business
{
    public class LineLossBLL
    {
        private LineLossDAL lineLossDal;
        private LineLossVOL lineLossVol;

        private string localIP;

        /// <summary>
        /// 对象
        /// </summary>
        public LineLossBLL()
        {
            // The IP is read once per instance, and the same string goes to the DAL here and to
            // the VOL in AnalyzeLineLoss.
            localIP = NetworkUtil.GetLocalIP().ToString();
            lineLossDal = new LineLossDAL(localIP);
            lineLossVol = new LineLossVOL();
        }

        /// <summary>
        /// 计算技防馈出的线变压损
        /// </summary>
        /// <param name="Un">额定电压设置</param>
        /// <param name="Irms">电流有效值(m Arms)</param>
        public List<decimal> GetLineLoss_JFG(decimal Un, decimal Irms)
        {
            return lineLossDal.GetLineLoss_JFG(Un, Irms);
        }

        /// <summary>
        /// 计算配网馈出的线变压损
        /// </summary>
        /// <param name="Un">额定电压设置</param>
        ///<param name="Ap">有功功率(kW)</param>
        ///<param name="Ar">无功功率(kVar)</param>
        ///<param name="Imin">最小电流Arms(m Arms<=Imin<=1000 A)</param>
        ///<param name="Imax">最大电流Arms</param>
        ///<param name="Iav">平均电流Arms(m Arms<=Imin<=1000 A)</param>
        public List<decimal> GetLineLoss_PJDL(decimal Un, decimal Ap, decimal Ar, decimal Imin, decimal Imax, decimal Iav)
        {
            return lineLossDal.GetLineLoss_PJDL(Un, Ap, Ar, Imin, Imax, Iav);
        }

        public bool AnalyzeLineLoss(Microsoft.Office.Interop.Visio.Application visApp)
        {
            bool result = false;

            // This runs before the try, so an error here skips the deselect and logging in the
            // catch.
            lineLossDal.ClearConnectionModel();
            try
            {
                visApp.ActiveWindow.SelectAll();

                List<string> linelossSql = lineLossVol.SaveConnectionShape(visApp.ActiveWindow, localIP);

                lineLossDal.ExecuteConnectionSql(linelossSql);

                result = lineLossDal.GenerateModel();

                visApp.ActiveWindow.DeselectAll();
            }
            catch (Exception ex)
            {
                visApp.ActiveWindow.DeselectAll();
                LogTextHelper.Error(ex);
                // The exception is rethrown with its stack, so a false result comes only from
                // GenerateModel.
                throw;
            }

            return result;
        }
    }
}
