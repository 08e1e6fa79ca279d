/*
 * Shows the request whose number is passed to the constructor on two GMap.NET maps: one for the
 * load point and one for the unload point, each with a draggable marker image. A RequestProcessor
 * serves as DataContext. Its PropertyChanged notifications for LoadPosition and UnloadPosition go
 * through a name-to-handler dictionary that redraws the matching marker. The drag handlers only
 * write the new coordinate to the processor and never move the marker themselves. The maps are
 * configured in their own Loaded handlers before the processor's Load is run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsPresentation;
using Manager.VewModel;
using Image = System.Windows.Controls.Image;

namespace Manager.View
{
    /// <summary>
    /// Логика взаимодействия для RequestViewer.xaml
    /// </summary>
    public partial class RequestViewer
    {
        private delegate void PropertyValue();
		private readonly RequestProcessor _processor;
        /// <summary>
        /// Maps processor property names to redraw methods. Names that are not in the dictionary
        /// are ignored.
        /// </summary>
        private readonly Dictionary<string, PropertyValue> _funcDictionary;

        private readonly Image _unloadMarker;
        /// <summary>
        /// Shared by both markers. A marker's MouseDown sets it, and its MouseUp or MouseLeave
        /// clears it, so a mouse move drags the marker only while the button stays down over it.
        /// </summary>
        private bool _markerPressed;
        /// <summary>
        /// Pixel position of the unload marker's anchor on its map. It is recomputed on every
        /// redraw, map drag and zoom, so grab offsets stay correct.
        /// </summary>
        private GPoint _unloadPos;
        /// <summary>
        /// Offset from the marker anchor to the point where the mouse grabbed it. For example, an
        /// anchor at (100,200) grabbed at (103,190) gives offsets 3 and -10. Moving the cursor to
        /// (153,190) then places the anchor at (150,200), so the marker moves without jumping.
        /// </summary>
        private double _dx, _dy;
        private readonly Image _loadMarker;
        private GPoint _loadPos;

        public RequestViewer(int num)
        {
            InitializeComponent();
			_processor = new RequestProcessor(num);
			DataContext = _processor;
            _processor.PropertyChanged += ProcessorOnPropertyChanged;

            _funcDictionary = new Dictionary<string, PropertyValue>
            {
                {"LoadPosition", SetLoadPosition},
                {"UnloadPosition", SetUnloadPosition}
            };

            // One bitmap feeds both marker images; the images hold their own copies, so it is
            // disposed once converted.
            var bitmap = Properties.Resources.marker;
            // The margin shifts the 20x30 image left by half its width and up by its full height,
            // so its bottom centre sits on the coordinate.
            _unloadMarker = new Image
            {
                Source = Converters.RatingConverter.ConvertBitmapToSource(bitmap),
                Width = 20,
                Height = 30,
                Margin = new Thickness(-10, -30, 0, 0)
            };
            _unloadMarker.MouseDown +=
                (sender, args) =>
                {
                    _markerPressed = true;
                    var point = args.GetPosition(MapUnload);
                    _dx = point.X - _unloadPos.X;
                    _dy = point.Y - _unloadPos.Y;
                    // Map dragging is turned off while a marker is held, so the left-button drag
                    // moves the marker instead of panning the map.
                    MapUnload.CanDragMap = false;
                };
            _unloadMarker.MouseMove +=
                (sender, args) =>
                {
                    if (!_markerPressed)
                        return;
                    var point = args.GetPosition(MapUnload);
                    // The map converts integer pixel positions, so the fractional part of the
                    // position is dropped.
                    _processor.UnloadPosition = MapUnload.FromLocalToLatLng((int) (point.X - _dx), (int) (point.Y - _dy));
                };
			_unloadMarker.MouseUp +=
				(b, e) =>
				{
                    _markerPressed = false;
                    MapUnload.CanDragMap = true;
                };
            // A MouseUp outside the image never reaches it, so leaving the image also ends the
            // drag and restores map panning.
            _unloadMarker.MouseLeave +=
                (b, e) =>
                {
                    _markerPressed = false;
                    MapUnload.CanDragMap = true;
                };

            _loadMarker = new Image
            {
                Source = Converters.RatingConverter.ConvertBitmapToSource(bitmap),
                Width = 20,
                Height = 30,
                Margin = new Thickness(-10, -30, 0, 0)
            };
            bitmap.Dispose();
            _loadMarker.MouseDown +=
                (sender, args) =>
                {
                    _markerPressed = true;
                    var point = args.GetPosition(MapLoad);
                    _dx = point.X - _loadPos.X;
                    _dy = point.Y - _loadPos.Y;
                    MapLoad.CanDragMap = false;
                };
            _loadMarker.MouseMove +=
                (sender, args) =>
                {
                    if (!_markerPressed)
                        return;
                    var point = args.GetPosition(MapLoad);
                    _processor.LoadPosition = MapLoad.FromLocalToLatLng((int) (point.X - _dx), (int) (point.Y - _dy));
                };
			_loadMarker.MouseUp +=
				(b, e) =>
				{
                    _markerPressed = false;
                    MapLoad.CanDragMap = true;
                };
            _loadMarker.MouseLeave +=
                (b, e) =>
                {
                    _markerPressed = false;
                    MapLoad.CanDragMap = true;
                };
		}

        private void ProcessorOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
			// Only the two position properties have handlers. All other notifications fall
			// through.
			if (_funcDictionary.ContainsKey(propertyChangedEventArgs.PropertyName))
                _funcDictionary[propertyChangedEventArgs.PropertyName]();
        }

        private void SetLoadPosition()
        {
            // The map recentres only when it has no marker yet, which is the first time a position
            // arrives. Later updates, such as drags, move the marker without panning the view.
            if (MapLoad.Markers.Count == 0)
                MapLoad.Position = _processor.LoadPosition;
            // Clearing before adding keeps exactly one marker per map. The same Image instance is
            // reused as the marker's shape.
            MapLoad.Markers.Clear();
            var marker = new GMapMarker(_processor.LoadPosition)
            {
                Shape = _loadMarker
            };
            MapLoad.Markers.Add(marker);
            // This cached pixel position is what the next MouseDown uses to compute its grab
            // offset.
            _loadPos = MapLoad.FromLatLngToLocal(_processor.LoadPosition);
        }

        private void SetUnloadPosition()
        {
            if (MapUnload.Markers.Count == 0)
                MapUnload.Position = _processor.UnloadPosition;
            MapUnload.Markers.Clear();
            var marker = new GMapMarker(_processor.UnloadPosition)
            {
                Shape = _unloadMarker
            };
            MapUnload.Markers.Add(marker);
            _unloadPos = MapUnload.FromLatLngToLocal(_processor.UnloadPosition);
        }

        private void CloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RequestViewerLoaded(object sender, RoutedEventArgs e)
        {
            // The window's Loaded runs before its maps', so loading is queued to run after the
            // maps' Loaded handlers have configured the controls.
            Dispatcher.BeginInvoke(new System.Action(_processor.Load));
        }

        private void MapViewLoaded(object sender, RoutedEventArgs e)
        {
            // The access mode is a global GMaps setting. Both map handlers set it to the same
            // value, which loads tiles from the server and caches them.
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            MapLoad.MapProvider = GoogleMapProvider.Instance;
            MapLoad.MinZoom = 2;
            MapLoad.MaxZoom = 17;
            MapLoad.Zoom = 10;
            MapLoad.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
            MapLoad.CanDragMap = true;
            MapLoad.DragButton = MouseButton.Left;
            // This is the starting view until the first loaded position recentres the map.
            MapLoad.Position = new PointLatLng(45, 37.46); /* местоположение */

            // Dragging or zooming moves the marker on screen without changing its coordinate, so
            // the cached pixel position is recomputed.
            MapLoad.OnMapDrag += () => { _loadPos = MapLoad.FromLatLngToLocal(_processor.LoadPosition); };
            MapLoad.OnMapZoomChanged += () => { _loadPos = MapLoad.FromLatLngToLocal(_processor.LoadPosition); };
        }

        private void MapUnloadLoaded(object sender, RoutedEventArgs e)
        {
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            MapUnload.MapProvider = GoogleMapProvider.Instance;
            MapUnload.MinZoom = 2;
            MapUnload.MaxZoom = 17;
            MapUnload.Zoom = 10;
            MapUnload.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
            MapUnload.CanDragMap = true;
            MapUnload.DragButton = MouseButton.Left;
            MapUnload.Position = new PointLatLng(45, 37.46); /* местоположение */

            // Same recomputation as on the load map, kept for the unload marker's grab offset.
            MapUnload.OnMapDrag += () => { _unloadPos = MapUnload.FromLatLngToLocal(_processor.UnloadPosition); };
            MapUnload.OnMapZoomChanged +=
                () => { _unloadPos = MapUnload.FromLatLngToLocal(_processor.UnloadPosition); };
        }

		private void SaveClick(object sender, RoutedEventArgs e)
		{
            // The window stays open after saving. The processor does the actual saving.
            _processor.Save();
        }
	}
}
