/*
 * Stores and reads loss-calculation parameters: hourly supplied and unsupplied energy per diagram
 * element, resistance per line model, iron and copper loss per transformer model, and daily and
 * current values per diagram element. Each save method looks up an existing record by its key,
 * then inserts a new entity when the lookup gives null or updates the fetched one in place,
 * returning the DAL's boolean result. GetIrms reads the hourly records saved by SaveHourDegree and
 * refuses to run until there are at least 24 of them. GetIav works only from the values passed in.
 * The read and delete methods pass straight through to the DAL objects built in the constructor.
 */
namespace MELNEMEX.EDNMS.Business
{
    using System;
    using System.Collections.Generic;
    using MELNEMEX.EDNMS.DAL;
    using MELNEMEX.EDNMS.Entity;
    using MELNEMEX.Framework.Commons;

    /// <summary>
    /// LineLossParameterBLL 线损业务类
    /// </summary>
    public class LineLossParameterBLL
    {
        /// <summary>
        /// 日供用电量DAL
        /// </summary>
        private DegreeParameterDAL dpDAL = null;

        /// <summary>
        /// 线路参数DAL
        /// </summary>
        private LineDAL lDAL = null;

        /// <summary>
        /// 变压器参数DAL
        /// </summary>
        private TransformerDAL tDAL = null;

        /// <summary>
        /// 其它参数DAL
        /// </summary>
        private VarParameterDAL vDAL = null;

        /// <summary>
        /// 初始化LineLossParameterBLL类的新实例
        /// </summary>
        public LineLossParameterBLL()
        {
            // Each instance builds its own four DAL objects, and every method below goes through
            // these fields, so none of them is ever null after construction.
            this.dpDAL = new DegreeParameterDAL();
            this.lDAL = new LineDAL();
            this.tDAL = new TransformerDAL();
            this.vDAL = new VarParameterDAL();
        }
        #region SaveHourDegree
        /// <summary>
        /// SaveHourDegree 保存小时电量
        /// </summary>
        /// <param name="Hour">时间（小时）</param>
        /// <param name="visioID">图形唯一ID</param>
        /// <param name="electDegree">已供电量</param>
        /// <param name="noElectDegree">未供电量</param>
        /// <returns>结果</returns>
        public bool SaveHourDegree(int Hour, string visioID, decimal electDegree, decimal noElectDegree)
        {
            DegreeParameterInfo _eDegree;

            // The hourly record is keyed by the pair of diagram ID and hour, so each element holds
            // at most one record per hour here; a null result sends the call to the insert branch.
            _eDegree = this.dpDAL.SelectByID(visioID, Hour);

            if (_eDegree == null)
            {
                // LogTime is set only when a new record is created, because the hour is already
                // part of the lookup key.
                _eDegree = new DegreeParameterInfo();

                _eDegree.ElectDegree = electDegree;
                _eDegree.NoElectDegree = noElectDegree;
                _eDegree.VisioID = visioID;
                _eDegree.LogTime = Hour;

                return this.dpDAL.Insert(_eDegree);
            }
            else
            {
                // On update the fetched entity is changed in place; VisioID is written back with
                // the same value it was found by, and LogTime keeps its stored value.
                _eDegree.ElectDegree = electDegree;
                _eDegree.NoElectDegree = noElectDegree;
                _eDegree.VisioID = visioID;

                return this.dpDAL.Update(_eDegree);
            }
        }
        #endregion
        #region SaveLine
        /// <summary>
        /// SaveLineLoss
        /// </summary>
        /// <param name="modelId">模型ID</param>
        /// <param name="resistivity">电阻率</param>
        /// <returns>结果</returns>
        public bool SaveLine(string modelId, decimal resistivity)
        {
            LineInfo _eLine;
            // Lines are keyed only by model ID, so saving an existing model overwrites its
            // resistance instead of adding a second row.
            _eLine = this.lDAL.SelectByID(modelId);

            if (_eLine == null)
            {
                _eLine = new LineInfo();

                _eLine.Model = modelId;
                _eLine.Resistance = resistivity;

                return this.lDAL.Insert(_eLine);
            }
            else
            {
                // Model is not reassigned on update because the entity was found by that same
                // model ID.
                _eLine.Resistance = resistivity;

                return this.lDAL.Update(_eLine);
            }
        }
        #endregion
        #region SaveTransformerLoss
        /// <summary>
        /// SaveTransformerLoss
        /// </summary>
        /// <param name="modelId">模型ID</param>
        /// <param name="tieLoss">变压器铁损</param>
        /// <param name="tongLoss">变压器铜损</param>
        /// <returns>结果</returns>
        public bool SaveTransformer(string modelId, decimal tieLoss, decimal tongLoss)
        {
            TransformerInfo _eTran;

            // This uses the same upsert pattern as SaveLine: a null from the lookup means insert,
            // anything else means update iron and copper loss in place.
            _eTran = this.tDAL.SelectByID(modelId);

            if (_eTran == null)
            {
                _eTran = new TransformerInfo();

                _eTran.Model = modelId;
                _eTran.TieLoss = tieLoss;
                _eTran.TongLoss = tongLoss;

                return this.tDAL.Insert(_eTran);
            }
            else
            {
                _eTran.TieLoss = tieLoss;
                _eTran.TongLoss = tongLoss;

                return this.tDAL.Update(_eTran);
            }
        }
        #endregion
        #region SaveOtherParameters
        /// <summary>
        /// SaveJGFOtherParameters
        /// </summary>
        /// <param name="visioID">唯一ID</param>
        /// <param name="Uav">年末户均电压</param>
        /// <param name="Ap"> 日有功</param>
        /// <param name="Ar">日无功</param>
        /// <returns>结果</returns>
        public bool SaveJGFOtherParameters(string visioID, decimal Uav, decimal Ap, decimal Ar)
        {
            VarParameterInfo _eVar;

            // SaveJGFOtherParameters and SavePJOtherParameters both read and write the single
            // VarParameterInfo row found for this diagram ID, so a later call of either one
            // overwrites the shared fields.
            _eVar = this.vDAL.GetParametersByVisioID(visioID);

            if (_eVar == null)
            {
                _eVar = new VarParameterInfo();

                // A new GUID string is generated only for a new row; the update branch keeps the
                // existing ID.
                _eVar.ID = Guid.NewGuid().ToString();
                _eVar.DailyElectDegree = Ap;
                _eVar.DailyNoElectDegree = Ar;
                _eVar.AverageVoltage = Uav;
                _eVar.VisioID = visioID;

                return this.vDAL.Insert(_eVar);
            }
            else
            {
                // The update branch leaves the max, min and average current fields as they are, so
                // values saved earlier by SavePJOtherParameters survive this call.
                _eVar.DailyElectDegree = Ap;
                _eVar.DailyNoElectDegree = Ar;
                _eVar.AverageVoltage = Uav;

                return this.vDAL.Update(_eVar);
            }
        }

        /// <summary>
        /// SavePJOtherParameters
        /// </summary>
        /// <param name="visioID">唯一ID</param>
        /// <param name="Uav">年末户均</param>
        /// <param name="Ap">日有功</param>
        /// <param name="Ar">日无功</param>
        /// <param name="Imax">最大负荷电流</param>
        /// <param name="Imin">最小负荷电流</param>
        /// <param name="Iav">平均负荷电流</param>
        /// <returns>结果</returns>
        public bool SavePJOtherParameters(string visioID, decimal Uav, decimal Ap, decimal Ar, decimal Imax, decimal Imin, decimal Iav)
        {
            VarParameterInfo _eVar;

            _eVar = this.vDAL.GetParametersByVisioID(visioID);

            if (_eVar == null)
            {
                _eVar = new VarParameterInfo();

                // A new record gets a fresh GUID, the same way SaveJGFOtherParameters creates one.
                _eVar.ID = Guid.NewGuid().ToString();

                _eVar.DailyElectDegree = Ap;
                _eVar.DailyNoElectDegree = Ar;
                _eVar.AverageVoltage = Uav;

                _eVar.MaxCurrentValue = Imax;
                _eVar.MinCurrentValue = Imin;
                _eVar.AverageCurrentValue = Iav;

                _eVar.VisioID = visioID;

                return this.vDAL.Insert(_eVar);
            }
            else
            {
                // This branch also updates the three current values, which SaveJGFOtherParameters
                // never touches.
                _eVar.DailyElectDegree = Ap;
                _eVar.DailyNoElectDegree = Ar;
                _eVar.AverageVoltage = Uav;

                _eVar.MaxCurrentValue = Imax;
                _eVar.MinCurrentValue = Imin;
                _eVar.AverageCurrentValue = Iav;

                return this.vDAL.Update(_eVar);
            }
        }
        #endregion
        #region 计算相关
        /// <summary>
        /// 获取Irms
        /// </summary>
        /// <param name="Uav">年末户均电压Uav</param>
        /// <param name="visioID">图形ID</param>
        /// <returns>结果</returns>
        public decimal GetIrms(decimal Uav, string visioID)
        {
            decimal _Pa;   //有功功率
            decimal _Pr;   //无功功率
            // This holds the running total of Pa² + Pr² over all hourly records, which becomes the
            // squared current after the division below.
            decimal IrmsSquare = 0.0m;    //电流有相应值的平方和
            decimal _RtnIrms;    //返回的电流相应值

            int _ResRows = this.dpDAL.GetCountByVisioID(visioID);
            // The guard counts stored hourly rows through a separate DAL call before anything is
            // summed; with fewer than 24 rows it throws a plain Exception whose message asks the
            // user to fill in the data first.
            if (_ResRows < 24)
            {
                throw new Exception("数据还未填写完整，请先填写！");
            }

            List<DegreeParameterInfo> _eList = this.dpDAL.GetHourElectDegree(visioID);

            foreach (DegreeParameterInfo temp in _eList)
            {
                // Convert.ToDecimal is applied to the stored supplied and unsupplied energy
                // values, which are used as active and reactive power.
                _Pa = Convert.ToDecimal(temp.ElectDegree);
                _Pr = Convert.ToDecimal(temp.NoElectDegree);

                IrmsSquare += ((_Pa * _Pa) + (_Pr * _Pr));
            }

            // Example: 24 records, each with Pa = 3 and Pr = 4, give a sum of 24 × 25 = 600; with
            // Uav = 5 the divisor is 3 × 24 × 25 = 1800, so IrmsSquare = 0.333…. A zero Uav or an
            // empty list makes the divisor zero, and decimal division then throws
            // DivideByZeroException.
            IrmsSquare = IrmsSquare / (3 * _eList.Count * Uav * Uav);

            // The square root is taken as a double and cast back to decimal, so the result has
            // only double precision. In the example above, √0.333… ≈ 0.577.
            _RtnIrms = (decimal)Math.Sqrt(Convert.ToDouble(IrmsSquare));

            return _RtnIrms;
        }

        /// <summary>
        /// 获取Iav
        /// </summary>
        /// <param name="Uav">年末户均电压Uav</param>
        /// <param name="Ap">日有功Ap</param>
        /// <param name="Ar">日无功Ar</param>
        /// <returns>结果</returns>
        public decimal GetIav(decimal Uav, decimal Ap, decimal Ar)
        {
            decimal _AndValue;
            // Unlike GetIrms, this reads nothing from storage and uses only the daily active and
            // reactive totals it is given.
            _AndValue = (Ap * Ap) + (Ar * Ar);

            // Example: Ap = 72, Ar = 96 and Uav = 1 give (5184 + 9216) / 1728 = 8.333…, and the
            // square root returned below is about 2.887. A zero Uav makes the divisor zero, and
            // decimal division then throws DivideByZeroException.
            _AndValue = _AndValue / (1728 * Uav * Uav);

            return (decimal)Math.Sqrt(Convert.ToDouble(_AndValue));
        }
        #endregion
        #region 得到相关参数
        /// <summary>
        /// GetAllLine
        /// </summary>
        /// <returns>结果集</returns>
        public List<LineInfo> GetAllLine()
        {
            return this.lDAL.SelectAll();
        }

        /// <summary>
        /// 得到受影响的线路
        /// </summary>
        /// <returns>线路实体集</returns>
        public List<LineInfo> GetAffectedLine()
        {
            // The local machine's IP address, taken from NetworkUtil, is the only input the DAL
            // gets for choosing the affected lines.
            string _Local = NetworkUtil.GetLocalIP();

            return this.lDAL.GetAffectedLine(_Local);
        }

        /// <summary>
        /// 获取线路参数
        /// </summary>
        /// <param name="modelID">模型ID</param>
        /// <returns>线路实体</returns>
        public LineInfo GetLine(string modelID)
        {
            return this.lDAL.SelectByID(modelID);
        }

        /// <summary>
        /// 获取变压器参数
        /// </summary>
        /// <returns>变压器实体集</returns>
        public List<TransformerInfo> GetAllFormer()
        {
            return this.tDAL.SelectAll();
        }

        /// <summary>
        /// 得到受影响的变压器
        /// </summary>
        /// <returns>变压器实体集</returns>
        public List<TransformerInfo> GetAffectedFormer()
        {
            // This uses the same local IP address as GetAffectedLine, so both return results for
            // the same machine.
            string _Local = NetworkUtil.GetLocalIP();
            return this.tDAL.GetAffectedFormer(_Local);
        }

        /// <summary>
        /// 获取变压器参数
        /// </summary>
        /// <param name="modelID">模型ID</param>
        /// <returns>变压器实体</returns>
        public TransformerInfo GetTransfomer(string modelID)
        {
            return this.tDAL.SelectByID(modelID);
        }
        #endregion
        #region 删除相关
        /// <summary>
        /// 删除变压器
        /// </summary>
        /// <param name="modelID">模型ID</param>
        /// <returns>结果</returns>
        public bool DeleteTransformer(string modelID)
        {
            // Deletion is by model ID, the same key that SaveTransformer uses for lookup.
            return this.tDAL.DeleteByID(modelID);
        }

        /// <summary>
        /// 删除线路
        /// </summary>
        /// <param name="modelID">模型ID</param>
        /// <returns>结果</returns>
        public bool DeleteLine(string modelID)
        {
            return this.lDAL.DeleteByID(modelID);
        }
        #endregion
        #region 得到其他相关参数
        /// <summary>
        /// GetElectDegree
        /// </summary>
        /// <param name="visioID">唯一ID</param>
        /// <returns>结果</returns>
        public List<DegreeParameterInfo> GetElectDegree(string visioID)
        {
            // This is the same hourly list that GetIrms sums, returned without the 24-row check.
            return this.dpDAL.GetHourElectDegree(visioID);
        }

        /// <summary>
        /// GetHourElectDegree
        /// </summary>
        /// <param name="visioID">唯一ID</param>
        /// <param name="hour">时间段</param>
        /// <returns>结果</returns>
        public DegreeParameterInfo GetHourElectDegree(string visioID, int hour)
        {
            // Takes the same diagram ID and hour key that SaveHourDegree uses, so it returns the
            // single record that method inserted or updated.
            return this.dpDAL.SelectByID(visioID, hour);
        }

        /// <summary>
        /// GetVarParameter
        /// </summary>
        /// <param name="visioID">唯一ID</param>
        /// <returns>结果</returns>
        public VarParameterInfo GetVarParameter(string visioID)
        {
            // Returns the shared row that both Save…OtherParameters methods write.
            return this.vDAL.GetParametersByVisioID(visioID);
        }
        #endregion
    }
}
