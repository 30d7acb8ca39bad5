/*
 * Maps fixed entry keys to display text for the interface. GetWord looks a key up in one static
 * table and returns the key itself when the key is absent, so a missing entry shows up on screen
 * as the raw key.
 */
using System.Collections.Generic;

namespace MELNEMEX.EDNMS.Common
{
    /// <summary>
    /// 界面文字: 按词条名取显示文字
    /// </summary>
    public class LanguageHandle
    {
        /// <summary>
        /// The table is built once, when the type is first used. Keys must be unique, because a
        /// duplicate in the initializer makes Add throw and the type then fails to initialize.
        /// </summary>
        private static readonly Dictionary<string, string> m_Words = new Dictionary<string, string>
        {
            { "AnNiu_BaoCun", "保存" },
            { "AnNiu_Qu Xiao", "取消" },
            { "BangHuan", "绑环" },
            { "BianYaQi", "变压器" },
            { "BianYaQiBianHao", "变压器编号" },
            { "BianYaQiFuHeYuanFen", "变压器负荷元分" },
            { "BianYaQiId", "变压器ID" },
            { "BianYaQiXunJianRiQi", "变压器巡检日期" },
            { "BianYaQiYuanFenZongShu", "变压器元分总数" },
            { "ChaKanBianYaQiChengHao", "查看变压器承耗" },
            { "ChaKanYuanFenPingHeng", "查看元分平衡" },
            { "ChangXian", "长线" },
            { "DiYi", "第一" },
            { "DianYaJiShangXianZhi", "电压及上限值" },
            { "DianYaJiaoZheng", "电压校正" },
            { "DianYaShangXian", "电压上限" },
            { "DuanDianShangXian", "断点上限" },
            { "FenBianShu", "分变数" },
            { "FuHe", "负荷" },
            { "HaoMiao", "毫秒" },
            { "HeTi", "合体" },
            { "LiaoXian", "料线" },
            { "PiaoJia", "票价" },
            { "SanSanJieXian", "三三接线" },
            { "ShanChu", "删除" },
            { "ShanChuBianYaQi", "删除变压器" },
            { "ShangXian", "上限" },
            { "XiSunCanShuPeiZhi", "线损参数配置" },
            { "XiaXian", "下限" },
            { "XianDuan", "线段" },
            { "XianLuDiDian", "线路地点" },
            { "XianLuDuanDianLiu", "线路短路电流" },
            { "XianZhi", "限值" },
            { "YuanFenZuKongZhi", "元分组控制" },
            { "YuanZhiLiu", "原直流" },
            { "ZengJia", "增加" },
            { "ZhiLiu", "直流" },
            { "ZhongYaoCheng", "重要程度" },
            { "ZhuBianShu", "主变数" }
        };

        /// <summary>
        /// 取词条的显示文字, 没有该词条时返回词条名
        /// </summary>
        /// <param name="key">词条名</param>
        public static string GetWord(string key)
        {
            string word;
            // Lookup uses the default ordinal comparer, so case and spaces must match exactly. For
            // example, "ShanChu" gives 删除, while "shanchu" comes back unchanged.
            return m_Words.TryGetValue(key, out word) ? word : key;
        }
    }
}
