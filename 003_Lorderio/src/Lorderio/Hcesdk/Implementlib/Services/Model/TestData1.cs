/*
 * Exposes a Java test-data object to managed code with one read-only property, Steps, that returns
 * its list of StepTest1 wrappers via the Java getSteps method. n_GetSteps serves the reverse call
 * from Java into a managed override. Both directions go through the static _members table.
 * Construction follows the same pattern as StepTest1: an already bound handle is kept, otherwise a
 * new Java object is created and bound.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TestData1']"
	[Register ("lorderio/hcesdk/implementlib/services/model/TestData1", DoNotGenerateAcw=true)]
	public class TestData1 : global::Java.Lang.Object {


		static System.Delegate cb_getSteps;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TestData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[Register (".ctor", "()V", "")]
		public unsafe TestData1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, so no second Java object is made
			// for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass be created as its own Java type; the handle is
				// bound before FinishCreateInstance runs the Java constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built on first request and then reused for getSteps.
		/// </summary>
		private static Delegate GetGetStepsHandler ()
		{
			if (cb_getSteps == null)
				cb_getSteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSteps);
			return cb_getSteps;
		}

		static IntPtr n_GetSteps (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.TestData1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.TestData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed Steps list into a Java list local reference for the Java caller.
			return JavaList<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1>.ToLocalJniHandle (__this.Steps);
		}

		/// <summary>
		/// Each read calls getSteps again; the result is wrapped as an IList of StepTest1 peers,
		/// and the return type allows null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1>? Steps {
			[Register ("getSteps", "()Ljava/util/List;", "GetGetStepsHandler")]
			get {
				const string __id = "getSteps.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaList<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared member table for this Java class, used by the constructor and by Steps.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/TestData1", typeof (TestData1));
	}
}
