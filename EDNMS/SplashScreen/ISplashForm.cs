/*
 * Defines a contract for splash forms that accept status text through one method.
 */
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI.SplashScreen
{
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }
}
