/*
 * Lets the user choose the color used to show edited shapes, kept in the ApproveColor app setting
 * as an RGB(r,g,b) formula. On load the setting is parsed into the swatch panel. The Select button
 * and a double-click on the panel both open the color dialog, seeded with the swatch color. OK
 * writes the swatch back through ToFormula and SaveAppSetting. ToColor and ToFormula round-trip
 * only red, green and blue, so alpha is lost.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 设置编辑颜色：显示编辑日志时图元的颜色，存为配置项ApproveColor(Visio颜色公式，如RGB(255,0,0))
    /// </summary>
    public partial class FrmSetEmendColor : BaseForm
    {
        /// <summary>
        /// 编辑颜色的配置项
        /// </summary>
        private const string ApproveColorKey = "ApproveColor";

        public FrmSetEmendColor()
        {
            InitializeComponent();
        }

        private void FrmSetEmendColor_Load(object sender, EventArgs e)
        {
            // A missing or unparsable setting leaves the swatch red through ToColor's fallback.
            this.pnlColor.BackColor = ToColor(new AppConfig().AppConfigGet(ApproveColorKey));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.colorDialog.Color = this.pnlColor.BackColor;
            // Cancelling the dialog keeps the previous swatch color.
            if (this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.pnlColor.BackColor = this.colorDialog.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAppSetting(ApproveColorKey, ToFormula(this.pnlColor.BackColor));
                // DialogResult and Close run only after the save succeeds; on an exception the
                // dialog stays open and shows the error.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 保存程序配置文件的appSettings项，并使其立即生效
        /// </summary>
        private static void SaveAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            // RefreshSection drops the cached appSettings section, so later reads in this process
            // see the new value without a restart.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 颜色转为Visio颜色公式RGB(r,g,b)
        /// </summary>
        private static string ToFormula(Color color)
        {
            return string.Format("RGB({0},{1},{2})", color.R, color.G, color.B);
        }

        /// <summary>
        /// Visio颜色公式RGB(r,g,b)转为颜色，不是该格式时为红色
        /// </summary>
        private static Color ToColor(string formula)
        {
            Match match = Regex.Match(formula ?? string.Empty, @"^\s*RGB\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return Color.Red;
            }
            // Each component is clamped to 255, so "rgb( 0, 128 ,300 )" gives (0,128,255).
            return Color.FromArgb(Math.Min(255, int.Parse(match.Groups[1].Value)),
                Math.Min(255, int.Parse(match.Groups[2].Value)),
                Math.Min(255, int.Parse(match.Groups[3].Value)));
        }
    }
}
