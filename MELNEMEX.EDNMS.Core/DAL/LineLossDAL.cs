/*
 * Computes a day's line loss for the connection model that one client has written into
 * t_LineLossConnection, with every query filtered by the client IP held in clientIP. ReadModel
 * turns the stored rows into an undirected adjacency map and a list of power-source shapes.
 * GenerateModel walks that map from the sources and deletes every shape it cannot reach, and
 * GetFeeders counts the sources left with a neighbour. The two GetLineLoss methods compute one
 * loss over all lines and transformers selected in T_SearchResult for the client and repeat it
 * once per feeder, so the feeder count matches the pruned model only after GenerateModel has run.
 * Each query opens its own Database from DatabaseFactory, and nothing is cached between calls.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.VOL;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 线损分析: 本客户端(登录IP)的连接模型, 及模型中导线、变压器的线损计算
    /// </summary>
    /// <remarks>
    /// 连接模型是LineLossVOL写入t_LineLossConnection的图元(VisioHelper.LineLossModel.InsertConnectionSql), 每条配电线从一个电源
    /// (变电站内的特殊设备)出发; 模型中的导线和变压器是本客户端选中的设备(T_SearchResult):
    /// 导线按型号取单位长度电阻(Line.Resistance, Ω/km)乘长度(km), 变压器按型号取铁损(空载损耗P0, kW)
    /// 和铜损(额定负载损耗Pk, kW), 容量(kVA)取自图元。
    /// 两种算法都按一天(T = 24 h)计算, 电压取kV, 电流取A, 电量取kWh:
    ///   导线线损   ΔA_L = 3 · K² · I² · R · T × 10⁻³          (R = Σ r0·L, 全线电流流过全部导线)
    ///   变压器线损 ΔA_T = Σ (P0 + Pk · K² · β²) · T            (β = √3·Un·I / ΣSn, 负载按容量分配)
    ///   线损       ΔA   = ΔA_L + ΔA_T
    /// 平均电流法(PJDL): I = Iav(未给出时 Iav = √(Ap² + Ar²) / (√3·Un·T)), K为负荷曲线形状系数
    ///   (DL/T 686): 最小负荷率 α = Imin/Imax, 负荷率 f = Iav/Imax,
    ///   f ≥ 0.5 时 K² = (α + (1−α)²/3) / ((1+α)/2)², f &lt; 0.5 时 K² = (f·(1+α) − α) / f², K² 不小于1;
    ///   未给出Imax时 K² = 1。
    /// 均方根电流法(JFG): I = Irms(LineLossParameterBLL.GetIrms按24小时电量求得), K² = 1。
    /// 额定电压Un未设置(≤0)时不计算, 线损为0。
    /// </remarks>
    public class LineLossDAL
    {
        /// <summary>
        /// 计算时段(小时): 日电量
        /// </summary>
        private const decimal Hours = 24m;

        /// <summary>
        /// 清除本客户端的连接模型 {0}登录IP
        /// </summary>
        private const string ClearConnectionSql = "DELETE FROM t_LineLossConnection WHERE LoginIP='{0}'";

        /// <summary>
        /// 本客户端连接模型的图元 {0}登录IP
        /// </summary>
        private const string ConnectionSql = "SELECT ShapeID, ConnectShapes, TypeCode FROM t_LineLossConnection WHERE LoginIP='{0}'";

        /// <summary>
        /// 从连接模型中删除一个图元 {0}登录IP {1}图元ID
        /// </summary>
        private const string DeleteShapeSql = "DELETE FROM t_LineLossConnection WHERE LoginIP='{0}' AND ShapeID={1}";

        /// <summary>
        /// 模型中的导线: 每种型号的长度合计及其单位长度电阻 {0}登录IP
        /// </summary>
        private const string LineSql = "SELECT s.Specification, SUM(s.Length) AS Length, MAX(l.Resistance) AS Resistance"
                                     + " FROM T_SearchResult s LEFT JOIN Line l ON l.Model = s.Specification"
                                     + " WHERE s.LoginIP = '{0}' AND s.Length > 0 GROUP BY s.Specification";

        /// <summary>
        /// 模型中的变压器: 每台的容量及其型号的铁损、铜损 {0}登录IP
        /// </summary>
        private const string TransformerSql = "SELECT s.Capacity, t.TieLoss, t.TongLoss"
                                            + " FROM T_SearchResult s LEFT JOIN T_FA_TRANSFORMER t ON t.Model = s.Specification"
                                            + " WHERE s.LoginIP = '{0}' AND s.Capacity > 0";

        /// <summary>
        /// √3
        /// </summary>
        private const decimal Sqrt3 = 1.7320508075688772935274463415m;

        /// <summary>
        /// Login IP of the owning client, formatted into every SQL filter; it is empty only while
        /// the constructor clears rows that carry no IP.
        /// </summary>
        private string clientIP;

        /// <summary>
        /// 线损分析
        /// </summary>
        /// <param name="LoginIP">客户端IP</param>
        /// <remarks>同PowerCutDAL: 构造时清除的是未记客户端IP的连接(ModeDB为空), 本客户端已生成的模型保留给随后打开的线损窗口</remarks>
        public LineLossDAL(string LoginIP)
        {
            // Blanking the IP first makes the clear below delete only rows whose LoginIP is empty,
            // which keeps this client's existing model. The real IP is set afterwards so every
            // later call works on this client's rows.
            clientIP = string.Empty;
            ClearConnectionModel();
            clientIP = LoginIP;
        }

        /// <summary>
        /// 清除连接关系
        /// </summary>
        public void ClearConnectionModel()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(string.Format(ClearConnectionSql, clientIP));
            db.ExecuteNonQuery(dbc);
        }

        /// <summary>
        /// 执行连接关系的语句
        /// </summary>
        /// <param name="sqlList"></param>
        public void ExecuteConnectionSql(List<string> sqlList)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = null;
            // Each statement gets its own command and runs in list order. An exception stops the
            // loop with the earlier statements already applied, and an empty list does nothing.
            foreach (string sql in sqlList)
            {
                dbc = db.GetSqlStringCommand(sql);
                db.ExecuteNonQuery(dbc);
            }
        }

        /// <summary>
        /// 生成线损模型: 只留下从电源经连接关系能到达的图元
        /// </summary>
        /// <returns>模型中有带电的配电线(电源连着设备)</returns>
        public bool GenerateModel()
        {
            Dictionary<int, List<int>> links;
            List<int> sources = ReadModel(out links);

            // Breadth-first search from all sources at once. reached doubles as the visited set,
            // so a cycle in the connections is not walked twice, and every queued id is a key of
            // links.
            List<int> reached = new List<int>(sources);
            Queue<int> queue = new Queue<int>(sources);
            while (queue.Count > 0)
            {
                foreach (int next in links[queue.Dequeue()])
                {
                    if (links.ContainsKey(next) && !reached.Contains(next))
                    {
                        reached.Add(next);
                        queue.Enqueue(next);
                    }
                }
            }

            Database db = DatabaseFactory.CreateDatabase();
            // Every shape not reached is deleted from this client's model, including groups that
            // have no source. Example: with links 1–2 and 3–4 and only 1 a source, shapes 1 and 2
            // stay and 3 and 4 are deleted.
            foreach (int id in links.Keys)
            {
                if (!reached.Contains(id))
                {
                    db.ExecuteNonQuery(db.GetSqlStringCommand(string.Format(DeleteShapeSql, clientIP, id)));
                }
            }

            // The model is read again after the deletions. A source with no neighbour is kept but
            // does not count as a feeder, so a model made only of bare sources returns false.
            return GetFeeders().Count > 0;
        }

        /// <summary>
        /// 计算均方根电流法的线损: 模型中每条配电线一个值
        /// </summary>
        /// <param name="Un">额定电压(kV)</param>
        /// <param name="Irms">均方根电流(A)</param>
        public List<decimal> GetLineLoss_JFG(decimal Un, decimal Irms)
        {
            // An Un of zero or less skips the database queries and yields zeros; the
            // root-mean-square method uses K² = 1.
            decimal loss = Un > 0 ? GetLoss(Un, Irms, 1m) : 0m;
            // GetLoss totals the whole model, so every feeder gets the same value and the list
            // length equals the feeder count; no feeders gives an empty list.
            return GetFeeders().ConvertAll(feeder => loss);
        }

        /// <summary>
        /// 计算平均电流法的线损: 模型中每条配电线一个值
        /// </summary>
        /// <param name="Un">额定电压(kV)</param>
        /// <param name="Ap">日有功电量(kWh)</param>
        /// <param name="Ar">日无功电量(kvarh)</param>
        /// <param name="Imin">最小负荷电流(A)</param>
        /// <param name="Imax">最大负荷电流(A)</param>
        /// <param name="Iav">平均负荷电流(A)</param>
        public List<decimal> GetLineLoss_PJDL(decimal Un, decimal Ap, decimal Ar, decimal Imin, decimal Imax, decimal Iav)
        {
            decimal loss = 0m;
            if (Un > 0)
            {
                if (Iav <= 0)
                {
                    // Derived average current: Ap = 2400 kWh, Ar = 0 and Un = 10 kV give 2400 /
                    // (1.732 × 10 × 24) ≈ 5.77 A. The square root is taken in double precision and
                    // converted back to decimal.
                    Iav = (decimal)Math.Sqrt((double)(Ap * Ap + Ar * Ar)) / (Sqrt3 * Un * Hours);
                }
                // The given or derived Iav serves both as the loss current and as the numerator of
                // the load rate inside K².
                loss = GetLoss(Un, Iav, GetShapeFactorSquare(Imin, Imax, Iav));
            }
            return GetFeeders().ConvertAll(feeder => loss);
        }

        /// <summary>
        /// 负荷曲线形状系数的平方K²(DL/T 686: 按最小负荷率α和负荷率f)
        /// </summary>
        private decimal GetShapeFactorSquare(decimal Imin, decimal Imax, decimal Iav)
        {
            // Without a maximum or average current the load rates cannot be formed, so the curve
            // is treated as flat (K² = 1).
            if (Imax <= 0 || Iav <= 0)
            {
                return 1m;
            }
            decimal a = Imin / Imax;
            decimal f = Iav / Imax;
            decimal k2;
            // Example for f ≥ 0.5: α = 0.5 and f = 0.8 give (0.5 + 0.25/3) / 0.75² ≈ 1.037.
            if (f >= 0.5m)
            {
                k2 = (a + (1 - a) * (1 - a) / 3) / (((1 + a) / 2) * ((1 + a) / 2));
            }
            else
            {
                // Example for f < 0.5: α = 0.2 and f = 0.4 give (0.4 × 1.2 − 0.2) / 0.16 = 1.75.
                k2 = (f * (1 + a) - a) / (f * f);
            }
            // A value below 1 from either branch is raised to 1, so K² never reduces the loss.
            return Math.Max(k2, 1m);
        }

        /// <summary>
        /// 模型中导线和变压器一天的线损(kWh): 3·K²·I²·R·T×10⁻³ + Σ(P0 + Pk·K²·β²)·T
        /// </summary>
        /// <param name="Un">额定电压(kV)</param>
        /// <param name="current">负荷电流(A)</param>
        /// <param name="k2">形状系数的平方</param>
        private decimal GetLoss(decimal Un, decimal current, decimal k2)
        {
            Database db = DatabaseFactory.CreateDatabase();

            decimal resistance = 0m;
            // R is the sum over line models of r0 × total length. A model with no match in Line
            // has a null Resistance, which is read as 0 and adds nothing. Example: 2 km at 0.27
            // Ω/km gives R = 0.54 Ω.
            using (IDataReader dr = db.ExecuteReader(db.GetSqlStringCommand(string.Format(LineSql, clientIP))))
            {
                while (dr.Read())
                {
                    resistance += ToDecimal(dr["Resistance"]) * ToDecimal(dr["Length"]);
                }
            }
            // Example: I = 50 A, K² = 1 and R = 0.54 Ω give 3 × 2500 × 0.54 × 24 / 1000 = 97.2
            // kWh.
            decimal lineLoss = 3 * k2 * current * current * resistance * Hours / 1000;

            decimal capacity = 0m, tieLoss = 0m, tongLoss = 0m;
            // Each transformer row adds its capacity and its model's P0 and Pk, and an unmatched
            // model adds capacity with zero losses. Because β is shared by all units, summing Pk
            // first gives the same result as Σ Pk·β².
            using (IDataReader dr = db.ExecuteReader(db.GetSqlStringCommand(string.Format(TransformerSql, clientIP))))
            {
                while (dr.Read())
                {
                    capacity += ToDecimal(dr["Capacity"]);
                    tieLoss += ToDecimal(dr["TieLoss"]);
                    tongLoss += ToDecimal(dr["TongLoss"]);
                }
            }
            // β² = (√3·Un·I)² / (ΣSn)² = 3·Un²·I² / (ΣSn)²
            decimal loadRate2 = capacity > 0 ? 3 * Un * Un * current * current / (capacity * capacity) : 0m;
            // Example: Un = 10 kV, I = 50 A and ΣSn = 1000 kVA give β² = 3 × 100 × 2500 / 10⁶ =
            // 0.75. With no transformer rows both terms are 0.
            decimal transformerLoss = (tieLoss + tongLoss * k2 * loadRate2) * Hours;

            return lineLoss + transformerLoss;
        }

        /// <summary>
        /// 模型中的配电线: 连着设备的电源
        /// </summary>
        private List<int> GetFeeders()
        {
            Dictionary<int, List<int>> links;
            // Reads the model again rather than reusing GenerateModel's map, so the result
            // reflects the rows currently stored.
            return ReadModel(out links).FindAll(id => links[id].Count > 0);
        }

        /// <summary>
        /// 读取连接模型: 各图元相连的图元(双向), 返回电源
        /// </summary>
        private List<int> ReadModel(out Dictionary<int, List<int>> links)
        {
            // The first pass registers every shape id as a key, so the second pass can accept only
            // neighbours that belong to this client's model.
            links = new Dictionary<int, List<int>>();
            Dictionary<int, string> connects = new Dictionary<int, string>();
            List<int> sources = new List<int>();

            Database db = DatabaseFactory.CreateDatabase();
            using (IDataReader dr = db.ExecuteReader(db.GetSqlStringCommand(string.Format(ConnectionSql, clientIP))))
            {
                while (dr.Read())
                {
                    int id = Convert.ToInt32(dr["ShapeID"]);
                    links[id] = new List<int>();
                    connects[id] = dr["ConnectShapes"].ToString();
                    if (dr["TypeCode"].ToString() == VisioHelper.LineLossModel.PowerSource)
                    {
                        sources.Add(id);
                    }
                }
            }

            foreach (KeyValuePair<int, string> shape in connects)
            {
                // ConnectShapes is a comma-separated list of codes, and only codes of the form
                // SH<number> that name another stored shape become links. Example: shape 5 with
                // "SH7,SH5,XX,SH99", where 99 is not stored, gets only 7, and 7 gets 5 back.
                // Self-references and repeats are skipped, so each adjacency list holds distinct
                // ids.
                foreach (string code in shape.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int other;
                    if (code.StartsWith("SH") && int.TryParse(code.Substring(2), out other) && links.ContainsKey(other) && other != shape.Key)
                    {
                        if (!links[shape.Key].Contains(other)) links[shape.Key].Add(other);
                        if (!links[other].Contains(shape.Key)) links[other].Add(shape.Key);
                    }
                }
            }
            // Sorting by id fixes the order of feeders, and so the order of the loss lists.
            sources.Sort();
            return sources;
        }

        /// <summary>
        /// 数据库值转为decimal, 空值为0
        /// </summary>
        private decimal ToDecimal(object value)
        {
            return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }
    }
}
