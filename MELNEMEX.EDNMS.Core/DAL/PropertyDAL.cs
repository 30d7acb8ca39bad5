/*
 * Declares a data-access class that has only an empty parameterless constructor.
 */
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.DAL
{
    public class PropertyDAL
    {
        public PropertyDAL()
        {
        }
    }
}
