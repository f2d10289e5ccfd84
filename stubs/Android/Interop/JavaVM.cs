// Stands in for the Java VM under Mono.Android: a table of references (IntPtr handles) to Java objects, and the
// Java classes, each a C# stand-in registered under its JNI name, whose members the bound calls reach. A Java
// object is a stand-in's instance, a string, a boxed primitive, an array or list, or a managed peer (a C# class
// that implements a bound Java interface: Java reaches it through the [Register] names of that interface).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
	public static unsafe class JavaVM
	{
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();
		static long last;

		public sealed class JavaClass
		{
			public JavaClass (string name) => Name = name;

			public string Name { get; }
		}

		public sealed class MethodId
		{
			public MethodId (string name, string signature)
			{
				Name = name;
				Signature = signature;
			}

			public string Name { get; }
			public string Signature { get; }
		}

		// The Java object of a managed class (its Android callable wrapper, "mono/..."), until its peer takes its place.
		sealed class CallableWrapper
		{
		}

		public static void Adopt (IntPtr handle, object peer)
		{
			lock (refs)
				if (refs.TryGetValue (handle, out object java) && java is CallableWrapper)
					refs [handle] = peer;
		}

		// Its public members answer Java's calls by the Java names; statics are the class's static members.
		public static void RegisterClass (string jniName, Type standIn)
		{
			lock (classes)
				classes [jniName] = standIn;
		}

		public static IntPtr NewRef (object java)
		{
			if (java == null)
				return IntPtr.Zero;
			lock (refs) {
				IntPtr handle = (IntPtr) (++last);
				refs [handle] = java;
				return handle;
			}
		}

		public static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (refs)
				return refs.TryGetValue (handle, out object java) ? java : throw new ArgumentException ($"JNI reference {handle} is not valid");
		}

		public static void DeleteRef (IntPtr handle)
		{
			lock (refs)
				refs.Remove (handle);
		}

		static Type StandIn (string className)
		{
			lock (classes)
				return classes.TryGetValue (className, out Type type) ? type : throw new Java.Lang.Throwable ("java.lang.NoClassDefFoundError: " + className);
		}

		public static string ClassName (Type type)
		{
			lock (classes)
				foreach (var c in classes)
					if (c.Value == type)
						return c.Key;
			if (type == typeof (string))
				return "java/lang/String";
			return type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.FullName.Replace ('.', '/');
		}

		public static bool IsInstanceOf (object java, string className)
		{
			if (java == null)
				return false;
			Type type = java.GetType ();
			return className == "java/lang/Object" || ClassName (type) == className
				|| type.GetInterfaces ().Any (i => i.GetCustomAttribute<RegisterAttribute> (false)?.Name == className);
		}

		public static object New (string className, string signature, object [] args)
		{
			lock (classes)
				if (className.StartsWith ("mono/") && !classes.ContainsKey (className))
					return new CallableWrapper ();
			ConstructorInfo ctor = StandIn (className).GetConstructors ().FirstOrDefault (c => c.GetParameters ().Length == args.Length)
				?? throw new Java.Lang.Throwable ($"java.lang.NoSuchMethodError: {className}.<init>{signature}");
			return Invoke (ctor, null, args);
		}

		public static object Call (object target, string name, string signature, object [] args)
		{
			if (target == null)
				throw new Java.Lang.Throwable ($"java.lang.NullPointerException: {name}{signature} on null");
			if (target is IJavaObject)
				return CallPeer (target, name, signature, args);
			return Invoke (Method (target.GetType (), BindingFlags.Instance, name, signature, args.Length), target, args);
		}

		public static object CallStatic (string className, string name, string signature, object [] args)
		{
			return Invoke (Method (StandIn (className), BindingFlags.Static, name, signature, args.Length), null, args);
		}

		// A managed peer answers through the interface method registered under the Java name and signature.
		static object CallPeer (object peer, string name, string signature, object [] args)
		{
			Type type = peer.GetType ();
			foreach (Type iface in type.GetInterfaces ()) {
				InterfaceMapping map = type.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length; i++) {
					RegisterAttribute register = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
					if (register?.Name != name || register.Signature != signature)
						continue;
					ParameterInfo [] parameters = map.TargetMethods [i].GetParameters ();
					object [] managed = args.Select ((a, k) => ToManaged (a, parameters [k].ParameterType)).ToArray ();
					return ToJava (Invoke (map.TargetMethods [i], peer, managed));
				}
			}
			throw new Java.Lang.Throwable ($"java.lang.AbstractMethodError: {type.FullName}.{name}{signature}");
		}

		static MethodInfo Method (Type type, BindingFlags kind, string name, string signature, int count)
		{
			return type.GetMethods (BindingFlags.Public | kind).FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == count)
				?? throw new Java.Lang.Throwable ($"java.lang.NoSuchMethodError: {ClassName (type)}.{name}{signature}");
		}

		static object Invoke (MethodBase method, object target, object [] args)
		{
			try {
				return method is ConstructorInfo ctor ? ctor.Invoke (args) : method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static MemberInfo FieldMember (Type type, BindingFlags kind, string name)
		{
			return (MemberInfo) type.GetField (name, BindingFlags.Public | kind) ?? type.GetProperty (name, BindingFlags.Public | kind)
				?? throw new Java.Lang.Throwable ($"java.lang.NoSuchFieldError: {ClassName (type)}.{name}");
		}

		// An instance field of target, or a static one of the class when target is null.
		public static object Field (object target, string className, string name)
		{
			MemberInfo member = target == null ? FieldMember (StandIn (className), BindingFlags.Static, name) : FieldMember (target.GetType (), BindingFlags.Instance, name);
			return member is FieldInfo field ? field.GetValue (target) : ((PropertyInfo) member).GetValue (target);
		}

		public static void SetField (object target, string name, object value)
		{
			MemberInfo member = FieldMember (target.GetType (), BindingFlags.Instance, name);
			if (member is FieldInfo field)
				field.SetValue (target, value);
			else
				((PropertyInfo) member).SetValue (target, value);
		}

		// The Java values of a call's arguments, read by the parameter types of its JNI signature.
		public static object [] Arguments (string signature, void* args)
		{
			var values = new List<object> ();
			var p = (JniArgumentValue*) args;
			for (int i = 1; signature [i] != ')'; i++) {
				char kind = signature [i];
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				JniArgumentValue v = p [values.Count];
				values.Add (kind switch {
					'Z' => v.z,
					'I' => v.i,
					'J' => v.j,
					'F' => v.f,
					'D' => v.d,
					'L' or '[' => Deref (v.l),
					_ => throw new NotSupportedException ("JNI type " + kind),
				});
			}
			return values.ToArray ();
		}

		// A Java value as the managed type asks: a peer for a bound type, a list of peers for IList<T>.
		public static object ToManaged (object java, Type type)
		{
			if (java == null || type.IsInstanceOfType (java))
				return java;
			if (typeof (IJavaObject).IsAssignableFrom (type))
				return Java.Lang.Object.GetObject (NewRef (java), JniHandleOwnership.TransferLocalRef, type);
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (IList<>)) {
				Type item = type.GetGenericArguments () [0];
				var list = (IList) Activator.CreateInstance (typeof (JavaList<>).MakeGenericType (item));
				foreach (object e in (IEnumerable) java)
					list.Add (ToManaged (e, item));
				return list;
			}
			return Convert.ChangeType (java, type);
		}

		public static object ToJava (object managed)
		{
			if (managed is IJavaObject peer)
				return Deref (peer.Handle);
			if (managed is IList list && !(managed is Array))
				return list.Cast<object> ().Select (ToJava).ToList ();
			return managed;
		}
	}
}
