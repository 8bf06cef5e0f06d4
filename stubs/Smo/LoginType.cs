// Stand-in for SMO's LoginType: how a login authenticates (sys.server_principals.type).
namespace Microsoft.SqlServer.Management.Smo
{
    public enum LoginType
    {
        WindowsUser,
        WindowsGroup,
        SqlLogin
    }
}
