// Stand-in for SMO's Login: a row of sys.server_principals.
namespace Microsoft.SqlServer.Management.Smo
{
    public class Login
    {
        private readonly Server _server;

        internal Login(Server server, string name, string type)
        {
            _server = server;
            Name = name;
            // Types other than S or G become WindowsUser here; SMO's LoginType also has
            // certificate and asymmetric-key logins.
            LoginType = type == "S" ? LoginType.SqlLogin : type == "G" ? LoginType.WindowsGroup : LoginType.WindowsUser;
        }

        public string Name { get; private set; }

        public LoginType LoginType { get; private set; }

        public void DropIfExists()
        {
            if (_server.Logins.Contains(Name))
            {
                SmoCollection<Login>.Execute(_server.Connection, "DROP LOGIN " + SmoCollection<Login>.Quote(Name));
            }
        }
    }
}
