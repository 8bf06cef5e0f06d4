/*
 * Returns SQL Server connections that are already open and use SQL authentication; Disconnect
 * closes one and does nothing for null.
 */
using System.Data.SqlClient;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Opens and closes SQL Server connections with SQL Server authentication.
    /// </summary>
    public static class SqlLib
    {
        public static SqlConnection Connect(string server, string loginId, string password, string database)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = server,
                UserID = loginId,
                Password = password,
                InitialCatalog = database
            };
            var conn = new SqlConnection(builder.ConnectionString);
            // Open throws on an unreachable server or a rejected login, so callers get either an
            // open connection or an exception, never a closed connection.
            conn.Open();
            return conn;
        }

        public static void Disconnect(SqlConnection conn)
        {
            if (conn != null)
            {
                conn.Close();
            }
        }
    }
}
