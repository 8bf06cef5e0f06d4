// Stand-in for SMO's named-object collections: each read runs the collection's query, whose first
// column is the name, over the server's connection. Names match without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoCollection<T> : IEnumerable<T>
    {
        private readonly SqlConnection _connection;
        private readonly string _query;
        private readonly Func<IDataRecord, T> _create;

        internal SmoCollection(SqlConnection connection, string query, Func<IDataRecord, T> create)
        {
            _connection = connection;
            _query = query;
            _create = create;
        }

        public T this[string name]
        {
            get { return Read().Where(item => Same(item.Key, name)).Select(item => item.Value).FirstOrDefault(); }
        }

        public bool Contains(string name)
        {
            return Read().Any(item => Same(item.Key, name));
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Read().Select(item => item.Value).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Every index, Contains call and enumeration runs the query again here; SMO collections
        /// instead fill once and keep their items until Refresh is called.
        /// </summary>
        private List<KeyValuePair<string, T>> Read()
        {
            var items = new List<KeyValuePair<string, T>>();
            using (var command = new SqlCommand(_query, _connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    items.Add(new KeyValuePair<string, T>(reader.GetString(0), _create(reader)));
                }
            }
            return items;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        internal static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        internal static void Execute(SqlConnection connection, string sql)
        {
            using (var command = new SqlCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }
    }
}
