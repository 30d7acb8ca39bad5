/*
 * Handles the main form's zoom, Visio command, toolbar-toggle and export actions by forwarding
 * them to the Visio window, application and document that the form holds. Zoom text reaching
 * SelectZoom is matched against ten localized labels that map to built-in Visio view commands, and
 * any other text goes to ApplyCustomZoom as a percentage. The static zoomOptions table is built
 * once, on the first non-null lookup, and is then shared by every MainForm instance. The toolbar
 * toggles keep each menu check mark and its tool strip's visibility in step. The export handlers
 * ask for a target path before writing an image, a PDF or a copy of the template file.
 */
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
        /// <summary>
        /// Maps each localized zoom label to a switch index from 0 to 9. It stays null until
        /// SelectZoom first receives non-null text, and after that it is reused for the life of the
        /// process.
        /// </summary>
        private static Dictionary<string, int> zoomOptions;

        #region Zoom

        private void SelectZoom(string zoomText)
        {
            int index;

            // Null cannot be a dictionary key, so it skips the lookup. In ApplyCustomZoom the
            // Replace call on null throws, and the catch there swallows it, so null text leaves
            // the zoom unchanged.
            if (zoomText == null)
            {
                ApplyCustomZoom(zoomText);
                return;
            }

            // The table is built lazily because its keys come from StringTable at run time. If two
            // labels resolved to the same text, Add would throw ArgumentException and the table
            // would stay null.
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

            // Text that matches no label, such as a number the user typed, is treated as a custom
            // percentage.
            if (!zoomOptions.TryGetValue(zoomText, out index))
            {
                ApplyCustomZoom(zoomText);
                return;
            }

            // Each preset runs its Visio view command and then clears all zoom checks before
            // checking its own item, so at most one preset menu item shows as checked.
            switch (index)
            {
                case 0:
                    RunVisioCommand(VisUICmds.visCmdView400);
                    ClearZoomChecks();
                    tsmZoom400.Checked = true;
                    break;
                case 1:
                    RunVisioCommand(VisUICmds.visCmdView200);
                    ClearZoomChecks();
                    tsmZoom200.Checked = true;
                    break;
                case 2:
                    RunVisioCommand(VisUICmds.visCmdView150);
                    ClearZoomChecks();
                    tsmZoom150.Checked = true;
                    break;
                case 3:
                    RunVisioCommand(VisUICmds.visCmdView100);
                    ClearZoomChecks();
                    tsmZoom100.Checked = true;
                    break;
                case 4:
                    RunVisioCommand(VisUICmds.visCmdView75);
                    ClearZoomChecks();
                    tsmZoom75.Checked = true;
                    break;
                case 5:
                    RunVisioCommand(VisUICmds.visCmdView50);
                    ClearZoomChecks();
                    tsmZoom50.Checked = true;
                    break;
                case 6:
                    RunVisioCommand(VisUICmds.visCmdZoomLast);
                    ClearZoomChecks();
                    tsmZoomLast.Checked = true;
                    break;
                case 7:
                    RunVisioCommand(VisUICmds.visCmdZoomSingleTile);
                    ClearZoomChecks();
                    tsmZoomWholePage.Checked = true;
                    break;
                case 8:
                    RunVisioCommand(VisUICmds.visCmdZoomPageWidth);
                    ClearZoomChecks();
                    tsmZoomPageWidth.Checked = true;
                    break;
                // Index 9 only runs Visio's custom view command. It leaves the check marks as they
                // are, because the resulting zoom is not one of the presets.
                case 9:
                    RunVisioCommand(VisUICmds.visCmdViewCustom);
                    break;
                default:
                    ApplyCustomZoom(zoomText);
                    break;
            }
        }

        /// <summary>
        /// Turns free text into a window zoom factor and writes the normalized text back to the
        /// scale combo. Any parse or assignment failure leaves both the window and the combo as
        /// they were.
        /// </summary>
        private void ApplyCustomZoom(string zoomText)
        {
            try
            {
                // Strips one StringTable text from the input, then parses the rest with the
                // current culture. For example, if the remainder is "150", zoom becomes 150.
                double zoom = Convert.ToDouble(zoomText.Replace(StringTable.GetText(18792), ""));
                // Visio expects a fraction, not a percentage, so 150 becomes 1.5.
                VisWindow.Zoom = zoom / 100d;
                // The combo is updated only after the zoom assignment succeeds. Its text is the
                // parsed number with a StringTable suffix appended.
                cmbScale.Text = zoom + StringTable.GetText(18798);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets all nine preset check marks. SelectZoom calls it before checking exactly one of
        /// them.
        /// </summary>
        private void ClearZoomChecks()
        {
            tsmZoom400.Checked = false;
            tsmZoom200.Checked = false;
            tsmZoom150.Checked = false;
            tsmZoom100.Checked = false;
            tsmZoom75.Checked = false;
            tsmZoom50.Checked = false;
            tsmZoomLast.Checked = false;
            tsmZoomWholePage.Checked = false;
            tsmZoomPageWidth.Checked = false;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each handler in this region casts its numeric id straight to VisUICmds and passes it to
        /// RunVisioCommand, so an id does not need a named enum member.
        /// </summary>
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

        /// <summary>
        /// Each toggle flips its menu check first and then copies the new state to the strip's
        /// visibility, so the check mark and the visibility cannot drift apart.
        /// </summary>
        private void ToggleToolStrip1_Click(object sender, EventArgs e)
        {
            tsmStandardToolbar.Checked = !tsmStandardToolbar.Checked;
            standardToolStrip.Visible = tsmStandardToolbar.Checked;
        }

        private void ToggleToolStrip2_Click(object sender, EventArgs e)
        {
            tsmViewToolbar.Checked = !tsmViewToolbar.Checked;
            viewToolStrip.Visible = tsmViewToolbar.Checked;
        }

        private void ToggleToolStrip3_Click(object sender, EventArgs e)
        {
            tsmTextFormatToolbar.Checked = !tsmTextFormatToolbar.Checked;
            textFormatToolStrip.Visible = tsmTextFormatToolbar.Checked;
        }

        private void ToggleToolStrip4_Click(object sender, EventArgs e)
        {
            tsmToolsToolbar.Checked = !tsmToolsToolbar.Checked;
            toolsToolStrip.Visible = tsmToolsToolbar.Checked;
        }

        private void ToggleToolStrip5_Click(object sender, EventArgs e)
        {
            tsmShapeToolbar.Checked = !tsmShapeToolbar.Checked;
            shapeToolStrip.Visible = tsmShapeToolbar.Checked;
        }

        private void ToggleToolStrip6_Click(object sender, EventArgs e)
        {
            tsmPowerCutToolbar.Checked = !tsmPowerCutToolbar.Checked;
            powerCutToolStrip.Visible = tsmPowerCutToolbar.Checked;
        }

        #endregion

        #region ExportData

        /// <summary>
        /// These three handlers pass the shared Portal.gc object to the quit, help and about
        /// helpers.
        /// </summary>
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

        /// <summary>
        /// Exports only the active page of the Visio application. Page.Export picks the output
        /// format from the file's extension.
        /// </summary>
        private void ExportImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog;

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = @"tif|*.tif";
            saveFileDialog.FilterIndex = 1;
            // If the dialog is cancelled, nothing is written.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A name made only of whitespace also ends the export.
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

            // Exports the whole document as a print-quality PDF. By position, the boolean
            // arguments turn color-as-black off and turn on the background, the document
            // properties, the structure tags and ISO 19005-1 output.
            VisDocument.ExportAsFixedFormat(VisFixedFormatTypes.visFixedFormatPDF,
                                            saveFileDialog.FileName,
                                            VisDocExIntent.visDocExIntentPrint,
                                            VisPrintOutRange.visPrintAll,
                                            1, 1, false, true, true, true, true, null);
        }

        /// <summary>
        /// Saves a copy of the template file at Portal.gc.gVisioTemplateFilePath to a path the user
        /// picks. It does not save the current drawing.
        /// </summary>
        private void InputLayerDataMenu_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // The dialog opens with the template's own file name already filled in.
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

            // Both branches copy the file. Overwrite is requested only when the target already
            // exists, so a new path and an existing path both end up holding the template.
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
