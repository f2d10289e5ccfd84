/*
 * Shows branches from the host activity's view model as markers on a Google map and moves the
 * camera to the user's last known location or, failing that, to the cached selected branch or to
 * fixed bounds. OnCreateView checks location permission, then either starts location setup on a
 * background thread or requests permission, and asks for the map asynchronously. OnMapReady stores
 * the map in a static field, adds markers and registers OnMapLoaded, which chooses the camera
 * target. UpdateData later shows only markers whose branch codes are in the current data source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.AccountCreation.Base;
using Plugin.CurrentActivity;
using Permission = Android.Content.PM.Permission;

namespace MelraTia.Droid.Fragments
{
    public class CmdSelectAgencyMapFragment : BaseCmdSelectAgencyFragment, ILocationListener,
        GoogleMap.IOnCameraChangeListener, GoogleMap.IOnMapLoadedCallback, IOnMapReadyCallback
    {
        private CmdSelectAgencyActivity _act;
        private CmdACChooseBranchViewModel _viewModel;
        private Location _currentLocation;
        private LocationManager _locationManager;
        /// <summary>
        /// Static, so all instances share one map; OnDestroy sets it back to null, and most map
        /// steps check for null first.
        /// </summary>
        public static GoogleMap MMap;
        public static int LocationRequestCode = 42;
        private string _locationProvider;
        private bool locationIsEnabled;
        /// <summary>
        /// Set once GetMapAsync has been called, so a pending request is not repeated before
        /// OnMapReady sets MMap.
        /// </summary>
        private bool _mapRequested;
        private bool HasMapPermissions => ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted && ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessCoarseLocation) == Permission.Granted;

        /// <summary>
        /// Markers keyed by branch Code, filled by AddMarkers and used by UpdateData to show or
        /// hide them.
        /// </summary>
        private Dictionary<int, Marker> _markersList = new Dictionary<int, Marker>();
        private List<Branch> _branches;

        /// <summary>
        /// The hosting CmdSelectAgencyActivity and its view model are taken when the view is
        /// created.
        /// </summary>
        public CmdSelectAgencyMapFragment()
        {
            // Not attached yet, so the host is read from the activity the plugin tracks as
            // current; if it is not a CmdSelectAgencyActivity, the fields stay null until
            // OnCreateView reads the attached Activity.
            _act = CrossCurrentActivity.Current.Activity as CmdSelectAgencyActivity;
            _viewModel = _act?.ViewModel;
            _branches = _viewModel?.MapDataSource;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _act = Activity as CmdSelectAgencyActivity;
            _viewModel = _act.ViewModel;
            _branches = _viewModel.MapDataSource;
            var view = inflater.Inflate(Resource.Layout.cmd_select_agency_map, container, false);
            CheckMapPermissionsAndSetup();
            // MMap is null until OnMapReady runs, so on a first creation the null-conditional call
            // skips setting the camera listener.
            Activity.RunOnUiThread(() =>
            {
                SetUpMapIfNeeded();
                try
                {
                    MMap?.SetOnCameraChangeListener(this);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            });

            return view;
        }

        private void CheckMapPermissionsAndSetup()
        {
            // With both permissions granted, location setup starts directly; otherwise the system
            // prompt is shown and the answer arrives in OnRequestPermissionsResult.
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted
                && ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessCoarseLocation) == Permission.Granted)
            {
                InitLocation();
                return;
            }

            RequestPermissions(new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, LocationRequestCode);
        }

        public void SetUpMapIfNeeded()
        {
            if (MMap != null || _mapRequested)
            {
                return;
            }
            // If the map fragment is not found, the call throws, the error is logged and
            // _mapRequested stays false, so a later call tries again.
            try
            {
                GetMapFragment().GetMapAsync(this);
                _mapRequested = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        public void InitLocation()
        {
            // Runs on a thread-pool thread; the single update is delivered through the main
            // looper, so OnLocationChanged runs on the UI thread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                InitializeLocationManager();
                // Needs the gps or network provider enabled; otherwise no update is requested, but
                // the map setup below still runs.
                if (_locationManager.IsProviderEnabled("gps") || _locationManager.IsProviderEnabled("network"))
                {
                    try
                    {
                        _locationManager.RequestSingleUpdate(_locationProvider, this, Activity.MainLooper);

                        if (MMap != null)
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                MMap.MyLocationEnabled = true;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
                // Posted in every case, so a map is requested even when location is unavailable.
                Activity.RunOnUiThread(SetUpMapIfNeeded);
            });


        }

        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                MMap = googleMap;

                // Map setup is posted to the UI thread; OnMapLoaded follows once the map has
                // rendered, and InitLocation runs again so MyLocationEnabled can be set now that
                // MMap exists.
                if (MMap != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        MMap.MyLocationEnabled = locationIsEnabled;
                        MMap.InfoWindowClick += MapOnInfoWindowClick;
                        AddMarkers();
                    });

                    MMap.SetOnMapLoadedCallback(this);
                }

                InitLocation();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        private SupportMapFragment GetMapFragment()
        {
            // Below Lollipop the map fragment is looked up in the activity-level manager,
            // otherwise among this fragment's children; either way the result is null if no
            // SupportMapFragment has the id map.
            return Build.VERSION.SdkInt < BuildVersionCodes.Lollipop ? FragmentManager.FindFragmentById(Resource.Id.map) as SupportMapFragment : ChildFragmentManager.FindFragmentById(Resource.Id.map) as SupportMapFragment;
        }

        public void InitializeLocationManager()
        {
            _locationManager = Activity.GetSystemService(Android.Content.Context.LocationService) as LocationManager;

            Criteria criteriaForLocationService = new Criteria
            {
                Accuracy = Accuracy.Fine
            };

            // Only enabled providers meeting fine accuracy count; the first one is used, and an
            // empty list gives an empty string.
            IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);
            _locationProvider = acceptableLocationProviders.Any() ? acceptableLocationProviders.First() : string.Empty;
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

        private void MapOnInfoWindowClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
        {
            // Markers are matched to branches by title against Description, so the first branch
            // with that description wins; with no match FindIndex yields -1, which is passed on.
            int index = _branches.FindIndex(x => x.Description == e.Marker.Title);
            (Activity as CmdSelectAgencyActivity).ItemPressed(index);
        }

        public void OnMapLoaded()
        {
            // _locationProvider is null until InitializeLocationManager has run; without it, or
            // without both permissions, the camera goes to a branch instead of the user.
            if (_locationProvider == null || !HasMapPermissions)
            {
                UpdateLocationToBranch();
                return;
            }
            UpdateLocation();
        }

        private void UpdateLocation()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                // Reads the passive provider's last fix without waiting; if there is none, the
                // camera is left where it is.
                Location location = _locationManager.GetLastKnownLocation(LocationManager.PassiveProvider);
                if (location == null)
                {
                    return;
                }

                try
                {
                    double lat = location.Latitude;
                    double lng = location.Longitude;
                    LatLng coordinate = new LatLng(lat, lng);

                    Activity.RunOnUiThread(() =>
                    {
                        if (MMap != null)
                        {
                            MMap.MyLocationEnabled = true;
                        }
                        CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(coordinate, 10);

                        if (MMap != null)
                        {
                            MMap.AnimateCamera(cameraUpdate, 1000, null);
                            UpdateData();
                        }
                    });
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            });


        }

        public override void UpdateData()
        {
            // Read again on every call, so the latest MapDataSource list is used.
            _branches = _viewModel.MapDataSource;

            if (MMap == null)
            {
                return;
            }

            // With no markers yet, all branches get new ones instead; AddMarkers adds them through
            // posted UI-thread work, so the count can still be 0 right afterwards.
            if (_markersList == null || _markersList.Count == 0)
            {
                AddMarkers();
                return;
            }

            Activity.RunOnUiThread(() =>
            {
                foreach (KeyValuePair<int, Marker> marker in _markersList)
                {
                    marker.Value.Visible = false;
                }

                foreach (var b in _branches)
                {
                    if (_markersList.ContainsKey(b.Code))
                    {
                        _markersList[b.Code].Visible = true;
                    }
                    // When the list holds exactly one branch, the camera centres on its marker and
                    // zooms to 12.
                    if (_branches.Count == 1)
                    {
                        CameraUpdate pos = CameraUpdateFactory.NewLatLng(new LatLng(_markersList[b.Code].Position.Latitude, _markersList[b.Code].Position.Longitude));
                        MMap.MoveCamera(pos);
                        MMap.AnimateCamera(CameraUpdateFactory.ZoomTo(12));
                    }
                }
            });
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Clears the shared static map, so a later instance requests a fresh one.
            MMap = null;
        }

        private void AddMarkers()
        {
            if (MMap == null || _branches == null)
            {
                return;
            }

            // The icon is decoded and scaled to 50 by 60 pixels once, and the same bitmap is used
            // for every marker.
            Bitmap icon = BitmapFactory.DecodeResource((Activity as CmdSelectAgencyActivity).Resources, Resource.Drawable.map_marker);
            Bitmap resizedIcon = Bitmap.CreateScaledBitmap(icon, 50, 60, false);

            foreach (Branch poi in _branches)
            {
                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(new LatLng(poi.Latitude, poi.Longitude));
                marker.SetTitle(poi.Description);
                marker.SetSnippet(poi.Address1);
                marker.SetIcon(BitmapDescriptorFactory.FromBitmap(resizedIcon));


                // Each marker is added on the UI thread. For a repeated Code, Dictionary.Add
                // throws after the marker is already on the map; the error is logged and only the
                // first marker stays in _markersList.
                Activity.RunOnUiThread(() =>
                {
                    try
                    {
                        _markersList.Add(poi.Code, MMap.AddMarker(marker));
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                });
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == LocationRequestCode)
            {
                // Checks the current permission state rather than grantResults; when both
                // permissions are granted the camera moves to the user's last known location,
                // otherwise to a branch.
                if (HasMapPermissions)
                {
                    UpdateLocation();
                    return;
                }
                UpdateLocationToBranch();
            }
        }

        private void UpdateLocationToBranch()
        {
            // Without a map yet, OnMapLoaded moves the camera once the map is available.
            if (MMap == null)
            {
                return;
            }

            // With no cached selected branch, the camera fits fixed bounds to the screen size with
            // no padding, then animates to zoom 10 over 2000 ms; otherwise it centres on the
            // cached branch.
            if (MelraTia.App.EvreTor.Instance.CmdCache == null || MelraTia.App.EvreTor.Instance.CmdCache.SelectedBranch == null)
            {
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(new LatLng(32.001371, -30.315706), new LatLng(42.610089, -5.355651)), Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels, 0);
                CameraUpdate zoomUpdate = CameraUpdateFactory.ZoomTo(10);
                MMap.MoveCamera(cameraUpdate);
                MMap.AnimateCamera(zoomUpdate, 2000, null);
                return;
            }

            CameraUpdate cu = CameraUpdateFactory.NewLatLng(new LatLng(MelraTia.App.EvreTor.Instance.CmdCache.SelectedBranch.Latitude, MelraTia.App.EvreTor.Instance.CmdCache.SelectedBranch.Longitude));
            CameraUpdate cuz = CameraUpdateFactory.ZoomTo(10);
            MMap.MoveCamera(cu);
            MMap.AnimateCamera(cuz, 2000, null);
        }
    }
}
