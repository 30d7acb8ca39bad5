// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory (Enterprise Library is not served by
// any registry): the default database is the connection string "SDEConnection" of the program's config.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            return new Database(ConfigurationManager.ConnectionStrings["SDEConnection"].ConnectionString);
        }
    }
}
