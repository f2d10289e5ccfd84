/*
 * Exposes a Java enum of four accuracy levels to C# as a managed peer class. Each constant
 * property reads the matching static field of the Java class through the shared _members table and
 * wraps the reference it gets back. ValueOf and Values call the enum's static lookup methods the
 * same way. _members is built once for the type and supplies the JNI class handle, the managed
 * type and the field and method lookups that every other member here relies on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Location.Config
{
	/// <summary>
	/// <para>Specifies the desired location accuracy.</para>
	/// </summary>
	/// <java-name>
	/// io/nlopez/smartlocation/location/config/LocationAccuracy
	/// </java-name>
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/config/LocationAccuracy", DoNotGenerateAcw=true)]
	public sealed partial class LocationAccuracy : global::Java.Lang.Enum {

		/// <java-name>
		/// HIGH
		/// </java-name>
		[global::Android.Runtime.Register ("HIGH")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy High {
			// Nothing is cached on the managed side: each read does a fresh JNI static-field
			// lookup keyed by the field name plus its type descriptor.
			get {
				// GetObject with TransferLocalRef takes ownership of the local reference the field
				// read returns, so the caller never has to release it.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy>(_members.StaticFields.GetObjectValue ("HIGH.Lio/nlopez/smartlocation/location/config/LocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// LOW
		/// </java-name>
		[global::Android.Runtime.Register ("LOW")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy Low {
			get {
				// Same field-read pattern as High, keyed on the LOW field.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy>(_members.StaticFields.GetObjectValue ("LOW.Lio/nlopez/smartlocation/location/config/LocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// LOWEST
		/// </java-name>
		[global::Android.Runtime.Register ("LOWEST")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy Lowest {
			get {
				// Same pattern again, for LOWEST.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy>(_members.StaticFields.GetObjectValue ("LOWEST.Lio/nlopez/smartlocation/location/config/LocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// MEDIUM
		/// </java-name>
		[global::Android.Runtime.Register ("MEDIUM")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy Medium {
			get {
				// Same pattern again, for MEDIUM.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy>(_members.StaticFields.GetObjectValue ("MEDIUM.Lio/nlopez/smartlocation/location/config/LocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for the Java enum, taken from _members rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's lookup table, so inherited machinery
		/// resolves members against this enum class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, giving the base class the JNI
		/// class and the managed type of this binding.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the peer takes ownership of
		/// it. There is no public constructor, so callers get values through the constant
		/// properties, ValueOf or Values.
		/// </summary>
		internal LocationAccuracy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Created once, when the type is initialized. Every property and method in this class
		/// routes its JNI lookups through it, so the class path string must match the Java enum's
		/// path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/config/LocationAccuracy", typeof (LocationAccuracy));

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/nlopez/smartlocation/location/config/LocationAccuracy;", "")]
		public static unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy ValueOf (string p0)
		{
			// Creates a Java string local reference for the name. The finally block deletes it
			// even when the call throws, so the local reference is not leaked.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java enum valueOf matches names exactly and case-sensitively, so "HIGH" finds
				// High, while "High" matches no constant and Java throws IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/nlopez/smartlocation/location/config/LocationAccuracy;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "()[Lio/nlopez/smartlocation/location/config/LocationAccuracy;", "")]
		public static unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy[] Values ()
		{
			// Java's values() returns a new array on each call. JNIEnv.GetArray turns it into a
			// managed array of peers and takes over the local reference, so changing the returned
			// array leaves the enum untouched.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lio/nlopez/smartlocation/location/config/LocationAccuracy;", null);
			return (global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy));
		}
	}
}
