// Stand-in for SMO's Database: its tables and users, read through the server's connection.
namespace Microsoft.SqlServer.Management.Smo
{
    public class Database
    {
        internal Database(Server server, string name)
        {
            Parent = server;
            Name = name;
        }

        internal Server Parent { get; private set; }

        internal string Name { get; private set; }

        public SmoCollection<string> Tables
        {
            // Each item is a bare table name string here, unlike SMO, whose Tables holds Table
            // objects.
            get { return new SmoCollection<string>(Parent.Connection, "SELECT name FROM " + SmoCollection<string>.Quote(Name) + ".sys.tables", row => row.GetString(0)); }
        }

        public SmoCollection<User> Users
        {
            get
            {
                return new SmoCollection<User>(Parent.Connection, "SELECT name FROM " + SmoCollection<User>.Quote(Name) + ".sys.database_principals WHERE type IN ('S', 'U', 'G')",
                    row => new User(this, row.GetString(0)));
            }
        }
    }
}
