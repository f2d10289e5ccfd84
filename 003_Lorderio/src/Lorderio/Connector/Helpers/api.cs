/*
 * Gives managed Android code access to the static members of two Java helper classes, ByteHelper
 * and ClassHelper, through JNI. Each wrapper method follows the same path. It converts managed
 * strings and arrays into Java local references and packs them, with the primitive arguments, into
 * a stack-allocated argument block. It then invokes the static Java method through the class's
 * shared JniPeerMembers table and converts the result back. In finally, it copies Java-side array
 * contents back into the caller's arrays and releases every local reference it created. What each
 * operation computes is decided by the Java implementation; the managed side only marshals values
 * across and back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Connector.Helpers {
	/// <summary>
	/// Binds this managed type to the Java class named here. DoNotGenerateAcw stops the build from
	/// producing a Java callable wrapper, because the Java class already exists and is only being
	/// called, never subclassed from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/connector/helpers/ByteHelper", DoNotGenerateAcw=true)]
	public sealed class ByteHelper : global::Java.Lang.Object {
		/// <summary>
		/// 255 is 0xFF, all eight bits of one byte set. As a const, its value is baked into callers
		/// at build time instead of being read from the Java field named in Register, so a
		/// different value on the Java side would not show up here.
		/// </summary>
		[Register ("ALL_BITS")]
		public const int AllBits = 255;

		/// <summary>
		/// Eight bits per byte. For example, 20 bits span 20 / 8 = 2 full bytes with 4 bits left
		/// over, which is three bytes when rounded up.
		/// </summary>
		[Register ("BITS_PER_BYTE")]
		public const int BitsPerByte = 8;

		/// <summary>
		/// Four bits per nibble, which is the shift distance between the two halves of a byte: 0xA0
		/// shifted right by 4 gives 0x0A.
		/// </summary>
		[Register ("BITS_PER_NIBBLE")]
		public const int BitsPerNibble = 4;

		/// <summary>
		/// 240 is 0xF0, the upper four bits of a byte. 0xAB masked with it gives 0xA0.
		/// </summary>
		[Register ("HIGH_NIBBLE")]
		public const int HighNibble = 240;

		/// <summary>
		/// 15 is 0x0F, the lower four bits. 0xAB masked with it gives 0x0B, and HighNibble |
		/// LowNibble equals AllBits.
		/// </summary>
		[Register ("LOW_NIBBLE")]
		public const int LowNibble = 15;
		/// <summary>
		/// Shared per-type member table. Every static call below finds its Java method through it,
		/// using a key of the form name.descriptor. The key must match the Java method exactly, or
		/// the lookup fails at call time rather than at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/connector/helpers/ByteHelper", typeof (ByteHelper));
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same member table, for other code in
		/// this assembly that needs the class reference directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the same table the static wrappers use, so
		/// instance-level and static lookups resolve against one Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle reported to the base class, again read from _members so it always
		/// agrees with JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the Java class in _members, reported to the base class
		/// alongside ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. Transfer tells the base class whether to take over
		/// the passed reference or leave ownership with the caller. Being internal, it can be
		/// reached by the runtime and this assembly but not by outside code.
		/// </summary>
		internal ByteHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='concat' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("concat", "([B[B)[B", "")]
		public unsafe static byte[] Concat (byte[] arr1, byte[] arr2)
		{
			// Each managed array is copied into a new Java byte[] held as a local reference, so
			// Java works on a copy rather than on the managed array itself.
			IntPtr native_arr1 = JNIEnv.NewArray (arr1);
			IntPtr native_arr2 = JNIEnv.NewArray (arr2);
			// The try starts only after both Java arrays exist, so the finally block can always
			// release them.
			try {
				// The argument block lives on the stack only for this call. Slot order must follow
				// the descriptor ([B[B)[B, where [B is byte[] and the type after the closing
				// parenthesis is the return type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_arr1);
				__args [1] = new JniArgumentValue (native_arr2);
				// Returns a reference to the Java array produced by the call. It is still a Java
				// object at this point.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("concat.([B[B)[B", __args);
				// TransferLocalRef lets GetArray copy the Java result into a fresh managed byte[]
				// and then release the returned local reference, so the caller owns a purely
				// managed array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Each array is copied back from Java before its reference is deleted, so any
				// change made on the Java side reaches the caller's array. The reference must
				// still be valid during CopyArray, which fixes the order of these two calls. Null
				// arguments skip both steps.
				if (arr1 != null) {
					JNIEnv.CopyArray (native_arr1, arr1);
					JNIEnv.DeleteLocalRef (native_arr1);
				}
				if (arr2 != null) {
					JNIEnv.CopyArray (native_arr2, arr2);
					JNIEnv.DeleteLocalRef (native_arr2);
				}
				// Keeps both managed arrays reachable until the copy-back above has finished.
				GC.KeepAlive (arr1);
				GC.KeepAlive (arr2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("copy", "([B)[B", "")]
		public unsafe static byte[] Copy (byte[] bytes)
		{
			// Single-array variant of the Concat pattern: one Java copy in, a new managed array
			// out, and the input copied back in finally.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// Descriptor ([B)[B, one byte[] in and one byte[] out. The three-parameter
				// overloads below use different descriptors and so reach different Java methods.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copy.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("copy", "([B[BI)V", "")]
		public unsafe static void Copy (byte[] src, byte[] dest, int size)
		{
			// Returns nothing. Whatever Java writes into its copy of dest reaches the caller only
			// through the copy-back in finally.
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_dest = JNIEnv.NewArray (dest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (native_dest);
				__args [2] = new JniArgumentValue (size);
				// Void call, so there is no result to convert.
				_members.StaticMethods.InvokeVoidMethod ("copy.([B[BI)V", __args);
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				// Copying native_dest back is the only way the Java method's writes land in dest;
				// without it dest would stay unchanged.
				if (dest != null) {
					JNIEnv.CopyArray (native_dest, dest);
					JNIEnv.DeleteLocalRef (native_dest);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (dest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("copy", "([BII)[B", "")]
		public unsafe static byte[] Copy (byte[] bytes, int offset, int size)
		{
			// Only the source array is marshalled. offset and size travel as primitive ints in
			// slots 1 and 2.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bytes);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (size);
				// Descriptor ([BII)[B: array, two ints, array result. C# picks this overload over
				// Copy(byte[], byte[], int) because the second argument is an int.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copy.([BII)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int']]"
		[Register ("copy", "([BII[BI)V", "")]
		public unsafe static void Copy (byte[] src, int srcOffset, int srcLen, byte[] dest, int destOffset)
		{
			// Both arrays are copied to Java, and both are copied back after the call.
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_dest = JNIEnv.NewArray (dest);
			try {
				// Five slots in the order src, srcOffset, srcLen, dest, destOffset, matching
				// ([BII[BI)V. Swapping two int slots would pass the wrong values without any
				// error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (srcOffset);
				__args [2] = new JniArgumentValue (srcLen);
				__args [3] = new JniArgumentValue (native_dest);
				__args [4] = new JniArgumentValue (destOffset);
				_members.StaticMethods.InvokeVoidMethod ("copy.([BII[BI)V", __args);
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				// As in the three-argument Copy, results written into dest come back only through
				// this copy-back.
				if (dest != null) {
					JNIEnv.CopyArray (native_dest, dest);
					JNIEnv.DeleteLocalRef (native_dest);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (dest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='equals' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("equals", "([B[B)Z", "")]
		public unsafe static bool Equals (byte[] arr1, byte[] arr2)
		{
			// Both arrays are marshalled just as in Concat, even though the result is only a
			// boolean.
			IntPtr native_arr1 = JNIEnv.NewArray (arr1);
			IntPtr native_arr2 = JNIEnv.NewArray (arr2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_arr1);
				__args [1] = new JniArgumentValue (native_arr2);
				// Z is Java boolean and comes back as bool with no conversion step. This static
				// two-byte[] overload is chosen over object.Equals(object, object) whenever both
				// arguments are typed byte[].
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("equals.([B[B)Z", __args);
				return __rm;
			} finally {
				if (arr1 != null) {
					JNIEnv.CopyArray (native_arr1, arr1);
					JNIEnv.DeleteLocalRef (native_arr1);
				}
				if (arr2 != null) {
					JNIEnv.CopyArray (native_arr2, arr2);
					JNIEnv.DeleteLocalRef (native_arr2);
				}
				GC.KeepAlive (arr1);
				GC.KeepAlive (arr2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='getLengthInByteFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getLengthInByteFormat", "(I)I", "")]
		public unsafe static int GetLengthInByteFormat (int lengthInBits)
		{
			// Only a primitive argument is passed, so there is no reference to release and the
			// finally block is empty.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lengthInBits);
				// Descriptor (I)I: an int in and an int out, returned as is.
				int __rm = _members.StaticMethods.InvokeInt32Method ("getLengthInByteFormat.(I)I", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='getLengthInByteFormat' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getLengthInByteFormat", "(J)I", "")]
		public unsafe static int GetLengthInByteFormat (long lengthInBits)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lengthInBits);
				int __rm = _members.StaticMethods.InvokeInt32Method ("getLengthInByteFormat.(J)I", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='hexStringToByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hexStringToByteArray", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[] HexStringToByteArray (string hex)
		{
			// NewString creates a Java String local reference. Java strings are immutable, so
			// unlike arrays nothing is copied back and the reference is simply deleted in finally.
			IntPtr native_hex = JNIEnv.NewString (hex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hex);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStringToByteArray.(Ljava/lang/String;)[B", __args);
				// The Java byte[] result becomes a new managed array, and its local reference is
				// released by TransferLocalRef.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_hex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='hexStringToByteArray' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("hexStringToByteArray", "(Ljava/lang/String;[BII)V", "")]
		public unsafe static void HexStringToByteArray (string hex, byte[] toBytes, int offset, int size)
		{
			// The string goes in as a Java String; toBytes goes in as a Java array copy that also
			// serves as the output buffer.
			IntPtr native_hex = JNIEnv.NewString (hex);
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_hex);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (size);
				// Void call. The only output of the Java method is what it writes into the toBytes
				// copy.
				_members.StaticMethods.InvokeVoidMethod ("hexStringToByteArray.(Ljava/lang/String;[BII)V", __args);
			} finally {
				// The string reference is deleted unconditionally, while the array is copied back
				// and released only when toBytes was non-null.
				JNIEnv.DeleteLocalRef (native_hex);
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='indexOf' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("indexOf", "([B[B)I", "")]
		public unsafe static int IndexOf (byte[] src, byte[] bytes)
		{
			// Marshalled like Equals. The int result is returned directly, and both arrays are
			// still copied back afterwards.
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (native_bytes);
				int __rm = _members.StaticMethods.InvokeInt32Method ("indexOf.([B[B)I", __args);
				return __rm;
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='indexOf' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("indexOf", "([BI[B)I", "")]
		public unsafe static int IndexOf (byte[] src, int offsetStart, byte[] bytes)
		{
			// Same marshalling as the two-array IndexOf, with offsetStart added as a primitive.
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_src);
				// offsetStart sits between the two arrays, in slot 1, matching ([BI[B)I.
				__args [1] = new JniArgumentValue (offsetStart);
				__args [2] = new JniArgumentValue (native_bytes);
				int __rm = _members.StaticMethods.InvokeInt32Method ("indexOf.([BI[B)I", __args);
				return __rm;
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='lastIndexOf' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("lastIndexOf", "([B[B)I", "")]
		public unsafe static int LastIndexOf (byte[] src, byte[] bytes)
		{
			// Same two-array marshalling as IndexOf, reaching a separately named Java method.
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (native_bytes);
				int __rm = _members.StaticMethods.InvokeInt32Method ("lastIndexOf.([B[B)I", __args);
				return __rm;
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='lastIndexOf' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("lastIndexOf", "([BI[B)I", "")]
		public unsafe static int LastIndexOf (byte[] src, int lastStartIndex, byte[] bytes)
		{
			IntPtr native_src = JNIEnv.NewArray (src);
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (lastStartIndex);
				__args [2] = new JniArgumentValue (native_bytes);
				int __rm = _members.StaticMethods.InvokeInt32Method ("lastIndexOf.([BI[B)I", __args);
				return __rm;
			} finally {
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='mask' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='byte']]"
		[Register ("mask", "([BIIB)V", "")]
		public unsafe static void Mask (byte[] src, int offset, int size, sbyte mask)
		{
			// Only src is marshalled. The call returns nothing, so its effect is whatever Java
			// writes into the array copy.
			IntPtr native_src = JNIEnv.NewArray (src);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_src);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (size);
				// Java's byte is signed, so the mask is an sbyte. A mask of 0xF0 has to be written
				// as unchecked((sbyte)0xF0), which is -16.
				__args [3] = new JniArgumentValue (mask);
				_members.StaticMethods.InvokeVoidMethod ("mask.([BIIB)V", __args);
			} finally {
				// The copy-back here is what carries any change made by mask into the caller's src
				// array.
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
				GC.KeepAlive (src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("toBytes", "(I)[B", "")]
		public unsafe static byte[] ToBytes (int lengthToMask)
		{
			// Primitive-only input, so there is nothing to release; the result array is still
			// converted and its reference freed by GetArray.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lengthToMask);
				// Descriptor (I)[B. The (J)[B overload further down takes a long instead, and C#
				// picks between them by the static type of the argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBytes.(I)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("toBytes", "(I[BII)I", "")]
		public unsafe static int ToBytes (int value, byte[] toBytes, int offset, int size)
		{
			// toBytes is copied to Java and back. The int returned is whatever the Java method
			// reports and is passed through unchanged.
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				// Slot order value, toBytes, offset, size matches (I[BII)I.
				__args [3] = new JniArgumentValue (size);
				int __rm = _members.StaticMethods.InvokeInt32Method ("toBytes.(I[BII)I", __args);
				return __rm;
			} finally {
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("toBytes", "(II)[B", "")]
		public unsafe static byte[] ToBytes (int value, int size)
		{
			// Two primitives in, a new array out. ToBytes(5, 2) binds here, while ToBytes(5L, 2)
			// binds to (JI)[B.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (size);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBytes.(II)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toBytes", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[] ToBytes (string str)
		{
			// The string becomes a Java String reference, which is deleted in finally once the
			// result has been copied out.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBytes.(Ljava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("toBytes", "(Ljava/lang/String;[BI)I", "")]
		public unsafe static int ToBytes (string source, byte[] toBytes, int offset)
		{
			// Combines a String input with an output array. The string reference is released
			// unconditionally, the array only when non-null.
			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				int __rm = _members.StaticMethods.InvokeInt32Method ("toBytes.(Ljava/lang/String;[BI)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("toBytes", "(J)[B", "")]
		public unsafe static byte[] ToBytes (long lengthToMask)
		{
			// Long counterpart of ToBytes(int), sent as a Java long through the J descriptor.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lengthToMask);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBytes.(J)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("toBytes", "(J[BI)I", "")]
		public unsafe static int ToBytes (long value, byte[] toBytes, int offset)
		{
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				int __rm = _members.StaticMethods.InvokeInt32Method ("toBytes.(J[BI)I", __args);
				return __rm;
			} finally {
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("toBytes", "(J[BII)I", "")]
		public unsafe static int ToBytes (long value, byte[] toBytes, int offset, int size)
		{
			// Same as the previous overload plus size in slot 3, matching (J[BII)I.
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (size);
				int __rm = _members.StaticMethods.InvokeInt32Method ("toBytes.(J[BII)I", __args);
				return __rm;
			} finally {
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toBytes' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("toBytes", "(JI)[B", "")]
		public unsafe static byte[] ToBytes (long value, int size)
		{
			// Long counterpart of ToBytes(int, int). Only primitives are passed, so the finally
			// block has nothing to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (size);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBytes.(JI)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toNumericBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toNumericBytes", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[] ToNumericBytes (string source)
		{
			// Same String-in, array-out marshalling as ToBytes(string), reaching a separately
			// named Java method.
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_source);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toNumericBytes.(Ljava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ByteHelper']/method[@name='toNumericBytes' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("toNumericBytes", "(Ljava/lang/String;[BI)I", "")]
		public unsafe static int ToNumericBytes (string source, byte[] toBytes, int offset)
		{
			// Same marshalling as ToBytes(string, byte[], int). Any writes the Java side makes
			// come back through toBytes, and the int result passes through unchanged.
			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_toBytes = JNIEnv.NewArray (toBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_toBytes);
				__args [2] = new JniArgumentValue (offset);
				int __rm = _members.StaticMethods.InvokeInt32Method ("toNumericBytes.(Ljava/lang/String;[BI)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
				if (toBytes != null) {
					JNIEnv.CopyArray (native_toBytes, toBytes);
					JNIEnv.DeleteLocalRef (native_toBytes);
				}
				GC.KeepAlive (toBytes);
			}
		}
	}
}
namespace Lorderio.Connector.Helpers {
	/// <summary>
	/// Bound to its Java class the same way as ByteHelper. It exposes only two static methods that
	/// each take a name and a Java Class and return a string.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/connector/helpers/ClassHelper", DoNotGenerateAcw=true)]
	public sealed class ClassHelper : global::Java.Lang.Object {
		/// <summary>
		/// Separate member table for this Java class; the method keys below are resolved against
		/// it, not against ByteHelper's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/connector/helpers/ClassHelper", typeof (ClassHelper));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle, like the ByteHelper constructor.
		/// </summary>
		internal ClassHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ClassHelper']/method[@name='constructGetterName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Class']]"
		[Register ("constructGetterName", "(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/String;", "")]
		public unsafe static string ConstructGetterName (string baseName, global::Java.Lang.Class type)
		{
			// baseName becomes a Java String local reference, deleted in finally.
			IntPtr native_baseName = JNIEnv.NewString (baseName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseName);
				// A null type is sent as IntPtr.Zero, which is Java null. Otherwise the existing
				// handle of the Java.Lang.Class wrapper is passed without creating a new
				// reference, so there is nothing extra to delete for it.
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("constructGetterName.(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/String;", __args);
				// The Java String result is converted to a managed string, and its local reference
				// is released by TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseName);
				// Keeps the Class wrapper alive until the call has returned, so the handle passed
				// in slot 1 cannot be collected mid-call.
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.connector.helpers']/class[@name='ClassHelper']/method[@name='constructSetterName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Class']]"
		[Register ("constructSetterName", "(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/String;", "")]
		public unsafe static string ConstructSetterName (string baseName, global::Java.Lang.Class type)
		{
			// Marshalled exactly like ConstructGetterName, but keyed to the Java method named
			// constructSetterName.
			IntPtr native_baseName = JNIEnv.NewString (baseName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseName);
				// Null handling for type is the same as in ConstructGetterName: null becomes
				// IntPtr.Zero.
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("constructSetterName.(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseName);
				GC.KeepAlive (type);
			}
		}
	}
}
