// Stand-in for SMO's DatabaseEngineType: whether a server is an Azure SQL Database.
namespace Microsoft.SqlServer.Management.Common
{
    public enum DatabaseEngineType
    {
        Unknown,
        Standalone,
        SqlAzureDatabase
    }
}
