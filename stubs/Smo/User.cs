// Stand-in for SMO's User: a row of a database's sys.database_principals.
namespace Microsoft.SqlServer.Management.Smo
{
    public class User
    {
        private readonly Database _database;

        internal User(Database database, string name)
        {
            _database = database;
            Name = name;
        }

        internal string Name { get; private set; }

        // DROP USER works on the current database, so the connection visits the user's database
        // and comes back.
        public void DropIfExists()
        {
            if (!_database.Users.Contains(Name)) return;

            var connection = _database.Parent.Connection;
            var original = connection.Database;
            connection.ChangeDatabase(_database.Name);
            try
            {
                SmoCollection<User>.Execute(connection, "DROP USER " + SmoCollection<User>.Quote(Name));
            }
            finally
            {
                connection.ChangeDatabase(original);
            }
        }
    }
}
