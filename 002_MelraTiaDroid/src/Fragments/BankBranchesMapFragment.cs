/*
 * Shows bank branch points of interest from the view model as markers on a Google map and centres
 * the camera on the device's location when permissions allow. OnCreateView checks location
 * permissions and requests the map asynchronously; OnMapReady stores the map, centres it on fixed
 * default coordinates, adds any markers that arrived too early and sets a map-loaded callback that
 * moves the camera to the last known position. Location work runs on thread-pool threads, and
 * every map change is posted back to the UI thread. The shared MMap field is null until the map is
 * ready and again after OnDestroy, so marker and camera code checks it before use.
 */
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MelraTia.App;
using MelraTia.Droid.Activities;
using Android.Gms.Maps.Model;
using Android.Support.V4.Content;
using Android.Locations;
using System.Collections.Generic;
using System.Linq;
using System;

namespace MelraTia.Droid.Fragments
{
	public class BankBranchesMapFragment : BaseFragment<BankBranchesViewModel>, ILocationListener, GoogleMap.IOnCameraChangeListener, GoogleMap.IOnMapLoadedCallback, IOnMapReadyCallback
	{
		bool HasMapPermissions => ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted &&
								  ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessCoarseLocation) == Permission.Granted;

		/// <summary>
		/// Request code passed to RequestPermissions; OnRequestPermissionsResult ignores results
		/// with any other code.
		/// </summary>
		public static int LocationRequestCode = 42;

		Location _currentLocation;
		LocationManager _locationManager;
		public GoogleMap MMap;
		string _locationProvider;
		bool locationIsEnabled;
		bool _markersPending;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragment_map, container, false);
			CheckMapPermissionsAndSetup();

			Activity.RunOnUiThread(() =>
			{
				SetUpMapIfNeeded();
				try
				{
					MMap.SetOnCameraChangeListener(this);
				}catch(System.Exception erro)
				{
					System.Diagnostics.Debug.WriteLine(erro.Message);
				}
           });

			// Subscribed on each view creation and removed in OnDestroyView.
			ViewModel.UpdateViewEvent += ViewModel_UpdateViewEvent;
            return view;
		}

		/// <summary>
		/// Adds one marker per point of interest, all sharing a single icon decoded once and scaled
		/// to 50 by 60 pixels.
		/// </summary>
		void ViewModel_UpdateViewEvent()
		{
			var ba = Android.Graphics.BitmapFactory.DecodeResource(Activity.Resources, Resource.Drawable.icon_pin1);
			var bhalf = Android.Graphics.Bitmap.CreateScaledBitmap(ba, 50, 60, false);

			foreach (var poi in ViewModel.POIs)
			{
                var marker = new MarkerOptions();
                marker.SetPosition(new LatLng(poi.Latitude, poi.Longitude));
                marker.SetTitle(poi.Title);
                marker.SetSnippet(poi.Detail);
				marker.SetIcon(BitmapDescriptorFactory.FromBitmap(bhalf));
				// Markers are added on the UI thread; if the map is not ready yet they are added
				// once it is, and other errors are only logged and that marker is dropped.
				Activity.RunOnUiThread(() =>
				{
					if (MMap == null)
					{
						// The flag makes OnMapReady run this whole handler again, so every point
						// is added once the map exists rather than only this one.
						_markersPending = true;
						return;
					}
					try
					{
						MMap.AddMarker(marker);
					}catch (System.Exception erro)
					{
						System.Diagnostics.Debug.WriteLine(erro.Message);
					}
				});
			}
		}

		/// <summary>
		/// With both location permissions granted, location setup starts at once; otherwise the
		/// request result arrives in OnRequestPermissionsResult.
		/// </summary>
		void CheckMapPermissionsAndSetup()
		{
			if (HasMapPermissions)
			{
				InitLocation();
				return;
			}
			RequestPermissions(
				new[] {
					Android.Manifest.Permission.AccessFineLocation,
					Android.Manifest.Permission.AccessCoarseLocation
				},
				LocationRequestCode);
		}

		public void SetUpMapIfNeeded()
		{
			// GetMapAsync is called only while no map is held, so repeated calls from OnCreateView
			// and InitLocation do not request it again.
			if (MMap != null)
			{
				return;
			}
			try
			{
				GetMapFragment().GetMapAsync(this);
			}catch(System.Exception erro)
			{
				System.Diagnostics.Debug.WriteLine(erro.Message);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread so the location manager lookup stays off the UI thread,
		/// then asks for one location fix delivered on the main looper to OnLocationChanged.
		/// </summary>
		public void InitLocation()
		{
			ThreadPool.QueueUserWorkItem(o =>
			{
				InitializeLocationManager();

				// The single update is requested only when GPS or network location is switched on;
				// either way the map setup below still runs.
				if (_locationManager.IsProviderEnabled(LocationManager.GpsProvider) == true || _locationManager.IsProviderEnabled(LocationManager.NetworkProvider) == true)
				{
					try
					{
						_locationManager.RequestSingleUpdate(_locationProvider, this, Activity.MainLooper);
						if (MMap != null)
						{
						Activity.RunOnUiThread(() => MMap.MyLocationEnabled = true);
						}
					}catch(System.Exception erro)
					{
						System.Diagnostics.Debug.WriteLine(erro.Message);
					}
				}

				Activity.RunOnUiThread(SetUpMapIfNeeded);
           });
		}

		/// <summary>
		/// Also called again from InitLocation's map setup only while MMap is null, so this
		/// normally runs once per map.
		/// </summary>
		public void OnMapReady(GoogleMap googleMap)
		{
			try
			{
                MMap = googleMap;

                if (MMap == null)
                {
                    return;
                }

                Activity.RunOnUiThread(() =>
                {
                    MMap.MyLocationEnabled = locationIsEnabled;
                    MMap.InfoWindowClick += MapOnInfoWindowClick;

                    // The camera starts at the default position and is moved to the device
                    // location later in OnMapLoaded, if permissions allow.
                    UpdateLocationToDefault();

                    if (_markersPending)
                    {
                        _markersPending = false;
                        ViewModel_UpdateViewEvent();
                    }
                });


                // Runs location setup again now that MMap is set, so the my-location layer can be
                // enabled.
                InitLocation();

                MMap.SetOnMapLoadedCallback(this);
            }catch (System.Exception erro)
			{
				System.Diagnostics.Debug.WriteLine(erro.Message);
			}
		}

		SupportMapFragment GetMapFragment()
		{
			// Below API 21 the map fragment is looked up in the fragment manager; from API 21 on
			// it is looked up among this fragment's children.
			return (int)Android.OS.Build.VERSION.SdkInt < 21
					   ? FragmentManager.FindFragmentById(Resource.Id.map) as SupportMapFragment
					   : ChildFragmentManager.FindFragmentById(Resource.Id.map) as SupportMapFragment;
		}

		public void InitializeLocationManager()
		{
			_locationManager = (LocationManager)Activity.GetSystemService(Android.Content.Context.LocationService);
			Criteria criteriaForLocationService = new Criteria
			{
				Accuracy = Accuracy.Fine
			};
			// Takes the first enabled provider that matches fine accuracy, or an empty string when
			// none does, so the field is never null once this has run.
			IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

			if (acceptableLocationProviders.Any())
			{
				_locationProvider = acceptableLocationProviders.First();
			}
			else
			{
				_locationProvider = string.Empty;
			}
		}

		public void OnLocationChanged(Location location)
		{
			_currentLocation = location;

			if (MMap != null)
			{
				MMap.MyLocationEnabled = true;
			}
		}

		public void OnProviderDisabled(string provider)
		{
		}

		public void OnProviderEnabled(string provider)
		{
		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{
		}

		public void OnCameraChange(CameraPosition position)
		{
		}

		public override void DefineViewComponents()
		{
		}

		public override void UpdateContent()
		{
		}

		public override void BindClicks()
		{
		}

		/// <summary>
		/// Finds the tapped marker's point of interest: an exact coordinate match wins and ends the
		/// search, otherwise the last point with the same title is used. For example, with A at
		/// (1,2) titled "X" and B at (3,4) titled "X", a marker at (5,6) titled "X" selects B.
		/// </summary>
		void MapOnInfoWindowClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
		{
			DorroVan.PointOfInterestData<AlriTo.Core.Data.BalcaoEmpresaData> selectedPOI = null;
			DorroVan.PointOfInterestData<AlriTo.Core.Data.BalcaoEmpresaData> poiWithSameTitle = null;

			foreach (var poi in ViewModel.POIs)
			{
				var ponto = new LatLng(poi.Latitude, poi.Longitude);
				if (ponto.Longitude == e.Marker.Position.Longitude && ponto.Latitude == e.Marker.Position.Latitude)
				{
					selectedPOI = poi;
					break;
				}
				if (poi.Title.Equals(e.Marker.Title))
				{
					poiWithSameTitle = poi;
				}
			}

			if (selectedPOI != null)
			{
				this.ViewModel.SelectedPOI = selectedPOI;
				this.ViewModel.DetailButton.OnClick.Invoke();
				return;
			}

			if (poiWithSameTitle != null)
			{
				this.ViewModel.SelectedPOI = poiWithSameTitle;
				this.ViewModel.DetailButton.OnClick.Invoke();
			}
		}

		public void OnMapLoaded()
		{
			// A null provider means InitializeLocationManager has not run yet, so the camera is
			// left where it is.
			if (_locationProvider == null || !HasMapPermissions)
			{
				return;
			}
			UpdateLocation();
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			if (requestCode == LocationRequestCode)
			{
				if (HasMapPermissions)
				{
					UpdateLocation();
				}
				else if (MMap != null)
				{
					// Without permission the camera stays on the fixed default position, and only
					// if the map already exists.
					UpdateLocationToDefault();
				}
			}
		}

		public override void OnDestroyView()
		{
			ViewModel.UpdateViewEvent -= ViewModel_UpdateViewEvent;
			base.OnDestroyView();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Cleared so that location callbacks and posted work arriving after destruction skip
			// their map calls.
			MMap = null;
		}

		/// <summary>
		/// Reads the passive provider's last known fix on a thread-pool thread; when there is none
		/// the camera does not move. Otherwise it jumps to the fix and then animates to zoom 12
		/// over 3000 ms.
		/// </summary>
		void UpdateLocation()
		{
			ThreadPool.QueueUserWorkItem((o) =>
			{
				var lastLocation = _locationManager.GetLastKnownLocation(LocationManager.PassiveProvider);
				if (lastLocation == null)
				{
					return;
				}
				try
				{
					var lat = lastLocation.Latitude;
					var lng = lastLocation.Longitude;
					var coordinate = new LatLng(lat, lng);

					Activity.RunOnUiThread(() =>
					{
						if (MMap != null)
						{
						MMap.MyLocationEnabled = true;
						}
						CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLng(coordinate);
						if (MMap != null)
						{
						MMap.MoveCamera(cameraUpdate);
						MMap.AnimateCamera(CameraUpdateFactory.ZoomTo(12), 3000, null);
						}
					});
				}catch(System.Exception erro)
				{
					System.Diagnostics.Debug.WriteLine(erro.Message);
				}
			});
		}

		/// <summary>
		/// Callers must ensure MMap is set. The coordinates are fixed and the zoom level 7 shows a
		/// wider area than the zoom 12 used for the device location.
		/// </summary>
		void UpdateLocationToDefault()
		{
			LatLng coordinate = new LatLng(38.7166700, -9.1333300);
			CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLng(coordinate);
			MMap.MoveCamera(cameraUpdate);
			MMap.AnimateCamera(CameraUpdateFactory.ZoomTo(7));
		}

	}
}
