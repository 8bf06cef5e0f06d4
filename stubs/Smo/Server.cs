// Stand-in for SMO's Server: the members the program calls, in plain T-SQL over its connection.
using System;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        private const int ENGINE_EDITION_AZURE = 5;

        public Server(ServerConnection serverConnection)
        {
            // Only the wrapped SqlConnection is kept, and every query runs on it as it stands, so
            // it must already be open; SMO's ServerConnection opens its connection itself when
            // needed.
            Connection = serverConnection.SqlConnectionObject;
        }

        internal SqlConnection Connection { get; private set; }

        public string Name
        {
            get { return Connection.DataSource; }
        }

        public DatabaseEngineType ServerType
        {
            get
            {
                using (var command = new SqlCommand("SELECT SERVERPROPERTY('EngineEdition')", Connection))
                {
                    return Convert.ToInt32(command.ExecuteScalar()) == ENGINE_EDITION_AZURE
                        ? DatabaseEngineType.SqlAzureDatabase
                        : DatabaseEngineType.Standalone;
                }
            }
        }

        public SmoCollection<Database> Databases
        {
            get { return new SmoCollection<Database>(Connection, "SELECT name FROM sys.databases", row => new Database(this, row.GetString(0))); }
        }

        public SmoCollection<Login> Logins
        {
            get
            {
                return new SmoCollection<Login>(Connection, "SELECT name, type FROM sys.server_principals WHERE type IN ('S', 'U', 'G')",
                    row => new Login(this, row.GetString(0), row.GetString(1)));
            }
        }
    }
}
