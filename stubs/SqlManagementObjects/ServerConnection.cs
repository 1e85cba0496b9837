// SMO stand-in (not Microsoft's code): Microsoft.SqlServer.Management.Common.ServerConnection with the members DateChange calls.
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>SQL login to a server instance; the connection is opened by the operation that needs it.</summary>
    public class ServerConnection
    {
        private readonly string serverInstance;

        private readonly string userName;

        private readonly string password;

        public ServerConnection(string serverInstance, string userName, string password)
        {
            this.serverInstance = serverInstance;
            this.userName = userName;
            this.password = password;
        }

        /// <summary>An open SqlClient connection to the instance, in the given database.</summary>
        internal SqlConnection Connect(string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = this.serverInstance;
            b.UserID = this.userName;
            b.Password = this.password;
            b.InitialCatalog = database;
            SqlConnection c = new SqlConnection(b.ConnectionString);
            c.Open();
            return c;
        }
    }
}
