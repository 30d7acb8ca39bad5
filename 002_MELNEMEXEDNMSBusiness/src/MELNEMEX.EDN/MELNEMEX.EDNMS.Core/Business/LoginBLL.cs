using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.VOL;

namespace MELNEMEX.EDNMS.Business
{
    public class LoginBLL
    {
        /// <summary>
        /// 对象
        /// </summary>
        public LoginBLL()
        {
        }
    }
}
