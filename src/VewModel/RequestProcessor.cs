using System.ComponentModel;
using Dapper;
using GMap.NET;
using Manager.Model;
using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    /// <summary>
    /// Request num's load and unload points, which RequestViewer shows as markers.
    /// </summary>
    public class RequestProcessor : INotifyPropertyChanged
    {
        private readonly int _num;
        private PointLatLng _loadPosition;
        private PointLatLng _unloadPosition;

        public RequestProcessor(int num)
        {
            _num = num;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public PointLatLng LoadPosition
        {
            get => _loadPosition;
            // This raises PropertyChanged on every set, even when the value is equal.
            set
            {
                _loadPosition = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LoadPosition)));
            }
        }

        public PointLatLng UnloadPosition
        {
            get => _unloadPosition;
            set
            {
                _unloadPosition = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UnloadPosition)));
            }
        }

        public void Load()
        {
            Request request;
            using (var connection = DataBase.Connect())
                request = connection.QuerySingle<Request>("SELECT * FROM Request WHERE Id = @Id", new {Id = _num});
            // Load goes before Unload, so listeners hear LoadPosition first.
            LoadPosition = new PointLatLng(request.LoadLat, request.LoadLng);
            UnloadPosition = new PointLatLng(request.UnloadLat, request.UnloadLng);
        }

        public void Save()
        {
            // Both points are written, even when only one has moved. Dapper binds only the
            // parameters the text names.
            using (var connection = DataBase.Connect())
                connection.Execute(
                    "UPDATE Request SET LoadLat = @LoadLat, LoadLng = @LoadLng, UnloadLat = @UnloadLat, UnloadLng = @UnloadLng WHERE Id = @Id",
                    new Request
                    {
                        Id = _num,
                        LoadLat = LoadPosition.Lat,
                        LoadLng = LoadPosition.Lng,
                        UnloadLat = UnloadPosition.Lat,
                        UnloadLng = UnloadPosition.Lng
                    });
        }
    }
}
