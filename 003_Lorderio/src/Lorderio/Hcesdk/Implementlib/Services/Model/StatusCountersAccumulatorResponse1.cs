/*
 * Managed peer for a Java object that holds six `int` values: `Accumulator`, `AccumulatorBalance`,
 * `CounterBalance`, `NoCVMCounter`, `TimeBalance` and `TimeDiffInDays`. Each value is a virtual
 * get/set property that calls the matching Java getter or setter through `_members`, so the data
 * lives only on the Java object and the managed side keeps just the handle. Every accessor also
 * has a cached delegate field, a lazy handler factory and a static `n_` callback. The third
 * `Register` argument names that factory, which supplies the callback Java uses when it calls the
 * method on an instance whose managed type overrides the property. The public constructor creates
 * a new Java object; the protected one wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/StatusCountersAccumulatorResponse1", DoNotGenerateAcw=true)]
	public class StatusCountersAccumulatorResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Exposes this class's JNI class handle from `_members`, hiding the inherited `class_ref`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so every lookup through it searches this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// `ThresholdClass` and `ThresholdType` report this binding's own Java class handle and
		/// managed type, both read from `_members`.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, for peers created from the Java side and for
		/// subclasses that already hold a handle.
		/// </summary>
		protected StatusCountersAccumulatorResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static member table for this Java class; every `InstanceMethods` call below resolves
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/StatusCountersAccumulatorResponse1", typeof (StatusCountersAccumulatorResponse1));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/constructor[@name='StatusCountersAccumulatorResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StatusCountersAccumulatorResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this peer; returning here keeps
			// a second Java object from being created for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing `GetType()` lets a managed subclass be created under its own Java class
				// rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before `FinishCreateInstance`, because that step runs the
				// Java no-argument constructor on `this`.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the getter callback delegate once the factory below has created it, so later
		/// requests reuse the same delegate.
		/// </summary>
		static Delegate cb_getAccumulator;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request; the cast to `_JniMarshal_PP_I` fixes the shape
		/// (JNI env, Java this) returning `int`.
		/// </summary>
		static Delegate GetGetAccumulatorHandler ()
		{
			if (cb_getAccumulator == null)
				cb_getAccumulator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAccumulator);
			return cb_getAccumulator;
		}

		/// <summary>
		/// Entry point when Java calls `getAccumulator` on an overriding instance.
		/// </summary>
		static int n_GetAccumulator (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because the `this` reference belongs to the Java caller, and
			// `GetObject` returns the managed peer for it.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the managed override, if there is one.
			return __this.Accumulator;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setter callback, created on first request like the getter's.
		/// </summary>
		static Delegate cb_setAccumulator_I;
#pragma warning disable 0169
		/// <summary>
		/// `_JniMarshal_PPI_V` is the shape (JNI env, Java this, `int`) returning nothing, matching
		/// the `(I)V` signature.
		/// </summary>
		static Delegate GetSetAccumulator_IHandler ()
		{
			if (cb_setAccumulator_I == null)
				cb_setAccumulator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAccumulator_I);
			return cb_setAccumulator_I;
		}

		/// <summary>
		/// Receives the `int` from Java unchanged and stores it through the virtual setter.
		/// </summary>
		static void n_SetAccumulator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Accumulator = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getAccumulator' and count(parameter)=0]"
		public unsafe virtual int Accumulator {
			// JNI signature `()I` means no arguments and an `int` result; the method name and
			// signature in the attribute must match the Java method.
			[Register ("getAccumulator", "()I", "GetGetAccumulatorHandler")]
			get {
				try {
					// A virtual call, so a Java subclass's override of `getAccumulator` is the one
					// that runs.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getAccumulator.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// `(I)V` means one `int` argument and no result.
			[Register ("setAccumulator", "(I)V", "GetSetAccumulator_IHandler")]
			set {
				try {
					// Packs `value` into one stack slot; for example, `Accumulator = 3` calls Java
					// `setAccumulator(3)`.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAccumulator.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for `AccumulatorBalance`, filled by the factory below.
		/// </summary>
		static Delegate cb_getAccumulatorBalance;
#pragma warning disable 0169
		static Delegate GetGetAccumulatorBalanceHandler ()
		{
			if (cb_getAccumulatorBalance == null)
				cb_getAccumulatorBalance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAccumulatorBalance);
			return cb_getAccumulatorBalance;
		}

		/// <summary>
		/// Java-side entry for `getAccumulatorBalance`; it finds the peer without taking ownership
		/// of `this` and reads the property.
		/// </summary>
		static int n_GetAccumulatorBalance (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccumulatorBalance;
		}
#pragma warning restore 0169

		static Delegate cb_setAccumulatorBalance_I;
#pragma warning disable 0169
		static Delegate GetSetAccumulatorBalance_IHandler ()
		{
			if (cb_setAccumulatorBalance_I == null)
				cb_setAccumulatorBalance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAccumulatorBalance_I);
			return cb_setAccumulatorBalance_I;
		}

		/// <summary>
		/// Java-side entry for `setAccumulatorBalance`; `p0` is the `int` Java passed.
		/// </summary>
		static void n_SetAccumulatorBalance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccumulatorBalance = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getAccumulatorBalance' and count(parameter)=0]"
		public unsafe virtual int AccumulatorBalance {
			[Register ("getAccumulatorBalance", "()I", "GetGetAccumulatorBalanceHandler")]
			get {
				try {
					// Each read is a new JNI call, so the value reflects whatever the Java object
					// holds at that moment.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getAccumulatorBalance.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setAccumulatorBalance", "(I)V", "GetSetAccumulatorBalance_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Writes through to Java immediately; no managed copy is kept.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAccumulatorBalance.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for `CounterBalance`.
		/// </summary>
		static Delegate cb_getCounterBalance;
#pragma warning disable 0169
		static Delegate GetGetCounterBalanceHandler ()
		{
			if (cb_getCounterBalance == null)
				cb_getCounterBalance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCounterBalance);
			return cb_getCounterBalance;
		}

		/// <summary>
		/// Bridges Java's `getCounterBalance` to the managed property for overriding types.
		/// </summary>
		static int n_GetCounterBalance (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CounterBalance;
		}
#pragma warning restore 0169

		static Delegate cb_setCounterBalance_I;
#pragma warning disable 0169
		static Delegate GetSetCounterBalance_IHandler ()
		{
			if (cb_setCounterBalance_I == null)
				cb_setCounterBalance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCounterBalance_I);
			return cb_setCounterBalance_I;
		}

		/// <summary>
		/// Bridges Java's `setCounterBalance(int)` to the managed setter.
		/// </summary>
		static void n_SetCounterBalance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CounterBalance = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getCounterBalance' and count(parameter)=0]"
		public unsafe virtual int CounterBalance {
			[Register ("getCounterBalance", "()I", "GetGetCounterBalanceHandler")]
			get {
				try {
					// For example, after `CounterBalance = 5` the next read returns what Java's
					// getter yields, which is 5 only if the Java setter stored it as given.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCounterBalance.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setCounterBalance", "(I)V", "GetSetCounterBalance_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls Java `setCounterBalance` with the single packed argument.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCounterBalance.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for `NoCVMCounter`.
		/// </summary>
		static Delegate cb_getNoCVMCounter;
#pragma warning disable 0169
		static Delegate GetGetNoCVMCounterHandler ()
		{
			if (cb_getNoCVMCounter == null)
				cb_getNoCVMCounter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNoCVMCounter);
			return cb_getNoCVMCounter;
		}

		/// <summary>
		/// Bridges Java's `getNoCVMCounter` to the managed property.
		/// </summary>
		static int n_GetNoCVMCounter (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NoCVMCounter;
		}
#pragma warning restore 0169

		static Delegate cb_setNoCVMCounter_I;
#pragma warning disable 0169
		static Delegate GetSetNoCVMCounter_IHandler ()
		{
			if (cb_setNoCVMCounter_I == null)
				cb_setNoCVMCounter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNoCVMCounter_I);
			return cb_setNoCVMCounter_I;
		}

		/// <summary>
		/// Bridges Java's `setNoCVMCounter(int)` to the managed setter.
		/// </summary>
		static void n_SetNoCVMCounter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NoCVMCounter = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getNoCVMCounter' and count(parameter)=0]"
		public unsafe virtual int NoCVMCounter {
			[Register ("getNoCVMCounter", "()I", "GetGetNoCVMCounterHandler")]
			get {
				try {
					// Virtual JNI call to `getNoCVMCounter`, which takes no arguments.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getNoCVMCounter.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setNoCVMCounter", "(I)V", "GetSetNoCVMCounter_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls Java `setNoCVMCounter` with one `int`.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNoCVMCounter.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for `TimeBalance`.
		/// </summary>
		static Delegate cb_getTimeBalance;
#pragma warning disable 0169
		static Delegate GetGetTimeBalanceHandler ()
		{
			if (cb_getTimeBalance == null)
				cb_getTimeBalance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeBalance);
			return cb_getTimeBalance;
		}

		/// <summary>
		/// Bridges Java's `getTimeBalance` to the managed property.
		/// </summary>
		static int n_GetTimeBalance (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeBalance;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeBalance_I;
#pragma warning disable 0169
		static Delegate GetSetTimeBalance_IHandler ()
		{
			if (cb_setTimeBalance_I == null)
				cb_setTimeBalance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeBalance_I);
			return cb_setTimeBalance_I;
		}

		/// <summary>
		/// Bridges Java's `setTimeBalance(int)` to the managed setter.
		/// </summary>
		static void n_SetTimeBalance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeBalance = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getTimeBalance' and count(parameter)=0]"
		public unsafe virtual int TimeBalance {
			[Register ("getTimeBalance", "()I", "GetGetTimeBalanceHandler")]
			get {
				try {
					// Virtual JNI call to `getTimeBalance`.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeBalance.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setTimeBalance", "(I)V", "GetSetTimeBalance_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls Java `setTimeBalance` with one `int`.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeBalance.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for `TimeDiffInDays`.
		/// </summary>
		static Delegate cb_getTimeDiffInDays;
#pragma warning disable 0169
		static Delegate GetGetTimeDiffInDaysHandler ()
		{
			if (cb_getTimeDiffInDays == null)
				cb_getTimeDiffInDays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeDiffInDays);
			return cb_getTimeDiffInDays;
		}

		/// <summary>
		/// Bridges Java's `getTimeDiffInDays` to the managed property.
		/// </summary>
		static int n_GetTimeDiffInDays (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeDiffInDays;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeDiffInDays_I;
#pragma warning disable 0169
		static Delegate GetSetTimeDiffInDays_IHandler ()
		{
			if (cb_setTimeDiffInDays_I == null)
				cb_setTimeDiffInDays_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeDiffInDays_I);
			return cb_setTimeDiffInDays_I;
		}

		/// <summary>
		/// Bridges Java's `setTimeDiffInDays(int)` to the managed setter.
		/// </summary>
		static void n_SetTimeDiffInDays_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StatusCountersAccumulatorResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeDiffInDays = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StatusCountersAccumulatorResponse1']/method[@name='getTimeDiffInDays' and count(parameter)=0]"
		public unsafe virtual int TimeDiffInDays {
			[Register ("getTimeDiffInDays", "()I", "GetGetTimeDiffInDaysHandler")]
			get {
				try {
					// Virtual JNI call to `getTimeDiffInDays`, returning the Java `int` as is.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeDiffInDays.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setTimeDiffInDays", "(I)V", "GetSetTimeDiffInDays_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls Java `setTimeDiffInDays` with the packed value; the `int` passes
					// through without conversion.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeDiffInDays.(I)V", this, __args);
				} finally {
				}
			}
		}

	}
}
