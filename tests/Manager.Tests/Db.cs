using System.Linq;
using Dapper;
using Manager.Model;

namespace Manager.Tests
{
    /// <summary>
    /// Rows of the test database, whose table is the row class's name.
    /// </summary>
    internal static class Db
    {
        /// <summary>
        /// Inserts a row of the given column values; the others take their defaults.
        /// </summary>
        public static T Add<T>(object values)
        {
            var columns = values.GetType().GetProperties().Select(p => p.Name).ToList();
            using var connection = DataBase.Connect();
            return connection.QuerySingle<T>(
                $"INSERT INTO {typeof(T).Name} ({string.Join(", ", columns)}) " +
                $"VALUES ({string.Join(", ", columns.Select(c => "@" + c))}) RETURNING *", values);
        }

        /// <summary>
        /// The row as the database holds it, null when there is none.
        /// </summary>
        public static T Find<T>(int id)
        {
            using var connection = DataBase.Connect();
            return connection.QuerySingleOrDefault<T>($"SELECT * FROM {typeof(T).Name} WHERE Id = @id", new {id});
        }
    }
}
