/*
 * Dockable panel whose drawing control fills it; closing hides it rather than disposing it.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MELNEMEX.EDNMS.UI
{
    public partial class VisioForm : DockContent
    {
        public VisioForm()
        {
            InitializeComponent();
        }
    }
}
