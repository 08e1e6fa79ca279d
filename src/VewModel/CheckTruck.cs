using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    public class CheckTruck : CheckAccreditation<AccreditationTruck>
    {
        public CheckTruck(AccreditationTruck truck)
            : base(truck, "TrailerType")
        {
        }

        /// <summary>
        /// -1 means no type; the pick the window makes when it shows the row's own type is no change.
        /// </summary>
        public void NewTrailerType(int index)
        {
            if (Row.TrailerType != index)
                Change(truck => truck.TrailerType = index);
        }
    }
}
