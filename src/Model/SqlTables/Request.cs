namespace Manager.Model.SqlTables
{
    /// <summary>
    /// A cargo request: where the load is taken and where it is unloaded.
    /// </summary>
    public class Request
    {
        public int Id { get; set; }

        public double LoadLat { get; set; }

        public double LoadLng { get; set; }

        public double UnloadLat { get; set; }

        public double UnloadLng { get; set; }
    }
}
