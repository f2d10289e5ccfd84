// Stands in for Mono.Android's Java interop: Java.Interop (JniPeerMembers and its member access, references,
// argument values), each call routed through the stand-in VM (Java.Interop.JavaVM).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
	}

	public sealed class JniType
	{
		public JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (JNIEnv.FindClass (name), JniObjectReferenceType.Global);
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	// The members of one bound Java class; "name.(sig)ret" ids are routed to the object or class behind them.
	public unsafe class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static (string name, string signature) Split (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		static JniObjectReference Ref (object java) => new JniObjectReference (JavaVM.NewRef (java), JniObjectReferenceType.Local);

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

			/// <summary>
			/// declaringType is ignored and the object is always fully constructed here, whereas
			/// Java.Interop only allocates it when declaringType is a managed subclass and leaves
			/// construction to FinishCreateInstance.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> Ref (JavaVM.New (members.JniPeerTypeName, constructorSignature, JavaVM.Arguments (constructorSignature, parameters)));

			/// <summary>
			/// Empty in this stub, whereas Java.Interop calls the constructor here when
			/// StartCreateInstance only allocated the object.
			/// </summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var (name, signature) = Split (encodedMember);
				return JavaVM.Call (JavaVM.Deref (self.PeerReference.Handle), name, signature, JavaVM.Arguments (signature, parameters));
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, self, parameters));
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters);
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long) Invoke (encodedMember, self, parameters);
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float) Invoke (encodedMember, self, parameters);
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (double) Invoke (encodedMember, self, parameters);
			/// <summary>
			/// The nonvirtual calls share the virtual path here, so an override in the object's own
			/// class still answers, unlike JNI nonvirtual calls, which run the declaring class's
			/// method.
			/// </summary>
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, self, parameters));
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters);
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) => this.members = members;

			object Invoke (string encodedMember, JniArgumentValue* parameters)
			{
				var (name, signature) = Split (encodedMember);
				return JavaVM.CallStatic (members.JniPeerTypeName, name, signature, JavaVM.Arguments (signature, parameters));
			}

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, parameters));
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => (int) Invoke (encodedMember, parameters);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);
		}

		public sealed class JniInstanceFields
		{
			/// <summary>
			/// Only the part before the dot is used, and the JNI type after it is ignored, whereas
			/// Java.Interop looks a field up by both name and type.
			/// </summary>
			public JniObjectReference GetObjectValue (string encodedField, IJavaPeerable self) => Ref (JavaVM.Field (JavaVM.Deref (self.PeerReference.Handle), null, Split (encodedField).name));
			public bool GetBooleanValue (string encodedField, IJavaPeerable self) => (bool) JavaVM.Field (JavaVM.Deref (self.PeerReference.Handle), null, Split (encodedField).name);
			public void SetValue (string encodedField, IJavaPeerable self, JniObjectReference value) => JavaVM.SetField (JavaVM.Deref (self.PeerReference.Handle), Split (encodedField).name, JavaVM.Deref (value.Handle));
			public void SetValue (string encodedField, IJavaPeerable self, bool value) => JavaVM.SetField (JavaVM.Deref (self.PeerReference.Handle), Split (encodedField).name, value);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members) => this.members = members;

			public JniObjectReference GetObjectValue (string encodedField) => Ref (JavaVM.Field (null, members.JniPeerTypeName, Split (encodedField).name));
		}
	}

	public static class JavaObjectExtensions
	{
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject
			=> instance == null ? null : (T) Java.Lang.Object.GetObject (instance.Handle, JniHandleOwnership.DoNotTransfer, typeof (T));
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) => TypeParameters = typeParameters;

		public string [] TypeParameters { get; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute () { }

		public ExportAttribute (string name) => Name = name;

		public string Name { get; }
	}
}
