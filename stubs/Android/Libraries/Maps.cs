// Stands in for Android.Locations (Mono.Android) and Google Play Services (Android.Gms.Common, Maps, Tasks):
// the phone's position is a host setting; a map keeps its markers and camera and calls back as Play Services does;
// the map's view shows its markers and the open info window, which a tap reaches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Locations
{
    public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2 }

    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    /// <summary>The phone's location: where the host puts it (null: location is off).</summary>
    public class LocationManager : Java.Lang.Object
    {
        internal static readonly LocationManager Instance = new LocationManager();
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";

        public static (double latitude, double longitude)? Position { get; set; } = (38.7223, -9.1393);

        public bool IsProviderEnabled(string provider) => Position != null;

        /// <summary>
        /// The criteria are ignored here, unlike Android, which leaves out the providers that do
        /// not meet them.
        /// </summary>
        public IList<string> GetProviders(Criteria criteria, bool enabledOnly)
            => enabledOnly && Position == null ? new List<string> { PassiveProvider } : new List<string> { GpsProvider, NetworkProvider, PassiveProvider };

        public Location GetLastKnownLocation(string provider)
            => Position is var (lat, lon) ? new Location(provider) { Latitude = lat, Longitude = lon } : null;

        public void RequestSingleUpdate(string provider, ILocationListener listener, Looper looper)
        {
            // The listener gets the host's current position at once through the looper, and
            // nothing when location is off. Android waits for a fresh fix from the provider.
            if (GetLastKnownLocation(provider) is Location l) looper.Post(() => listener.OnLocationChanged(l));
        }

    }
}

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        /// <summary>
        /// This stub always reports success. Play Services returns other codes, such as
        /// SERVICE_MISSING or SERVICE_VERSION_UPDATE_REQUIRED, on phones that lack it or need an
        /// update.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }
}

namespace Android.Gms.Tasks
{
    /// <summary>A Play Services task: already complete with its result.</summary>
    public class Task : Java.Lang.Object
    {
        public Task(Java.Lang.Object result) { Result = result; }
        public Java.Lang.Object Result { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static System.Threading.Tasks.Task<T> AsAsync<T>(this Android.Gms.Tasks.Task task) where T : class
            => System.Threading.Tasks.Task.FromResult(task.Result as T);
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        /// <summary>
        /// Longitudes are simply averaged here. For bounds across the 180th meridian (southwest
        /// 170, northeast -170) this gives 0, where Play Services' getCenter wraps round and gives
        /// a point on that meridian.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        public LatLng Target { get; }
        public float Zoom { get; }
    }

    public class BitmapDescriptor : Java.Lang.Object { }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor();
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        /// <summary>
        /// The icon is dropped and markers here keep none, unlike Play Services, which draws the
        /// marker with it.
        /// </summary>
        public MarkerOptions SetIcon(BitmapDescriptor icon) => this;
    }

    public class Marker : Java.Lang.Object
    {
        readonly Android.Gms.Maps.GoogleMap _map;
        internal Marker(Android.Gms.Maps.GoogleMap map, MarkerOptions o) { _map = map; Position = o.Position; Title = o.Title; Snippet = o.Snippet; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsInfoWindowShown => _map.InfoWindowMarker == this;
        public void ShowInfoWindow() => _map.InfoWindowMarker = this;
        public void HideInfoWindow() { if (IsInfoWindowShown) _map.InfoWindowMarker = null; }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public interface IOnMapReadyCallback { void OnMapReady(GoogleMap googleMap); }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) { Apply = apply; }
        internal Func<CameraPosition, CameraPosition> Apply { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(c => new CameraPosition(latLng, c.Zoom));
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom));
        /// <summary>
        /// Only the centre moves and the zoom stays as it was. Play Services also picks the largest
        /// zoom at which the bounds, inset by the padding, fit the map.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(c => new CameraPosition(bounds.Center, c.Zoom));
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => NewLatLngBounds(bounds, padding);
        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(c => new CameraPosition(c.Target, zoom));
    }

    /// <summary>A map: its markers and camera, and the marker whose info window shows (one at a time, as on a phone: a tap
    /// on a marker opens its info window, a tap on the info window raises InfoWindowClick).</summary>
    public class GoogleMap : Java.Lang.Object
    {
        readonly List<Marker> _markers = new List<Marker>();
        IOnCameraChangeListener _cameraListener;
        Marker _infoWindow;

        /// <summary>Raised when the markers or the shown info window change (the map's view redraws).</summary>
        internal event Action Changed;
        internal Marker InfoWindowMarker { get => _infoWindow; set { _infoWindow = value; Changed?.Invoke(); } }

        public IReadOnlyList<Marker> Markers => _markers;
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);
        public bool MyLocationEnabled { get; set; }

        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public Marker AddMarker(MarkerOptions options) { var m = new Marker(this, options); _markers.Add(m); Changed?.Invoke(); return m; }
        public void Clear() { _markers.Clear(); InfoWindowMarker = null; }
        public void MoveCamera(CameraUpdate update) { CameraPosition = update.Apply(CameraPosition); _cameraListener?.OnCameraChange(CameraPosition); }
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);
        /// <summary>
        /// The camera jumps at once and the camera listener hears of it at once; only OnFinish
        /// waits durationMs. Play Services moves the camera over that time.
        /// </summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback)
        {
            MoveCamera(update);
            if (callback != null) Looper.MainLooper.Post(callback.OnFinish, durationMs);
        }
        public interface ICancelableCallback { void OnCancel(); void OnFinish(); }
        public void SetOnCameraChangeListener(IOnCameraChangeListener listener) => _cameraListener = listener;
        public void SetOnMapLoadedCallback(IOnMapLoadedCallback callback) => Looper.MainLooper.Post(() => callback?.OnMapLoaded());
        public void ClickInfoWindow(Marker marker) => InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker));

        public interface IOnCameraChangeListener { void OnCameraChange(CameraPosition position); }
        public interface IOnMapLoadedCallback { void OnMapLoaded(); }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        readonly GoogleMap _map = new GoogleMap();
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new MapSurface(Activity, _map);
        public void GetMapAsync(IOnMapReadyCallback callback) => Looper.MainLooper.Post(() => callback.OnMapReady(_map));
    }

    /// <summary>The map as the user sees it: a view for each visible marker (its title; a tap opens its info window) and
    /// the open info window (title and snippet; a tap clicks it).</summary>
    sealed class MapSurface : Android.Widget.FrameLayout
    {
        public MapSurface(Context context, GoogleMap map) : base(context)
        {
            void Populate()
            {
                RemoveAllViews();
                foreach (var marker in map.Markers.Where(m => m.Visible))
                {
                    var view = new MapMarker(Context) { Text = marker.Title };
                    view.Click += (s, e) => marker.ShowInfoWindow();
                    AddView(view);
                    if (!marker.IsInfoWindowShown) continue;
                    var info = new InfoWindow(Context) { Text = marker.Title + (string.IsNullOrEmpty(marker.Snippet) ? "" : " — " + marker.Snippet) };
                    info.Click += (s, e) => map.ClickInfoWindow(marker);
                    AddView(info);
                }
            }
            map.Changed += Populate;
            Populate();
        }

        sealed class MapMarker : Android.Widget.TextView { public MapMarker(Context context) : base(context) { } }
        sealed class InfoWindow : Android.Widget.TextView { public InfoWindow(Context context) : base(context) { } }
    }
}
