using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Manager.Model;
using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    /// <summary>
    /// The lists of the main window: the requests, and the accreditations not yet confirmed.
    /// </summary>
    public class MainProcessor
    {
        public List<Request> Requests { get; private set; }

        public List<AccreditationDriver> Drivers { get; private set; }

        public List<AccreditationTruck> Trucks { get; private set; }

        public List<AccreditationTrailer> Trailers { get; private set; }

        public void Load()
        {
            // One connection serves all four queries.
            using (var connection = DataBase.Connect())
            {
                // Every request is listed, whatever its state, in Id order.
                Requests = connection.Query<Request>("SELECT * FROM Request ORDER BY Id").ToList();
                Drivers = NotConfirmed<AccreditationDriver>(connection, "Surname");
                Trucks = NotConfirmed<AccreditationTruck>(connection, "Number");
                Trailers = NotConfirmed<AccreditationTrailer>(connection, "Number");
            }
        }

        /// <summary>
        /// New and Waiting rows are both listed. Dapper sends the enum as its number. The order
        /// column goes into the text because a column name can't be a parameter.
        /// </summary>
        private static List<T> NotConfirmed<T>(IDbConnection connection, string order)
        {
            return connection.Query<T>($"SELECT * FROM {typeof(T).Name} WHERE Status <> @Confirmed ORDER BY {order}",
                new {Confirmed = AccreditationStatus.Confirmed}).ToList();
        }
    }
}
