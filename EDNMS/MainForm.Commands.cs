using Microsoft.Office.Interop.Visio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    ///     Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        private static Dictionary<string, int> zoomOptions;

        #region Zoom

        private void SelectZoom(string zoomText)
        {
            int index;

            if (zoomText == null)
            {
                ApplyCustomZoom(zoomText);
                return;
            }

            if (zoomOptions == null)
            {
                Dictionary<string, int> options = new Dictionary<string, int>(10);
                options.Add(StringTable.GetText(18688), 0);
                options.Add(StringTable.GetText(18700), 1);
                options.Add(StringTable.GetText(18712), 2);
                options.Add(StringTable.GetText(18724), 3);
                options.Add(StringTable.GetText(18736), 4);
                options.Add(StringTable.GetText(18746), 5);
                options.Add(StringTable.GetText(18756), 6);
                options.Add(StringTable.GetText(18764), 7);
                options.Add(StringTable.GetText(18772), 8);
                options.Add(StringTable.GetText(18778), 9);
                zoomOptions = options;
            }

            if (!zoomOptions.TryGetValue(zoomText, out index))
            {
                ApplyCustomZoom(zoomText);
                return;
            }

            switch (index)
            {
                case 0:
                    RunVisioCommand((VisUICmds)1280);
                    ClearZoomChecks();
                    JTyDEAg8Qn.Checked = true;
                    break;
                case 1:
                    RunVisioCommand((VisUICmds)1037);
                    ClearZoomChecks();
                    DnLDrHB7nL.Checked = true;
                    break;
                case 2:
                    RunVisioCommand((VisUICmds)1036);
                    ClearZoomChecks();
                    TSZDIE4KmG.Checked = true;
                    break;
                case 3:
                    RunVisioCommand((VisUICmds)1035);
                    ClearZoomChecks();
                    NWJDfoZCIc.Checked = true;
                    break;
                case 4:
                    RunVisioCommand((VisUICmds)1034);
                    ClearZoomChecks();
                    YTnDaEj8kp.Checked = true;
                    break;
                case 5:
                    RunVisioCommand((VisUICmds)1279);
                    ClearZoomChecks();
                    CEtDMHPPXK.Checked = true;
                    break;
                case 6:
                    RunVisioCommand((VisUICmds)1495);
                    ClearZoomChecks();
                    sdiDidSVTK.Checked = true;
                    break;
                case 7:
                    RunVisioCommand((VisUICmds)1512);
                    ClearZoomChecks();
                    DA9D9q9ocP.Checked = true;
                    break;
                case 8:
                    RunVisioCommand((VisUICmds)1496);
                    ClearZoomChecks();
                    a4jDBr3BV4.Checked = true;
                    break;
                case 9:
                    RunVisioCommand((VisUICmds)1038);
                    break;
                default:
                    ApplyCustomZoom(zoomText);
                    break;
            }
        }

        private void ApplyCustomZoom(string zoomText)
        {
            try
            {
                double zoom = Convert.ToDouble(zoomText.Replace(StringTable.GetText(18792), ""));
                VisWindow.Zoom = zoom / 100d;
                JVdpqNue1R.Text = zoom + StringTable.GetText(18798);
            }
            catch
            {
            }
        }

        private void ClearZoomChecks()
        {
            JTyDEAg8Qn.Checked = false;
            DnLDrHB7nL.Checked = false;
            TSZDIE4KmG.Checked = false;
            NWJDfoZCIc.Checked = false;
            YTnDaEj8kp.Checked = false;
            CEtDMHPPXK.Checked = false;
            sdiDidSVTK.Checked = false;
            DA9D9q9ocP.Checked = false;
            a4jDBr3BV4.Checked = false;
        }

        #endregion

        #region Commands

        private void Command1196_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1196);
        }

        private void Command1197_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1197);
        }

        private void Command1198_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1198);
        }

        private void Command1199_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1199);
        }

        private void Command1200_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1200);
        }

        private void Command1201_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1201);
        }

        private void Command1058_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1058);
        }

        private void Command1057_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1057);
        }

        private void Command1494_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1494);
        }

        private void Command1056_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1056);
        }

        private void Command1098_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1098);
        }

        private void Command1046_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1046);
        }

        private void Command1048_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1048);
        }

        private void Command1025_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1025);
        }

        private void Command1043_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1043);
        }

        private void Command1179_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1179);
        }

        private void Command1045_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1045);
        }

        private void Command1047_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1047);
        }

        private void Command1049_Click(object sender, EventArgs e)
        {
            RunVisioCommand((VisUICmds)1049);
        }

        #endregion

        #region SwitchMenus

        private void ToggleToolStrip1_Click(object sender, EventArgs e)
        {
            c85pbIahVt.Checked = !c85pbIahVt.Checked;
            kGlYutVEus.Visible = c85pbIahVt.Checked;
        }

        private void ToggleToolStrip2_Click(object sender, EventArgs e)
        {
            K5xpCbIAXW.Checked = !K5xpCbIAXW.Checked;
            pUGpnwCgdJ.Visible = K5xpCbIAXW.Checked;
        }

        private void ToggleToolStrip3_Click(object sender, EventArgs e)
        {
            Ol9p1OZgsi.Checked = !Ol9p1OZgsi.Checked;
            UeYY4a2jy6.Visible = Ol9p1OZgsi.Checked;
        }

        private void ToggleToolStrip4_Click(object sender, EventArgs e)
        {
            Yy6pJPZCeG.Checked = !Yy6pJPZCeG.Checked;
            kqipVgR0hB.Visible = Yy6pJPZCeG.Checked;
        }

        private void ToggleToolStrip5_Click(object sender, EventArgs e)
        {
            Ja3pN2I9Nq.Checked = !Ja3pN2I9Nq.Checked;
            meEYHKfJWH.Visible = Ja3pN2I9Nq.Checked;
        }

        private void ToggleToolStrip6_Click(object sender, EventArgs e)
        {
            sa8p8qmmM1.Checked = !sa8p8qmmM1.Checked;
            OUapfurTSj.Visible = sa8p8qmmM1.Checked;
        }

        #endregion

        #region ExportData

        private void PortalAction1_Click(object sender, EventArgs e)
        {
            QuitApplication(Portal.gc);
        }

        private void PortalAction2_Click(object sender, EventArgs e)
        {
            ShowGlobalHelp(Portal.gc);
        }

        private void PortalAction3_Click(object sender, EventArgs e)
        {
            ShowGlobalAbout(Portal.gc);
        }

        private void ExportImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog;

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = @"tif|*.tif";
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (saveFileDialog.FileName.Trim() == string.Empty)
            {
                return;
            }

            VisApplication.ActivePage.Export(saveFileDialog.FileName);
        }

        private void ExportFixedFormat_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog;

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = @"pdf|*.pdf";
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (saveFileDialog.FileName.Trim() == string.Empty)
            {
                return;
            }

            VisDocument.ExportAsFixedFormat(VisFixedFormatTypes.visFixedFormatPDF,
                                            saveFileDialog.FileName,
                                            VisDocExIntent.visDocExIntentPrint,
                                            VisPrintOutRange.visPrintAll,
                                            1, 1, false, true, true, true, true, null);
        }

        private void InputLayerDataMenu_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = System.IO.Path.GetFileName(Portal.gc.gVisioTemplateFilePath);
            dialog.Filter = @"Visio|*.vsd";
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (dialog.FileName.Trim() == string.Empty)
            {
                return;
            }

            if (!File.Exists(dialog.FileName))
            {
                File.Copy(Portal.gc.gVisioTemplateFilePath, dialog.FileName);
            }
            else
            {
                File.Copy(Portal.gc.gVisioTemplateFilePath, dialog.FileName, true);
            }
        }

        #endregion
    }
}
