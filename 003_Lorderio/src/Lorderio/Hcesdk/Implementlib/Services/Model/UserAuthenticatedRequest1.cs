/*
 * Wraps a Java object that holds a PIN digest as a byte array and a PIN-validated flag. Subclasses
 * can read and write the two Java fields directly through the protected PinDigest and PinValidated
 * properties. The public virtual GetPinDigest, SetPinDigest and SetPinValidated call the Java
 * accessor methods instead. The n_ callbacks let Java invoke those virtual methods on a managed
 * subclass. Byte arrays cross the boundary as separate arrays on each side, so after each setter
 * call the contents are copied back, keeping the caller's array equal to what the callee left in
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	[Register ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedRequest1", DoNotGenerateAcw=true)]
	public partial class UserAuthenticatedRequest1 : global::Java.Lang.Object {

		/// <summary>
		/// Per-class table that resolves both the field keys and the method keys used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedRequest1", typeof (UserAuthenticatedRequest1));

		/// <summary>
		/// Accesses the Java field directly, bypassing getPinDigest and setPinDigest and any
		/// override of them.
		/// </summary>
		[Register ("pinDigest")]
		protected global::System.Collections.Generic.IList<byte> PinDigest {
			get {
				// Field key of the form name.type. [B is a Java byte array.
				const string __id = "pinDigest.[B";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field's array comes back as an IList<byte>. A null field gives a null
				// result.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "pinDigest.[B";
				// Builds a Java array from value for the field to hold.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Only the local reference is freed. The field keeps its own reference to the
					// array.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java boolean field directly. No Java method is called and nothing
		/// needs freeing.
		/// </summary>
		[Register ("pinValidated")]
		protected bool PinValidated {
			get {
				const string __id = "pinValidated.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "pinValidated.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides who owns the reference.
		/// </summary>
		protected UserAuthenticatedRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java object with its no-argument constructor. Both fields start at their
		/// Java defaults, as set by that constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe UserAuthenticatedRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists and only the peer is being
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses GetType(), so a managed subclass is created as its own Java class.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after SetHandle, so callbacks made during it
				// reach this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built delegate through which Java calls getPinDigest on a managed subclass.
		/// </summary>
		static Delegate cb_getPinDigest;
#pragma warning disable 0169
		static Delegate GetGetPinDigestHandler ()
		{
			if (cb_getPinDigest == null)
				cb_getPinDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPinDigest);
			return cb_getPinDigest;
		}

		/// <summary>
		/// Java entry point that forwards to the virtual GetPinDigest on the managed peer.
		/// </summary>
		static IntPtr n_GetPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a Java array, so the managed result is copied into a new one and
			// returned as a local reference.
			return JNIEnv.NewArray (__this.GetPinDigest ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's getPinDigest virtually and converts the result into a managed byte[].
		/// </summary>
		[Register ("getPinDigest", "()[B", "GetGetPinDigestHandler")]
		public virtual unsafe byte[] GetPinDigest ()
		{
			const string __id = "getPinDigest.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The managed array is filled from the Java one. Later edits to it do not reach
				// Java unless they are passed back through SetPinDigest.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setPinDigest, built on first request.
		/// </summary>
		static Delegate cb_setPinDigest_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPinDigest_arrayBHandler ()
		{
			if (cb_setPinDigest_arrayB == null)
				cb_setPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPinDigest_arrayB);
			return cb_setPinDigest_arrayB;
		}

		static void n_SetPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's argument arrives as a managed byte[], or null.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The virtual setter runs first, so any change it makes to p0 is present before the
			// copy-back.
			__this.SetPinDigest (p0);
			// Writes p0's contents back into the caller's Java array, so Java sees any change the
			// managed setter made.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		[Register ("setPinDigest", "([B)V", "GetSetPinDigest_arrayBHandler")]
		public virtual unsafe void SetPinDigest (byte[]? p0)
		{
			const string __id = "setPinDigest.([B)V";
			// Makes a Java array from p0 to pass as the argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null p0 has a Java array to copy back and free.
				if (p0 != null) {
					// Copies any change the Java setter made to the array back into p0, so the
					// caller sees the same bytes Java does.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the local reference after the copy-back. If Java stored the array, it
					// keeps its own reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 alive until the Java call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setPinValidated, built on first request.
		/// </summary>
		static Delegate cb_setPinValidated_Z;
#pragma warning disable 0169
		static Delegate GetSetPinValidated_ZHandler ()
		{
			if (cb_setPinValidated_Z == null)
				cb_setPinValidated_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPinValidated_Z);
			return cb_setPinValidated_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so no conversion or cleanup is needed.
		/// </summary>
		static void n_SetPinValidated_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method, so a subclass override runs.
			__this.SetPinValidated (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's setPinValidated virtually, unlike the PinValidated property, which writes
		/// the field directly.
		/// </summary>
		[Register ("setPinValidated", "(Z)V", "GetSetPinValidated_ZHandler")]
		public virtual unsafe void SetPinValidated (bool p0)
		{
			const string __id = "setPinValidated.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
