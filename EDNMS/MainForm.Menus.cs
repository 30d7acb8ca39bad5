/*
 * Routes the form's toolbar and menu clicks to the embedded Visio drawing window. Most handlers
 * pass a fixed VisUICmds value, often a raw number cast to the enum, to RunVisioCommand. View
 * toggles also keep a toolbar button and a menu item checked in step, either by reading the Visio
 * window's flag back or by flipping both. Menu items for the docked forms forward to the matching
 * button handlers, which show or activate the form in dockPanel. Zoom choices from the scale combo
 * box and the scale menu items all go through SelectZoom with their displayed text, while page
 * setup and printing work on PrintDocument and the current Visio page.
 */
using System;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    public partial class MainForm : Form
    {
        private void ViewGuides_Click(object sender, EventArgs e)
        {
            RunVisioCommand(Microsoft.Office.Interop.Visio.VisUICmds.visCmdViewGuides);
            // The state is read back from VisWindow after the command runs rather than flipped
            // locally, so tsbGuides and tsmGuides match what Visio actually shows even if they
            // were out of step before.
            bool isChecked = ToBool(VisWindow.ShowGuides);
            tsbGuides.Checked = isChecked;
            tsmGuides.Checked = isChecked;
        }

        private void ViewConnections_Click(object sender, EventArgs e)
        {
            RunVisioCommand(Microsoft.Office.Interop.Visio.VisUICmds.visCmdViewConnections);
            // Same read-back pattern as the guides handler, using the connection-point flag so
            // both controls follow Visio.
            bool isChecked = ToBool(VisWindow.ShowConnectPoints);
            tsbConnections.Checked = isChecked;
            tsmConnections.Checked = isChecked;
        }

        private void ViewPageBreaks_Click(object sender, EventArgs e)
        {
            RunVisioCommand(Microsoft.Office.Interop.Visio.VisUICmds.visCmdViewPageBreaks);
            bool isChecked = ToBool(VisWindow.ShowPageBreaks);
            tsbPageBreaks.Checked = isChecked;
            tsmPageBreaks.Checked = isChecked;
        }

        private void ToggleCommand1669_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1669);
            // Unlike the guide, connection and page break handlers, these toggles invert each
            // control's own Checked value without asking Visio. The button and menu item therefore
            // stay in step only if they started equal and the command toggles every time it runs.
            tsbShapesWindow.Checked = !tsbShapesWindow.Checked;
            tsmShapesWindow.Checked = !tsmShapesWindow.Checked;
        }

        private void ToggleCommand1653_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1653);
            tsbPanZoomWindow.Checked = !tsbPanZoomWindow.Checked;
            tsmPanZoomWindow.Checked = !tsmPanZoomWindow.Checked;
        }

        private void ToggleCommand1658_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1658);
            tsbCustomPropertiesWindow.Checked = !tsbCustomPropertiesWindow.Checked;
            tsmCustomPropertiesWindow.Checked = !tsmCustomPropertiesWindow.Checked;
        }

        private void ToggleCommand1670_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1670);
            tsbSizePositionWindow.Checked = !tsbSizePositionWindow.Checked;
            tsmSizePositionWindow.Checked = !tsmSizePositionWindow.Checked;
        }

        private void menuImageManage_Click(object sender, EventArgs e)
        {
            // Forwards with a null sender and null arguments; btnImageManage_Click reads neither,
            // so the menu item and the button behave the same.
            btnImageManage_Click(null, null);
        }

        private void menuSubstation_Click(object sender, EventArgs e)
        {
            // Same forwarding as menuImageManage_Click, here to the substation button handler.
            btnSubstation_Click(null, null);
        }

        private void Command1405_Click(object sender, EventArgs e)
        {
            // Plain command handlers like this one pass a raw numeric id cast to VisUICmds. The
            // cast is unchecked, so any number compiles and Visio alone decides what the id does.
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1405);
        }

        private void Command1406_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1406);
        }

        private void Command1741_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1741);
        }

        private void Command1133_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1133);
        }

        private void Command1134_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1134);
        }

        private void Command1135_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1135);
        }

        private void Command1422_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1422);
        }

        private void Command1414_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1414);
        }

        private void Command1413_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1413);
        }

        private void Command1095_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1095);
        }

        private void Command1096_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1096);
        }

        private void Command1131_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1131);
        }

        private void Command1132_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1132);
        }

        private void Command1136_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1136);
        }

        private void Command1407_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1407);
        }

        private void Command1408_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1408);
        }

        private void Command1409_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1409);
        }

        private void Command1128_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1128);
        }

        private void Command1633_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1633);
        }

        private void Command1093_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1093);
        }

        private void Command1094_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1094);
        }

        private void Command1067_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1067);
        }

        private void Command1065_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1065);
        }

        private void Command1066_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1066);
        }

        private void btnImageManage_Click(object sender, EventArgs e)
        {
            // A form that is already visible is only brought to the front, and the early return
            // keeps Show from being called on it a second time. A hidden form is shown again
            // inside dockPanel.
            if (!frmImageManage.IsHidden)
            {
                frmImageManage.Activate();
                return;
            }
            frmImageManage.Show(dockPanel);
        }

        private void btnSubstation_Click(object sender, EventArgs e)
        {
            // Same show-or-activate logic as btnImageManage_Click, applied to frmSubstation.
            if (!frmSubstation.IsHidden)
            {
                frmSubstation.Activate();
                return;
            }
            frmSubstation.Show(dockPanel);
        }

        private void SaveImage_Click(object sender, EventArgs e)
        {
            SaveVisioImage();
        }

        private void PageSetup_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetupDialog = new PageSetupDialog();
            // Assigning Document makes the dialog edit that PrintDocument's default page settings,
            // so the margin changes below act on PrintDocument itself.
            pageSetupDialog.Document = PrintDocument;
            // Margins are converted from thousandths of an inch to hundredths of a millimetre
            // before the dialog opens, which scales each value by 2.54: a margin of 100 becomes
            // 254.
            pageSetupDialog.PageSettings.Margins = System.Drawing.Printing.PrinterUnitConvert.Convert(pageSetupDialog.PageSettings.Margins, System.Drawing.Printing.PrinterUnit.ThousandthsOfAnInch, System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter);
            if (pageSetupDialog.ShowDialog() != DialogResult.OK)
            {
                // On any result other than OK, the reverse conversion divides by 2.54, turning 254
                // back into 100, so the stored margins return to their earlier numbers. After OK,
                // the values the dialog left are kept as they are.
                pageSetupDialog.PageSettings.Margins = System.Drawing.Printing.PrinterUnitConvert.Convert(pageSetupDialog.PageSettings.Margins, System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.ThousandthsOfAnInch);
            }
        }

        private void Print_Click(object sender, EventArgs e)
        {
            // VisWindow.Page is returned untyped and is cast to a Visio Page before being handed
            // to the print form.
            Microsoft.Office.Interop.Visio.Page page = (Microsoft.Office.Interop.Visio.Page)VisWindow.Page;
            FrmPrint frmPrint = new FrmPrint();
            frmPrint.VisPage = page;
            // Show opens the print form modelessly, so this handler returns at once and the main
            // form stays usable while the print form is open.
            frmPrint.Show();
        }

        private void Command1020_Click(object sender, EventArgs e)
        {
            // Each handler from here to Command1018_Click passes its own fixed id in the same way
            // as the commands above.
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1020);
        }

        private void Command1021_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1021);
        }

        private void Command1022_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1022);
        }

        private void Command1023_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1023);
        }

        private void Command1271_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1271);
        }

        private void Command1017_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1017);
        }

        private void Command1018_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1018);
        }

        private void Command1907_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1907);
        }

        private void Command1907Menu_Click(object sender, EventArgs e)
        {
            // Runs the same command as Command1907_Click, so a second control can trigger it
            // through its own handler.
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1907);
        }

        private void Command1908_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1908);
        }

        private void Command1909_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1909);
        }

        /// <summary>
        /// Clicking the controls wired to these three handlers runs nothing.
        /// </summary>
        private void NoAction1_Click(object sender, EventArgs e)
        {
        }

        private void NoAction2_Click(object sender, EventArgs e)
        {
        }

        private void NoAction3_Click(object sender, EventArgs e)
        {
        }

        private void Command1227_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1227);
        }

        private void Command1227Menu_Click(object sender, EventArgs e)
        {
            // Runs the same command as Command1227_Click, so a second control can trigger it.
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1227);
        }

        private void Command1451_Click(object sender, EventArgs e)
        {
            RunVisioCommand((Microsoft.Office.Interop.Visio.VisUICmds)1451);
        }

        private void cmbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a list entry applies its text at once, while typed text waits for Enter in
            // cmbScale_KeyDown, so partial input is never passed to SelectZoom while the user is
            // still typing.
            SelectZoom(cmbScale.Text);
        }

        private void cmbScale_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers a zoom change; other keys leave the typed text pending.
            if (e.KeyCode == Keys.Return)
            {
                SelectZoom(cmbScale.Text);
            }
        }

        private void ScaleMenuItem_Click(object sender, EventArgs e)
        {
            // The cast requires every control wired to this handler to be a ToolStripMenuItem, and
            // any other sender throws InvalidCastException. Each item's own Text is used as the
            // zoom value, so one handler serves every scale item.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            SelectZoom(menuItem.Text);
        }
    }
}
