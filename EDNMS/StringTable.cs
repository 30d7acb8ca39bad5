/*
 * Looks up interface texts, messages, control names and function codes by integer key. All entries
 * sit in one static dictionary, grouped by the form that uses them: zoom choices for MainForm,
 * then texts for FrmPowerUser, FrmDropdownList, FrmTransformer and FrmLineLossOption. The keys are
 * not consecutive, so a caller must use the exact key. Several texts repeat under different keys:
 * the Excel filter, the extension and the export messages appear for both FrmPowerUser and
 * FrmLineLossOption, and "%", "toolStrip1" and "statusStrip1" each appear twice. Each caller
 * therefore keeps its own key.
 */
using System.Collections.Generic;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 字符串表: 界面文字、提示信息和功能编号, 按编号取出
    /// </summary>
    public class StringTable
    {
        /// <summary>
        /// Built once by the static initializer. The collection initializer calls Add, so a
        /// repeated key here would throw at type initialization and make every GetText call fail.
        /// New entries need keys not already present.
        /// </summary>
        private static readonly Dictionary<int, string> texts = new Dictionary<int, string>
        {
            // MainForm: 缩放比例(缩放框的选项)及百分号
            { 18688, "400%" },
            { 18700, "200%" },
            { 18712, "150%" },
            { 18724, "100%" },
            { 18736, "75%" },
            { 18746, "50%" },
            { 18756, "上次" },
            { 18764, "整页" },
            { 18772, "页宽" },
            { 18778, "其他..." },
            { 18792, "%" },
            { 18798, "%" },

            // FrmPowerUser: 提示信息
            { 25350, "——" },
            { 25358, "请先选择要修改的电力用户！" },
            { 25388, "确定要删除选中的电力用户吗？" },
            { 25454, "请先选择要删除的电力用户！" },
            { 25472, "请先选择要取消关联的电力用户！" },
            { 25490, "Excel文件(*.xls)|*.xls" },
            { 25532, ".xls" },
            { 25544, "文件格式不正确，请保存为.xls文件！" },
            { 25562, "文件名不能为空，请重新输入！" },
            { 25592, "数据导出成功！是否打开Excel文件？" },
            // FrmPowerUser: 功能编号(新增、删除、修改、关联、取消关联)
            { 25634, "PowerUser/Add" },
            { 25664, "PowerUser/Delete" },
            { 25700, "PowerUser/Modify" },
            { 25736, "PowerUser/Attach" },
            { 25794, "PowerUser/Detach" },
            // FrmPowerUser: 控件
            { 25852, "toolStrip1" },
            { 25876, "toolStrip1" },
            { 25900, "btnAdd" },
            { 25918, "新增" },
            { 25926, "btnEdit" },
            { 25950, "修改" },
            { 25958, "btnDelete" },
            { 25982, "删除" },
            { 25990, "toolStripSeparator1" },
            { 26032, "btnLink" },
            { 26066, "关联用户" },
            { 26078, "btnUnlink" },
            { 26118, "取消关联" },
            { 26130, "toolStripSeparator2" },
            { 26172, "btnExport" },
            { 26196, "导出Excel" },
            { 26214, "btnClose" },
            { 26236, "关闭" },
            { 26244, "宋体" },
            { 26252, "listView1" },
            { 26274, "序号" },
            { 26282, "姓名" },
            { 26292, "当前姓名" },
            { 26302, "客户类型" },
            { 26314, "电话" },
            { 26322, "住址" },
            { 26330, "groupBox1" },
            { 26352, "电力用户" },
            { 26368, "statusStrip1" },
            { 26396, "statusStrip1" },
            { 26424, "tsProgressBar" },
            { 26454, "$this.Icon" },
            { 26478, "FrmPowerUser" },
            { 26506, "电力用户管理" },

            // FrmDropdownList: 控件
            { 26544, ">" },
            { 26578, "<" },
            { 26608, "下移" },
            { 26616, "groupSelected" },
            { 26638, "已选项目" },
            { 26662, "lvSelected" },
            { 26688, "lvItems" },
            { 26726, "上移" },
            { 26732, "groupItems" },
            { 26770, "comboBox" },
            { 26788, "btnCancel" },
            { 26818, "btnOK" },
            { 26864, "FrmDropdownList" },
            { 26898, "下拉列表" },

            // FrmTransformer: 提示信息和控件
            { 33558, "请输入完整信息！" },
            { 33576, "label1" },
            { 33592, "型号" },
            { 33600, "textBox1" },
            { 33620, "groupBox1" },
            { 33642, "变压器参数" },
            { 33656, "label3" },
            { 33672, "铜损(kW)" },
            { 33688, "label2" },
            { 33704, "铁损(kW)" },
            { 33720, "txtTongLoss" },
            { 33746, "txtTieLoss" },
            { 33770, "btnCancel" },
            { 33792, "取消" },
            { 33800, "btnOK" },
            { 33814, "确定" },
            { 33822, "$this.Icon" },
            { 33846, "FrmTransformer" },
            { 33878, "变压器" },

            // FrmLineLossOption: 导出Excel
            { 52538, "Excel文件(*.xls)|*.xls" },
            { 52580, ".xls" },
            { 52592, "文件格式不正确，请保存为.xls文件！" },
            { 52610, "文件名不能为空，请重新输入！" },
            { 52640, "数据导出成功！是否打开Excel文件？" },
        };

        /// <summary>
        /// 取出编号对应的文字
        /// </summary>
        /// <param name="id">编号</param>
        public static string GetText(int id)
        {
            // Reads through the indexer, so an unknown id throws KeyNotFoundException rather than
            // returning null. For example, GetText(18724) returns "100%" and GetText(1) throws.
            return texts[id];
        }
    }
}
