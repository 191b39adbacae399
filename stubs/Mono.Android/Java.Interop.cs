// Stands in for Android's Java.Interop: the member lookups and JNI values that the binding's
// generated code calls through.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] int i;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (int value)
		{
			this = default;
			i = value;
		}

		public JniArgumentValue (float value)
		{
			this = default;
			f = value;
		}

		public JniArgumentValue (IntPtr value)
		{
			this = default;
			l = value;
		}

		internal IntPtr Handle => l;
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			PeerReference = new JniObjectReference (Jvm.FindClass (name));
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly string jniPeerTypeName;
		readonly Dictionary<string, IntPtr> methods = new ();
		JniType? jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public JniType JniPeerType => jniPeerType ??= new JniType (jniPeerTypeName);
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;

		internal IntPtr MethodId (string encodedMember, bool isStatic)
		{
			lock (methods) {
				if (!methods.TryGetValue (encodedMember, out IntPtr id))
					methods [encodedMember] = id = Jvm.GetMethodId (Class, encodedMember, isStatic);
				return id;
			}
		}
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		// Allocates the Java object; FinishCreateInstance then runs its constructor on it.
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (Jvm.AllocObject (members.Class));

		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters) =>
			Jvm.CallNonvirtualVoid (self.Handle, members.Class, members.MethodId (constructorSignature, false), parameters);

		public void InvokeAbstractVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			Jvm.CallVoid (self.Handle, members.MethodId (encodedMember, false), parameters);

		/// <summary>
		/// This is always a virtual call, as are the other Invoke methods here; Java.Interop calls
		/// nonvirtually when self's runtime type differs from the bound type, so that a managed
		/// override calling its base does not end up calling itself.
		/// </summary>
		public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			Jvm.CallVoid (self.Handle, members.MethodId (encodedMember, false), parameters);

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			new JniObjectReference (Jvm.CallObject (self.Handle, members.MethodId (encodedMember, false), parameters));

		public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			Jvm.CallInt (self.Handle, members.MethodId (encodedMember, false), parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) =>
			Jvm.CallStaticBoolean (members.Class, members.MethodId (encodedMember, true), parameters);

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference (Jvm.CallStaticObject (members.Class, members.MethodId (encodedMember, true), parameters));
	}

	// A Java exception that a call left pending, thrown on in managed code.
	public sealed class JavaException : Exception {
		public JavaException (Java.Lang.Throwable throwable) : base (throwable.ToString ())
		{
			Throwable = throwable;
		}

		public Java.Lang.Throwable Throwable { get; }
	}
}
