// Stand-in for GMap.NET (not served by the package registry): just the members RequestViewer uses.
// It draws no map tiles; it places each marker's Shape at the pixel of its position in Web Mercator
// about Position at Zoom, zooms with the wheel and pans with a drag.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public enum AccessMode
    {
        ServerOnly,
        ServerAndCache,
        CacheOnly
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
        MousePositionWithoutCenter,
        ViewCenter
    }

    /// <summary>
    /// Global settings; the stand-in loads no tiles, so Mode only holds its value.
    /// </summary>
    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    /// <summary>
    /// A tile source; the stand-in draws no tiles.
    /// </summary>
    public abstract class GMapProvider
    {
    }

    public class GoogleMapProvider : GMapProvider
    {
        public static readonly GoogleMapProvider Instance = new GoogleMapProvider();
    }
}

namespace GMap.NET.WindowsPresentation
{
    public class GMapMarker
    {
        public GMapMarker(PointLatLng position)
        {
            Position = position;
        }

        public PointLatLng Position { get; set; }

        public UIElement Shape { get; set; }
    }

    public class GMapControl : Canvas
    {
        private PointLatLng _position;
        private double _zoom;
        private Point? _dragFrom;

        public GMapControl()
        {
            Background = Brushes.Transparent;
            ClipToBounds = true;
            Markers.CollectionChanged += (sender, args) => Refresh();
            SizeChanged += (sender, args) => Refresh();
        }

        public event Action OnMapDrag;

        public event Action OnMapZoomChanged;

        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();

        /// <summary>
        /// The provider is only held here. In GMap.NET the control loads its tiles from it.
        /// </summary>
        public GMapProvider MapProvider { get; set; }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; } = 17;

        public MouseWheelZoomType MouseWheelZoomType { get; set; }

        public bool CanDragMap { get; set; } = true;

        public MouseButton DragButton { get; set; } = MouseButton.Left;

        public PointLatLng Position
        {
            get => _position;
            set
            {
                _position = value;
                Refresh();
            }
        }

        public double Zoom
        {
            get => _zoom;
            set
            {
                _zoom = value;
                Refresh();
            }
        }

        public GPoint FromLatLngToLocal(PointLatLng point)
        {
            var world = ToWorld(point);
            var centre = ToWorld(_position);
            return new GPoint((long) Math.Round(world.X - centre.X + ActualWidth / 2),
                (long) Math.Round(world.Y - centre.Y + ActualHeight / 2));
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            var centre = ToWorld(_position);
            var size = WorldSize;
            var worldX = (x - ActualWidth / 2 + centre.X) / size;
            var worldY = (y - ActualHeight / 2 + centre.Y) / size;
            var lat = 2 * Math.Atan(Math.Exp((0.5 - worldY) * 2 * Math.PI)) - Math.PI / 2;
            return new PointLatLng(lat * 180 / Math.PI, worldX * 360 - 180);
        }

        private double WorldSize => 256 * Math.Pow(2, _zoom);

        /// <summary>
        /// The Web Mercator pixel of a point in a world of WorldSize pixels.
        /// </summary>
        private Point ToWorld(PointLatLng point)
        {
            var sin = Math.Sin(point.Lat * Math.PI / 180);
            var y = 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
            return new Point((point.Lng + 180) / 360 * WorldSize, y * WorldSize);
        }

        private void Refresh()
        {
            Children.Clear();
            foreach (var marker in Markers)
            {
                var local = FromLatLngToLocal(marker.Position);
                SetLeft(marker.Shape, local.X);
                SetTop(marker.Shape, local.Y);
                Children.Add(marker.Shape);
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // The wheel steps one zoom level and keeps Position, whatever MouseWheelZoomType says.
            // GMap.NET itself zooms as that setting chooses.
            Zoom = Math.Max(MinZoom, Math.Min(MaxZoom, _zoom + Math.Sign(e.Delta)));
            OnMapZoomChanged?.Invoke();
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.ChangedButton != DragButton || !CanDragMap)
                return;
            _dragFrom = e.GetPosition(this);
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragFrom == null)
                return;
            var point = e.GetPosition(this);
            var shift = point - _dragFrom.Value;
            _dragFrom = point;
            Position = FromLocalToLatLng((int) Math.Round(ActualWidth / 2 - shift.X),
                (int) Math.Round(ActualHeight / 2 - shift.Y));
            OnMapDrag?.Invoke();
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            _dragFrom = null;
            ReleaseMouseCapture();
        }
    }
}
