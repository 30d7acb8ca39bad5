/*
 * Dockable pane listing every substation with its drawing count. RefreshSubstations clears and
 * refills the list; it runs on load and can be called again to rebuild the rows.
 */
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 变电站窗格：列出所有变电站及其图纸数。
    /// </summary>
    public partial class FrmSubstation : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private SubstationBLL m_SubstationBLL;
        private VisioImageBLL m_VisioImageBLL;

        /// <summary>
        /// 默认构造方法。
        /// </summary>
        public FrmSubstation()
        {
            InitializeComponent();
            this.m_SubstationBLL = new SubstationBLL();
            this.m_VisioImageBLL = new VisioImageBLL();
        }

        /// <summary>
        /// 窗体加载：列出变电站。
        /// </summary>
        private void FrmSubstation_Load(object sender, EventArgs e)
        {
            RefreshSubstations();
        }

        /// <summary>
        /// 列出变电站及其图纸数(新建、删除变电站之后再次列出)。
        /// </summary>
        public void RefreshSubstations()
        {
            this.lv_Substation.Items.Clear();
            foreach (SubstationInfo station in this.m_SubstationBLL.GetAllSubstations())
            {
                ListViewItem item = new ListViewItem(station.StationName);
                // The row key is the station ID, so rows can be looked up by ID through Items.Find
                // or the key indexer.
                item.Name = station.StationID;
                // The count comes from a separate drawing query for each station.
                item.SubItems.Add(this.m_VisioImageBLL.SelectVisioByStationID(station.StationID).Count.ToString());
                this.lv_Substation.Items.Add(item);
            }
        }
    }
}
