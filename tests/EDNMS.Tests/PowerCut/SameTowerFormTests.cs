/*
 * Exercises FrmSameTower, which groups towers as the same tower, against a private tower table, a
 * p_DeviceTable row mapping the device type to it, and a drawing row. The form lists the towers of
 * the shape's type on the current drawing: the shape's group in one list and the other towers in
 * another. Setting and cancelling are checked through SameTowerDAL, which reads the groups. The
 * finally block removes the group rows, the table and both registry rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.UI;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>Power cut: same tower through FrmSameTower's handlers.</summary>
    [Collection("DeviceTables")]
    public class SameTowerFormTests
    {
        [Fact]
        public void SetAndCancelTheSameTowerOfAShape()
        {
            // A random suffix makes the device type and table name unique to this run.
            string key = Guid.NewGuid().ToString("N").Substring(0, 10), deviceType = "杆塔" + key, table = "T_Tower_" + key;
            string tableId = Guid.NewGuid().ToString(), visio = Guid.NewGuid().ToString();
            string[] s = Enumerable.Range(0, 4).Select(i => Guid.NewGuid().ToString()).ToArray();
            // the towers of the type in a table laid out as the seeded tower table, their group kept in ednms_same_tower
            UiTest.Exec("CREATE TABLE {0} LIKE Template3", table);
            // Four towers, N1 to N4, all on the same drawing; s[0] is the shape the form is opened
            // for.
            UiTest.Exec("INSERT INTO {0}(ID, EquipGuid, TowerName, VisioName, VisioID) VALUES (UUID(),'{1}','N1','图1','{5}'),(UUID(),'{2}','N2','图1','{5}'),(UUID(),'{3}','N3','图1','{5}'),(UUID(),'{4}','N4','图1','{5}')", table, s[0], s[1], s[2], s[3], visio);
            UiTest.Exec("INSERT INTO p_DeviceTable(TableID, TableName, DeviceType) VALUES ('{0}','{1}','{2}')", tableId, table, deviceType);
            UiTest.Exec("INSERT INTO VisioImageInfo(VisioID, VisioName) VALUES ('{0}','图1')", visio);
            // Makes this drawing the current one while the form is open.
            Portal.gc.gVisioImage.VisioID = visio;
            try
            {
                using (FrmSameTower frm = new FrmSameTower { ShapeGUID = s[0], ShapeDeviceType = deviceType })
                {
                    frm.Show();
                    ListView group = UiTest.Field<ListView>(frm, "lvGroup"), other = UiTest.Field<ListView>(frm, "lvOther");
                    Assert.Empty(group.Items);
                    // The shape's own tower, N1, is left out of the other list.
                    Assert.Equal(new[] { "N2", "N3", "N4" }, UiTest.Column(other, 1));

                    other.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "N3").Selected = true;
                    UiTest.Call(frm, "btnSetSameTower_Click");
                    // The group is keyed by the first shape's GUID, s[0].
                    Assert.Equal(s[0], new SameTowerDAL().FindGroupID(s[2]));
                    Assert.Equal(new[] { "N1", "N3" }, UiTest.Column(group, 1));

                    // both already grouped: refused, nothing changes
                    other.Items[0].Selected = true;
                    UiTest.Modal(() => UiTest.Call(frm, "btnSetSameTower_Click"));
                    Assert.Equal(2, new SameTowerDAL().GetGroupTowers(s[0]).Count);

                    // Cancelling dissolves the group: FindGroupID returns "" and the three other
                    // towers are listed again.
                    UiTest.Call(frm, "btnCancelSameTower_Click");
                    Assert.Equal("", new SameTowerDAL().FindGroupID(s[2]));
                    Assert.Empty(group.Items);
                    Assert.Equal(3, other.Items.Count);
                }
            }
            finally
            {
                // The GUIDs are joined into one quoted IN list.
                UiTest.Exec("DELETE FROM ednms_same_tower WHERE SHAPE_GUID IN ('{0}')", string.Join("','", s));
                UiTest.Exec("DROP TABLE {0}", table);
                UiTest.Exec("DELETE FROM p_DeviceTable WHERE TableID='{0}'", tableId);
                UiTest.Exec("DELETE FROM VisioImageInfo WHERE VisioID='{0}'", visio);
            }
        }
    }
}
