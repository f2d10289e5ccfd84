// Stands in for Mono.Android's Java interop: Java.Lang.Object, the root of every Java peer; its Handle is a
// reference in the stand-in VM's handle table (Java.Interop.JavaVM).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object ()
		{
			Handle = JavaVM.NewRef (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => GetType ();

		public Class Class => Class.FromType (GetType ());

		// Takes the reference as given (TransferLocalRef) or a reference of its own to the same Java object.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value == IntPtr.Zero || transfer != JniHandleOwnership.DoNotTransfer ? value : JavaVM.NewRef (JavaVM.Deref (value));
			JavaVM.Adopt (Handle, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			JavaVM.DeleteRef (Handle);
			Handle = IntPtr.Zero;
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		// A peer is its own Java object; any other Java object (a string, a box, a stand-in's instance) compares as itself.
		public override bool Equals (object obj)
		{
			object java = JavaVM.Deref (Handle);
			if (ReferenceEquals (this, obj) || java == null || java == this)
				return ReferenceEquals (this, obj);
			return obj is Object other && java.Equals (JavaVM.Deref (other.Handle));
		}

		public override int GetHashCode ()
		{
			object java = JavaVM.Deref (Handle);
			return java == null || java == this ? base.GetHashCode () : java.GetHashCode ();
		}

		public override string ToString ()
		{
			object java = JavaVM.Deref (Handle);
			// When the handle refers to the peer itself, this stub gives the managed type's full
			// name, unlike Mono.Android, which calls Java's toString and so gets the Java class
			// name followed by "@" and a hash code.
			return java == null || java == this ? GetType ().FullName : java.ToString ();
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		// The peer of a handle: the managed object itself when it is one, else a new wrapper of the wanted type
		// (an interface's wrapper is its generated Invoker).
		public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			object java = JavaVM.Deref (handle);
			if (java == null)
				return null;
			if (java is IJavaObject peer && type.IsInstanceOfType (peer)) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					JavaVM.DeleteRef (handle);
				return peer;
			}
			Type wrapper = type.IsInterface ? type.Assembly.GetType (type.FullName + "Invoker", true) : type;
			return (IJavaObject) Activator.CreateInstance (wrapper, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
				null, new object [] { handle, transfer }, null);
		}

		/// <summary>
		/// Only int and string convert implicitly in this stub, while Mono.Android's Object also
		/// converts bool, long, double and the other primitives.
		/// </summary>
		public static implicit operator Object (int value) => new Integer (value);

		public static implicit operator Object (string value) => value == null ? null : new String (value);
	}

	public interface ICharSequence : IJavaObject
	{
		/// <summary>
		/// This stub declares only Length and CharAt, while the Mono.Android interface also
		/// declares SubSequenceFormatted.
		/// </summary>
		int Length ();
		char CharAt (int index);
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		public String (string value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef)
		{
		}

		public int Length () => ToString ().Length;

		public char CharAt (int index) => ToString () [index];
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		readonly Type type;

		Class (Type type)
		{
			this.type = type;
		}

		public static Class FromType (Type type) => new Class (type);

		public string Name => JavaVM.ClassName (type).Replace ('/', '.');

		public string SimpleName => Name.Substring (Name.LastIndexOfAny (new [] { '.', '$' }) + 1);
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	// The boxes of Java's primitives hold the value itself as their Java object.
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer (int value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int IntValue () => (int) JavaVM.Deref (Handle);
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object
	{
		public Long (long value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public long LongValue () => (long) JavaVM.Deref (Handle);
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		public Boolean (bool value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef) { }
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () => (bool) JavaVM.Deref (Handle);
	}
}
