// Stands in for Mono.Android's Java interop: Android.Runtime (JNIEnv, handle ownership, [Register], JValue, the
// Java collection wrappers), over the stand-in VM's handle table (Java.Interop.JavaVM).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged here, whereas Xamarin.Android wraps it so that a managed
		/// exception thrown by the callback is caught before it reaches Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	// The classic JNI calls of the generated invokers and of the marshalling code.
	public static unsafe class JNIEnv
	{
		public static IntPtr NewString (string text) => JavaVM.NewRef (text);

		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => (string) Take (handle, transfer);

		public static void DeleteLocalRef (IntPtr handle) => JavaVM.DeleteRef (handle);

		public static IntPtr NewGlobalRef (IntPtr handle) => JavaVM.NewRef (JavaVM.Deref (handle));

		public static void DeleteGlobalRef (IntPtr handle) => JavaVM.DeleteRef (handle);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		public static IntPtr FindClass (string className) => JavaVM.NewRef (new JavaVM.JavaClass (className));

		public static IntPtr GetObjectClass (IntPtr handle) => FindClass (JavaVM.ClassName (JavaVM.Deref (handle).GetType ()));

		public static string GetClassNameFromInstance (IntPtr handle) => JavaVM.ClassName (JavaVM.Deref (handle).GetType ()).Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr handle, IntPtr classRef) => JavaVM.IsInstanceOf (JavaVM.Deref (handle), ((JavaVM.JavaClass) JavaVM.Deref (classRef)).Name);

		public static string GetJniName (Type type) => JavaVM.ClassName (type);

		/// <summary>
		/// classRef is ignored and nothing is looked up, unlike JNI's GetMethodID, which fails for
		/// an unknown method; here a missing method throws only when it is called.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr classRef, string name, string signature) => JavaVM.NewRef (new JavaVM.MethodId (name, signature));

		public static void CallVoidMethod (IntPtr handle, IntPtr methodId) => Call (handle, methodId, null);
		public static void CallVoidMethod (IntPtr handle, IntPtr methodId, JValue* args) => Call (handle, methodId, args);
		public static IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId) => JavaVM.NewRef (Call (handle, methodId, null));
		public static IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId, JValue* args) => JavaVM.NewRef (Call (handle, methodId, args));
		public static int CallIntMethod (IntPtr handle, IntPtr methodId, JValue* args) => (int) Call (handle, methodId, args);
		public static bool CallBooleanMethod (IntPtr handle, IntPtr methodId, JValue* args) => (bool) Call (handle, methodId, args);

		static object Call (IntPtr handle, IntPtr methodId, JValue* args)
		{
			var method = (JavaVM.MethodId) JavaVM.Deref (methodId);
			return JavaVM.Call (JavaVM.Deref (handle), method.Name, method.Signature, JavaVM.Arguments (method.Signature, args));
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] args)
		{
			fixed (JValue* p = args)
				return JavaVM.NewRef (JavaVM.New (jniClassName, signature, JavaVM.Arguments (signature, p)));
		}

		/// <summary>
		/// Empty in this stub, because StartCreateInstance has already constructed the object; in
		/// Mono.Android this call runs the Java constructor.
		/// </summary>
		public static void FinishCreateInstance (IntPtr handle, string signature, params JValue [] args)
		{
		}

		public static IntPtr NewArray (byte [] array) => array == null ? IntPtr.Zero : JavaVM.NewRef (array.Clone ());

		public static void CopyArray (IntPtr src, byte [] dest) => ((byte []) JavaVM.Deref (src)).CopyTo (dest, 0);

		public static void CopyArray (byte [] src, IntPtr dest) => src.CopyTo ((byte []) JavaVM.Deref (dest), 0);

		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (!(Take (handle, transfer) is IList items))
				return null;
			Array array = Array.CreateInstance (elementType, items.Count);
			for (int i = 0; i < items.Count; i++)
				array.SetValue (JavaVM.ToManaged (items [i], elementType), i);
			return array;
		}

		// Reads the Java object of a reference, releasing the reference when it is handed over.
		internal static object Take (IntPtr handle, JniHandleOwnership transfer)
		{
			object java = JavaVM.Deref (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaVM.DeleteRef (handle);
			return java;
		}
	}

	public class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IList<T>) JavaVM.ToManaged (JNIEnv.Take (handle, transfer), typeof (IList<T>));

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaVM.NewRef (JavaVM.ToJava (items));
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (T []) JNIEnv.GetArray (handle, transfer, typeof (T));

		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : JavaVM.NewRef (items.ToArray ());
	}
}
