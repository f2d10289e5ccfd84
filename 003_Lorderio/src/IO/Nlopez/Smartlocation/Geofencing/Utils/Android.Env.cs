/*
 * Exposes three Java classes to managed code through JNI: TransitionGeofence, GeofenceModel and
 * its nested Builder. Each keeps a static JniPeerMembers table that resolves its Java class and
 * looks up methods by a "name.signature" key. Calls go outward when managed code reads a property
 * or calls a method: that invokes the Java method and wraps the returned local reference. Calls
 * come inward through the static n_ callbacks, which the runtime binds from each Register
 * attribute's handler getter so Java can reach managed overrides. A GeofenceModel can be built by
 * creating a Builder, chaining its setters and calling Build, then passed with an int to the
 * TransitionGeofence constructor or turned into an IGeofence with ToGeofence.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace IO.Nlopez.Smartlocation.Geofencing.Utils
{
	/// <summary>
	/// Binding for the Java TransitionGeofence class.
	/// </summary>
	[global::Android.Runtime.Register("io/nlopez/smartlocation/geofencing/utils/TransitionGeofence", DoNotGenerateAcw = true)]
	public class TransitionGeofence : global::Java.Lang.Object
	{
		/// <summary>
		/// Pairs the JNI class name with this managed type. Every constructor, property and method
		/// below resolves its Java member through this one table, so the class name here must match
		/// the Java class exactly or each call fails at lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("io/nlopez/smartlocation/geofencing/utils/TransitionGeofence", typeof(TransitionGeofence));

		/// <summary>
		/// Raw jclass handle taken from the peer table, for code in the same assembly that needs
		/// the class reference directly rather than going through the member table.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overriding this makes the Java.Lang.Object base machinery use this class's member table
		/// rather than the base class's when it resolves methods for this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's real type against ThresholdClass and ThresholdType to
		/// choose between virtual and non-virtual Java dispatch. A managed subclass that overrides
		/// a property and calls base then reaches the Java implementation instead of re-entering
		/// its own override.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as one handed back by a Java method.
		/// The transfer value tells the base class whether to take ownership of that reference or
		/// copy it.
		/// </summary>
		protected TransitionGeofence(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.utils']/class[@name='TransitionGeofence']/constructor[@name='TransitionGeofence' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.geofencing.model.GeofenceModel'] and parameter[2][@type='int']]"
		[Register(".ctor", "(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;I)V", "")]
		public unsafe TransitionGeofence(global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel p0, int p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means this managed object is already bound to a Java instance,
			// so the steps below would create a second Java object; returning leaves the existing
			// binding in place.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				// Two argument slots on the stack, in the same order as the descriptor's
				// parameters: the GeofenceModel reference first, then the int. Changing the order
				// here without changing the descriptor would pass the values to the wrong
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// A null p0 becomes a zero handle, which Java receives as null; otherwise the
				// wrapper's current handle is passed as is.
				__args [0] = new JniArgumentValue(((global::Java.Lang.Object) (p0)) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (p0)).Handle);
				__args [1] = new JniArgumentValue(p1);
				// Allocates the Java object before its constructor runs. GetType() is passed so
				// that a managed subclass of TransitionGeofence gets its own Java class rather
				// than the plain one.
				var __r = _members.InstanceMethods.StartCreateInstance("(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;I)V", GetType(), __args);
				// The handle is attached before the Java constructor runs, so any callback the
				// Java constructor makes into an overridden member finds this managed peer.
				// TransferLocalRef hands the local reference to the wrapper, which keeps its own
				// reference from it.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, with the same
				// descriptor and the same argument slots.
				_members.InstanceMethods.FinishCreateInstance("(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;I)V", this, __args);
			}
			finally
			{
				// Only p0's raw handle went into the argument slots, so without this the wrapper
				// could be collected and its reference released while the Java constructor is
				// still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for the getGeofenceModel callback. It is created on first request and reused on
		/// every later one.
		/// </summary>
		static Delegate cb_getGeofenceModel;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the GeofenceModel getter. The
		/// runtime calls it when it binds a managed subclass that overrides that property, and
		/// JNINativeWrapper wraps n_GetGeofenceModel for the trip across the JNI boundary.
		/// </summary>
		static Delegate GetGetGeofenceModelHandler ()
		{
			if (cb_getGeofenceModel == null)
				cb_getGeofenceModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeofenceModel);
			return cb_getGeofenceModel;
		}

		/// <summary>
		/// Entry point when Java calls getGeofenceModel on an object backed by a managed subclass.
		/// native__this is borrowed from the Java caller, hence DoNotTransfer. The result goes back
		/// to Java as a new local reference made by ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetGeofenceModel (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Utils.TransitionGeofence __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Utils.TransitionGeofence> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeofenceModel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls the Java getter again; nothing is cached on the managed side. The Java
		/// reference that comes back is wrapped as a GeofenceModel, taking ownership of the local
		/// reference.
		/// </summary>
		public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel GeofenceModel
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.utils']/class[@name='TransitionGeofence']/method[@name='getGeofenceModel' and count(parameter)=0]"
			[Register ("getGeofenceModel", "()Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;", "GetGetGeofenceModelHandler")]
			get {
				try {
					// The "name.signature" string is the key the member table uses to find and
					// cache the Java method. A null argument list matches a getter that takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeofenceModel.()Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;", this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the getTransitionType callback, created lazily the same way as
		/// cb_getGeofenceModel.
		/// </summary>
		static Delegate cb_getTransitionType;
#pragma warning disable 0169
		static Delegate GetGetTransitionTypeHandler ()
		{
			if (cb_getTransitionType == null)
				cb_getTransitionType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTransitionType);
			return cb_getTransitionType;
		}

		/// <summary>
		/// An int crosses JNI unchanged, so the managed property value is returned directly with no
		/// handle conversion.
		/// </summary>
		static int n_GetTransitionType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Utils.TransitionGeofence __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Utils.TransitionGeofence> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the int from the Java getTransitionType method on each access. The value is passed
		/// through without any range check on the managed side.
		/// </summary>
		public virtual unsafe int TransitionType
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.utils']/class[@name='TransitionGeofence']/method[@name='getTransitionType' and count(parameter)=0]"
			[Register ("getTransitionType", "()I", "GetGetTransitionTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getTransitionType.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}

namespace IO.Nlopez.Smartlocation.Geofencing.Model
{
	/// <summary>
	/// Binding for the Java GeofenceModel class.
	/// </summary>
	[global::Android.Runtime.Register("io/nlopez/smartlocation/geofencing/model/GeofenceModel", DoNotGenerateAcw = true)]
	public class GeofenceModel : global::Java.Lang.Object
	{
		/// <summary>
		/// GeofenceModel keeps its own member table, separate from TransitionGeofence's, keyed to
		/// the Java class name of the model.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("io/nlopez/smartlocation/geofencing/model/GeofenceModel", typeof(GeofenceModel));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor on GeofenceModel. Managed code therefore gets instances by
		/// wrapping references that Java returns, such as the result of Builder.Build or
		/// TransitionGeofence.GeofenceModel.
		/// </summary>
		protected GeofenceModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Lazily created delegate for getExpiration, handed to the runtime by
		/// GetGetExpirationHandler.
		/// </summary>
		static Delegate cb_getExpiration;
#pragma warning disable 0169
		static Delegate GetGetExpirationHandler ()
		{
			if (cb_getExpiration == null)
				cb_getExpiration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetExpiration);
			return cb_getExpiration;
		}

		/// <summary>
		/// The 64-bit Java long maps to a C# long, so the value is returned to Java as is.
		/// </summary>
		static long n_GetExpiration (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Expiration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor "()J" is the JNI form of a method that takes no arguments and returns a long.
		/// The matching InvokeVirtualInt64Method call must agree with it, or the lookup finds no
		/// method.
		/// </summary>
		public virtual unsafe long Expiration
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getExpiration' and count(parameter)=0]"
			[Register ("getExpiration", "()J", "GetGetExpirationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getExpiration.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLatitude;
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLatitude);
			return cb_getLatitude;
		}

		/// <summary>
		/// A double passes through JNI by value; no reference is created or released.
		/// </summary>
		static double n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Latitude;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from the Java getter on every access. Latitude and Longitude both use the double
		/// ("D") descriptor.
		/// </summary>
		public virtual unsafe double Latitude
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getLatitude' and count(parameter)=0]"
			[Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLatitude.()D", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLoiteringDelay;
#pragma warning disable 0169
		static Delegate GetGetLoiteringDelayHandler ()
		{
			if (cb_getLoiteringDelay == null)
				cb_getLoiteringDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLoiteringDelay);
			return cb_getLoiteringDelay;
		}

		/// <summary>
		/// The int delay value is returned to Java directly; no handle conversion is needed.
		/// </summary>
		static int n_GetLoiteringDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoiteringDelay;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses InvokeVirtualInt32Method because the descriptor "()I" returns an int.
		/// </summary>
		public virtual unsafe int LoiteringDelay
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getLoiteringDelay' and count(parameter)=0]"
			[Register ("getLoiteringDelay", "()I", "GetGetLoiteringDelayHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLoiteringDelay.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLongitude;
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLongitude);
			return cb_getLongitude;
		}

		static double n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Longitude;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read the same way as Latitude, through the Java getLongitude method on each access.
		/// </summary>
		public virtual unsafe double Longitude
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getLongitude' and count(parameter)=0]"
			[Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLongitude.()D", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getRadius;
#pragma warning disable 0169
		static Delegate GetGetRadiusHandler ()
		{
			if (cb_getRadius == null)
				cb_getRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRadius);
			return cb_getRadius;
		}

		/// <summary>
		/// A float crosses JNI as a Java float ("F") and maps to C# float, so no conversion is
		/// needed.
		/// </summary>
		static float n_GetRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Radius;
		}
#pragma warning restore 0169

		/// <summary>
		/// InvokeVirtualSingleMethod matches the "()F" descriptor; Single is the .NET name for
		/// float.
		/// </summary>
		public virtual unsafe float Radius
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getRadius' and count(parameter)=0]"
			[Register ("getRadius", "()F", "GetGetRadiusHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod ("getRadius.()F", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getRequestId;
#pragma warning disable 0169
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		/// <summary>
		/// Strings cannot cross JNI by value. NewString builds a new Java string from the managed
		/// value and returns a local reference that the Java caller receives.
		/// </summary>
		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequestId);
		}
#pragma warning restore 0169

		public virtual unsafe string RequestId
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Ljava/lang/String;", "GetGetRequestIdHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestId.()Ljava/lang/String;", this, null);
					// GetString copies the Java string into a managed string and, because of
					// TransferLocalRef, releases the local reference returned by the call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTransition;
#pragma warning disable 0169
		static Delegate GetGetTransitionHandler ()
		{
			if (cb_getTransition == null)
				cb_getTransition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTransition);
			return cb_getTransition;
		}

		/// <summary>
		/// The int comes back from the Transition property and is returned to Java unchanged.
		/// </summary>
		static int n_GetTransition (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Transition;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getTransition value on each access; TransitionType on TransitionGeofence
		/// is a separate getter on a different Java class.
		/// </summary>
		public virtual unsafe int Transition
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='getTransition' and count(parameter)=0]"
			[Register ("getTransition", "()I", "GetGetTransitionHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getTransition.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_toGeofence;
#pragma warning disable 0169
		static Delegate GetToGeofenceHandler ()
		{
			if (cb_toGeofence == null)
				cb_toGeofence = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToGeofence);
			return cb_toGeofence;
		}

		/// <summary>
		/// Java-side entry for toGeofence on a managed subclass. The IGeofence returned by the
		/// managed override becomes a new local reference for Java.
		/// </summary>
		static IntPtr n_ToGeofence (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToGeofence ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/method[@name='toGeofence' and count(parameter)=0]"
		[Register ("toGeofence", "()Lcom/google/android/gms/location/Geofence;", "GetToGeofenceHandler")]
		public virtual unsafe global::Android.Gms.Location.IGeofence ToGeofence ()
		{
			// Calls the Java toGeofence method and wraps the returned reference as the
			// Android.Gms.Location IGeofence interface, taking ownership of the local reference.
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toGeofence.()Lcom/google/android/gms/location/Geofence;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Location.IGeofence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// The nested Java class is named with a $ separator, so Builder has its own member
			/// table distinct from GeofenceModel's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java Builder reference, for example the one each setter returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/constructor[@name='GeofenceModel.Builder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Builder (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The same guard as the TransitionGeofence constructor: a managed object already
				// bound to a Java instance is not given a second one.
				if (Handle != IntPtr.Zero)
					return;

				// The managed string is turned into a Java string local reference before the try
				// block. The finally block can then always free it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The same allocate, bind, then construct order as in TransitionGeofence: the
					// handle is set before FinishCreateInstance runs the Java constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releases the temporary string reference whether construction succeeds or
					// throws. Any copy the Java constructor kept is its own reference, so it is
					// not affected.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry for build on a managed subclass of Builder. The GeofenceModel the override
			/// returns goes back as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;", "GetBuildHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel Build ()
			{
				// Ends a chain of setters: invokes Java build and wraps the returned model
				// reference as a GeofenceModel.
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;", this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setExpiration_J;
#pragma warning disable 0169
			static Delegate GetSetExpiration_JHandler ()
			{
				if (cb_setExpiration_J == null)
					cb_setExpiration_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetExpiration_J);
				return cb_setExpiration_J;
			}

			/// <summary>
			/// p0 is already a JNI primitive, so it goes straight to the managed SetExpiration. The
			/// Builder that override returns is passed back to Java as a local reference.
			/// </summary>
			static IntPtr n_SetExpiration_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetExpiration (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setExpiration' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setExpiration", "(J)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetExpiration_JHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetExpiration (long p0)
			{
				// One long argument slot matches the "(J)" descriptor. The Java method returns a
				// Builder, which is wrapped so calls can be chained. For example,
				// SetExpiration(60000) packs 60000 as a jlong and returns the Builder Java hands
				// back.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setExpiration.(J)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setLatitude_D;
#pragma warning disable 0169
			static Delegate GetSetLatitude_DHandler ()
			{
				if (cb_setLatitude_D == null)
					cb_setLatitude_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_SetLatitude_D);
				return cb_setLatitude_D;
			}

			/// <summary>
			/// Forwards the double latitude from Java to the managed override and converts its
			/// Builder result into a local reference.
			/// </summary>
			static IntPtr n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLatitude (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setLatitude' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLatitude", "(D)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetLatitude_DHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetLatitude (double p0)
			{
				// Packs the double into one argument slot for "(D)" and wraps the Builder that
				// Java returns. This allows chains such as SetLatitude(lat).SetLongitude(lng).
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setLatitude.(D)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setLoiteringDelay_I;
#pragma warning disable 0169
			static Delegate GetSetLoiteringDelay_IHandler ()
			{
				if (cb_setLoiteringDelay_I == null)
					cb_setLoiteringDelay_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLoiteringDelay_I);
				return cb_setLoiteringDelay_I;
			}

			/// <summary>
			/// Forwards the int delay to the managed override; only the returned Builder needs a
			/// handle conversion.
			/// </summary>
			static IntPtr n_SetLoiteringDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLoiteringDelay (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setLoiteringDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLoiteringDelay", "(I)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetLoiteringDelay_IHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetLoiteringDelay (int p0)
			{
				// The int goes into a single slot for the "(I)" descriptor. The Builder Java
				// returns is wrapped with ownership of its local reference.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setLoiteringDelay.(I)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setLongitude_D;
#pragma warning disable 0169
			static Delegate GetSetLongitude_DHandler ()
			{
				if (cb_setLongitude_D == null)
					cb_setLongitude_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_SetLongitude_D);
				return cb_setLongitude_D;
			}

			/// <summary>
			/// Same shape as n_SetLatitude_D: a double in, the override's Builder out as a local
			/// reference.
			/// </summary>
			static IntPtr n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLongitude (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setLongitude' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLongitude", "(D)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetLongitude_DHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetLongitude (double p0)
			{
				// Packs the longitude double for "(D)" and returns a wrapper for the Builder from
				// Java, which allows further chaining.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setLongitude.(D)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setRadius_F;
#pragma warning disable 0169
			static Delegate GetSetRadius_FHandler ()
			{
				if (cb_setRadius_F == null)
					cb_setRadius_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetRadius_F);
				return cb_setRadius_F;
			}

			/// <summary>
			/// The float radius is passed from Java to the managed SetRadius override unchanged.
			/// </summary>
			static IntPtr n_SetRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetRadius (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setRadius' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setRadius", "(F)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetRadius_FHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetRadius (float p0)
			{
				// For example, SetRadius(50f) puts 50f into one slot, calls setRadius with the
				// "(F)" descriptor, and returns the Builder Java hands back, so Build can follow
				// directly.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setRadius.(F)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setTransition_I;
#pragma warning disable 0169
			static Delegate GetSetTransition_IHandler ()
			{
				if (cb_setTransition_I == null)
					cb_setTransition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTransition_I);
				return cb_setTransition_I;
			}

			/// <summary>
			/// Forwards the int transition value to the managed override and returns its Builder to
			/// Java.
			/// </summary>
			static IntPtr n_SetTransition_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTransition (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing.model']/class[@name='GeofenceModel']/class[@name='GeofenceModel.Builder']/method[@name='setTransition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTransition", "(I)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", "GetSetTransition_IHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder SetTransition (int p0)
			{
				// The last setter in the chain. The int goes into one "(I)" slot, and the wrapped
				// result lets Build or another setter follow.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTransition.(I)Lio/nlopez/smartlocation/geofencing/model/GeofenceModel$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
