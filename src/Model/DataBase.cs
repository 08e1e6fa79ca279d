using Manager.Properties;
using Npgsql;

namespace Manager.Model
{
    /// <summary>
    /// The PostgreSQL database named by the ConnectionString setting.
    /// </summary>
    public static class DataBase
    {
        /// <summary>
        /// An open connection; the caller disposes it.
        /// </summary>
        public static NpgsqlConnection Connect()
        {
            var connection = new NpgsqlConnection(Settings.Default.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
