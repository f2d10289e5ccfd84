// Stands in for the Android framework and Play Services types that only 003's bindings name (Mono.Android's
// Android.Nfc.CardEmulators, Android.Locations.Address, java.lang.annotation; Play Services' Android.Gms.Location),
// in the binding generator's style.
using System;
using Android.OS;
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register ("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public interface IAnnotation : IJavaObject
    {
    }
}

namespace Android.Locations
{
    [Register ("android/location/Address", DoNotGenerateAcw = true)]
    public class Address : Java.Lang.Object
    {
        public Address (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        public Address () { }
        public string Locality { get; set; }
        public string PostalCode { get; set; }
    }
}

namespace Android.Gms.Location
{
    [Register ("com/google/android/gms/location/DetectedActivity", DoNotGenerateAcw = true)]
    public class DetectedActivity : Java.Lang.Object
    {
        public DetectedActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        public DetectedActivity (int activityType, int confidence) { Type = activityType; Confidence = confidence; }
        public int Type { get; }
        public int Confidence { get; }
    }

    [Register ("com/google/android/gms/location/Geofence", "", "Android.Gms.Location.IGeofenceInvoker")]
    public interface IGeofence : IJavaObject
    {
        string RequestId { get; }
    }
}

namespace Android.Nfc.CardEmulators
{
    public enum DeactivationReason { LinkLoss = 0, Deselected = 1 }

    /// <summary>The card-emulation service: Android hands it each terminal command and tells it when the link ends.</summary>
    [Register ("android/nfc/cardemulation/HostApduService", DoNotGenerateAcw = true)]
    public abstract class HostApduService : Android.App.Service
    {
        protected HostApduService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        public abstract byte[] ProcessCommandApdu (byte[] commandApdu, Bundle extras);
        public abstract void OnDeactivated ([GeneratedEnum] DeactivationReason reason);
    }
}
